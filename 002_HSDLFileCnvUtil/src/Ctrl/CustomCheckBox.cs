// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      RgCLXChFbNbNX
// -----------------------------------------------------------------------------
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    // ------------------------------------------------------------------
    // DtH[CRĂ`FbNpRg NX
    // @: 544060-001-07
    // ------------------------------------------------------------------
    public class CustomCheckBox : CheckBox, IControllable
    {
        // ------------------------------------------------------------------
        // oϐ
        // ------------------------------------------------------------------
        // REtHZbg
        private EventHandler redrawedControls = null;

        // RgǗő̕iܗp
        private bool _backupData = false;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // ------------------------------------------------------------------
        // public lC^tF[Xi
        // ------------------------------------------------------------------
        // `REpC xg
        public event EventHandler RedrawedControls
        {
            // Delegates are combined and removed on the private field; DoRedrawedControls invokes
            // whatever is registered.
            add { redrawedControls += value;  }
            remove { redrawedControls -= value;  }
        }

        // ------------------------------------------------------------------
        // protected lC^tF[Xi
        // ------------------------------------------------------------------
        // RgǗő̕iܗp
        protected bool BackupData
        {
            // Exposes the same field that the EnabledChanged handler writes, so subclasses can
            // read or preset the checked state that returns when the box is enabled.
            get { return _backupData; }
            set { _backupData = value; }
        }

        // ------------------------------------------------------------------
        // publicCX^X i
        // ------------------------------------------------------------------
        public bool IsControlEnabled
        {
            // Reports Checked, not Enabled; while the box is disabled Checked is forced false, so
            // this reads false then too.
            get { return Checked;  }
        }

        // ------------------------------------------------------------------
        // public\bh
        // ------------------------------------------------------------------
        public void DoRedrawedControls()
        {
            // With no subscribers nothing happens; otherwise every handler gets this box as sender
            // and a new EventArgs.
            if (redrawedControls != null)
            {
                redrawedControls(this, new EventArgs());
            }
        }

        // ------------------------------------------------------------------
        // CxgnhC xg
        // ------------------------------------------------------------------
        private void CustomCheckBox_EnabledChanged(object sender, EventArgs e)
        {
            // Order matters: on disable the state is saved before Checked is cleared, otherwise
            // false would be saved. Example: a checked box disabled stores true and shows
            // unchecked; when enabled again it shows checked. Each assignment to Checked also
            // raises CheckedChanged.
            if (this.Enabled)
            {
                Checked = _backupData;
            }
            else
            {
                _backupData = Checked;
                Checked = false;
            }
        }

        // ------------------------------------------------------------------
        // C^CNX
        // ------------------------------------------------------------------
        public CustomCheckBox()
        {
            // InitializeComponent applies the resources and attaches the EnabledChanged handler,
            // so the save-and-restore behaviour exists only once this has run.
            InitializeComponent();
        }

        // ------------------------------------------------------------------
        // protected\bh
        // ------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose call (disposing true); the
            // base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources with "$this" loads this control's properties from its resource file
        /// before the EnabledChanged handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCheckBox));
            this.SuspendLayout();
            // 
            // CustomCheckBox
            // 
            resources.ApplyResources(this, "$this");
            this.EnabledChanged += new System.EventHandler(this.CustomCheckBox_EnabledChanged);
            this.ResumeLayout(false);

        }
    }
}
