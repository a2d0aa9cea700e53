using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 出力形式設定画面の共通部：OutputTypeData の写しを編集し、OK で OutputTypeData に返す
    /// </summary>
    public class OutputTypeFormBase : DialogForm
    {
        /// <summary>画面の項目</summary>
        [Flags]
        protected enum Items
        {
            Bit = 1,
            NumberCsv = 2,
            NumberBinary = 4,
            SaveFile = 8,
            ZeroPadding = 16,
        }

        private OutputTypeData _outputTypeData = new OutputTypeData();
        private DataType _dataType = DataType.None;
        private bool _isScaleTransform = false;

        private ComboBox cmbBitOutputType;
        private TextBox txtOn;
        private TextBox txtOff;
        private ComboBox cmbNumberCsvOutputType;
        private NumericUpDown numDigit;
        private ComboBox cmbNumberBinaryOutputType;
        private ComboBox cmbSaveFileOutputType;
        private CheckBox chkZeroPadding;
        private NumericUpDown numZeroPaddingDigit;
        private int nextTop = 12;

        protected OutputTypeFormBase(Items items)
        {
            this.SuspendLayout();
            if ((items & Items.Bit) != 0)
            {
                this.cmbBitOutputType = AddRow("BitOutputType", EnumCombo(typeof(BitOutputType)));
                this.txtOn = AddRow("ON", new TextBox());
                this.txtOff = AddRow("OFF", new TextBox());
                this.cmbBitOutputType.SelectedIndexChanged += delegate { RedrawControls(); };
            }
            if ((items & Items.NumberCsv) != 0)
            {
                this.cmbNumberCsvOutputType = AddRow("NumberCsvOutputType", EnumCombo(typeof(NumberCsvOutputType)));
                this.numDigit = AddRow("Digit", new NumericUpDown());
                this.numDigit.Maximum = 15;
            }
            if ((items & Items.NumberBinary) != 0)
            {
                this.cmbNumberBinaryOutputType = AddRow("NumberBinaryOutputType", EnumCombo(typeof(NumberBinaryOutputType)));
            }
            if ((items & Items.SaveFile) != 0)
            {
                this.cmbSaveFileOutputType = AddRow("SaveFileOutputType", EnumCombo(typeof(SaveFileOutputType)));
            }
            if ((items & Items.ZeroPadding) != 0)
            {
                this.chkZeroPadding = AddRow("ZeroPadding", new CheckBox());
                this.numZeroPaddingDigit = AddRow("ZeroPaddingDigit", new NumericUpDown());
                this.numZeroPaddingDigit.Maximum = 20;
                this.chkZeroPadding.CheckedChanged += delegate { RedrawControls(); };
            }

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(196, this.nextTop + 8);
            btnOk.Click += new EventHandler(this.btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(280, this.nextTop + 8);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.ClientSize = new Size(368, this.nextTop + 44);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = btnOk;
            this.DialogCancelButton = btnCancel;
            this.ResumeLayout(false);
            this.Load += new EventHandler(this.form_Load);
        }

        /// <summary>出力形式（設定すると画面に表示、OK 後は編集結果）</summary>
        public OutputTypeData OutputTypeData
        {
            get { return this._outputTypeData; }
            set { this._outputTypeData = value == null ? new OutputTypeData() : (OutputTypeData)value.Clone(); }
        }

        /// <summary>データ型（16進・小数桁の可否に使う）</summary>
        public DataType DataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        /// <summary>スケール変換あり（小数になるので16進を選べない）</summary>
        public bool IsScaleTransform
        {
            get { return this._isScaleTransform; }
            set { this._isScaleTransform = value; }
        }

        private T AddRow<T>(string label, T control) where T : Control
        {
            Label lbl = new Label();
            lbl.Text = label;
            lbl.Location = new Point(12, this.nextTop + 3);
            lbl.Size = new Size(160, 20);
            control.Location = new Point(176, this.nextTop);
            control.Size = new Size(180, 20);
            this.Controls.Add(lbl);
            this.Controls.Add(control);
            this.nextTop += 26;
            return control;
        }

        private static ComboBox EnumCombo(Type enumType)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object value in Enum.GetValues(enumType))
            {
                combo.Items.Add(value);
            }
            return combo;
        }

        private static void Select(ComboBox combo, object value)
        {
            combo.SelectedItem = value;
            if (combo.SelectedIndex < 0 && combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        private void form_Load(object sender, EventArgs e)
        {
            OutputTypeData data = this._outputTypeData;
            if (this.cmbBitOutputType != null)
            {
                Select(this.cmbBitOutputType, data.BitOutputType);
                this.txtOn.Text = data.StrOn;
                this.txtOff.Text = data.StrOff;
            }
            if (this.cmbNumberCsvOutputType != null)
            {
                if (this._isScaleTransform || this._dataType == DataType.Real || this._dataType == DataType.DReal)
                {
                    this.cmbNumberCsvOutputType.Items.Remove(NumberCsvOutputType.Hex);
                }
                Select(this.cmbNumberCsvOutputType, data.NumberCsvOutputType);
                this.numDigit.Value = Math.Max(0, Math.Min(data.IDigit, (int)this.numDigit.Maximum));
            }
            if (this.cmbNumberBinaryOutputType != null)
            {
                Select(this.cmbNumberBinaryOutputType, data.NumberBinaryOutputType);
            }
            if (this.cmbSaveFileOutputType != null)
            {
                Select(this.cmbSaveFileOutputType, data.SaveFileOutputType);
            }
            if (this.chkZeroPadding != null)
            {
                this.chkZeroPadding.Checked = data.BZeroPadding;
                this.numZeroPaddingDigit.Value = Math.Max(0, Math.Min(data.IZeroPaddingDigit, (int)this.numZeroPaddingDigit.Maximum));
            }
            RedrawControls();
        }

        private void RedrawControls()
        {
            if (this.cmbBitOutputType != null)
            {
                bool specify = BitOutputType.Specify.Equals(this.cmbBitOutputType.SelectedItem);
                this.txtOn.Enabled = specify;
                this.txtOff.Enabled = specify;
            }
            if (this.chkZeroPadding != null)
            {
                this.numZeroPaddingDigit.Enabled = this.chkZeroPadding.Checked;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            OutputTypeData data = (OutputTypeData)this._outputTypeData.Clone();
            if (this.cmbBitOutputType != null)
            {
                data.BitOutputType = (BitOutputType)this.cmbBitOutputType.SelectedItem;
                data.StrOn = this.txtOn.Text;
                data.StrOff = this.txtOff.Text;
            }
            if (this.cmbNumberCsvOutputType != null)
            {
                data.NumberCsvOutputType = (NumberCsvOutputType)this.cmbNumberCsvOutputType.SelectedItem;
                data.IDigit = (int)this.numDigit.Value;
            }
            if (this.cmbNumberBinaryOutputType != null)
            {
                data.NumberBinaryOutputType = (NumberBinaryOutputType)this.cmbNumberBinaryOutputType.SelectedItem;
            }
            if (this.cmbSaveFileOutputType != null)
            {
                data.SaveFileOutputType = (SaveFileOutputType)this.cmbSaveFileOutputType.SelectedItem;
            }
            if (this.chkZeroPadding != null)
            {
                data.BZeroPadding = this.chkZeroPadding.Checked;
                data.IZeroPaddingDigit = (int)this.numZeroPaddingDigit.Value;
            }
            this._outputTypeData = data;
        }
    }

    /// <summary>ビットデバイスの出力形式（ON/OFF の文字列）</summary>
    public class OutputTypeBitForm : OutputTypeFormBase
    {
        public OutputTypeBitForm() : base(Items.Bit) { }
    }

    /// <summary>ワードデバイスの出力形式（CSV/バイナリの数値形式）</summary>
    public class OutputTypeNumberForm : OutputTypeFormBase
    {
        private SettingType _settingType = SettingType.None;
        private int _settingIndex = -1;

        public OutputTypeNumberForm() : base(Items.NumberCsv | Items.NumberBinary) { }

        /// <summary>設定種別</summary>
        public SettingType SettingType
        {
            get { return this._settingType; }
            set { this._settingType = value; }
        }

        /// <summary>設定番号</summary>
        public int SettingIndex
        {
            get { return this._settingIndex; }
            set { this._settingIndex = value; }
        }
    }

    /// <summary>保存ファイル名に付けるデバイス値の出力形式</summary>
    public class OutputTypeSaveFileNameForm : OutputTypeFormBase
    {
        public OutputTypeSaveFileNameForm() : base(Items.SaveFile | Items.ZeroPadding) { }
    }

    /// <summary>メール本文に付けるビットデバイス値の出力形式</summary>
    public class OutputTypeMailContentBitForm : OutputTypeFormBase
    {
        public OutputTypeMailContentBitForm() : base(Items.Bit) { }
    }

    /// <summary>メール本文に付けるワードデバイス値の出力形式</summary>
    public class OutputTypeMailContentForm : OutputTypeFormBase
    {
        public OutputTypeMailContentForm() : base(Items.NumberCsv) { }
    }

    /// <summary>拡張イベントの数値出力形式</summary>
    public class ExEventOutputTypeNumberForm : OutputTypeFormBase
    {
        public ExEventOutputTypeNumberForm() : base(Items.NumberCsv) { }
    }
}
