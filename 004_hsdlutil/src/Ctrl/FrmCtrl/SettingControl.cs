using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// Base for setting forms built from tab pages. Each tab page maps to a PageControl, and menu
    /// queries and commands go to the page of the active tab.
    /// </summary>
    public class SettingControl : FormControl
    {
        private IContainer components;
        protected LeaveFormType leaveFormType;
        protected bool isNew;
        protected SettingType settingType;

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingControl));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SettingControl";
            this.ResumeLayout(false);

        }
        private const ushort CLASS_CODE = 1026;

        /// <summary>
        /// Pages counted as already set. IsSettingComplete and the IsDataSetPage methods test
        /// TabControl pages against this list.
        /// </summary>
        protected List<TabPage> listTabs = new List<TabPage>();

        public SettingControl()
            : base()
        {
            InitializeComponent();
        }

        protected TabPage activeTabPage = null;
        /// <summary>
        /// Every page that can become activeTabPage needs an entry here, because the indexer throws
        /// KeyNotFoundException for a missing key. A null value is allowed and counts as no page:
        /// queries return false and commands do nothing.
        /// </summary>
        protected Dictionary<TabPage, PageControl> map = new Dictionary<TabPage, PageControl>();
        
        #region "IFormController"

        /// <summary>
        /// Copy Setting
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// Value  Description
        /// True   Copy Setting button can be active
        /// False  Copy Setting button can not be active
        /// </remarks>

        public override bool IsMenuCopySettingEnabled()
        {
            // With no active tab there is no page to ask, so the menu item stays disabled.
            if (this.activeTabPage != null)
            {
                // Throws if the active tab was never added to map.
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    return currentControl.IsMenuCopySettingEnabled();
                }
            }

            return false;
        }

        /// <summary>
        /// Paste Setting
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// Value  Description
        /// True   Paste Setting button can be active
        /// False  Paste Setting button can not be active
        /// </remarks>

        public override bool IsMenuPasteSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    return currentControl.IsMenuPasteSettingEnabled();
                }
            }

            return false;
        }

        /// <summary>
        /// Menu Upper Setting
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// Value  Description
        /// True   Menu Upper Setting button can be active
        /// False  Menu Upper Setting button can not be active
        /// </remarks>

        public override bool IsMenuUpperSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    return currentControl.IsMenuUpperSettingEnabled();
                }
            }

            return false;
        }

        /// <summary>
        /// Import Label
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// Value  Description
        /// True   Import Label button can be active
        /// False  Import Label button can not be active
        /// </remarks>

        public override bool IsMenuImportLabelEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    return currentControl.IsMenuImportLabelEnabled();
                }
            }

            return false;
        }

        /// <summary>
        /// Release Label
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// Value  Description
        /// True   Release Label button can be active
        /// False  Release Label button can not be active
        /// </remarks>

        public override bool IsMenuReleaseLabelEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    return currentControl.IsMenuReleaseLabelEnabled();
                }
            }

            return false;
        }

        /// <summary>
        /// Import Comment
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// Value  Description
        /// True   Import Comment button can be active
        /// False  Import Comment button can not be active
        /// </remarks>

        public override bool IsMenuImportCommentEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    return currentControl.IsMenuImportCommentEnabled();
                }
            }

            return false;
        }
        /// <summary>
        /// Copy Setting
        /// </summary>

        public override void MenuCopySetting()
        {
            // With no active tab or a null page the command is dropped silently. The other Menu
            // methods below follow the same rule.
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuCopySetting();
                }
            }
        }

        /// <summary>
        /// Paste Setting
        /// </summary>

        public override void MenuPasteSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuPasteSetting();
                }
            }
        }

        /// <summary>
        /// Menu Upper Setting
        /// </summary>

        public override void MenuUpperSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuUpperSetting();
                }
            }
        }

        /// <summary>
        /// Menu Import Label
        /// </summary>

        public override void MenuImportLabel()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuImportLabel();
                }
            }
        }

        /// <summary>
        /// Menu Release Label
        /// </summary>

        public override void MenuReleaseLabel()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuReleaseLabel();
                }
            }
        }

        /// <summary>
        /// Menu Import Comment
        /// </summary>

        public override void MenuImportComment()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuImportComment();
                }
            }
        }
        /// <summary>
        /// Menu Redraw
        /// </summary>

        public override void MenuRedraw()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuRedraw();
                }
            }
        }

        /// <summary>
        /// Menu Replace Device PreProcess
        /// </summary>

        public override void MenuReplaceDevicePreProcess()
        {
            if (this.activeTabPage != null)
            {
                PageControl currentControl = this.map[this.activeTabPage];
                if (currentControl != null)
                {
                    currentControl.MenuReplaceDevicePreProcess();
                }
            }
        }

        /// <summary>
        /// Setting Type
        /// </summary>

        public SettingType SettingType
        {
            get { return this.settingType; }
        }

        /// <summary>
        /// Stays -1 until a caller assigns an index.
        /// </summary>
        protected int _settingIndex = -1;

        /// <summary>
        /// Setting Index
        /// </summary>

        public int SettingIndex
        {
            get { return _settingIndex; }
            set { _settingIndex = value; }
        }

        protected bool _isIgnoreChangedConfirm = false;

        /// <summary>
        /// Ignore Changed Confirm
        /// </summary>

        public bool IsIgnoreChangedConfirm
        {
            // Write-only. Code reads the value only through the protected field.
            set { _isIgnoreChangedConfirm = value; }
        }

        /// <summary>
        /// Is Changed
        /// </summary>

        public override bool IsChanged
        {
            get
            {
                if (this.activeTabPage != null)
                {
                    PageControl currentControl = this.map[this.activeTabPage];
                    if ((currentControl != null) &&
                        (currentControl.IsChanged))
                    {
                        // The getter has a side effect: once the active page reports a change,
                        // _isChanged is raised and stays raised here even if that page later
                        // reports no change. Nothing in this class clears it.
                        this._isChanged = true;
                    }
                }

                // The flag set above is reported through the base property.
                return base.IsChanged;
            }
        }

        /// <summary>
        /// Is New
        /// </summary>

        public bool IsNew
        {
            get { return this.isNew; }
        }

        /// <summary>
        /// Is Data Set Page After Selected
        /// </summary>
        /// <returns></returns>

        public bool IsDataSetPageAfterSelected()
        {
            for (int i = 0; i < this.TabControl.TabPages.Count; i++)
            {
                // If activeTabPage is null or not in TabPages, IndexOf gives -1, so a listed page
                // at any position counts. Example: tabs A, B, C with B active (index 1) gives true
                // when listTabs holds C and false when it holds only A.
                int selectIndex = this.TabControl.TabPages.IndexOf(this.activeTabPage);
                if ((i > selectIndex) && this.listTabs.Contains(this.TabControl.TabPages[i]))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Tab Control
        /// </summary>

        public virtual TabControl TabControl
        {
            get
            {
                // Returns null here, so a derived class must override it before
                // IsDataSetPageAfterSelected, IsDataSetPageAfterTabPage or IsSettingComplete is
                // called. Otherwise they throw NullReferenceException.
                return null;
            }
        }

        /// <summary>
        /// Active Form Control
        /// </summary>

        public Control ActiveFormControl
        {
            get
            {
                if (this.activeTabPage != null)
                {
                    PageControl currentControl = this.map[this.activeTabPage];
                    if (currentControl != null)
                    {
                        // Gives the focused control inside the active page, not the focused
                        // control of this form.
                        return currentControl.ActiveControl;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// List Tabs
        /// </summary>

        public List<TabPage> ListTabs
        {
            // Returns the live list, not a copy, so a caller that changes it changes the
            // completeness checks.
            get { return this.listTabs; }
        }

        /// <summary>
        /// Active Tab Page
        /// </summary>

        public TabPage ActiveTabPage
        {
            get { return this.activeTabPage; }
        }


        #endregion
        /// <summary>
        /// Is Data Set Page After Tab Page
        /// </summary>
        /// <param name="tabPage">TabPage</param>
        /// <returns></returns>

        public bool IsDataSetPageAfterTabPage(TabPage tabPage)
        {
            int tabIndex = this.TabControl.TabPages.IndexOf(tabPage);
            // Unlike IsDataSetPageAfterSelected, a page that is not in TabPages gives false rather
            // than searching from the first tab.
            if (tabIndex == -1)
            {
                return false;
            }
            for (int i = 0; i < this.TabControl.TabPages.Count; i++)
            {
                if ((i > tabIndex) && this.listTabs.Contains(this.TabControl.TabPages[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Is Setting Complete
        /// </summary>

        public bool IsSettingComplete()
        {
            // True only when every tab page is in listTabs. With no tab pages it is true.
            for (int i = 0; i < this.TabControl.TabPages.Count; i++)
            {
                if (!this.listTabs.Contains(this.TabControl.TabPages[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
