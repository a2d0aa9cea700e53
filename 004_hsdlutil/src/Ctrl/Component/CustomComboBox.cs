/*
 * A ComboBox built from an integer-to-text map that reports and accepts the chosen entry as its
 * integer key through IntValue. When the control is disabled, it saves the selected key in
 * backupData and clears the visible selection; when it is re-enabled, it puts the saved text back.
 * While disabled, IntValue reads and writes only that saved key. A map key of int.MinValue makes
 * IntValue convert values through AppUtil. Enabled and ReadOnly together set the colour and
 * whether the control can be selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    public class CustomComboBox : ComboBox
    {
        /// <summary>
        /// Pairs a key with its display text; ToString gives the text the list shows, and all
        /// lookups compare this.Text against it.
        /// </summary>
        class ComboBoxItem
        {
            const ushort CLASS_CODE = 0x0101;
            protected int _value;
            protected string _text;
            public ComboBoxItem(int value, string text)
            {
                _value = value;
                _text = text;
            }
            public int Value
            {
                get { return _value; }
            }
            public override string ToString()
            {
                return _text;
            }
        }
        
        protected string _itemName;
        /// <summary>
        /// Holds the selected key while the control is disabled, because disabling sets
        /// SelectedIndex to -1 and the visible text is lost.
        /// </summary>
        protected int backupData;
        protected SortedList<int, string> _dataMap;
        protected bool _readOnly;

        #region メンバ変数定義

        private IContainer components;
        private ToolTip toolTip;
        
        #endregion

        public CustomComboBox()
        {
            InitializeComponent();
        }

        public CustomComboBox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #region ハンドラ
        private void CustomComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            toolTip.SetToolTip(this, this.Text);
        }

        private void CustomComboBox_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                if (_dataMap != null)
                {
                    // Puts back the text for the saved key; if that key is no longer in the map,
                    // the text stays as it is.
                    foreach (int i in _dataMap.Keys)
                    {
                        if (i == backupData)
                        {
                            this.Text = _dataMap[i];
                        }
                    }
                }
            }
            else
            {
                // Matches by display text, so if two items share the same text, the last one found
                // sets the key.
                foreach (ComboBoxItem item in Items)
                {
                    if (this.Text == item.ToString())
                    {
                        backupData = (int)item.Value;
                    }
                }
                this.SelectedIndex = -1;
            }
            //リードオンリーに応じて色を変更する
            RedrawControls();
        }
        #endregion

        #region プロパティ
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        public SortedList<int, string> DataMap
        {
            set
            {
                _dataMap = value;

                Items.Clear();
                // The map must not be null here; items are rebuilt after clearing, in the map's
                // ascending key order.
                foreach (int i in _dataMap.Keys)
                {
                    Items.Add(new ComboBoxItem(i,_dataMap[i]));
                }
            }
        }

        public int IntValue
        {
            get
            {
                // Stays 0 when the control is enabled and its text matches no item.
                int retVal = 0;
                if (this.Enabled)
                {
                    foreach (ComboBoxItem item in Items)
                    {
                        if (this.Text == item.ToString())
                        {
                            retVal = (int)item.Value;
                        }
                    }
                }
                else
                {
                    retVal = backupData;
                }
                // A map key of int.MinValue switches on conversion: the getter turns the internal
                // key into a setting value, and the setter does the reverse before the lookup.
                if (_dataMap != null && _dataMap.ContainsKey(int.MinValue))
                {
                    retVal = AppUtil.GetComboBoxSettingValue(retVal);
                }
                
                return retVal;
            }
            set
            {
                int readVal = value ;
                if (_dataMap != null && _dataMap.ContainsKey(int.MinValue))
                {
                    readVal = AppUtil.GetComboBoxInternalValue(readVal);
                }
                // Without a map the value is dropped, and the text and backupData stay unchanged.
                if (_dataMap == null) { return; }
                if (this.Enabled)
                {
                    foreach (int i in _dataMap.Keys)
                    {
                        if (i == readVal)
                        {
                            this.Text = _dataMap[i];
                        }
                    }
                }
                else
                {
                    // While disabled the key is only stored; it shows as text when EnabledChanged
                    // fires on re-enabling.
                    backupData = readVal;
                }
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set 
            {
                _readOnly = value;
                RedrawControls();
            }
        }

        #endregion

        /// <summary>
        /// カスタムコントロールに対しDispose処理を行います
        /// </summary>
        /// <param name="disposing">true:リソース破棄する false:リソース破棄しない</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomComboBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.EnabledChanged += new System.EventHandler(this.CustomComboBox_EnabledChanged);
            this.SelectedIndexChanged += new System.EventHandler(this.CustomComboBox_SelectedIndexChanged);
            this.ResumeLayout(false);

        }
        private void RedrawControls()
        {
            // Only an enabled control that is not read-only gets the window background and can be
            // selected; otherwise it is grey and not selectable, and UserMouse makes the control
            // handle the mouse itself.
            if (Enabled && !_readOnly)
            {
                this.BackColor = System.Drawing.SystemColors.Window;
                SetStyle(ControlStyles.Selectable, true);
                SetStyle(ControlStyles.UserMouse, false);
            }
            else
            {
                this.BackColor = System.Drawing.SystemColors.Control;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserMouse, true);
            }
        }
        #endregion

    }
}
