using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 設定画面（SettingControl）をダイアログで開く（帳票レイアウトの Excel 連携から使う）。
    /// 表示時に EnterForm、OK で LeaveForm（エラーなら閉じない）。
    /// </summary>
    public class SettingDialogForm : DialogForm
    {
        private SettingControl settingControl;
        private bool _isReportLayoutRef = false;

        /// <summary>
        /// InitializeComponent の後に呼ぶ：開く設定画面と OK/キャンセルを設定する
        /// </summary>
        protected void SetUpControls(SettingControl settingControl, Button ok, Button cancel)
        {
            this.settingControl = settingControl;
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = ok;
            this.DialogCancelButton = cancel;
        }

        /// <summary>Excel 連携から開く場合 true：最前面に表示する</summary>
        public bool IsReportLayoutRef
        {
            get { return this._isReportLayoutRef; }
            set
            {
                this._isReportLayoutRef = value;
                this.TopMost = value;
            }
        }

        protected void form_Shown(object sender, EventArgs e)
        {
            this.settingControl.EnterForm();
        }

        protected void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                bool isCanceled = false;
                this.settingControl.LeaveForm(ref isCanceled);
                e.Cancel = isCanceled;
            }
        }
    }

    /// <summary>ロギング設定のダイアログ</summary>
    public partial class LoggingForm : SettingDialogForm
    {
        public LoggingForm()
        {
            InitializeComponent();
            SetUpControls(this.ctrlLogging, this.btnOk, this.btnCancel);
        }

        /// <summary>ロギング設定番号</summary>
        public int SettingIndex
        {
            get { return this.ctrlLogging.SettingIndex; }
            set { this.ctrlLogging.SettingIndex = value; }
        }
    }

    /// <summary>イベント設定のダイアログ</summary>
    public partial class EventForm : SettingDialogForm
    {
        public EventForm()
        {
            InitializeComponent();
            SetUpControls(this.ctrlEvent, this.btnOk, this.btnCancel);
        }

        /// <summary>イベント設定番号</summary>
        public int SettingIndex
        {
            get { return this.ctrlEvent.SettingIndex; }
            set { this.ctrlEvent.SettingIndex = value; }
        }
    }
}
