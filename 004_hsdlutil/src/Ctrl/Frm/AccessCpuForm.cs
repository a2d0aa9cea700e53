/*
 * Edits one entry of the access CPU array in the system settings through a dialog whose lifetime
 * brackets a DataManager change session. Loading opens the session and copies the entry into the
 * controls, using defaults when the slot is null and clamping numbers to the control ranges.
 * Closing with OK validates the name, writes a modified copy back into the shared array, rejects
 * duplicate names and commits. Any other close asks before discarding edits and then rolls back.
 * AccessCpuIndex must be set before the form is shown, since both handlers index the array with
 * it.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// アクセスCPU設定画面：AccessCpuIndex のアクセスCPU設定を編集する（FtpForm と同じ流れ：
    /// 表示時 StartChange、OK で設定して Commit、キャンセルで Rollback）
    /// </summary>
    public partial class AccessCpuForm : DialogForm
    {
        /// <summary>
        /// Class code passed, with detail code 0, to every error box this form raises.
        /// </summary>
        private const ushort CLASS_CODE = 1042;

        /// <summary>
        /// -1 means unset; Load treats any value outside the array bounds as invalid and leaves the
        /// controls empty.
        /// </summary>
        private int _accessCpuIndex = -1;
        private bool _isReportLayoutRef = false;
        /// <summary>
        /// Set by control_Changed and cleared at the end of Load; it is only read on a non-OK
        /// close, to decide whether to ask before discarding.
        /// </summary>
        private bool isChanged = false;

        public AccessCpuForm()
        {
            InitializeComponent();
            // Combo items are the enum values themselves, not strings, so SelectedItem can be cast
            // straight back to the enum when saving.
            FillEnum(this.cmbAccessCpuType, typeof(AccessCpuType));
            FillEnum(this.cmbPcSeriesType, typeof(PcSeriesType));
            FillEnum(this.cmbMultiCpuType, typeof(MultiCpuType));
            FillEnum(this.cmbOwnUnitType, typeof(OwnUnitType));
            FillEnum(this.cmbOtherUnitType, typeof(OtherUnitType));
            FillEnum(this.cmbDifferentNetworkUnitType, typeof(DifferentNetworkUnitType));
            // ラベル／コメントを取得するプロジェクト（AccessCpuLabelRelationData）
            FillEnum(this.cmbCommentProjectType, typeof(CommentProjectType));
            this.Text = Resources.AccessCpuSettingText;
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
        }

        /// <summary>
        /// 編集するアクセスCPU設定の番号
        /// </summary>
        public int AccessCpuIndex
        {
            get { return this._accessCpuIndex; }
            set { this._accessCpuIndex = value; }
        }

        /// <summary>
        /// 帳票レイアウト（Excel）から開く場合 true：最前面に表示する
        /// </summary>
        public bool IsReportLayoutRef
        {
            get { return this._isReportLayoutRef; }
            set
            {
                this._isReportLayoutRef = value;
                // Keeps the dialog above the report layout window it was opened from; clearing the
                // flag also clears TopMost.
                this.TopMost = value;
            }
        }

        /// <summary>
        /// Adds values in the order Enum.GetValues returns them, so each combo follows its enum's
        /// underlying values.
        /// </summary>
        private static void FillEnum(ComboBox combo, Type enumType)
        {
            foreach (object value in Enum.GetValues(enumType))
            {
                combo.Items.Add(value);
            }
        }

        private void control_Changed(object sender, EventArgs e)
        {
            this.isChanged = true;
        }

        /// <summary>
        /// When the value is not among the items, for example an enum cast from an undefined
        /// number, the first item is selected instead, so SelectedItem is not null when saving; an
        /// empty combo stays unselected.
        /// </summary>
        private static void Select(ComboBox combo, object value)
        {
            combo.SelectedItem = value;
            if (combo.SelectedIndex < 0 && combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        private void AccessCpuForm_Load(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            // The change session is opened before anything below can return, because FormClosing
            // always ends with Commit or Rollback.
            dataManager.StartChange();

            AccessCpuData[] array = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
            if (this._accessCpuIndex < 0 || this._accessCpuIndex >= array.Length)
            {
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("AccessCpuForm", "AccessCpuForm_Load", string.Empty, "AccessCpuIndex is Invalid"));
                return;
            }
            // A null slot is shown with a fresh AccessCpuData's defaults; the array itself is not
            // changed here.
            AccessCpuData data = array[this._accessCpuIndex] ?? new AccessCpuData();

            this.txtName.Text = data.StrAccessCpuName;
            Select(this.cmbAccessCpuType, data.AccessCpuType);
            Select(this.cmbPcSeriesType, data.PcSeriesType);
            Select(this.cmbMultiCpuType, data.MultiCpuType);
            Select(this.cmbOwnUnitType, data.OwnUnitType);
            // Only an upper limit of 0xFFF (4095) is applied, because the value is unsigned and
            // needs no lower clamp. Example: 0x1234 is shown as 0xFFF.
            this.numOwnUnitIo.Value = Math.Min(data.UiOwnUnitIo, 0xFFF);
            // Station and network numbers are clamped to 0..255, so -1 shows as 0 and 300 as 255.
            this.numOwnUnitStationNo.Value = Math.Max(0, Math.Min(data.IOwnUnitStationNo, 255));
            Select(this.cmbOtherUnitType, data.OtherUnitType);
            // Spaces are stripped so the text can be read back by IPAddress.TryParse when OK is
            // pressed; a missing address shows as an empty box.
            this.txtOtherUnitIpAddress.Text = data.OtherUnitIpAddress == null ? "" : data.OtherUnitIpAddress.StrIpAddress.Replace(" ", "");
            this.numOtherUnitNetworkNo.Value = Math.Max(0, Math.Min(data.IOtherUnitNetworkNo, 255));
            this.numOtherUnitStationNo.Value = Math.Max(0, Math.Min(data.IOtherUnitStationNo, 255));
            this.chkRelay.Checked = data.BRelay;
            Select(this.cmbDifferentNetworkUnitType, data.DifferentNetworkUnitType);
            this.numDifferentNetworkUnitIo.Value = Math.Min(data.UiDifferentNetworkUnitIo, 0xFFF);
            this.numDifferentNetworkUnitNetworkNo.Value = Math.Max(0, Math.Min(data.IDifferentNetworkUnitNetworkNo, 255));
            this.numDifferentNetworkUnitStationNo.Value = Math.Max(0, Math.Min(data.IDifferentNetworkUnitStationNo, 255));
            AccessCpuLabelRelationData relation = data.AccessCpuLabelRelationData ?? new AccessCpuLabelRelationData();
            this.chkLabel.Checked = relation.BLabel;
            this.txtLabelGd2ProjectPath.Text = relation.StrLabelGd2ProjectPath;
            this.chkComment.Checked = relation.BComment;
            Select(this.cmbCommentProjectType, relation.CommentProjectType);
            this.txtCommentGd2ProjectPath.Text = relation.StrCommentGd2ProjectPath;
            this.txtCommentGd1ProjectPath.Text = relation.StrCommentGd1ProjectPath;
            // Filling the controls above can raise their change events; clearing the flag here
            // makes only later user edits count.
            this.isChanged = false;
        }

        private void AccessCpuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            if (this.DialogResult == DialogResult.OK)
            {
                // An empty name keeps the dialog open, and nothing has been written to the array
                // at this point.
                if (string.IsNullOrEmpty(this.txtName.Text))
                {
                    new DataRequiredError(CLASS_CODE, 0, Resources.AccessCpuSettingText).ShowMessageBox();
                    e.Cancel = true;
                    return;
                }
                AccessCpuData[] array = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
                // Works on a clone, so the stored object is untouched until the assignment into
                // the array below; a null slot starts from defaults.
                AccessCpuData data = array[this._accessCpuIndex] == null ? new AccessCpuData() : (AccessCpuData)array[this._accessCpuIndex].Clone();
                data.StrAccessCpuName = this.txtName.Text;
                data.AccessCpuType = (AccessCpuType)this.cmbAccessCpuType.SelectedItem;
                data.PcSeriesType = (PcSeriesType)this.cmbPcSeriesType.SelectedItem;
                data.MultiCpuType = (MultiCpuType)this.cmbMultiCpuType.SelectedItem;
                data.OwnUnitType = (OwnUnitType)this.cmbOwnUnitType.SelectedItem;
                data.UiOwnUnitIo = (uint)this.numOwnUnitIo.Value;
                data.IOwnUnitStationNo = (int)this.numOwnUnitStationNo.Value;
                data.OtherUnitType = (OtherUnitType)this.cmbOtherUnitType.SelectedItem;
                System.Net.IPAddress ip;
                // A parsed address is stored as an enabled IpAddressData. If the text does not
                // parse, OtherUnitIpAddress keeps the value from the clone, or the default for a
                // new entry.
                if (System.Net.IPAddress.TryParse(this.txtOtherUnitIpAddress.Text, out ip))
                {
                    IpAddressData ipData = new IpAddressData();
                    ipData.UiIpAddress = AppUtil.IPAddressToUint(ip);
                    ipData.BEnabled = true;
                    data.OtherUnitIpAddress = ipData;
                }
                data.IOtherUnitNetworkNo = (int)this.numOtherUnitNetworkNo.Value;
                data.IOtherUnitStationNo = (int)this.numOtherUnitStationNo.Value;
                data.BRelay = this.chkRelay.Checked;
                data.DifferentNetworkUnitType = (DifferentNetworkUnitType)this.cmbDifferentNetworkUnitType.SelectedItem;
                data.UiDifferentNetworkUnitIo = (uint)this.numDifferentNetworkUnitIo.Value;
                data.IDifferentNetworkUnitNetworkNo = (int)this.numDifferentNetworkUnitNetworkNo.Value;
                data.IDifferentNetworkUnitStationNo = (int)this.numDifferentNetworkUnitStationNo.Value;
                // The label/comment relation is rebuilt from the controls alone rather than copied
                // from the stored one.
                AccessCpuLabelRelationData relation = new AccessCpuLabelRelationData();
                relation.BLabel = this.chkLabel.Checked;
                relation.StrLabelGd2ProjectPath = this.txtLabelGd2ProjectPath.Text;
                relation.BComment = this.chkComment.Checked;
                relation.CommentProjectType = (CommentProjectType)this.cmbCommentProjectType.SelectedItem;
                relation.StrCommentGd2ProjectPath = this.txtCommentGd2ProjectPath.Text;
                relation.StrCommentGd1ProjectPath = this.txtCommentGd1ProjectPath.Text;
                data.AccessCpuLabelRelationData = relation;
                // The new entry goes into the shared array before the duplicate-name check,
                // because AppUtil.CheckAccessCpuNameOverlap inspects the whole array.
                array[this._accessCpuIndex] = data;

                // On a duplicate the dialog stays open and the session stays uncommitted, so a
                // later OK tries again and a cancel rolls back.
                if (AppUtil.CheckAccessCpuNameOverlap(array))
                {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.AccessCpuSettingText + ": " + data.StrAccessCpuName).ShowMessageBox();
                    e.Cancel = true;
                    return;
                }
                try
                {
                    // If Commit throws AppException, the error is shown and the close is
                    // cancelled, which leaves the session open.
                    dataManager.Commit();
                }
                catch (AppException cause)
                {
                    cause.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                }
            }
            else
            {
                // With no edits, the close goes straight to Rollback without a prompt.
                if (this.isChanged)
                {
                    AppError appError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    // Any answer other than OK keeps the dialog open and the session uncommitted.
                    if (appError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                dataManager.Rollback();
            }
        }
    }
}
