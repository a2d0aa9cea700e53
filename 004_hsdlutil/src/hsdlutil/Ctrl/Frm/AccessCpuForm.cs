using System;
using System.Drawing;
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
    public class AccessCpuForm : DialogForm
    {
        private const ushort CLASS_CODE = 1042;

        private int _accessCpuIndex = -1;
        private bool _isReportLayoutRef = false;
        private bool isChanged = false;

        private TextBox txtName;
        private ComboBox cmbAccessCpuType;
        private ComboBox cmbPcSeriesType;
        private ComboBox cmbMultiCpuType;
        private ComboBox cmbOwnUnitType;
        private NumericUpDown numOwnUnitIo;
        private NumericUpDown numOwnUnitStationNo;
        private ComboBox cmbOtherUnitType;
        private TextBox txtOtherUnitIpAddress;
        private NumericUpDown numOtherUnitNetworkNo;
        private NumericUpDown numOtherUnitStationNo;
        private CheckBox chkRelay;
        private ComboBox cmbDifferentNetworkUnitType;
        private NumericUpDown numDifferentNetworkUnitIo;
        private NumericUpDown numDifferentNetworkUnitNetworkNo;
        private NumericUpDown numDifferentNetworkUnitStationNo;
        private CheckBox chkLabel;
        private TextBox txtLabelGd2ProjectPath;
        private CheckBox chkComment;
        private ComboBox cmbCommentProjectType;
        private TextBox txtCommentGd2ProjectPath;
        private TextBox txtCommentGd1ProjectPath;
        private Button btnOk;
        private Button btnCancel;
        private int nextTop = 12;

        public AccessCpuForm()
        {
            this.SuspendLayout();
            this.txtName = AddRow("Name", new TextBox());
            this.cmbAccessCpuType = AddRow("AccessCpuType", EnumCombo(typeof(AccessCpuType)));
            this.cmbPcSeriesType = AddRow("PcSeriesType", EnumCombo(typeof(PcSeriesType)));
            this.cmbMultiCpuType = AddRow("MultiCpuType", EnumCombo(typeof(MultiCpuType)));
            this.cmbOwnUnitType = AddRow("OwnUnitType", EnumCombo(typeof(OwnUnitType)));
            this.numOwnUnitIo = AddRow("OwnUnitIo", Number(0xFFF));
            this.numOwnUnitStationNo = AddRow("OwnUnitStationNo", Number(255));
            this.cmbOtherUnitType = AddRow("OtherUnitType", EnumCombo(typeof(OtherUnitType)));
            this.txtOtherUnitIpAddress = AddRow("OtherUnitIpAddress", new TextBox());
            this.numOtherUnitNetworkNo = AddRow("OtherUnitNetworkNo", Number(255));
            this.numOtherUnitStationNo = AddRow("OtherUnitStationNo", Number(255));
            this.chkRelay = AddRow("Relay", new CheckBox());
            this.cmbDifferentNetworkUnitType = AddRow("DifferentNetworkUnitType", EnumCombo(typeof(DifferentNetworkUnitType)));
            this.numDifferentNetworkUnitIo = AddRow("DifferentNetworkUnitIo", Number(0xFFF));
            this.numDifferentNetworkUnitNetworkNo = AddRow("DifferentNetworkUnitNetworkNo", Number(255));
            this.numDifferentNetworkUnitStationNo = AddRow("DifferentNetworkUnitStationNo", Number(255));
            // ラベル／コメントを取得するプロジェクト（AccessCpuLabelRelationData）
            this.chkLabel = AddRow("Label", new CheckBox());
            this.txtLabelGd2ProjectPath = AddRow("LabelGd2ProjectPath", new TextBox());
            this.chkComment = AddRow("Comment", new CheckBox());
            this.cmbCommentProjectType = AddRow("CommentProjectType", EnumCombo(typeof(CommentProjectType)));
            this.txtCommentGd2ProjectPath = AddRow("CommentGd2ProjectPath", new TextBox());
            this.txtCommentGd1ProjectPath = AddRow("CommentGd1ProjectPath", new TextBox());

            this.btnOk = new Button();
            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(236, this.nextTop + 8);
            this.btnCancel = new Button();
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, this.nextTop + 8);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(408, this.nextTop + 44);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.AccessCpuSettingText;
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.ResumeLayout(false);

            this.Load += new EventHandler(this.AccessCpuForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.AccessCpuForm_FormClosing);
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
                this.TopMost = value;
            }
        }

        private T AddRow<T>(string label, T control) where T : Control
        {
            Label lbl = new Label();
            lbl.Text = label;
            lbl.Location = new Point(12, this.nextTop + 3);
            lbl.Size = new Size(180, 20);
            control.Location = new Point(196, this.nextTop);
            control.Size = new Size(200, 20);
            control.TextChanged += delegate { this.isChanged = true; };
            if (control is CheckBox)
            {
                ((CheckBox)(object)control).CheckedChanged += delegate { this.isChanged = true; };
            }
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

        private static NumericUpDown Number(int max)
        {
            NumericUpDown number = new NumericUpDown();
            number.Maximum = max;
            return number;
        }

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
            dataManager.StartChange();

            AccessCpuData[] array = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
            if (this._accessCpuIndex < 0 || this._accessCpuIndex >= array.Length)
            {
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("AccessCpuForm", "AccessCpuForm_Load", string.Empty, "AccessCpuIndex is Invalid"));
                return;
            }
            AccessCpuData data = array[this._accessCpuIndex] ?? new AccessCpuData();

            this.txtName.Text = data.StrAccessCpuName;
            Select(this.cmbAccessCpuType, data.AccessCpuType);
            Select(this.cmbPcSeriesType, data.PcSeriesType);
            Select(this.cmbMultiCpuType, data.MultiCpuType);
            Select(this.cmbOwnUnitType, data.OwnUnitType);
            this.numOwnUnitIo.Value = Math.Min(data.UiOwnUnitIo, 0xFFF);
            this.numOwnUnitStationNo.Value = Math.Max(0, Math.Min(data.IOwnUnitStationNo, 255));
            Select(this.cmbOtherUnitType, data.OtherUnitType);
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
            this.isChanged = false;
        }

        private void AccessCpuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            if (this.DialogResult == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(this.txtName.Text))
                {
                    new DataRequiredError(CLASS_CODE, 0, Resources.AccessCpuSettingText).ShowMessageBox();
                    e.Cancel = true;
                    return;
                }
                AccessCpuData[] array = dataManager.SettingData.SystemSettingData.AccessCpuDataArray;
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
                AccessCpuLabelRelationData relation = new AccessCpuLabelRelationData();
                relation.BLabel = this.chkLabel.Checked;
                relation.StrLabelGd2ProjectPath = this.txtLabelGd2ProjectPath.Text;
                relation.BComment = this.chkComment.Checked;
                relation.CommentProjectType = (CommentProjectType)this.cmbCommentProjectType.SelectedItem;
                relation.StrCommentGd2ProjectPath = this.txtCommentGd2ProjectPath.Text;
                relation.StrCommentGd1ProjectPath = this.txtCommentGd1ProjectPath.Text;
                data.AccessCpuLabelRelationData = relation;
                array[this._accessCpuIndex] = data;

                if (AppUtil.CheckAccessCpuNameOverlap(array))
                {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.AccessCpuSettingText + ": " + data.StrAccessCpuName).ShowMessageBox();
                    e.Cancel = true;
                    return;
                }
                try
                {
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
                if (this.isChanged)
                {
                    AppError appError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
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
