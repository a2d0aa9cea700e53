using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 設定画面（SettingControl）をダイアログで開く（帳票レイアウトの Excel 連携から使う）。
    /// 表示時に EnterForm、設定画面の OK/キャンセル（またはウィンドウを閉じる）で LeaveForm（エラーなら閉じない）。
    /// </summary>
    public class SettingDialogForm : DialogForm
    {
        private SettingControl settingControl;
        private bool _isReportLayoutRef = false;
        private bool isLeft = false;

        /// <summary>
        /// InitializeComponent の後に呼ぶ：開く設定画面を設定する
        /// </summary>
        protected void SetUpControls(SettingControl settingControl)
        {
            // This must be set before the form is shown, because Shown and FormClosing both use
            // settingControl.
            this.settingControl = settingControl;
            this.Text = Resources.MessageBoxCaption;
        }

        /// <summary>Excel 連携から開く場合 true：最前面に表示する（ロギング設定画面は帳票参照としてバイナリ形式に固定する）</summary>
        public bool IsReportLayoutRef
        {
            get { return this._isReportLayoutRef; }
            set
            {
                this._isReportLayoutRef = value;
                this.TopMost = value;
                // Only a LoggingControl receives the flag.
                if (this.settingControl is LoggingControl) ((LoggingControl)this.settingControl).IsReportLayoutRef = value;
            }
        }

        protected void form_Shown(object sender, EventArgs e)
        {
            this.settingControl.EnterForm();
        }

        /// <summary>設定画面の OK/キャンセル：ボタンの DialogResult でこの画面を閉じる（メイン画面の一覧には戻さない）</summary>
        protected void settingControl_ControlClose()
        {
        }

        protected void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.isLeft)
            {
                // 設定画面のボタンが離れ方（OK/キャンセル）を決めた後で LeaveForm する（Mono はボタンの Click より前に閉じに来る）
                e.Cancel = true;
                DialogResult result = this.DialogResult;
                // The close is cancelled and LeaveForm is queued with BeginInvoke, so it runs
                // after this closing pass ends. The DialogResult set by the button is captured
                // here first.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    bool isCanceled = false;
                    this.settingControl.LeaveForm(ref isCanceled);
                    // If LeaveForm reports a cancel, isLeft stays false and the dialog stays open.
                    // Otherwise setting DialogResult below closes it again, and this handler then
                    // lets that close through.
                    this.isLeft = !isCanceled;
                    if (this.isLeft)
                    {
                        // Any result other than OK becomes Cancel. For example, closing with the
                        // window's X gives None, which becomes Cancel.
                        this.DialogResult = (result == DialogResult.OK) ? DialogResult.OK : DialogResult.Cancel;
                    }
                }));
            }
        }
    }

    /// <summary>ロギング設定のダイアログ</summary>
    public partial class LoggingForm : SettingDialogForm
    {
        public LoggingForm()
        {
            InitializeComponent();
            SetUpControls(this.ctrlLogging);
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
            SetUpControls(this.ctrlEvent);
        }

        /// <summary>イベント設定番号</summary>
        public int SettingIndex
        {
            get { return this.ctrlEvent.SettingIndex; }
            set { this.ctrlEvent.SettingIndex = value; }
        }
    }
}
