/*
 * Serves as a settings menu page whose buttons each open one settings screen by passing a FormType
 * to AppManager.ChangeForm. On entry, EnterForm reads BExEventMode from the shared DataManager
 * settings. When it is set, EnterForm hides the mail and scan rows, shifts four other rows by
 * fixed offsets and shrinks grpMenu to match. LeaveForm does nothing, so it never sets isCanceled
 * and never blocks leaving the page. Every control used here is created by InitializeComponent in
 * the designer part, which the constructor has to run before EnterForm or any handler touches a
 * field.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    public partial class ExSystemMenuControl : FormControl
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x402;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExSystemMenuControl()
        {
            // Assigns every control field and wires each button's Click to its handler below;
            // until this runs, the fields EnterForm uses are null.
            InitializeComponent();
        }

        /// <summary>
        /// フォーム入場時の処理
        /// </summary>
        public override void EnterForm()
        {
            // 拡張イベント型設定の時
            if (DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                // ■ メール設定関係のコントロールは非表示にする
                this.picMailSetting.Visible = false;
                // Each row is hidden as a set of picture, button and label, so no stray icon or
                // caption is left. A hidden button cannot be clicked, so btnMailSetting_Click does
                // not fire from the UI in this mode.
                this.btnMailSetting.Visible = false;
                this.lblMailSetting.Visible = false;
                // The scan row is hidden the same way, which also keeps btnScanSetting_Click from
                // firing by a click.
                this.picScanSetting.Visible = false;
                this.btnScanSetting.Visible = false;
                this.lblScanSetting.Visible = false;

                // ■ grpMenu内表示場所の調整
                CtrlUtil.MoveCtrl(this.picAccountSetting, 0,-55);
                // The account and auto-start rows get offsets 0 and -55. All three controls of a
                // row get the same values, so picture, button and label stay aligned with one
                // another.
                CtrlUtil.MoveCtrl(this.btnAccountSetting, 0,-55);
                CtrlUtil.MoveCtrl(this.lblAccountSetting, 0,-55);

                CtrlUtil.MoveCtrl(this.picAutoStartSetting, 0,-55);
                CtrlUtil.MoveCtrl(this.btnAutoStartSetting, 0,-55);
                CtrlUtil.MoveCtrl(this.lblAutoStartSetting, 0,-55);

                // The compact flash row, whose picture is pictureBox1, and the operation mode row
                // get -110, twice the -55 step. That matches the two hidden rows.
                CtrlUtil.MoveCtrl(this.pictureBox1, 0,-110);
                CtrlUtil.MoveCtrl(this.btnCompactFlashSetting, 0,-110);
                CtrlUtil.MoveCtrl(this.lblCompactFlashSetting, 0,-110);

                CtrlUtil.MoveCtrl(this.picOperationMode, 0,-110);
                CtrlUtil.MoveCtrl(this.btnOperationMode, 0,-110);
                CtrlUtil.MoveCtrl(this.lblOperationMode, 0,-110);

                // The second size argument is -110, equal to the largest row offset, so grpMenu
                // loses the same amount that the last rows moved.
                CtrlUtil.ChangeSizeCtrl(this.grpMenu, 0, -110);
            }
        }

        /// <summary>
        /// フォーム退場時の処理
        /// </summary>
        /// <param name="isCanceled">遷移をキャンセルする場合はtrue</param>
        public override void LeaveForm(ref bool isCanceled)
        {
        }

        #region ■ イベントハンドラ

        /// <summary>
        /// ネットワーク設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnNetworkSetting_Click(object sender, System.EventArgs e)
        {
            // isCanceled starts false and is passed by reference. ChangeForm may change it, but
            // its value is not read after the call.
            bool isCanceled = false;
            // A new FormTypeData wraps the target screen type. Every handler below follows this
            // same two-step pattern with its own FormType.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemNetwork), ref isCanceled);
        }

        /// <summary>
        /// 時刻設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnTimeSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemTime.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemTime), ref isCanceled);
        }

        /// <summary>
        /// アクセスCPU情報ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnAccessCpuSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemAccessCpu.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemAccessCpu), ref isCanceled);
        }

        /// <summary>
        /// FTP設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnFtpSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemFtp.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemFtp), ref isCanceled);
        }

        /// <summary>
        /// メール設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnMailSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemMail. Only reachable by a click when BExEventMode was not
            // set at EnterForm, since otherwise the button is hidden.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemMail), ref isCanceled);
        }

        /// <summary>
        /// ユーザアカウント設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnAccountSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemAccount. This row stays visible but is shifted by -55 in
            // the extended event mode.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemAccount), ref isCanceled);
        }

        /// <summary>
        /// 自動起動設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnAutoStartSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemAutoStart.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemAutoStart), ref isCanceled);
        }

        /// <summary>
        /// スキャン設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnScanSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemScan. Like the mail handler, this is reachable by a click
            // only when the scan button was left visible.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemScan), ref isCanceled);
        }

        /// <summary>
        /// CFカード設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnCompactFlashSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemCompactFlash. This row's picture is pictureBox1.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemCompactFlash), ref isCanceled);
        }

        /// <summary>
        /// 動作モード設定ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnOperationMode_Click(object sender, System.EventArgs e)
        {
            bool isCanceled = false;
            // Target is FormType.SystemOperationMode, the last of the ten menu entries.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemOperationMode), ref isCanceled);
        }
        #endregion
    }
}
