/*
 * Provides one shared dialog base for editing output-format settings, plus thin subclasses that
 * differ only in which controls their designer code creates. The caller sets OutputTypeData, which
 * is stored as a clone, along with DataType and IsScaleTransform before showing the dialog.
 * form_Load copies the stored data into whichever controls exist. btnOk_Click writes the controls
 * back into a fresh clone that replaces the stored value, so Cancel leaves the stored copy as it
 * was loaded. Each step checks a key control for null because each subclass's InitializeComponent
 * creates only some of the protected fields.
 */
using System;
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
        /// <summary>
        /// Working copy, replaced whole by btnOk_Click rather than edited in place, so a reference
        /// the caller took before OK keeps the old values.
        /// </summary>
        private OutputTypeData _outputTypeData = new OutputTypeData();
        /// <summary>
        /// Read only in form_Load, together with _isScaleTransform, to decide whether Hex stays in
        /// the CSV list.
        /// </summary>
        private DataType _dataType = DataType.None;
        private bool _isScaleTransform = false;

        /// <summary>
        /// A subclass leaves these fields null when its designer code does not create them. The
        /// null checks key on the combos and chkZeroPadding and assume the companion text boxes and
        /// numerics exist alongside them.
        /// </summary>
        protected System.Windows.Forms.ComboBox cmbBitOutputType;
        protected System.Windows.Forms.TextBox txtOn;
        protected System.Windows.Forms.TextBox txtOff;
        protected System.Windows.Forms.ComboBox cmbNumberCsvOutputType;
        protected System.Windows.Forms.NumericUpDown numDigit;
        protected System.Windows.Forms.ComboBox cmbNumberBinaryOutputType;
        protected System.Windows.Forms.ComboBox cmbSaveFileOutputType;
        protected System.Windows.Forms.CheckBox chkZeroPadding;
        protected System.Windows.Forms.NumericUpDown numZeroPaddingDigit;
        protected System.Windows.Forms.Button btnOk;
        protected System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// InitializeComponent の後に呼ぶ：選択肢を入れ、OK/キャンセルを設定する
        /// </summary>
        protected void SetUpControls()
        {
            // FillEnum skips null combos, so each subclass gets only its own lists, with items in
            // Enum.GetValues order.
            FillEnum(this.cmbBitOutputType, typeof(BitOutputType));
            FillEnum(this.cmbNumberCsvOutputType, typeof(NumberCsvOutputType));
            FillEnum(this.cmbNumberBinaryOutputType, typeof(NumberBinaryOutputType));
            FillEnum(this.cmbSaveFileOutputType, typeof(SaveFileOutputType));
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
        }

        /// <summary>出力形式（設定すると画面に表示、OK 後は編集結果）</summary>
        public OutputTypeData OutputTypeData
        {
            get { return this._outputTypeData; }
            // A null assignment becomes a default instance. Otherwise a clone is stored, so the
            // caller's object is never edited and the caller gets results by reading the property
            // after OK.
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

        private static void FillEnum(ComboBox combo, Type enumType)
        {
            if (combo == null)
            {
                return;
            }
            // Adds the boxed enum values themselves as items, so SelectedItem can be cast straight
            // back to the enum and compared with Equals.
            foreach (object value in Enum.GetValues(enumType))
            {
                combo.Items.Add(value);
            }
        }

        private static void Select(ComboBox combo, object value)
        {
            combo.SelectedItem = value;
            // Falls back to the first item when the value is not in the list and nothing is
            // selected. For example, Hex stored for a Real type is removed first, so the first
            // remaining entry is shown.
            if (combo.SelectedIndex < 0 && combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on Load, so OutputTypeData, DataType and IsScaleTransform must be set before the
        /// dialog is shown.
        /// </summary>
        protected void form_Load(object sender, EventArgs e)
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
                // Real, DReal and scaled values are shown as fractions, so Hex is taken out of the
                // choices. If Hex was stored, Select then falls back to the first remaining item.
                if (this._isScaleTransform || this._dataType == DataType.Real || this._dataType == DataType.DReal)
                {
                    this.cmbNumberCsvOutputType.Items.Remove(NumberCsvOutputType.Hex);
                }
                Select(this.cmbNumberCsvOutputType, data.NumberCsvOutputType);
                // Clamps the digit count into 0..Maximum (15 in the designer code) because
                // NumericUpDown.Value throws when out of range. For example, IDigit 20 shows as 15
                // and -3 shows as 0.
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
                // Same clamp with a Maximum of 20, so a stored 25 shows as 20.
                this.numZeroPaddingDigit.Value = Math.Max(0, Math.Min(data.IZeroPaddingDigit, (int)this.numZeroPaddingDigit.Maximum));
            }
            // Needed because assigning an unchanged value, such as Checked false to false, raises
            // no change event, so the enabled states might otherwise not match the loaded data.
            RedrawControls();
        }

        private void RedrawControls()
        {
            if (this.cmbBitOutputType != null)
            {
                // Equals returns false for a null SelectedItem, so the ON/OFF boxes are enabled
                // only while Specify is actually selected.
                bool specify = BitOutputType.Specify.Equals(this.cmbBitOutputType.SelectedItem);
                this.txtOn.Enabled = specify;
                this.txtOff.Enabled = specify;
            }
            if (this.chkZeroPadding != null)
            {
                // The digit box is only disabled, not cleared, so btnOk_Click still saves its
                // value when padding is off.
                this.numZeroPaddingDigit.Enabled = this.chkZeroPadding.Checked;
            }
        }

        protected void cmbBitOutputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RedrawControls();
        }

        protected void chkZeroPadding_CheckedChanged(object sender, EventArgs e)
        {
            RedrawControls();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Starting from a clone keeps fields that are not on this subclass's screen at their
            // loaded values. Only the groups whose controls exist are overwritten.
            OutputTypeData data = (OutputTypeData)this._outputTypeData.Clone();
            if (this.cmbBitOutputType != null)
            {
                // The unboxing cast relies on Select having left an item selected; a null
                // SelectedItem would throw here.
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
            // The only point where the stored data changes; the button's DialogResult.OK then
            // closes the dialog.
            this._outputTypeData = data;
        }
    }

    /// <summary>ビットデバイスの出力形式（ON/OFF の文字列）</summary>
    public partial class OutputTypeBitForm : OutputTypeFormBase
    {
        public OutputTypeBitForm()
        {
            // InitializeComponent must run before SetUpControls; otherwise the combos are still
            // null and FillEnum silently leaves them empty.
            InitializeComponent();
            SetUpControls();
        }
    }

    /// <summary>ワードデバイスの出力形式（CSV/バイナリの数値形式）</summary>
    public partial class OutputTypeNumberForm : OutputTypeFormBase
    {
        private SettingType _settingType = SettingType.None;
        private int _settingIndex = -1;

        public OutputTypeNumberForm()
        {
            InitializeComponent();
            SetUpControls();
        }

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
    public partial class OutputTypeSaveFileNameForm : OutputTypeFormBase
    {
        public OutputTypeSaveFileNameForm()
        {
            InitializeComponent();
            SetUpControls();
        }
    }

    /// <summary>メール本文に付けるビットデバイス値の出力形式（画面はビットデバイスの出力形式と同じ）</summary>
    public class OutputTypeMailContentBitForm : OutputTypeBitForm
    {
    }

    /// <summary>メール本文に付けるワードデバイス値の出力形式</summary>
    public partial class OutputTypeMailContentForm : OutputTypeFormBase
    {
        public OutputTypeMailContentForm()
        {
            InitializeComponent();
            SetUpControls();
        }
    }

    /// <summary>拡張イベントの数値出力形式（画面はメール本文のワードデバイス値の出力形式と同じ）</summary>
    public class ExEventOutputTypeNumberForm : OutputTypeMailContentForm
    {
    }
}
