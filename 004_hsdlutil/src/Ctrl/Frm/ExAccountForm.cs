/*
 * Edits one account entry held by the DataManager singleton in a modal dialog. AccountIndex must
 * be set before the form is shown, because Load reads that slot of AccountDetailDataArray after
 * calling StartChange and copies the slot into the controls. Closing with OK runs the required and
 * length checks and the password match, writes a new AccountDetailData into the same slot, checks
 * for duplicate user names and then calls Commit; any failed step cancels the close so the user
 * can correct the input. Closing with Cancel asks for confirmation when something was edited, then
 * calls Rollback. DataChanged and RedrawControls keep the isChanged flag and the enabled state of
 * the folder check boxes up to date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class ExAccountForm : DialogForm
    {
        // このクラスのクラスコード
        private const ushort CLASS_CODE = 772;

        // パスワードの最小文字数
        private const int PASSWORD_MIN_LENGTH = 8;

        #region 属性

        /// <summary>
        /// 対象アカウントのインデックス
        /// </summary>
        private int _accountIndex = -1;

        /// <summary>
        /// 変更有無
        /// </summary>
        private bool isChanged;

        #endregion

        #region メソッド

        /// <summary>
        /// 対象アカウントのインデックスのSetter
        /// </summary>
        public int AccountIndex
        {
            // Write-only; there is no getter. Until it is set the index stays -1, and that index
            // is used both to read and to write the account array.
            set { _accountIndex = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ExAccountForm()
        {
            // Must run first, since it creates the text boxes; it also sets a placeholder ItemName
            // that the next lines replace.
            InitializeComponent();

            // ItemName is the field label passed to DataRequiredError and TextMinLengthError in
            // CheckRequired.
            txtUserName.ItemName = Resources.AccountFormTxtUserNameItemName;
            txtPassword.ItemName = Resources.AccountFormTxtPasswordItemName;
            txtPasswordConfirm.ItemName = Resources.AccountFormTxtPasswordConfirmItemName;

            // ユーザー名、パスワードの最大文字数
            this.txtUserName.MaxLength = 20;
            // MaxLength caps passwords at 16 characters. The lower bound of PASSWORD_MIN_LENGTH is
            // checked separately in CheckRequired with AppUtil.GetTextBytesLength, not
            // Text.Length.
            this.txtPassword.MaxLength = 16;
            this.txtPasswordConfirm.MaxLength = 16;
        }

        #endregion

        #region イベント

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント引数</param>
        private void ExAccountForm_Load(object sender, EventArgs e)
        {
            // データマネージャのインスタンスを生成
            DataManager dataManager = DataManager.GetInstance();

            // 変更管理開始
            dataManager.StartChange();

            // アカウントの画面表示
            AccountDetailData detailData = dataManager.SettingData.SystemSettingData.AccountData.AccountDetailDataArray[_accountIndex];
            // An empty slot is shown with the defaults of a new AccountDetailData.
            if (detailData == null)
            {
                detailData = new AccountDetailData();
            }
            txtUserName.StringValue = detailData.StrUserName;
            txtPassword.StringValue = detailData.StrPassword;
            // The confirm box gets the stored password, so an unchanged account passes the match
            // check when OK is pressed.
            txtPasswordConfirm.StringValue = detailData.StrPassword;
            // At most one radio button ends up on; if AuthorityType matches none of the three, all
            // stay off.
            rdoAuthorityTypeAdministrator.BoolValue = detailData.AuthorityType == AuthorityType.Administrator;
            rdoAuthorityTypeReadWrite.BoolValue = detailData.AuthorityType == AuthorityType.ReadWrite;
            rdoAuthorityTypeReadOnly.BoolValue = detailData.AuthorityType == AuthorityType.ReadOnly;
            chkReport.BoolValue = detailData.BReport;
            chkLogging.BoolValue = detailData.BLogging;
            chkEvent.BoolValue = detailData.BEvent;
            chkRecipe.BoolValue = detailData.BRecipe;
            chkExEvent.BoolValue = detailData.BExEvent;
            // A null sender makes RedrawControls apply the read-write rule unconditionally. Both
            // the assignments above, through DataChanged, and RedrawControls itself set isChanged,
            // which is why the flag is cleared afterwards.
            RedrawControls(null);

            // 変更通知クリア
            this.isChanged = false;
        }

        /// <summary>
        /// フォーム終了時イベント
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント引数</param>
        private void ExAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppError error;

            // "OK"ボタン押下
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須チェック
                if (!CheckRequired())
                {
                    // Cancelling the close keeps the dialog open with its input; CheckRequired has
                    // already shown its own message.
                    e.Cancel = true;
                    return;
                }

                // 確定するパスワード入力の判断
                if (txtPassword.Text != txtPasswordConfirm.Text)
                {
                    // The match check compares the raw Text of both boxes.
                    error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.ConfirmedPasswordDifferentErrorMessage);
                    error.ShowMessageBox();
                    e.Cancel = true;
                    return;
                }

                // データマネージャ取得
                DataManager dataManager = DataManager.GetInstance();

                // アカウントデータ取得
                AccountDetailData detailData = new AccountDetailData();

                // 画面入力値の取得
                detailData.StrUserName = txtUserName.StringValue;
                // Only the first password box is stored; the confirm box serves just the
                // comparison above.
                detailData.StrPassword = txtPassword.StringValue;
                // The three checks run in order, so if several radios were on, the last match
                // wins. If none is on, AuthorityType keeps the default of the new object.
                if (rdoAuthorityTypeAdministrator.BoolValue)
                {
                    detailData.AuthorityType = AuthorityType.Administrator;
                }
                if (rdoAuthorityTypeReadWrite.BoolValue)
                {
                    detailData.AuthorityType = AuthorityType.ReadWrite;
                }
                if (rdoAuthorityTypeReadOnly.BoolValue)
                {
                    detailData.AuthorityType = AuthorityType.ReadOnly;
                }
                // The folder flags are saved even when their boxes are disabled, so a non
                // read-write account keeps whatever was ticked.
                detailData.BReport = chkReport.BoolValue;
                detailData.BLogging = chkLogging.BoolValue;
                detailData.BEvent = chkEvent.BoolValue;
                detailData.BRecipe = chkRecipe.BoolValue;
                detailData.BExEvent = chkExEvent.BoolValue;

                // The entry goes into the shared data before CheckConsistency, because the
                // duplicate check reads DataManager's data rather than the form. On a failed check
                // the entry stays there until a later OK overwrites it or Cancel calls Rollback.
                dataManager.SettingData.SystemSettingData.AccountData.AccountDetailDataArray[_accountIndex] = detailData;

                // 整合チェック
                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // 設定反映
                try
                {
                    // Commit finalises the changes started by StartChange in Load; an AppException
                    // is shown and the dialog stays open.
                    dataManager.Commit();
                }
                catch (AppException exception)
                {
                    exception.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
            }

            // "キャンセル"ボタン押下
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // 変更チェック
                if (this.isChanged)
                {
                    // The question is asked only after an edit; any answer other than OK keeps the
                    // dialog open without rolling back.
                    CtrlError messageDialog = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    if (messageDialog.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // キャンセル
                DataManager dataManager = DataManager.GetInstance();
                // Pairs with StartChange in Load, discarding the pending change set.
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// チェックチェンジイベント
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // RedrawControls also sets isChanged, so the next line repeats that.
            RedrawControls(sender);

            this.isChanged = true;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            // Errors are collected so that every problem is shown in one message.
            List<AppError> checkErrors = new List<AppError>();

            // ユーザー名、パスワード、パスワード(確認)
            if (txtUserName.Enabled && string.IsNullOrEmpty(txtUserName.Text))
            {
                checkErrors.Add(new DataRequiredError(CLASS_CODE, 0, txtUserName.ItemName));
            }
            if (txtPassword.Enabled && string.IsNullOrEmpty(txtPassword.Text))
            {
                checkErrors.Add(new DataRequiredError(CLASS_CODE, 0, txtPassword.ItemName));
            }
            if (txtPasswordConfirm.Enabled && string.IsNullOrEmpty(txtPasswordConfirm.Text))
            {
                checkErrors.Add(new DataRequiredError(CLASS_CODE, 0, txtPasswordConfirm.ItemName));
            }
            // 文字数
            if (txtPassword.Enabled && !string.IsNullOrEmpty(txtPassword.Text) && AppUtil.GetTextBytesLength(txtPassword.Text) < PASSWORD_MIN_LENGTH)
            {
                // This runs only for non-empty text, so an empty box gets just the required error.
                // Example: a three-character password measures below 8 and adds a
                // TextMinLengthError.
                checkErrors.Add(new TextMinLengthError(CLASS_CODE, 0, txtPassword.ItemName, PASSWORD_MIN_LENGTH));
            }
            // 文字数
            if (txtPasswordConfirm.Enabled && !string.IsNullOrEmpty(txtPasswordConfirm.Text) && AppUtil.GetTextBytesLength(txtPasswordConfirm.Text) < PASSWORD_MIN_LENGTH)
            {
                checkErrors.Add(new TextMinLengthError(CLASS_CODE, 0, txtPasswordConfirm.ItemName, PASSWORD_MIN_LENGTH));
            }


            AppCheckResult checkResult;

            checkResult = new AppCheckResult(checkErrors);
            // Any input error stops here, before the folder prompt below.
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            // 読み書き権限が"On"で、各フォルダが全て"Off"
            if (rdoAuthorityTypeReadWrite.Checked &&
                !chkReport.Checked && !chkLogging.Checked && !chkEvent.Checked
                && !chkExEvent.Checked && !chkRecipe.Checked)
            {
                // Read-write with no folder ticked: OK downgrades the account to read-only, and
                // Cancel keeps the dialog open.
                CtrlError messageDialog = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.AccountDetailDataFolderRequiredConfirmMessage);
                DialogResult result = messageDialog.ShowMessageBox(MessageBoxButtons.OKCancel);

                if (result == DialogResult.OK)
                {
                    // FormClosing reads the radio buttons after this method returns, so the saved
                    // AuthorityType becomes ReadOnly.
                    rdoAuthorityTypeReadOnly.Checked = true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 整合チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // The duplicate result is copied into a new list and wrapped again, so the errors are
            // shown once under this class code.
            AppCheckResult checkResult;

            List<AppError> checkErrors = new List<AppError>();

            // データマネージャのインスタンスを生成
            DataManager dataManager = DataManager.GetInstance();

            // アカウント設定: データ重複確認
            checkResult = DataManager.CheckAccountUserNameDuplicate();
            if (checkResult.IsError)
            {
                // 重複エラーを登録
                checkErrors.AddRange(checkResult.ErrorList);
            }

            checkResult = new AppCheckResult(checkErrors);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enables the five folder boxes only while read-write is on. Events from other controls
        /// leave their state alone; a null sender forces the update.
        /// </summary>
        private void RedrawControls(object sender)
        {
            if (sender == rdoAuthorityTypeReadWrite || sender == null)
            {
                if (rdoAuthorityTypeReadWrite.Checked)
                {
                    this.chkReport.Enabled = true;
                    this.chkLogging.Enabled = true;
                    this.chkEvent.Enabled = true;
                    this.chkRecipe.Enabled = true;
                    this.chkExEvent.Enabled = true;
                }
                else
                {
                    this.chkReport.Enabled = false;
                    this.chkLogging.Enabled = false;
                    this.chkEvent.Enabled = false;
                    this.chkRecipe.Enabled = false;
                    this.chkExEvent.Enabled = false;
                }
            }

            // Set on every call, including the one from Load, which clears the flag afterwards.
            this.isChanged = true;
        }

        #endregion
    }
}
