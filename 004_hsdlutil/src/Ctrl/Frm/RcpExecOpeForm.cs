/*
 * Lists the recipe CSV files in one folder on a connected unit and asks the unit to run a recipe
 * read or write for one chosen file and record number. When the dialog is first shown it runs
 * ConnectWorker behind a modal wait dialog to check the login, the model name and the unit's
 * version, then fills the list through fileListGetWorker. btnExec_Click checks the selection and
 * record number, asks for confirmation, then runs RCPExecOpeWorker, which connects up to three
 * times (product info, an optional mode check, then the recipe request) and turns the unit's reply
 * code into a message. Each worker hands back a result struct through a field set in its
 * RunWorkerCompleted handler, which also closes the shared waitForm and so ends the ShowDialog
 * call the UI thread is waiting in.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Communication;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 「レｗシピの実行」　
    /// </summary>
    public partial class RcpExecOpeForm : DialogForm
    {

        /// <summary>
        /// recipe 操作クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0xC102; //49410;

        /// <summary>
        /// 最小バッファサイズ
        /// </summary>
        private const int BUFFER_MIN = 16;
        
        /// <summary>
        /// 最小バッファサイズ
        /// </summary>
        private const int RCP_BUFFER = 64;
        
        /// <summary>
        /// 最大バッファサイズ
        /// </summary>
        private const int BUFFER_MAX = 1024;

        /// <summary>
        /// 自機型情報要求パケット番号
        /// </summary>
        private const int REQ_PRODUCT_INFO = 0x0901;

        /// <summary>
        /// レシピ実行要求パケット番号
        /// </summary>
        private const int REQ_RCP_EXE = 0x0D01;

        /// <summary>
        /// レシピ実行機能更新番号
        /// </summary>
        private const int RCPEXESUPPORT = 3;

        /// <summary>
        /// 転送方向（PC ⇒ 自機器）
        /// </summary>
        private const byte EXE_TYPE_READ = 0x01;

        /// <summary>
        /// 転送方向（自機器 ⇒ PC）
        /// </summary>
        private const byte EXE_TYPE_WRITE = 0x64;

        /// <summary>
        /// 表示パス
        /// </summary>
        private const string strDispPath = "/CF/RECIPE/";

        /// <summary>
        /// ファイル属性（ディレクトリ）
        /// </summary>
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x08;

        /// <summary>
        /// Result of the last file-list run. fileListGetWorker_RunWorkerCompleted stores it on the
        /// UI thread and then closes the wait dialog, and ListView_Display reads it only after
        /// ShowDialog returns, so the read follows the write of the same run. Being a struct, the
        /// field holds its own copy of the flags and references.
        /// </summary>
        private GetFileListWorkerResult getFileListWorkerResult;

        /// <summary>
        /// Sort state for lsvRcpFile, holding the sort column and direction. It stays null until
        /// RcpExecOpe_Load creates it, and lsvRcpFile_ColumnClick changes its Column and Order
        /// before it calls Sort.
        /// </summary>
        private RecipeFileListViewColumnSorter sorter;

        /// <summary>
        /// Public flag that is set to true only when the connect attempt in RcpExecOpe_Shown fails
        /// with INVALID_USER or INVALID_PASSWORD. The dialog then closes with Cancel and shows no
        /// message of its own, so this flag is what still tells the credential failure apart from
        /// other Cancel closes once the form is gone.
        /// </summary>
        public bool bShowConnectSettingFormAgain;

        /// <summary>
        /// Set by ConnectWorker_RunWorkerCompleted and read in RcpExecOpe_Shown right after the
        /// wait dialog closes. Only one of its error flags is set on a given run, because the
        /// worker returns as soon as it fills one.
        /// </summary>
        private ConnectWorkerResult connectWorkerResult;

        /// <summary>
        /// Result of the last recipe-execution run, stored by RCPExecOpeWorker_RunWorkerCompleted
        /// and read by btnExec_Click after the wait dialog closes. Each return statement in the
        /// worker stores a fresh struct, so flags from an earlier run do not carry over into a new
        /// one.
        /// </summary>
        private RCPExecOpeWorkerResult rcpExecOpeWorkerResult;

        /// <summary>
        /// One modal wait dialog shared by all three workers. Each worker's completion handler
        /// calls Close, which ends the ShowDialog call that started the wait. Closing a form shown
        /// with ShowDialog hides it rather than disposing it, so the same instance can be shown
        /// again for the next operation. It is disposed only in RcpExecOpe_FormClosed.
        /// </summary>
        private WaitForm waitForm = new WaitForm();

        /// <summary>
        /// Builds the controls and sets the minimum width that CustomListView keeps for the file
        /// name column.
        /// </summary>
        public RcpExecOpeForm()
        {
            // Creates the controls, worker events and image list set up in the designer part of
            // this class. The steps below use lsvRcpFile, so they must come after this call.
            InitializeComponent();

            // The list is cleared first so that it holds exactly one entry, for column 0, the only
            // column header the designer adds.
            lsvRcpFile.ColumnMinWidthList.Clear();
            // The minimum width comes from a resource string. int.Parse throws FormatException if
            // that resource does not hold an integer, and the form then fails to construct.
            lsvRcpFile.ColumnMinWidthList.Add(int.Parse(Properties.Resources.RcpExecOpeFormListViewFileNameColWidthMin));
        }

        /// <summary>
        /// Sets up the column sorter once, before any items are loaded into the list.
        /// </summary>
        private void RcpExecOpe_Load(object sender, EventArgs e)
        {
            // The sorter is created here rather than in the field initializer.
            // lsvRcpFile_ColumnClick dereferences it, and it exists from this point on.
            sorter = new RecipeFileListViewColumnSorter();
            // Column 0 is the file name column, so the first display is ordered by name.
            sorter.Column = 0;
            sorter.Order = SortOrder.Ascending;
            // Assigning the sorter hooks it into the ListView, and later calls to lsvRcpFile.Sort
            // use its Column and Order.
            lsvRcpFile.ListViewItemSorter = sorter;
        }

        /// <summary>
        /// Connects to the unit before the list is shown. The worker runs while the wait dialog is
        /// up. The result then decides whether the dialog closes with a message, closes silently
        /// for a credential retry, warns about login settings that are not needed, or goes on to
        /// load the recipe file list.
        /// </summary>
        private void RcpExecOpe_Shown(object sender, EventArgs e)
        {
            // Only UnitManageClientException is caught here. It reaches this block either from
            // ShowDialog or from the rethrow of the worker's stored exception, so worker failures
            // and local failures go through the same branches.
            try
            {
                // 接続ワーカーを起動
                ConnectWorker.RunWorkerAsync();

                // 待機ダイアログを開いて、処理経過を表示
                this.waitForm.lblStatus.Text = Properties.Resources.NowConnectingPleaseWaitFileBrowserMessage;
                // Starting the worker before this call does not risk missing its completion.
                // RunWorkerCompleted is posted to the UI thread, and that thread cannot handle it
                // until ShowDialog starts its modal message loop, so the Close from the completion
                // handler always reaches a dialog that is already shown.
                this.waitForm.ShowDialog(this);

                // The worker stores its exception instead of letting it escape, and it is thrown
                // again here so the catch below picks the message. bError is tested first because
                // on that path the other flags are left false.
                if (this.connectWorkerResult.bError)
                {
                    // The stored exception is never null when bError is true, because both error
                    // paths in ConnectWorker_DoWork fill it.
                    throw this.connectWorkerResult.unitManageClientException;
                }
                else if (this.connectWorkerResult.bModelNameCheckError)
                {
                    // The unit's model name did not pass CtrlUtil.CheckModelName. The message uses
                    // CLASS_CODE with detail code 0, as do all messages in this form.
                    CtrlError publicMessage = new CtrlError(
                        GuiIconIdType.Error,
                        CLASS_CODE,
                        0,
                        Properties.Resources.OnlineSupportModelErrorMessage
                    );
                    // Shown before the dialog closes, so the user sees why the window disappears.
                    publicMessage.ShowMessageBox();

                    // 強制的にダイアログを閉じる
                    this.DialogResult = DialogResult.Cancel;
                    // Close is called from inside the Shown handler. The return below keeps the
                    // file list from loading for a dialog that is already closing.
                    this.Close();

                    // Skips the credential warning and Redraw that follow the try block.
                    return;
                }
                else if (this.connectWorkerResult.bVersionCheckError)
                {
                    // The unit reported a version below RCPEXESUPPORT (3), so it is taken not to
                    // support recipe execution.
                    CtrlError publicMessage = new CtrlError(
                        GuiIconIdType.Error,
                        CLASS_CODE,
                        0,
                        Properties.Resources.RecipeExecOpeFormVersionErrorMessage
                    );
                    // Shown before closing, as in the model-name branch.
                    publicMessage.ShowMessageBox();

                    // 強制的にダイアログを閉じる
                    this.DialogResult = DialogResult.Cancel;
                    // Closing with Cancel tells the caller that no recipe work happened.
                    this.Close();

                    // Leaves before the file list is requested from an unsupported unit.
                    return;
                }
            }
            catch (UnitManageClientException uMCeXp)
            {
                // A wrong user name or password gets no message here. The form closes and raises
                // bShowConnectSettingFormAgain so the condition is still known after the dialog is
                // gone.
                if (uMCeXp.ErrorCode == UnitManageClientError.INVALID_USER ||
                    uMCeXp.ErrorCode == UnitManageClientError.INVALID_PASSWORD)
                {
                    // This is the only place where the flag becomes true.
                    this.bShowConnectSettingFormAgain = true;

                    // Cancel, because the dialog did no work.
                    this.DialogResult = DialogResult.Cancel;
                    // Closing from Shown, as in the other failure branches.
                    this.Close();
                    // Skips the message box code below, which is for the other error codes only.
                    return;
                }
                else
                {
                    // Both branches below fill this variable before it is shown.
                    CtrlError publicMessage;

                    // UNIT_DISK_DISABLE gets its own branch, and its message is the text
                    // UmceErrorCode2ErrorMessage returns for that code.
                    if (uMCeXp.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                    {
                        // The "{0}" format simply places the mapped error text as the whole
                        // message.
                        publicMessage = new CtrlError(
                            GuiIconIdType.Error,
                            CLASS_CODE,
                            0,
                            string.Format("{0}", UmceErrorCode2ErrorMessage(uMCeXp.ErrorCode))
                        );
                    }
                    else
                    {
                        // For every other code the message is the mapped error text for that code,
                        // placed by the single "{0}" placeholder in the format string.
                        publicMessage = new CtrlError(
                            GuiIconIdType.Error,
                            CLASS_CODE,
                            0,
                            string.Format("{0}", UmceErrorCode2ErrorMessage(uMCeXp.ErrorCode), Properties.Resources.FailToStartRecipeExecOpeMessage)
                        );
                    }
                    // Shown before closing, so the user sees the connection error.
                    publicMessage.ShowMessageBox();

                    // Any connection failure other than a credential failure ends the dialog with
                    // Cancel.
                    this.DialogResult = DialogResult.Cancel;
                    // Closes from inside Shown, as in the earlier branches.
                    this.Close();
                    // Leaves the handler so that the shared settings are not touched and no list
                    // is requested.
                    return;

                }
            }

            // Reached only after a connect that passed the model and version checks. The shared
            // DataManager instance holds the connection settings that every worker in this form
            // reads.
            DataManager dm = DataManager.GetInstance();
            // The settings ask for login, but the first Connect(null, null) in the worker
            // succeeded, so bUnnecessaryAuthentication stayed true. For example, with BCertify
            // true and a unit that accepts anonymous connections, the user is warned and the
            // settings are switched to no login.
            if (dm.AttachedData.ConnectSettingData.BCertify &&
                this.connectWorkerResult.bUnnecessaryAuthentication)
            {
                // A warning, not an error: the connection worked, and only the stored setting is
                // changed.
                CtrlError publicMessage = new CtrlError(
                    GuiIconIdType.Warning,
                    CLASS_CODE,
                    0,
                    Properties.Resources.UnnecessaryAuthenticationMessage
                );
                // Shown before the settings change, so the warning appears while the old setting
                // is still stored.
                publicMessage.ShowMessageBox();

                // 表示にあわせてログイン認証の必要ありに変更
                dm.AttachedData.ConnectSettingData.BCertify = false;
                // Clearing the user name means no stale credential stays stored after BCertify
                // turns false.
                dm.AttachedData.ConnectSettingData.StrUserName = null;
                // With BCertify false, fileListGetWorker_DoWork and RCPExecOpeWorker_DoWork call
                // Connect(null, null), so these values are no longer used by this form.
                dm.AttachedData.ConnectSettingData.StrPassword = null;
            }

            // Redraws the application's status bar, whose display can depend on the connection
            // settings that may have just been changed.
            AppManager.GetInstance().RedrawStatusBar();

            // Loads the fixed recipe folder. Redraw runs a second worker with its own wait dialog,
            // so the user sees two waits in a row.
            Redraw(strDispPath);
        }

        /// <summary>
        /// Reads the unit's version through OnlineDiagnosisCommunication rather than through
        /// UnitManageClient. It sends REQ_PRODUCT_INFO with an empty 16-byte request and takes a
        /// 32-bit value at byte offset 42 of the reply. ConnectWorker_DoWork calls it on the worker
        /// thread and compares the result with RCPEXESUPPORT.
        /// </summary>
        public UInt32 getUnitVersion()
        {
            // The result stays 0 unless the read below replaces it.
            UInt32 v = 0;
            // Request body of 16 zero bytes; this request carries no parameters from the form.
            byte[] iCurbuf = new byte[16];
            // Reply buffer of BUFFER_MAX (1024) bytes. The read below needs only the first 46 of
            // them.
            byte[] iCurres = new byte[BUFFER_MAX];
            // The error code returned through this out parameter is not examined before the reply
            // is parsed.
            int iError = 0;
            // A fresh communication object for each version query.
            OnlineDiagnosisCommunication commond = new OnlineDiagnosisCommunication();
            // The out value from the call is kept only in this local and is not returned.
            bool bUnnecessaryAuthentication = false;
            // The method name is spelled as the OnlineDiagnosisCommunication class declares it.
            // Byte 0 in the fifth argument comes before the two out parameters.
            commond.repuestExecute(REQ_PRODUCT_INFO, iCurbuf, iCurres, 0, out iError, out bUnnecessaryAuthentication);
            // The stream wraps the reply array itself, so the reader sees whatever the request
            // left in it.
            using (MemoryStream ms = new MemoryStream(iCurres))
            {
                // BinaryReader reads little-endian values, which sets the byte order of the
                // version below.
                using (BinaryReader rd = new BinaryReader(ms))
                {
                    // The 42 leading bytes of the product-info reply are skipped; this form reads
                    // only the value after them.
                    rd.ReadBytes(42);
                    // Bytes 42 to 45 form the version, little-endian. For example, 03 00 00 00
                    // gives 3, which equals RCPEXESUPPORT and passes the check, while 02 00 00 00
                    // gives 2 and causes a version error.
                    v = rd.ReadUInt32();
                }
            }
            // If the reply bytes at offsets 42 to 45 are zero, 0 is returned, and
            // ConnectWorker_DoWork reports a version error.
            return v;

        }
        #region 接続処理

        /// <summary>
        /// Worker body for the first connection. It connects with or without credentials, detects
        /// whether the login in the settings is really needed, checks the model name and then the
        /// version, and always returns a ConnectWorkerResult through e.Result instead of throwing a
        /// UnitManageClientException.
        /// </summary>
        private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker runs on a thread-pool thread, which does not take the application's UI
            // culture by itself. Setting it here makes resource lookups on this thread use the
            // same language as the rest of the program.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);


            // Starts at 0, so if the try block returns early the value never reaches the version
            // check below.
            UInt32 v = 0;
            //ユニットバージョン取得
            bool bUnnecessaryAuthentication = true;
            // Assigned through the out parameter of UnitManageClientCreateProcedure, so it is set
            // before the try block and the finally clause can dispose it.
            UnitManageClient unitManageClient;
            // Shared singleton, the same settings object RcpExecOpe_Shown later changes.
            DataManager dataManager = DataManager.GetInstance();
            // Read once. Changes made by the UI thread after this point do not affect this run.
            ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;

            // Builds the client for the configured connection type and applies the connect,
            // disconnect and operation timeouts.
            UnitManageClientCreateProcedure(out unitManageClient, connectSettingData);

            #region 認証コマンドの分岐
            // Wraps every call that can raise UnitManageClientException. The finally clause below
            // disposes the client on every path out of this block.
            try
            {
                // Without login in the settings, a single anonymous connect is tried, and
                // bUnnecessaryAuthentication keeps its starting value of true.
                if (!connectSettingData.BCertify)
                {
                    // 認証コマンド不使用

                    unitManageClient.Connect(null, null);
                }
                else
                {
                    // 認証コマンド使用

                    try
                    {
                        // いったんユーザー名・パスワードは利用せずに接続を試行
                        unitManageClient.Connect(null, null);
                    }
                    catch (UnitManageClientException uMCFSSeXp)
                    {
                        // Only INVALID_USER from the anonymous attempt means the unit wants
                        // credentials. The stored ones are then tried, and
                        // bUnnecessaryAuthentication becomes false so that no "not needed" warning
                        // is shown.
                        if (uMCFSSeXp.ErrorCode == UnitManageClientError.INVALID_USER)
                        {
                            // ユーザー名・パスワードの利用が必要とされた

                            bUnnecessaryAuthentication = false;

                            // If this second connect fails, its exception escapes this inner catch
                            // and the outer catch below turns it into a bError result.
                            unitManageClient.Connect(
                                connectSettingData.StrUserName,
                                connectSettingData.StrPassword
                            );
                        }
                        else
                        {
                            // Any other error on the anonymous attempt is returned right away.
                            // Login with the stored credentials is not tried, because the failure
                            // was not about credentials.
                            ConnectWorkerResult result = new ConnectWorkerResult();

                            // bError makes RcpExecOpe_Shown rethrow the stored exception.
                            result.bError = true;
                            // This exception is what RcpExecOpe_Shown uses to choose between the
                            // credential retry and an error message.
                            result.unitManageClientException = uMCFSSeXp;
                            // Explicit false. bModelNameCheckError is not set and keeps its
                            // default false.
                            result.bVersionCheckError = false;
                            // No authentication warning on an error path.
                            result.bUnnecessaryAuthentication = false;
                            // Returning after setting e.Result still runs the finally clause
                            // below, which disposes the client.
                            e.Result = result;

                            // Ends the worker here, skipping the model and version checks.
                            return; //切断処理終了
                        }
                    }
                }
                // Checks the model of the unit on the connection just made. This runs after any
                // credential retry, so it checks the unit that actually accepted the login.
                AppCheckResult ackeket = CtrlUtil.CheckModelName(unitManageClient);
                // A mismatch is returned as its own flag, without an exception, so
                // RcpExecOpe_Shown shows the model-support message instead of a connection error.
                if (ackeket.IsError == true)
                {
                    // A fresh struct, so every flag not set below is false or null.
                    ConnectWorkerResult returnResult = new ConnectWorkerResult();
                    // Not an error in the bError sense; RcpExecOpe_Shown tests
                    // bModelNameCheckError in its own branch.
                    returnResult.bError = false;
                    // No exception to rethrow on this path.
                    returnResult.unitManageClientException = null;
                    // The only flag that makes RcpExecOpe_Shown show
                    // OnlineSupportModelErrorMessage.
                    returnResult.bModelNameCheckError = true;
                    // The version was not read on this path.
                    returnResult.bVersionCheckError = false;
                    // No authentication warning when the model does not match.
                    returnResult.bUnnecessaryAuthentication = false;
                    // Stored for ConnectWorker_RunWorkerCompleted, which copies it into
                    // connectWorkerResult.
                    e.Result = returnResult;
                    // The finally clause still disposes the client before the worker ends.
                    return;
                }

                // Reads the version through the separate OnlineDiagnosisCommunication path while
                // unitManageClient is still connected; the client is disposed only in the finally
                // clause after this.
                v = this.getUnitVersion();

            }
            catch (UnitManageClientException uceXp)
            {
                #region catch[UnitManageClientException]
                //! 給電されるてない場合はここでの判断は不可能 timeoutで抜けてくる

                ConnectWorkerResult result = new ConnectWorkerResult();

                // Catches failures of any Connect call above, including the credential retry. The
                // comment above this catch notes that a unit without power ends up here through a
                // timeout.
                result.bError = true;
                // Stored so that RcpExecOpe_Shown can read its ErrorCode.
                result.unitManageClientException = uceXp;
                // Explicit false; the model flag keeps its default false.
                result.bVersionCheckError = false;
                // No authentication warning on an error path.
                result.bUnnecessaryAuthentication = false;
                // The finally clause below still runs after this return.
                e.Result = result;

                // The version check below is skipped, since v is still 0.
                return;
                #endregion
            }
            finally
            { // 例外発生の有無にかかわらず、ユニットが提供するサービスを破棄
                // Guards the dispose. UnitManageClientCreateProcedure assigns the client on every
                // branch, so it is not null here unless creation itself threw.
                if (unitManageClient != null)
                {
                    // Runs on every exit from the try block, early returns included, so each
                    // connection this worker opens is released.
                    unitManageClient.Dispose();
                    // Clearing the local keeps a disposed client from being used later in this
                    // method.
                    unitManageClient = null;
                }
            }

            // Version gate. For example, v = 2 fails and v = 3 passes. The check runs after the
            // client is disposed, so the result is built without an open connection.
            if (v < RCPEXESUPPORT)
            {
                // A fresh struct. Only bVersionCheckError is set to true.
                ConnectWorkerResult result = new ConnectWorkerResult();

                // Not a bError result, so RcpExecOpe_Shown tests the version flag in its own
                // branch.
                result.bError = false;
                // No exception on this path.
                result.unitManageClientException = null;
                // Makes RcpExecOpe_Shown show RecipeExecOpeFormVersionErrorMessage and close.
                result.bVersionCheckError = true;
                // This value is overwritten on the next line.
                result.bUnnecessaryAuthentication = bUnnecessaryAuthentication; //正常ではないので、認証解除表示無し
                // Ends as false. RcpExecOpe_Shown returns from the version branch before it would
                // read this flag anyway.
                result.bUnnecessaryAuthentication = false;// 表示させるようにcheckbox
                // Handed to ConnectWorker_RunWorkerCompleted.
                e.Result = result;
                // Leaves before the success result is built.
                return;
            }
            #endregion

            // ConnectWorkerResult構造体にエラーのない処理結果を格納
            ConnectWorkerResult rtnDat = new ConnectWorkerResult();

            // Success: no error flags set. The model flag keeps its default false.
            rtnDat.bError = false;
            // No exception on success.
            rtnDat.unitManageClientException = null;
            // The version reached RCPEXESUPPORT.
            rtnDat.bVersionCheckError = false;
            // True only when the anonymous connect worked, including when login was not configured
            // at all. RcpExecOpe_Shown warns only when BCertify is also true.
            rtnDat.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
            // Stored for the completion handler, which runs on the UI thread.
            e.Result = rtnDat;

            // The single success exit of the worker.
            return;
        }

        /// <summary>
        /// Runs on the UI thread. It copies the worker's result into connectWorkerResult before
        /// closing waitForm, so when ShowDialog returns in RcpExecOpe_Shown the field already holds
        /// this run's result.
        /// </summary>
        private void ConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 別スレッドの処理結果データを取得
            ConnectWorkerResult result = (ConnectWorkerResult)e.Result;

            //ウインドウローカル変数に格納
            this.connectWorkerResult = result;

            // 待機ダイアログを閉じる
            this.waitForm.Close();
        }

        #endregion

        /// <summary>
        /// The designer also gives btnClose DialogResult.OK and makes it the form's CancelButton,
        /// so Escape reaches this button too.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog. FormClosed then disposes waitForm.
            this.Close();
        }

        /// <summary>
        /// Runs one recipe operation on the single selected CSV. It rejects a folder or a second
        /// selection, reads the direction from the radio buttons and the record number from the
        /// text box, asks for confirmation, runs RCPExecOpeWorker behind the wait dialog, and then
        /// shows one message chosen first by the worker's flags and then by the unit's reply code.
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e)
        {
            new OnlineDiagnosisCommunication();
            // Zero until TryParse succeeds; the worker only receives it after a successful parse.
            UInt16 usRecordNo = 0;
            // Stays 0 if neither radio button is checked. The message switches below then match no
            // case and show nothing.
            Byte byteRecipeActType = 0;
            // The empty string also means "no file taken yet": the loop uses it to detect a second
            // selection, and the block after the loop uses it to detect an empty selection.
            string strFileName = string.Empty;

            // MultiSelect is false in the designer, so at most one item is normally selected. The
            // loop below still rejects a second one.
            ListView.SelectedListViewItemCollection rows = lsvRcpFile.SelectedItems;

            // 選択されたファイルを取得
            foreach (ListViewItem lc in rows)
            {
                // Image index 0 is the folder icon (key "folder1.gif") in imageList1.
                // ListView_Display adds only CSV items with index 2, so this check guards against
                // folder entries only.
                if (lc.ImageIndex == 0)
                {
                    // Error, because recipe operations need a file, not a folder.
                    CtrlError commError = new CtrlError(
                        GuiIconIdType.Error,
                        CLASS_CODE,
                        0,
                        Properties.Resources.FileBrowseSelectDirectoryMessage
                    );
                    // Modal message; the method then returns without contacting the unit.
                    commError.ShowMessageBox();
                    // Leaves before any request is built.
                    return;
                }
                else if (strFileName != string.Empty)
                {
                    // A second selected item after a name was already taken. The check only fires
                    // from the second item on, so the first item's request is never sent in that
                    // case either, since the return happens before the worker starts.
                    CtrlError commError = new CtrlError(
                        GuiIconIdType.Error,
                        CLASS_CODE,
                        0,
                        Properties.Resources.FileBrowseSelectFilesMessage
                    );
                    // Modal message for the multiple-file case.
                    commError.ShowMessageBox();
                    // Returns with nothing sent.
                    return;
                }
                else
                {
                    // The item text is the file name exactly as the unit listed it. This is what
                    // goes into the request.
                    strFileName = lc.Text;

                    // An item with an empty name ends the click without a message. The check at
                    // the end is not reached, because this return leaves the method.
                    if (strFileName == string.Empty)
                    {
                        // Silent return.
                        return;
                    }

                    // The radio buttons share groupBox1, so at most one is checked, and rdoRcpRead
                    // starts checked in the designer.
                    if (rdoRcpRead.Checked == true)
                    {
                        //読みだし操作
                        byteRecipeActType = EXE_TYPE_READ;
                    }
                    else if (rdoRcpWrite.Checked == true)
                    {
                        //書込み操作
                        byteRecipeActType = EXE_TYPE_WRITE;
                    }

                    // Parses the text box as an unsigned 16-bit number. Text that is not a number,
                    // or a value above 65535, is rejected. The designer's Min of 1 and Max of 256
                    // are not re-applied here, so "300" parses and is sent to the unit.
                    if (!ushort.TryParse(txtRecordNum.Text, out usRecordNo))
                    {
                        // The message gets the reading or writing word. When neither radio button
                        // is checked, the type is 0 and the writing word is chosen.
                        CtrlError numError = new CtrlError(
                                GuiIconIdType.Error,
                                CLASS_CODE,
                                0,
                                string.Format(Properties.Resources.RecipeExecOpeFormRecordNumInvlidMessage,
                                    byteRecipeActType == EXE_TYPE_READ
                                        ? Properties.Resources.RecipeExecOpeFormErrorReadingMessage
                                        : Properties.Resources.RecipeExecOpeFormErrorWritingMessage)
                                );
                        // Modal message for the record number error.
                        numError.ShowMessageBox();
                        // Returns without contacting the unit.
                        return;
                    }

                    //実行確認メッセージ
                    string strMsg = "";
                    // Builds the confirmation text from the action word, the file name and the
                    // record number. With neither direction checked, strMsg stays empty and the
                    // confirmation box shows an empty message.
                    switch (byteRecipeActType)
                    {
                        // Read: the action word comes from RecipeExecOpeFormReadMessage.
                        case EXE_TYPE_READ:
                            // For example, file "RCP1.CSV" and record 5 fill the template's three
                            // placeholders with the read word, "RCP1.CSV" and 5.
                            strMsg = string.Format(Properties.Resources.RecipeExecOpeFormcheckMessage,
                                    Properties.Resources.RecipeExecOpeFormReadMessage,
                                    strFileName,
                                    usRecordNo);
                            // Leaves the switch with the read text in strMsg.
                            break;
                        // Write: same template with the write word.
                        case EXE_TYPE_WRITE:
                            // Same arguments as the read case, apart from the action word.
                            strMsg = string.Format(Properties.Resources.RecipeExecOpeFormcheckMessage,
                                    Properties.Resources.RecipeExecOpeFormWriteMessage,
                                    strFileName,
                                    usRecordNo);
                            // Leaves the switch with the write text in strMsg.
                            break;
                    }

                    // Question icon, used with the Yes/No buttons below.
                    CtrlError msgDialog = new CtrlError(
                                    GuiIconIdType.Question,
                                    CLASS_CODE,
                                    0,
                                    strMsg
                                    );

                    // The click continues unless the answer is DialogResult.No.
                    DialogResult res = msgDialog.ShowMessageBox(MessageBoxButtons.YesNo);
                    // Only No stops here; any other result goes on to the worker.
                    if (res == DialogResult.No)
                    {
                        // Nothing has been sent yet when this return runs.
                        return;
                    }

                    //要求パケット

                    try
                    {
                        // A struct local. C# requires all three fields to be assigned before it is
                        // passed on, and the three lines below do that.
                        RCPExecOpeWorkerInstraction instraction;
                        // The name as shown in the list. The worker turns it into ASCII bytes.
                        instraction.strFilename = strFileName;
                        // The parsed record number, written into the request as a little-endian
                        // 16-bit value.
                        instraction.usRecordNo = usRecordNo;
                        // EXE_TYPE_READ, EXE_TYPE_WRITE, or 0 when no direction was chosen.
                        instraction.byteExecType = byteRecipeActType;

                        // The struct is boxed into e.Argument, so the worker gets its own copy.
                        this.RCPExecOpeWorker.RunWorkerAsync(instraction);

                        // Same wait pattern as in Shown: the worker's completion is posted to the
                        // UI thread and only handled once ShowDialog's loop runs.
                        this.waitForm.lblStatus.Text =
                            Properties.Resources.NowOperatingRecipePleaseWaitMessage;
                        // Returns after RCPExecOpeWorker_RunWorkerCompleted has stored
                        // rcpExecOpeWorkerResult and closed the dialog.
                        this.waitForm.ShowDialog(this);

                        // Tested before the other flags, because a bError result comes from a
                        // caught UnitManageClientException and has no reply code to show.
                        if (this.rcpExecOpeWorkerResult.bError)
                        {
                            // Sends the stored exception to the catch below so that the message is
                            // chosen by its error code.
                            throw this.rcpExecOpeWorkerResult.unitManageClientException;
                        }
                    }
                    catch (UnitManageClientException uceXp)
                    {
                        // File, path and disk error codes. The message is the mapped error text
                        // followed by a line break.
                        if (uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR ||
                            uceXp.ErrorCode == UnitManageClientError.UNIT_DISK_FULL
                            )
                        {
                            // Error icon. The text comes from UmceErrorCode2ErrorMessage.
                            CtrlError publicError = new CtrlError(
                                    GuiIconIdType.Error,
                                    CLASS_CODE,
                                    0,
                                    string.Format("{0}\r\n"
                                            , UmceErrorCode2ErrorMessage(uceXp.ErrorCode))
                                    );

                            // Modal message for the file and disk error codes.
                            publicError.ShowMessageBox();
                            // Ends the click; no reply code is examined after a communication
                            // error.
                            return;
                        }
                        else if (uceXp.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                        {
                            // UNIT_DISK_DISABLE: the mapped text on its own, without the trailing
                            // line break.
                            CtrlError publicError = new CtrlError(
                                    GuiIconIdType.Error,
                                    CLASS_CODE,
                                    0,
                                    string.Format("{0}"
                                            , UmceErrorCode2ErrorMessage(uceXp.ErrorCode))
                                    );

                            // Modal message for the disk-disable case.
                            publicError.ShowMessageBox();
                            // Ends the click.
                            return;
                        }
                        else
                        {
                            // Every other error code also gets just the mapped text.
                            CtrlError publicError = new CtrlError(
                                    GuiIconIdType.Error,
                                    CLASS_CODE,
                                    0,
                                    string.Format("{0}"
                                            , UmceErrorCode2ErrorMessage(uceXp.ErrorCode))
                                    );

                            // Modal message for the remaining error codes.
                            publicError.ShowMessageBox();
                            // Ends the click.
                            return;
                        }
                    }
                    // Reached only when the worker did not set bError. The worker sets at most one
                    // of these flags and returns, so the order here (mode, model, version, then
                    // reply code) picks exactly one message.
                    if (this.rcpExecOpeWorkerResult.bExEventMode)
                    {
                        // ExEvent mode: the worker returned before sending the recipe request, and
                        // the message states which direction was refused.
                        switch (byteRecipeActType)
                        {
                            // Read direction.
                            case EXE_TYPE_READ:
                                // The mode message filled with the reading word.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormExEventModeErrorMessage
                                    , Properties.Resources.RecipeExecOpeFormReadingMessage);
                                // Declared in this case section and assigned again in the write
                                // case below. A C# switch block shares one scope, so the write
                                // case can reuse it.
                                CtrlError dialog = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );
                                // Modal message for the read direction.
                                dialog.ShowMessageBox();
                                // Ends the read case.
                                break;
                            // Write direction.
                            case EXE_TYPE_WRITE:
                                // The same mode message filled with the writing word.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormExEventModeErrorMessage
                                    , Properties.Resources.RecipeExecOpeFormWritingMessage);
                                // Reuses the variable declared in the read case above.
                                dialog = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );
                                // Modal message for the write direction.
                                dialog.ShowMessageBox();
                                // With a type of 0 neither case runs and no message appears.
                                break;
                        }
                        // No reply code exists for this path, so the reply switch below is
                        // skipped.
                        return;
                    }

                    else if (rcpExecOpeWorkerResult.bModelNameCheckError)
                    {
                        // The worker's model check failed after the product-info request.
                        CtrlError publicMessage = new CtrlError(
                            GuiIconIdType.Error,
                            CLASS_CODE,
                            0,
                            Properties.Resources.OnlineSupportModelErrorMessage
                        );
                        // This call passes this form as owner and an OK button.
                        publicMessage.ShowMessageBox(this, MessageBoxButtons.OK);
                        // Skips the reply code switch.
                        return;
                    }
                    else if (rcpExecOpeWorkerResult.bVersionCheckError)
                    {
                        // The unit's version is below RCPEXESUPPORT. The text is assigned to
                        // strMsg inside the argument list and then passed to the constructor.
                        CtrlError publicMessage = new CtrlError(
                             GuiIconIdType.Error,
                             CLASS_CODE,
                             0,
                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormVersionErrorFailedMessage)
                        );
                        // With no return after this branch, the loop ends because only one item is
                        // selected. The check after the loop sees a non-empty file name and shows
                        // nothing more.
                        publicMessage.ShowMessageBox();
                    }
                    else
                    {
                        // The first 16-bit value of the final reply to REQ_RCP_EXE, read in
                        // RCPExecOpeWorker_DoWork. The comment there marks 0 as success.
                        int replycode = rcpExecOpeWorkerResult.iErrorcode;
                        // Maps reply codes to messages. Most cases fill {0} with the reading or
                        // writing error word based on byteRecipeActType; those that also report a
                        // line pass usErrorRow as a second argument. A type of 0 matches no inner
                        // case and shows nothing.
                        switch (replycode)
                        {
                            #region REPLYCODE
                            // Success. The message uses a Warning icon, not Information, and is
                            // worded with the reading or writing word.
                            case 0:
                                // The inner switch picks the word only. Its default shows nothing.
                                switch (byteRecipeActType)
                                {
                                    // Read succeeded.
                                    case EXE_TYPE_READ:
                                        // RecipeExecOpeFormNoErrorMessage with the reading word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormReadingMessage);
                                        // Declared in this case section and reused by the write
                                        // case below.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Warning,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal success message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write succeeded.
                                    case EXE_TYPE_WRITE:
                                        // Same success text with the writing word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormWritingMessage);
                                        // Same Warning icon as the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Warning,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal success message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // Reached only when no direction was chosen; nothing is shown.
                                    default:
                                        break;
                                }
                                // Ends the success case.
                                break;
                            // Mounting reply: RecipeExecOpeFormCFMountMessage with the reading or
                            // writing error word. No line number is shown.
                            case (int)RecipeExecOpeReturnEnum.Mounting:
                                // Same direction split as in the success case, but with the Error
                                // icon.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Filled with RecipeExecOpeFormErrorReadingMessage, not
                                        // the plain reading word used for success.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFMountMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon for every reply other than 0.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // The same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFMountMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable declared in the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Mounting case.
                                break;
                            // AccessStop: RecipeExecOpeFormCFAccesStopMessage with the direction
                            // error word.
                            case (int)RecipeExecOpeReturnEnum.AccessStop:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the access-stop template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFAccesStopMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFAccesStopMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the AccessStop case.
                                break;
                            // UnFormat: RecipeExecOpeFormCFUnFormatMessage with the direction
                            // error word.
                            case (int)RecipeExecOpeReturnEnum.UnFormat:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the unformatted template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFUnFormatMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFUnFormatMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the UnFormat case.
                                break;
                            // Formating: RecipeExecOpeFormCFFormatMessage with the direction error
                            // word.
                            case (int)RecipeExecOpeReturnEnum.Formating:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the formatting template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFFormatMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFFormatMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Formating case.
                                break;
                            // Updating: RecipeExecOpeFormCFUpDateMessage with the direction error
                            // word.
                            case (int)RecipeExecOpeReturnEnum.Updating:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the update template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFUpDateMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormCFUpDateMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Updating case.
                                break;
                            // Outarg: RecipeExecOpeFormArgErrorMessage with the direction error
                            // word.
                            case (int)RecipeExecOpeReturnEnum.Outarg:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the argument-error template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormArgErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormArgErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Outarg case.
                                break;
                            // Two reply codes, Notfilefound and Notfilefound2, share one message,
                            // RecipeExecOpeFormNotFileFoundMessage.
                            case (int)RecipeExecOpeReturnEnum.Notfilefound:
                            // Falls into the same handling as the label above.
                            case (int)RecipeExecOpeReturnEnum.Notfilefound2:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the file-not-found template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNotFileFoundMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNotFileFoundMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the not-found case.
                                break;
                            // Filenameerror and Filenameerror2 share
                            // RecipeExecOpeFormFileNameErrorMessage.
                            case (int)RecipeExecOpeReturnEnum.Filenameerror:
                            // Second label for the same handling.
                            case (int)RecipeExecOpeReturnEnum.Filenameerror2:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the file-name template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileNameErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileNameErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the file-name case.
                                break;
                            // Fileopen: one fixed message, whatever the direction, with no format
                            // arguments.
                            case (int)RecipeExecOpeReturnEnum.Fileopen:
                                // string.Format with only a format string returns the template
                                // after its usual parsing; there are no arguments to insert.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormUpdateFileOpenMessage
                                    );
                                // publicError is declared here and assigned again in later cases.
                                // C# scopes it to the whole switch block but forbids use before
                                // the declaration, so this case must stay above every case that
                                // reuses it.
                                CtrlError publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );
                                // Modal message for the file-open code.
                                publicError.ShowMessageBox();
                                // Ends the Fileopen case.
                                break;
                            // Diskfull: a fixed message without a direction word.
                            case (int)RecipeExecOpeReturnEnum.Diskfull:
                                // The template is used with no arguments.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDiskFullMessage);
                                // Reuses publicError from the Fileopen case above.
                                publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );
                                // Modal message for the disk-full code.
                                publicError.ShowMessageBox();
                                // Ends the Diskfull case.
                                break;
                            // ModuleStop: RecipeExecOpeFormModuleStopMessage with the direction
                            // error word.
                            case (int)RecipeExecOpeReturnEnum.ModuleStop:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the module-stop template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormModuleStopMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormModuleStopMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the ModuleStop case.
                                break;
                            // Twenty-two file-format codes, Fileformat through Fileformat22, share
                            // one message that includes the line the unit reported. Fileformat23
                            // to 26 are handled separately, without a line.
                            case (int)RecipeExecOpeReturnEnum.Fileformat:
                            case (int)RecipeExecOpeReturnEnum.Fileformat2:
                            case (int)RecipeExecOpeReturnEnum.Fileformat3:
                            case (int)RecipeExecOpeReturnEnum.Fileformat4:
                            case (int)RecipeExecOpeReturnEnum.Fileformat5:
                            case (int)RecipeExecOpeReturnEnum.Fileformat6:
                            case (int)RecipeExecOpeReturnEnum.Fileformat7:
                            case (int)RecipeExecOpeReturnEnum.Fileformat8:
                            case (int)RecipeExecOpeReturnEnum.Fileformat9:
                            case (int)RecipeExecOpeReturnEnum.Fileformat10:
                            case (int)RecipeExecOpeReturnEnum.Fileformat11:
                            case (int)RecipeExecOpeReturnEnum.Fileformat12:
                            case (int)RecipeExecOpeReturnEnum.Fileformat13:
                            case (int)RecipeExecOpeReturnEnum.Fileformat14:
                            case (int)RecipeExecOpeReturnEnum.Fileformat15:
                            case (int)RecipeExecOpeReturnEnum.Fileformat16:
                            case (int)RecipeExecOpeReturnEnum.Fileformat17:
                            case (int)RecipeExecOpeReturnEnum.Fileformat18:
                            case (int)RecipeExecOpeReturnEnum.Fileformat19:
                            case (int)RecipeExecOpeReturnEnum.Fileformat20:
                            case (int)RecipeExecOpeReturnEnum.Fileformat21:
                            case (int)RecipeExecOpeReturnEnum.Fileformat22:

                                // Direction split; both directions add usErrorRow as a second
                                // argument.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // For example, reply 0x0C0B with usErrorRow 7 gives the
                                        // file-format text with the reading error word and 7.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileFormatMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Same template with the writing error word and the
                                        // reported line.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileFormatMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the file-format group.
                                break;
                            // Fileformat23 to 26 use RecipeExecOpeFormFileFormatNoLineMessage,
                            // which gets only the direction word, not usErrorRow.
                            case (int)RecipeExecOpeReturnEnum.Fileformat23:
                            case (int)RecipeExecOpeReturnEnum.Fileformat24:
                            case (int)RecipeExecOpeReturnEnum.Fileformat25:
                            case (int)RecipeExecOpeReturnEnum.Fileformat26:
                                // Direction split without a line argument.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the no-line template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileFormatNoLineMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileFormatNoLineMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the no-line format group.
                                break;
                            // Datatypeerror: RecipeExecOpeFormDataTypetMessage with the direction
                            // error word and the reported line.
                            case (int)RecipeExecOpeReturnEnum.Datatypeerror:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataTypetMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataTypetMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datatypeerror case.
                                break;
                            // Datatypebit: RecipeExecOpeFormDataTypeBitMessage with the direction
                            // error word and the line.
                            case (int)RecipeExecOpeReturnEnum.Datatypebit:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataTypeBitMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataTypeBitMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datatypebit case.
                                break;
                            // Three size codes, Filesizeover, Filesizeover2 and Filesizeover3,
                            // share RecipeExecOpeFormFileSizeOverMessage, with no line number.
                            case (int)RecipeExecOpeReturnEnum.Filesizeover:
                            case (int)RecipeExecOpeReturnEnum.Filesizeover2:
                            case (int)RecipeExecOpeReturnEnum.Filesizeover3:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the size template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileSizeOverMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileSizeOverMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the size group.
                                break;
                            // Datanumover: RecipeExecOpeFormDataNumSumOverMessage with the
                            // direction error word only.
                            case (int)RecipeExecOpeReturnEnum.Datanumover:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the data-count template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataNumSumOverMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataNumSumOverMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datanumover case.
                                break;
                            // Datanumerror: RecipeExecOpeFormBitDataNumOverMessage with the
                            // direction error word and the line.
                            case (int)RecipeExecOpeReturnEnum.Datanumerror:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBitDataNumOverMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBitDataNumOverMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datanumerror case.
                                break;
                            // Blocknumover uses RecipeExecOpeFormBlockNumnvlidMessage, the same
                            // message as BlockNoInv further down.
                            case (int)RecipeExecOpeReturnEnum.Blocknumover:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the block template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBlockNumnvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBlockNumnvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Blocknumover case.
                                break;
                            // Blocknumerror and Blocknumerror2 share
                            // RecipeExecOpeFormNoSpecifyBlockMessage.
                            case (int)RecipeExecOpeReturnEnum.Blocknumerror:
                            // Second label for the same handling.
                            case (int)RecipeExecOpeReturnEnum.Blocknumerror2:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the block template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoSpecifyBlockMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoSpecifyBlockMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the block-error case.
                                break;
                            // Recordnumover uses RecipeExecOpeFormRecordNumInvlidMessage, the same
                            // template the local parse check uses before any request is sent.
                            case (int)RecipeExecOpeReturnEnum.Recordnumover:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the record template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumInvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumInvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Recordnumover case.
                                break;
                            // Recordnumerror: RecipeExecOpeFormRecordNumConsecutiveMessage with
                            // the direction error word.
                            case (int)RecipeExecOpeReturnEnum.Recordnumerror:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the record template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumConsecutiveMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumConsecutiveMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Recordnumerror case.
                                break;
                            // RecordNoerror: RecipeExecOpeFormNoSpecifyRecordMessage with the
                            // direction error word.
                            case (int)RecipeExecOpeReturnEnum.RecordNoerror:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the record template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoSpecifyRecordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoSpecifyRecordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RecordNoerror case.
                                break;
                            // Recordartrierror: RecipeExecOpeFormAttributeInvalidMessage with the
                            // direction error word.
                            case (int)RecipeExecOpeReturnEnum.Recordartrierror:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the attribute template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormAttributeInvalidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormAttributeInvalidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Recordartrierror case.
                                break;
                            // Recordartridouble: RecipeExecOpeFormMultiRecordAttributeMessage with
                            // the direction error word.
                            case (int)RecipeExecOpeReturnEnum.Recordartridouble:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the attribute template with the reading error
                                        // word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormMultiRecordAttributeMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormMultiRecordAttributeMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Recordartridouble case.
                                break;
                            // Devicevalue16bcd begins a run of device-value codes (16/32 BCD, bit,
                            // signed and unsigned word and double word, single and double float).
                            // Each has its own resource, and all pass usErrorRow.
                            case (int)RecipeExecOpeReturnEnum.Devicevalue16bcd:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // RecipeExecOpeForm16BitBCDMessage with the reading error
                                        // word and the line.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeForm16BitBCDMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Same template with the writing error word and the line.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeForm16BitBCDMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the 16-bit BCD case.
                                break;
                            // Devicevalue32bcd: RecipeExecOpeForm32BitBCDMessage with the line.
                            case (int)RecipeExecOpeReturnEnum.Devicevalue32bcd:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeForm32BitBCDMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeForm32BitBCDMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the 32-bit BCD case.
                                break;
                            // Devicevaluebit: RecipeExecOpeFormBitMessage with the line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluebit:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBitMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBitMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the bit-value case.
                                break;
                            // Devicevaluedwsign: RecipeExecOpeFormDWordSignedMessage with the
                            // line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluedwsign:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDWordSignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDWordSignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the signed double-word case.
                                break;
                            // Devicevaluefloatdouble: RecipeExecOpeFormFloatDoubleMessage with the
                            // line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluefloatdouble:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFloatDoubleMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFloatDoubleMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the double-float case.
                                break;
                            // Devicevaluedwunsign: RecipeExecOpeFormDWordUnsignedMessage with the
                            // line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluedwunsign:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDWordUnsignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDWordUnsignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the unsigned double-word case.
                                break;
                            // Devicevaluewsign: RecipeExecOpeFormWordSignedMessage with the line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluewsign:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormWordSignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormWordSignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the signed word case.
                                break;
                            // Devicevaluefloatsingle: RecipeExecOpeFormFloatSingleMessage with the
                            // line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluefloatsingle:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFloatSingleMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFloatSingleMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the single-float case.
                                break;
                            // Devicevaluewunsign: RecipeExecOpeFormWordUnsignedMessage with the
                            // line.
                            case (int)RecipeExecOpeReturnEnum.Devicevaluewunsign:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormWordUnsignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormWordUnsignedMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the unsigned word case.
                                break;
                            // ErrorArtriP: one fixed message, RecipeExecOpeFormWritePErrorMessage,
                            // shown for either direction.
                            case (int)RecipeExecOpeReturnEnum.ErrorArtriP:
                                // No format arguments are passed.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormWritePErrorMessage
                                    );

                                // Reuses publicError, declared in the Fileopen case above.
                                publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );

                                // Modal message for this code.
                                publicError.ShowMessageBox();
                                // Ends the ErrorArtriP case.
                                break;
                            // ErrorArtriN: one fixed message, RecipeExecOpeFormReadNErrorMessage,
                            // for either direction.
                            case (int)RecipeExecOpeReturnEnum.ErrorArtriN:
                                // No format arguments are passed.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormReadNErrorMessage
                                   );

                                // Reuses publicError.
                                publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );

                                // Modal message for this code.
                                publicError.ShowMessageBox();
                                // Ends the ErrorArtriN case.
                                break;
                            // ErrorArtriNull: no direction word; the reported line is the only
                            // argument, so it fills {0} of this template.
                            case (int)RecipeExecOpeReturnEnum.ErrorArtriNull:
                                // For example, usErrorRow 12 puts 12 into the template's first
                                // placeholder.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormReadDataNullMessage,
                                    rcpExecOpeWorkerResult.usErrorRow);
                                // Reuses publicError.
                                publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );
                                // Modal message for this code.
                                publicError.ShowMessageBox();
                                // Ends the ErrorArtriNull case.
                                break;
                            // Datatypeword: RecipeExecOpeFormBitToWordMessage with the direction
                            // error word and the line.
                            case (int)RecipeExecOpeReturnEnum.Datatypeword:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBitToWordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBitToWordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datatypeword case.
                                break;
                            // Notauthor: RecipeExecOpeFormNotAdminMessage with the direction error
                            // word.
                            case (int)RecipeExecOpeReturnEnum.Notauthor:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNotAdminMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNotAdminMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Notauthor case.
                                break;
                            // NotCFmount: RecipeExecOpeFormNotCFMessage with the direction error
                            // word.
                            case (int)RecipeExecOpeReturnEnum.NotCFmount:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNotCFMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNotCFMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the NotCFmount case.
                                break;
                            // UnitStop: RecipeExecOpeFormUnitStopErrorMessage with the direction
                            // error word.
                            case (int)RecipeExecOpeReturnEnum.UnitStop:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormUnitStopErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormUnitStopErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the UnitStop case.
                                break;
                            // FileSizeZero and FileSizeZero2 share
                            // RecipeExecOpeFormFileSizeZeroMessage.
                            case (int)RecipeExecOpeReturnEnum.FileSizeZero:
                            // Second label for the same handling.
                            case (int)RecipeExecOpeReturnEnum.FileSizeZero2:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileSizeZeroMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileSizeZeroMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the zero-size case.
                                break;
                            // UnitOperating: RecipeExecOpeFormOperatingErrorMessage with the
                            // direction error word.
                            case (int)RecipeExecOpeReturnEnum.UnitOperating:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormOperatingErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormOperatingErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the UnitOperating case.
                                break;
                            // RcpOperating: RecipeExecOpeFormRcpOperatingErrorMessage with the
                            // direction error word.
                            case (int)RecipeExecOpeReturnEnum.RcpOperating:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRcpOperatingErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRcpOperatingErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RcpOperating case.
                                break;
                            // RcpOpeType: RecipeExecOpeFormOperationTypeMessage with the direction
                            // error word.
                            case (int)RecipeExecOpeReturnEnum.RcpOpeType:
                                // Direction split. A type of 0 sent to the unit still shows
                                // nothing here, because neither inner case matches.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormOperationTypeMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormOperationTypeMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RcpOpeType case.
                                break;
                            // NoSetting: RecipeExecOpeFormNoSettingMessage with the direction
                            // error word.
                            case (int)RecipeExecOpeReturnEnum.NoSetting:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoSettingMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormNoSettingMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the NoSetting case.
                                break;
                            // DeviceName and DeviceName2 share RecipeExecOpeFormDeviceNameMessage,
                            // which gets the reported line.
                            case (int)RecipeExecOpeReturnEnum.DeviceName:
                            // Second label for the same handling.
                            case (int)RecipeExecOpeReturnEnum.DeviceName2:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDeviceNameMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDeviceNameMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the device-name case.
                                break;
                            // DataNumInv: RecipeExecOpeFormDataNumMessage with the direction error
                            // word and the line.
                            case (int)RecipeExecOpeReturnEnum.DataNumInv:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataNumMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataNumMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the DataNumInv case.
                                break;
                            // DeviceVAlInv has no direction split: the message always receives the
                            // reading error word and the reported line, even for a write.
                            case (int)RecipeExecOpeReturnEnum.DeviceVAlInv:
                                // RecipeExecOpeFormDeviceChangeErrorMessage with the reading error
                                // word and usErrorRow.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDeviceChangeErrorMessage,
                                    Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                    rcpExecOpeWorkerResult.usErrorRow);

                                // Reuses publicError from the Fileopen case.
                                publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );

                                // Modal message for this code.
                                publicError.ShowMessageBox();
                                // Ends the DeviceVAlInv case.
                                break;
                            // DeviceInv: RecipeExecOpeFormDataInvlidMessage with the direction
                            // error word and the line.
                            case (int)RecipeExecOpeReturnEnum.DeviceInv:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataInvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataInvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the DeviceInv case.
                                break;
                            // BlockNoInv shows the same text as Blocknumover above,
                            // RecipeExecOpeFormBlockNumnvlidMessage.
                            case (int)RecipeExecOpeReturnEnum.BlockNoInv:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the block template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBlockNumnvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBlockNumnvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the BlockNoInv case.
                                break;
                            // RecordNoInv shows the same text as Recordnumover,
                            // RecipeExecOpeFormRecordNumInvlidMessage.
                            case (int)RecipeExecOpeReturnEnum.RecordNoInv:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the record template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumInvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumInvlidMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RecordNoInv case.
                                break;
                            // RecordNoHeadInv: RecipeExecOpeFormRecordNumStartMessage with the
                            // direction error word.
                            case (int)RecipeExecOpeReturnEnum.RecordNoHeadInv:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumStartMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumStartMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RecordNoHeadInv case.
                                break;
                            // FileClose: one fixed message, without a direction word.
                            case (int)RecipeExecOpeReturnEnum.FileClose:
                                // No format arguments are passed.
                                strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileCloseMessage
                                    );

                                // Reuses publicError.
                                publicError = new CtrlError(
                                        GuiIconIdType.Error,
                                        CLASS_CODE,
                                        0,
                                        strMsg
                                        );

                                // Modal message for this code.
                                publicError.ShowMessageBox();
                                // Ends the FileClose case.
                                break;
                            // Datatypekword: RecipeExecOpeFormDigitDataWordMessage with the
                            // direction error word and the line.
                            case (int)RecipeExecOpeReturnEnum.Datatypekword:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDigitDataWordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDigitDataWordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datatypekword case.
                                break;
                            // Datatypekdword: RecipeExecOpeFormDigitDataDoubleWordMessage with the
                            // direction error word and the line.
                            case (int)RecipeExecOpeReturnEnum.Datatypekdword:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDigitDataDoubleWordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDigitDataDoubleWordMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the Datatypekdword case.
                                break;
                            // RecordNumError: RecipeExecOpeFormFileRecordNumberMessage with the
                            // direction error word, no line.
                            case (int)RecipeExecOpeReturnEnum.RecordNumError:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the template with the reading error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileRecordNumberMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormFileRecordNumberMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RecordNumError case.
                                break;
                            // DataNumNull: RecipeExecOpeFormDataNumNullMessage with the direction
                            // error word and the line.
                            case (int)RecipeExecOpeReturnEnum.DataNumNull:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataNumNullMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormDataNumNullMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the DataNumNull case.
                                break;
                            // BlockNumNull: RecipeExecOpeFormBlockNumNullMessage with the
                            // direction error word and the line.
                            case (int)RecipeExecOpeReturnEnum.BlockNumNull:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBlockNumNullMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormBlockNumNullMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the BlockNumNull case.
                                break;
                            // RecordNumNull: RecipeExecOpeFormRecordNumNullMessage with the
                            // direction error word and the line.
                            case (int)RecipeExecOpeReturnEnum.RecordNumNull:
                                // Direction split with the line number.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Reading error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumNullMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Writing error word plus usErrorRow.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormRecordNumNullMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage,
                                            rcpExecOpeWorkerResult.usErrorRow);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the RecordNumNull case.
                                break;
                            // Any reply code not listed above, including a new code the unit might
                            // add, gets RecipeExecOpeFormUnSupportErrorMessage with the direction
                            // error word.
                            default:
                                // Direction split.
                                switch (byteRecipeActType)
                                {
                                    // Read direction.
                                    case EXE_TYPE_READ:
                                        // Fills the unsupported-code template with the reading
                                        // error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormUnSupportErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorReadingMessage);
                                        // Error icon.
                                        CtrlError dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the read direction.
                                        dialog.ShowMessageBox();
                                        // Ends the read case.
                                        break;
                                    // Write direction.
                                    case EXE_TYPE_WRITE:
                                        // Fills the same template with the writing error word.
                                        strMsg = string.Format(Properties.Resources.RecipeExecOpeFormUnSupportErrorMessage,
                                            Properties.Resources.RecipeExecOpeFormErrorWritingMessage);
                                        // Reuses the variable from the read case.
                                        dialog = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE,
                                                0,
                                                strMsg
                                                );
                                        // Modal message for the write direction.
                                        dialog.ShowMessageBox();
                                        // Ends the write case.
                                        break;
                                    // No direction chosen: no message.
                                    default:
                                        break;
                                }
                                // Ends the fallback case.
                                break;
                                #endregion
                        }
                    }
                }
            }
            {
                // This plain block runs after the loop on every path that did not return earlier.
                // The file name is still empty only when nothing was selected, for example a click
                // on Exec with an empty selection.
                if (strFileName == string.Empty)
                {
                    // Warning rather than error, since nothing was attempted.
                    CtrlError msgDialog = new CtrlError(
                            GuiIconIdType.Warning,
                            CLASS_CODE,
                            0,
                            Properties.Resources.RecipeExecOpeSelectNoFileMessage
                            );
                    // The only feedback for a click without a selection.
                    msgDialog.ShowMessageBox();
                }
            }
        }
        /// <summary>
        /// Reloads the same fixed folder, for example after files on the unit have changed.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {

            // Each reload opens a new connection through fileListGetWorker.
            Redraw(strDispPath);
        }
        /// <summary>
        /// Single entry point for refreshing the list, used by RcpExecOpe_Shown and
        /// btnUpdate_Click. It passes the path through unchanged.
        /// </summary>
        private void Redraw(string strPath)
        {

            // The path given here goes into the worker's instruction struct.
            ListView_Display(strPath);

        }
        #region GetFileList

        /// <summary>
        /// Runs fileListGetWorker behind the wait dialog, then rebuilds lsvRcpFile from the
        /// returned entries. It keeps only non-directory CSV files whose names pass FileNameCheck
        /// and are at most 32 characters, in name order, up to 256 items. On a model mismatch or a
        /// communication error the old list stays on screen, because the clear happens only after
        /// both checks.
        /// </summary>
        private void ListView_Display(string strPath)
        {
            // Catches the rethrown UnitManageClientException from the worker result and turns its
            // error code into a message.
            try
            {
                // ファイルリスト取得ワーカーを起動
                GetFileListWorkerInstraction instraction = new GetFileListWorkerInstraction();
                // fileListGetWorker_DoWork reads strDispPath directly, so the path stored here
                // does not change which folder is fetched.
                instraction.strPath = strPath;

                // RunWorkerAsync throws InvalidOperationException if the worker is still busy. The
                // modal wait dialog below keeps the user from starting a second reload while one
                // is running.
                this.fileListGetWorker.RunWorkerAsync(instraction);

                // 待機ダイアログを開いて、処理経過を表示
                this.waitForm.lblStatus.Text = Properties.Resources.NowGettingFileListPleaseWaitMessage;
                // Returns once fileListGetWorker_RunWorkerCompleted has stored the result and
                // closed the dialog.
                this.waitForm.ShowDialog(this);

                // Tested before bError because the worker sets both flags for a model mismatch and
                // leaves the exception null. Testing bError first would throw null, which raises
                // NullReferenceException instead of showing this message.
                if (this.getFileListWorkerResult.bModelNameCheckError)
                {
                    // Same model-support message that RcpExecOpe_Shown uses.
                    CtrlError publicMessage = new CtrlError(
                        GuiIconIdType.Error,
                        CLASS_CODE,
                        0,
                        Properties.Resources.OnlineSupportModelErrorMessage
                    );
                    // Modal message for the model mismatch.
                    publicMessage.ShowMessageBox();
                    // Returns before Items.Clear, so the previous list contents stay.
                    return;
                }

                // Any other failure carries the stored exception, which is thrown again for the
                // catch below.
                if (this.getFileListWorkerResult.bError)
                {
                    // Raised before the list is cleared, so old items stay visible on error.
                    throw this.getFileListWorkerResult.unitManageClientException;
                }

                // Null is possible here, and the null check below handles it.
                UnitFileInfo[] unitFileInfo = this.getFileListWorkerResult.unitFileInfo;

                // リスト表示の初期化
                this.lsvRcpFile.Items.Clear();

                // With a null array the list stays empty after the clear.
                if (unitFileInfo != null)
                {
                    // ソート
                    for (int i = 0; i < unitFileInfo.Length - 1; i++)
                    {
                        // An exchange sort by name: each position i is compared with every later j
                        // and swapped when the later name sorts first. string.Compare follows the
                        // current culture. For example, "b.csv" and "A.csv" swap, giving "A.csv"
                        // first. The array is sorted in place, with about n²/2 comparisons.
                        for (int j = i + 1; j < unitFileInfo.Length; j++)
                        {
                            // A result above zero means entry i sorts after entry j.
                            if (string.Compare(unitFileInfo[i].Name, unitFileInfo[j].Name) > 0)
                            {
                                // Swaps through a temporary.
                                UnitFileInfo x = unitFileInfo[i];
                                // Moves the earlier-sorting entry forward.
                                unitFileInfo[i] = unitFileInfo[j];
                                // Completes the swap.
                                unitFileInfo[j] = x;
                            }
                        }
                    }

                    // Counts only items actually added to the list, so skipped folders and non-CSV
                    // files do not use up the 256 limit.
                    UInt16 nowindex = 0;
                    // Walks the sorted array, so when there are more than 256 CSV files the first
                    // 256 by name are kept.
                    for (int i = 0; i < unitFileInfo.Length; i++)
                    {
                        // The comment notes that the recipe folder holds 256 files. For example,
                        // with 300 eligible CSVs the loop stops after the 256th one added.
                        if (nowindex == 256)//Recipeフォルダーは256files
                        {
                            // Leaves the loop once the limit is reached.
                            break;
                        }

                        //ファイル属性でディレクトリスキップ
                        if (((int)unitFileInfo[i].Attributes & FILE_ATTRIBUTE_DIRECTORY) != FILE_ATTRIBUTE_DIRECTORY)
                        {
                            // A new item for each entry that is not a directory. It is only added
                            // to the list if the checks below pass.
                            ListViewItem item = new ListViewItem();
                            // The full name with extension, which btnExec_Click later sends as the
                            // file name.
                            item.Text = unitFileInfo[i].Name;

                            //ファイル名チェック
                            if (FileNameCheck(System.IO.Path.GetFileNameWithoutExtension(unitFileInfo[i].Name))
                                && unitFileInfo[i].Name.Length <= 32)
                            {
                                // Upper-casing the extension makes ".csv" and ".CSV" both match
                                // the single case below.
                                String extension = System.IO.Path.GetExtension(unitFileInfo[i].Name).ToUpper();
                                
                                // Only CSV files are listed. Any other extension falls to the
                                // default and is dropped.
                                switch (extension)
                                {
                                    // The only extension that produces a list item.
                                    case ".CSV":
                                        // Index 2 is "csv.ico" in imageList1. btnExec_Click treats
                                        // index 0 as a folder, so these items pass that check.
                                        item.ImageIndex = 2;
                                        // Drops cached culture and regional data so the current
                                        // settings are read again.
                                        CultureInfo.CurrentCulture.ClearCachedData();
                                        // GetCultureInfo returns a shared read-only culture built
                                        // without user overrides, so the date pattern is that
                                        // culture's default rather than any custom format set in
                                        // the user's regional settings.
                                        CultureInfo currentCulture = System.Globalization.CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.ToString());
                                        // Short date and short time patterns joined by a space,
                                        // for example "M/d/yyyy h:mm tt" for en-US.
                                        string dateformat = string.Format(@"{0} {1}", currentCulture.DateTimeFormat.ShortDatePattern, currentCulture.DateTimeFormat.ShortTimePattern);

                                        // The last write time, formatted with that pattern, is
                                        // added as a sub-item after the name.
                                        item.SubItems.Add(unitFileInfo[i].LastWriteTime.ToString(dateformat));
                                        // The Tag keeps the full UnitFileInfo for this entry
                                        // alongside the item.
                                        item.Tag = unitFileInfo[i];
                                        // Adds the item to the list, which uses the sorter set up
                                        // in RcpExecOpe_Load.
                                        this.lsvRcpFile.Items.Add(item);
                                        // Counted only after a successful add.
                                        nowindex++;
                                        // Ends the CSV case.
                                        break;
                                    // Other extensions are dropped.
                                    default:
                                        // Nothing is added for them.
                                        break;
                                }

                            }

                        }
                    }

                }
            }
            catch (UnitManageClientException uceXp)
            {
                // The path on the unit is not a directory. The message is a fixed resource, not
                // the mapped error text.
                if (uceXp.ErrorCode == UnitManageClientError.UNIT_IS_NOT_DIR)
                {
                    // Error icon with FileBrowseOpenFileMessage.
                    CtrlError publicError = new CtrlError(
                    GuiIconIdType.Error,
                    CLASS_CODE,
                    0,
                    Properties.Resources.FileBrowseOpenFileMessage
                );
                    // Modal message for this code.
                    publicError.ShowMessageBox();
                }

                else if (uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR ||
                    uceXp.ErrorCode == UnitManageClientError.UNIT_DISK_FULL)
                {
                    // For file, path and disk codes, the mapped error text is followed by a line
                    // break and FailToGetDirectoryInfoMessage.
                    CtrlError publicError = new CtrlError(
                      GuiIconIdType.Error,
                      CLASS_CODE,
                      0,

                      string.Format("{0}\r\n{1}"
                           , UmceErrorCode2ErrorMessage(uceXp.ErrorCode)
                           , Properties.Resources.FailToGetDirectoryInfoMessage)
                       );
                    // Modal message for these codes.
                    publicError.ShowMessageBox();
                }

                else if (uceXp.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                {
                    // Disk disabled: the mapped text alone.
                    CtrlError publicError = new CtrlError(
                    GuiIconIdType.Error,
                    CLASS_CODE,
                    0,
                    UmceErrorCode2ErrorMessage(uceXp.ErrorCode)
                );
                    // Modal message for the disk-disabled code.
                    publicError.ShowMessageBox();

                }
                else
                {
                    // Every other code: the mapped text alone.
                    CtrlError publicError = new CtrlError(
                    GuiIconIdType.Error,
                    CLASS_CODE,
                    0,
                    UmceErrorCode2ErrorMessage(uceXp.ErrorCode)
                );
                    // Modal message for the remaining codes.
                    publicError.ShowMessageBox();
                }
                // The list keeps whatever it showed before this call.
                return;
            }
        }

        /// <summary>
        /// ユニット管理クライアントの例外・エラーを日本語エラーメッセージに変換する。
        /// </summary>
        /// <param name="unitManageClientError">日本語エラーメッセージに変換したい、ユニット管理クライアントの例外・エラー</param>
        /// <returns>日本語エラーメッセージ</returns>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            // A direct lookup from each listed error code to its resource text. Codes with no case
            // here, such as UNIT_DISK_FULL, which the callers group with the file errors, return
            // UmceUnknownErrorMessage.
            switch (unitManageClientError)
            {
                // Codes from GENERAL_ERROR to INVALID_RESPONSE cover connection and protocol
                // failures.
                case UnitManageClientError.GENERAL_ERROR:
                    // General error text.
                    return Properties.Resources.UmceGeneralErrorMessage;
                // Timeout. The connect worker's comment notes that a unit without power is
                // reported this way.
                case UnitManageClientError.TIMEOUT:
                    // IO error text.
                    return Properties.Resources.UmceTimeoutMessage;
                // IO_ERROR case label.
                case UnitManageClientError.IO_ERROR:
                    return Properties.Resources.UmceIoErrorMessage;
                // INVALID_USER gets a mapped text here, but RcpExecOpe_Shown handles it without a
                // message.
                case UnitManageClientError.INVALID_USER:
                    // Invalid user text.
                    return Properties.Resources.UmceInvalidUserMessage;
                // INVALID_PASSWORD is handled without a message in RcpExecOpe_Shown, like
                // INVALID_USER.
                case UnitManageClientError.INVALID_PASSWORD:
                    // Invalid password text.
                    return Properties.Resources.UmceInvalidPasswordMessage;
                // CONNECT_OVER case label.
                case UnitManageClientError.CONNECT_OVER:
                    // Connect-over text.
                    return Properties.Resources.UmceConnectOverMessage;
                // UNIT_NOT_FOUND case label.
                case UnitManageClientError.UNIT_NOT_FOUND:
                    // Unit-not-found text; callers also group this code with the file errors.
                    return Properties.Resources.UmceUnitNotFoundMessage;
                // MANY_UNIT_FOUND case label.
                case UnitManageClientError.MANY_UNIT_FOUND:
                    // Many-units-found text.
                    return Properties.Resources.UmceManyUnitFoundMessage;
                // CONNECT_ALREADY case label.
                case UnitManageClientError.CONNECT_ALREADY:
                    // Already-connected text.
                    return Properties.Resources.UmceConnectAlreadyMessage;
                // CONNECT_REFUSED case label.
                case UnitManageClientError.CONNECT_REFUSED:
                    // Refused text.
                    return Properties.Resources.UmceConnectRefusedMessage;
                // CONNECT_UNIT_ERROR case label.
                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    // Unit connect error text.
                    return Properties.Resources.UmceConnectUnitErrorMessage;
                // DISCONNECTED case label.
                case UnitManageClientError.DISCONNECTED:
                    // Disconnected text.
                    return Properties.Resources.UmceDisconnectedMessage;
                // ABORTED_BY_PEER case label.
                case UnitManageClientError.ABORTED_BY_PEER:
                    // Aborted-by-peer text.
                    return Properties.Resources.UmceAbortedByPeerMessage;
                // INVALID_REQUEST case label.
                case UnitManageClientError.INVALID_REQUEST:
                    // Invalid request text.
                    return Properties.Resources.UmceInvalidRequestMessage;
                // INVALID_RESPONSE case label.
                case UnitManageClientError.INVALID_RESPONSE:
                    // Invalid response text.
                    return Properties.Resources.UmceInvalidResponseMessage;

                // The UNIT_ codes that follow are errors the unit reports about its own storage
                // and files.
                case UnitManageClientError.UNIT_NO_MEMORY:
                    // No-memory text.
                    return Properties.Resources.UmceUnitNoMemoryMessage;
                // UNIT_FILE_NOT_FOUND case label.
                case UnitManageClientError.UNIT_FILE_NOT_FOUND:
                    // File-not-found text.
                    return Properties.Resources.UmceUnitFileNotFoundMessage;
                // UNIT_PATH_TOO_LONG case label.
                case UnitManageClientError.UNIT_PATH_TOO_LONG:
                    // Path-too-long text.
                    return Properties.Resources.UmceUnitPathTooLongMessage;
                // UNIT_BAD_PATHNAME case label.
                case UnitManageClientError.UNIT_BAD_PATHNAME:
                    // Bad path name text.
                    return Properties.Resources.UmceUnitBadPathnameMessage;
                // UNIT_IS_NOT_DIR case label.
                case UnitManageClientError.UNIT_IS_NOT_DIR:
                    // ListView_Display shows its own message for this code instead of this text.
                    return Properties.Resources.UmceUnitIsNotDirMessage;
                // UNIT_FILE_NOT_OPENED case label.
                case UnitManageClientError.UNIT_FILE_NOT_OPENED:
                    // File-not-opened text.
                    return Properties.Resources.UmceUnitFileNotOpenedMessage;
                // UNIT_FILE_ACCESS_DENIED case label.
                case UnitManageClientError.UNIT_FILE_ACCESS_DENIED:
                    // The resource name is spelled this way in the resources and must match it.
                    return Properties.Resources.UmceUnitFileAcccessDeniedMessage;
                // UNIT_FILE_IO_ERROR case label.
                case UnitManageClientError.UNIT_FILE_IO_ERROR:
                    // File IO error text.
                    return Properties.Resources.UmceUnitFileIoErrorMessage;
                // UNIT_DISK_DISABLE case label.
                case UnitManageClientError.UNIT_DISK_DISABLE:
                    // Disk-disabled text, used on its own by several callers.
                    return Properties.Resources.UmceUnitDiskDisableMessage;
            }

            // Fallback for any code not listed above.
            return Properties.Resources.UmceUnknownErrorMessage;
        }

        /// <summary>
        /// Worker body for the file list. Unlike ConnectWorker_DoWork it makes no anonymous first
        /// attempt: when BCertify is true it connects with the stored credentials right away. It
        /// then checks the model, fetches the listing of strDispPath, and disconnects. Each return
        /// stores a GetFileListWorkerResult in e.Result.
        /// </summary>
        private void fileListGetWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Puts the application's UI culture on this thread-pool thread so resource text
            // resolves in the right language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

            // Created up front so every path fills the same struct.
            GetFileListWorkerResult result = new GetFileListWorkerResult();
            // Stays null unless GetFileList returns.
            UnitFileInfo[] unitFileInfo = null;

            // Assigned by UnitManageClientCreateProcedure through its out parameter.
            UnitManageClient unitManageClient;

            // Shared settings singleton.
            DataManager dataManager = DataManager.GetInstance();
            // RcpExecOpe_Shown may have cleared BCertify before this runs, in which case the
            // anonymous branch is taken.
            ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;

            // Creates the client with the timeouts set in UnitManageClientCreateProcedure.
            UnitManageClientCreateProcedure(out unitManageClient, connectSettingData);

            // The finally below disposes the client whichever way this block exits.
            try
            {
                // 認証コマンドの分岐

                if (!connectSettingData.BCertify)
                {
                    // 認証コマンド不使用

                    // 接続
                    unitManageClient.Connect(null, null);
                }
                else
                {
                    // 認証コマンド使用

                    // 認証付きの接続
                    unitManageClient.Connect(
                        connectSettingData.StrUserName,
                        connectSettingData.StrPassword
                    );
                }
              
                // Model check on the open connection, repeated for every reload.
                AppCheckResult ackeket = CtrlUtil.CheckModelName(unitManageClient);
                // On a mismatch the worker stops before listing any files.
                if (ackeket.IsError == true)
                {
                    // Disconnects before returning; the finally then disposes the client.
                    unitManageClient.Disconnect();
                    // ListView_Display tests this flag first.
                    result.bModelNameCheckError = true;
                    // Also marks the result as an error; the stored exception stays null on this
                    // path.
                    result.bError = true;
                    // Stored for the completion handler.
                    e.Result = result;
                    // The finally still disposes the client.
                    return;
                }

                // ディレクトリファイル一覧の取得
                unitFileInfo = unitManageClient.GetFileList(strDispPath, false);

                // 切断
                unitManageClient.Disconnect();
            }
            catch (UnitManageClientException uceXp)
            {
                // Wraps the exception with this form's class code. ListView_Display itself uses
                // only the exception's error code.
                CtrlUnitManageClientError apError = new CtrlUnitManageClientError(
                   uceXp,
                   CLASS_CODE,
                   0
               );
                // Error result; the file array is null.
                result.bError = true;
                // Keeps the wrapped error with the result.
                result.apError = apError;
                // ListView_Display throws this again to choose its message.
                result.unitManageClientException = uceXp;
                // Explicit null.
                result.unitFileInfo = null;
                // Stored for the completion handler.
                e.Result = result;
                // The finally below still runs.
                return;
            }
            finally
            { // 例外発生の有無にかかわらず、ユニットが提供するサービスを破棄
                // Guards the dispose, as in the other workers.
                if (unitManageClient != null)
                {
                    // Runs after every exit from the try block, including the returns.
                    unitManageClient.Dispose();
                    // Clears the local so the disposed client is not used again.
                    unitManageClient = null;
                }
            }

            // GetFileListWorkerResult構造体にエラーのない処理結果を格納

            result.bError = false;
            // Success: no wrapped error.
            result.apError = null;
            // No exception.
            result.unitManageClientException = null;
            // May be null if GetFileList returned null; ListView_Display checks for that.
            result.unitFileInfo = unitFileInfo;

            // bModelNameCheckError keeps its default false on this path.
            e.Result = result;
        }
        /// <summary>
        /// Runs on the UI thread. It stores the result first and then closes waitForm, which
        /// returns control to ListView_Display.
        /// </summary>
        private void fileListGetWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 別スレッドの処理結果データを取得
            GetFileListWorkerResult result = (GetFileListWorkerResult)e.Result;

            // ウインドウローカル変数に格納
            this.getFileListWorkerResult = result;

            //待機中ダイアログを閉じる
            this.waitForm.Close();
        }

        #endregion
        /// <summary>
        /// waitForm is created in a field initializer, not through components, so Dispose in the
        /// designer part does not release it and it is disposed here.
        /// </summary>
        private void RcpExecOpe_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After this the shared wait dialog must not be shown again; the form is closing.
            this.waitForm.Dispose();
        }

        #region レシピ実行要求

        /// <summary>
        /// Worker body for a recipe operation. It builds the request body once, then opens up to
        /// three separate connections: a product-info request to read the version and check the
        /// model, an optional mode query when ExEvent is enabled and the version is at least 6, and
        /// the REQ_RCP_EXE request. Each connection is disposed in its own finally clause. Each
        /// return statement stores an RCPExecOpeWorkerResult in e.Result.
        /// </summary>
        private void RCPExecOpeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Response length from ExecRequest. It is set on each call but not read afterwards.
            int iResSize = 0;
            // Request body of RCP_BUFFER (64) bytes. The same array, with the file name payload,
            // is sent with all three request codes.
            byte[] reqbuf = new byte[RCP_BUFFER];
            // One reply buffer of 1024 bytes, reused by all three requests, so each parse below
            // reads whatever the latest request wrote into it.
            byte[] resbuf = new byte[BUFFER_MAX];
            // Sets the UI culture on this worker thread, as the other workers do.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

            // 実行条件の取得
            RCPExecOpeWorkerInstraction instraction = (RCPExecOpeWorkerInstraction)e.Argument;
            // 1 to 65535, as parsed in btnExec_Click.
            UInt16 usRecordNo = instraction.usRecordNo; //記録データNo
            // EXE_TYPE_READ, EXE_TYPE_WRITE, or 0.
            Byte byteExecType = instraction.byteExecType; //書込み種類
            // The name from the list item.
            string strFilename = instraction.strFilename;

            // A struct, so all flags start false and the references start null.
            RCPExecOpeWorkerResult result;
            // Fresh for each run.
            result = new RCPExecOpeWorkerResult();
            // The length argument is 49. The type byte and record number are written right after
            // whatever this array holds, so with a 49-byte array they land at offsets 49 and 50–51
            // of the request.
            byte[] strSendFilename = AppUtil.StringToAsciiBytes(strFilename, 49);
            // A MemoryStream over a fixed array cannot grow. A payload longer than 64 bytes would
            // make the writes below throw NotSupportedException instead of resizing the buffer.
            using (MemoryStream ms = new MemoryStream(reqbuf))
            {
                // BinaryWriter writes little-endian values.
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // The file name field comes first.
                    bw.Write(strSendFilename);
                    // One byte for the operation type.
                    bw.Write(byteExecType);
                    // Two bytes, little-endian. For example, record 5 is written as 05 00. The
                    // remaining bytes up to 64 stay zero.
                    bw.Write(usRecordNo);
                }
            }

            // Stays 0 if the product-info request throws before returning, and the catch below
            // copies that value into the result.
            UInt16 cmdcode = 0;
            // Filled only from the final reply.
            UInt16 usErrorRow = 0;
            // Assigned through the out parameter below and created again for each connection
            // phase.
            UnitManageClient unitManageClient;
            // Shared settings singleton.
            DataManager dataManager = DataManager.GetInstance();
            // Read once for the first two phases and fetched again before the third.
            ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;
            // The first phase sends the product-info code with the recipe request body.
            UInt16 reqcode = REQ_PRODUCT_INFO;//自機型情報要求パケット
            // Starts at 1 and is replaced by the value read from the reply. If it were not
            // replaced, the check below would see 1, which is below RCPEXESUPPORT.
            UInt32 v = 1;
            // Client for the first phase.
            UnitManageClientCreateProcedure(out unitManageClient, connectSettingData);
            // The outer try exists only for its finally clause, which disposes the first client on
            // every exit, including the version-check return.
            try
            {
                // The inner try turns communication failures into a bError result.
                try
                {
                    // The connect step follows the stored BCertify setting.
                    if (!connectSettingData.BCertify)
                    {
                        // Anonymous connect.
                        unitManageClient.Connect(null, null);
                    }
                    else
                    {
                        // Connect with the stored credentials.
                        unitManageClient.Connect(
                            connectSettingData.StrUserName,
                            connectSettingData.StrPassword
                        );
                    }
                    // cmdcode is the value ExecRequest returns. It is copied into the result on
                    // the error and version paths.
                    cmdcode = unitManageClient.ExecRequest(reqcode, reqbuf, reqbuf.Length, resbuf, out iResSize);
                    // Disconnects before the reply is parsed, so parsing needs no open connection.
                    unitManageClient.Disconnect();
                    // This overload takes the connection settings, not the client, and runs after
                    // the disconnect.
                    AppCheckResult ackeket = CtrlUtil.CheckModelName(connectSettingData);
                    // A mismatch ends the worker without sending the recipe request.
                    if (ackeket.IsError == true)
                    {
                        // Not reported as bError, so btnExec_Click reaches its model-flag branch.
                        result.bError = false;
                        // No exception on this path.
                        result.unitManageClientException = null;
                        // Read by btnExec_Click after the ExEvent check.
                        result.bModelNameCheckError = true;
                        // Explicit false.
                        result.bVersionCheckError = false;
                        // Stored for the completion handler.
                        e.Result = result;
                        // The outer finally disposes the client.
                        return;
                    }
                }
                catch (UnitManageClientException ex)
                {
                    // Wraps the exception with this form's class code.
                    CtrlUnitManageClientError apError = new CtrlUnitManageClientError(
                        ex,
                        CLASS_CODE,
                        0         //実行要求エラー
                    );

                    // レシピ要求エラーを返却し、実行中断。
                    result.bError = true;
                    // Keeps the wrapped error with the result.
                    result.apError = apError;
                    // btnExec_Click throws this again to choose its message.
                    result.unitManageClientException = ex;
                    // Whatever cmdcode held when the exception occurred.
                    result.iErrorcode = cmdcode;
                    // Stored for the completion handler; the return below ends the worker.
                    e.Result = result;
                    //処理中断
                    return;
                }
                //ユニットバージョン取得
                using (MemoryStream ms = new MemoryStream(resbuf))
                {
                    // Parses the same layout as getUnitVersion: 42 bytes skipped, then a
                    // little-endian 32-bit version.
                    using (BinaryReader rd = new BinaryReader(ms))
                    {
                        // Skips the leading 42 bytes.
                        rd.ReadBytes(42);
                        // For example, bytes 42 to 45 equal to 06 00 00 00 give v = 6, which
                        // passes this check and also allows the mode query below.
                        v = rd.ReadUInt32();
                    }
                }
                // Below RCPEXESUPPORT (3) the recipe request is not sent.
                if ( v < RCPEXESUPPORT)
                {
                    // Read by btnExec_Click after the ExEvent and model checks.
                    result.bVersionCheckError = true;
                    // Carries the product-info return value; btnExec_Click does not use it on this
                    // path.
                    result.iErrorcode = cmdcode;
                    // Stored for the completion handler.
                    e.Result = result;
                    // The finally still disposes the client.
                    return;//　処理中断。
                }
            }
            finally
            {
                // どんなことがあっても、Dispose()を呼ぶこと。
                if (unitManageClient != null)
                {
                    // Disposes the first-phase client whether the phase succeeded, failed or
                    // returned early.
                    unitManageClient.Dispose();
                }
            }

            // The mode query runs only when the application enables the ExEvent feature and the
            // unit version is at least 6. For example, v = 5 skips straight to the recipe request.
            if (AppBaseManager.GetInstance().IsExEventEnabled && v >= 6) //機能更新6
            {
                // A new client, because the first one is already disposed.
                UnitManageClientCreateProcedure(out unitManageClient, connectSettingData);
                try
                {
                    // Same connect choice as in the first phase.
                    if (!connectSettingData.BCertify)
                    {
                        // Anonymous connect.
                        unitManageClient.Connect(null, null);
                    }
                    else
                    {
                        // Connect with the stored credentials.
                        unitManageClient.Connect(
                            connectSettingData.StrUserName,
                            connectSettingData.StrPassword
                        );
                    }
                    // The request code 0x0107 is written literally here. Its reply is read into
                    // the same resbuf, replacing the product-info reply.
                    unitManageClient.ExecRequest(0x0107, reqbuf, reqbuf.Length, resbuf, out iResSize);
                    // Disconnects before the reply is parsed.
                    unitManageClient.Disconnect();
                    // Stays NONE unless the reply's leading code is 0.
                    ModuleMode emode = ModuleMode.NONE;
                    using (MemoryStream ms = new MemoryStream(resbuf))
                    {
                        using (BinaryReader rd = new BinaryReader(ms))
                        {
                            // Leading 16-bit code of the reply. Only 0 lets the mode be read; any
                            // other value leaves emode as NONE and the worker goes on.
                            UInt16 errCode = rd.ReadUInt16();
                            // Zero leading code.
                            if(errCode == 0)
                            {
                                // Skips four bytes between the code and the mode.
                                rd.ReadInt32();
                                // For example, a reply starting 00 00, then four bytes, then the
                                // EX_EVENT value makes the check below stop the run.
                                emode = (ModuleMode)rd.ReadUInt16();
                            }
                        }
                    }
                    // In ExEvent mode the recipe request is not sent.
                    if(emode == ModuleMode.EX_EVENT)
                    {
                        // The only flag set on this path; btnExec_Click tests it first.
                        result.bExEventMode = true;
                        // Stored for the completion handler.
                        e.Result = result;
                        // The finally below disposes the second client.
                        return;
                    }
                }
                catch (UnitManageClientException uceXp)
                {
                    // Wraps the exception with this form's class code.
                    CtrlUnitManageClientError apError = new CtrlUnitManageClientError(
                      uceXp,
                      CLASS_CODE,
                      0);
                    // Error result from the mode query.
                    result.bError = true;
                    // Keeps the wrapped error with the result.
                    result.apError = apError;
                    // btnExec_Click throws this again to choose its message.
                    result.unitManageClientException = uceXp;
                    // Still the product-info return value.
                    result.iErrorcode = cmdcode;
                    // Stored for the completion handler.
                    e.Result = result;
                    // Ends the worker; the finally still runs.
                    return;
                }
                finally
                {
                    // どんなことがあっても、Dispose()を呼ぶこと。
                    if (unitManageClient != null)
                    {
                        // Disposes the second-phase client on every exit.
                        unitManageClient.Dispose();
                    }
                }
            }

            #region 2017/05/11 早期Check
            // Fetches the shared settings again before the final phase.
            dataManager = DataManager.GetInstance();
            // Same object as before, read again.
            connectSettingData = dataManager.AttachedData.ConnectSettingData;


            // Third and last client, for the recipe request itself.
            UnitManageClientCreateProcedure(out unitManageClient, connectSettingData);



            // Failures here become a bError result, as in the earlier phases.
            try
            {
                // Same connect choice as in the other phases.
                if (!connectSettingData.BCertify)
                {
                    // Anonymous connect.
                    unitManageClient.Connect(null, null);
                }
                else
                {
                    // Connect with the stored credentials.
                    unitManageClient.Connect(
                        connectSettingData.StrUserName,
                        connectSettingData.StrPassword
                    );
                }

                // Sends the recipe request with the body built above. Its reply replaces resbuf
                // for the final parse.
                unitManageClient.ExecRequest(REQ_RCP_EXE, reqbuf, reqbuf.Length, resbuf, out iResSize);
                // Disconnects before the reply is parsed.
                unitManageClient.Disconnect();
            }
            catch (UnitManageClientException uceXp)
            {
                // Wraps the exception with this form's class code.
                CtrlUnitManageClientError apError = new CtrlUnitManageClientError(
                  uceXp,
                  CLASS_CODE,
                  0);
                // Error result from the recipe request.
                result.bError = true;
                // Keeps the wrapped error with the result.
                result.apError = apError;
                // btnExec_Click throws this again to choose its message.
                result.unitManageClientException = uceXp;
                // Carries the product-info value, not a recipe reply code.
                result.iErrorcode = cmdcode;
                // Stored for the completion handler.
                e.Result = result;
                // Ends the worker; the finally still runs.
                return;
            }
            finally
            {
                // どんなことがあっても、Dispose()を呼ぶこと。
                if (unitManageClient != null)
                {
                    // Disposes the third client on every exit.
                    unitManageClient.Dispose();
                }
            }

            //final responce
            using (MemoryStream ms = new MemoryStream(resbuf))
            {
                // Final reply layout: a 16-bit reply code, four skipped bytes, then a 16-bit line
                // number, all little-endian.
                using (BinaryReader rd = new BinaryReader(ms))
                {
                    // For example, bytes 0B 0C give 0x0C0B, which is Fileformat in
                    // RecipeExecOpeReturnEnum, and 00 00 gives 0, success.
                    cmdcode = rd.ReadUInt16();//最終コード0は成功
                    // Four bytes between the code and the line number are skipped.
                    rd.ReadBytes(4);
                    usErrorRow = rd.ReadUInt16();
                }
            }
            #endregion

            // A result with no exception, even when the reply code reports an error. btnExec_Click
            // turns the code into a message.
            result.bError = false;
            // No wrapped error.
            result.apError = null;
            // No exception.
            result.unitManageClientException = null;
            // Read by btnExec_Click as replycode.
            result.iErrorcode = cmdcode;
            // Used only by the cases whose templates take a line.
            result.usErrorRow = usErrorRow;
            // The normal exit of the worker.
            e.Result = result;
        }
        /// <summary>
        /// Runs on the UI thread. It stores the result before closing waitForm, so btnExec_Click
        /// sees this run's result once ShowDialog returns.
        /// </summary>
        private void RCPExecOpeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Throws InvalidCastException if e.Result is null or of another type.
            RCPExecOpeWorkerResult result = (RCPExecOpeWorkerResult)e.Result;
            // Replaces the previous run's result.
            this.rcpExecOpeWorkerResult = result;
            // Ends the modal wait in btnExec_Click.
            this.waitForm.Close();
        }

        #endregion
        /// <summary>
        /// Opens the recipe history dialog modally, without an owner argument.
        /// </summary>
        private void btnErrorHistory_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes.
            using (RecipeHistoryForm recipeHsitoryForm = new RecipeHistoryForm())
            {
                // Blocks this form until the history dialog closes.
                recipeHsitoryForm.ShowDialog();
            }
        }
        /// <summary>
        /// ファイル名のチェック
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private bool FileNameCheck(string strFileName)
        {
            //'ファイル名として使用可能文字列("空白,/:;*?".<>\|)
            foreach (char sChar in strFileName.ToCharArray())
            {
                // Rejects any character outside printable ASCII 0x20 to 0x7E. For example, a tab
                // or an accented letter fails here.
                if ((char)0x20 > sChar || sChar > (char)0x7E)
                {
                    // Fails on the first such character.
                    return false;
                }
                // The double quote is tested on its own, before the switch.
                if (sChar == '"')
                {
                    // Fails on a double quote.
                    return false;
                }
                // Rejects space and the listed symbols, including '.', so a base name with a dot
                // fails. For example, "A.B.CSV" has base name "A.B" and is not listed, while
                // "RCP_01.CSV" passes with base name "RCP_01". An empty base name passes, because
                // the loop never runs.
                switch (sChar)
                {
                    // Space is rejected even though it is printable ASCII.
                    case ' ':
                    // Asterisk.
                    case '*':
                    // Comma.
                    case ',':
                    // Period. ListView_Display passes the name without its extension, so only dots
                    // inside the base name are rejected.
                    case '.':
                    // Forward slash.
                    case '/':
                    // Colon.
                    case ':':
                    // Semicolon.
                    case ';':
                    // Less-than sign.
                    case '<':
                    // Greater-than sign.
                    case '>':
                    // Question mark.
                    case '?':
                    // Backslash.
                    case '\\':
                    // Vertical bar.
                    case '|':
                        // Any listed character fails the check.
                        return false;
                }

            }

            // Every character passed all three tests.
            return true;
        }

        /// <summary>
        /// UnitManageClientの
        /// </summary>
        /// <param name="unitManageClient"></param>
        /// <param name="csd"></param>
        private void UnitManageClientCreateProcedure(out UnitManageClient unitManageClient, ConnectSettingData csd)
        {
            // Chooses the constructor by connection type. Every branch assigns the out parameter,
            // which C# requires before the method returns.
            switch (csd.UnitConnectType)
            {
                // IP address connection: the address comes from the settings.
                case UnitConnectType.IP_ADDRESS:
                    // Client with the connection type and IP address.
                    unitManageClient = new UnitManageClient(
                        csd.UnitConnectType,
                        csd.IpAddress
                    );
                    // Ends the IP case.
                    break;
                // Direct Ethernet connection: no address is passed.
                case UnitConnectType.ETHER_DIRECT:
                    // Client with the connection type only.
                    unitManageClient = new UnitManageClient(
                        csd.UnitConnectType
                    );
                    // LookupTimeout is set only for this connection type; the other branches keep
                    // the client's default.
                    unitManageClient.LookupTimeout = 400;
                    // Ends the direct case.
                    break;
                // Any other type is recorded as an AssertInfo entry in DataManager, and the
                // IP-address constructor is used anyway, so the workers still get a client.
                default:
                    // The strings passed here are stored as given.
                    AssertInfo ai = new AssertInfo(this.ToString(), "FileBrowseForm_Shown",
                        "UnitManageClientCreate", "");
                    // Adds the entry to the shared DataManager.
                    DataManager.GetInstance().AddAssertInfo(ai);
                    // Falls back to the IP-address constructor.
                    unitManageClient = new UnitManageClient(
                        csd.UnitConnectType,
                        csd.IpAddress
                    );
                    // Ends the fallback case.
                    break;
            }
            // Applied to every client whatever its type. Connect and disconnect share one value,
            // and the code comment reads it as 10 seconds.
            unitManageClient.ConnectTimeout = 10000;//60sec->10sec
            // Same value as the connect timeout.
            unitManageClient.DisconnectTimeout = 10000;
            // The operation timeout is thirty times the connect timeout, giving long requests such
            // as a recipe run time to finish.
            unitManageClient.Timeout = 300000;
            // Same value as the operation timeout.
            unitManageClient.AsyncTimeout = 300000;
        }

        #region ファイルブラウザリスト用ソーター
        /// <summary>
        /// A click on the current sort column reverses the order; a click on another column sorts
        /// that column ascending. For example, clicking column 0 twice from the start state gives
        /// descending, then ascending again.
        /// </summary>
        private void lsvRcpFile_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // クリックされた列番号の値が
            // 現在設定されている列番号の値と同じ時、
            if (e.Column == sorter.Column)
            {
                // 昇降を反転（昇順→降順、降順→昇順）
                if (sorter.Order == SortOrder.Ascending)
                {
                    // Ascending becomes descending.
                    sorter.Order = SortOrder.Descending;
                }
                else
                {
                    // Descending becomes ascending.
                    sorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // sortの列を新たにクリックされた列に変更
                sorter.Column = e.Column;

                // 新しい列は昇順に設定
                sorter.Order = SortOrder.Ascending;
            }

            // リストビューをソートする
            this.lsvRcpFile.Sort();
        }
        #endregion
        public struct RcpExecOperateData
        {
            public Byte[] bstrRecipeFileName;
            public Byte byteRecipeActType;      //操作種類
            public Byte byteRecordNo;           //記録データNo
        }

        /// <summary>
        /// Result of ConnectWorker_DoWork, copied into connectWorkerResult. As a struct, any field
        /// a path does not set stays false or null. For example, bModelNameCheckError is set only
        /// on the model-mismatch path.
        /// </summary>
        private struct ConnectWorkerResult
        {
            /// <summary>
            /// エラーがある場合
            /// trueを格納する
            /// </summary>
            public bool bError;

            /// <summary>
            /// エラーがある場合
            /// ユニット管理クライアントの例外オブジェクトを格納する
            /// </summary>
            public UnitManageClientException unitManageClientException;

            /// <summary>
            /// True when the unit version is below RCPEXESUPPORT.
            /// </summary>
            public bool bVersionCheckError;

            /// <summary>
            /// True when the anonymous connect succeeded. RcpExecOpe_Shown warns only if the
            /// settings also ask for login.
            /// </summary>
            public Boolean bUnnecessaryAuthentication;

            /// <summary>
            /// 型名エラー（GOT時）
            /// </summary>
            public bool bModelNameCheckError;
        }

        /// <summary>
        /// 「ファイル実行操作の要求」　ワーカーへの引数
        /// </summary>
        private struct RCPExecOpeWorkerInstraction
        {
            /// <summary>
            /// ファイル名
            /// </summary>
            public string strFilename;

            /// <summary>
            /// レコード番号
            /// </summary>
            public UInt16 usRecordNo;

            /// <summary>
            /// 読込みか書込みか
            /// </summary>
            public Byte byteExecType;
        }

        /// <summary>
        /// 「ファイル実行操作の要求」　Worker用構造体
        /// </summary>
        private struct RCPExecOpeWorkerResult
        {
            /// <summary>
            /// エラーがある場合
            /// trueを格納する
            /// </summary>
            public bool bError;

            /// <summary>
            /// エラーがある場合
            /// エラーの格納
            /// </summary>
            public AppError apError;

            /// <summary>
            /// エラーがある場合
            /// ユニット管理クライアントの例外オブジェクトを格納する
            /// </summary>
            public UnitManageClientException unitManageClientException;

            /// <summary>
            /// REPLYCODE
            /// </summary>
            public int iErrorcode;

            /// <summary>
            /// DevicenoError
            /// </summary>
            public UInt16 usErrorRow;

            /// <summary>
            /// Set when the product-info reply gives a version below RCPEXESUPPORT.
            /// </summary>
            public bool bVersionCheckError;

            /// <summary>
            /// Set when CtrlUtil.CheckModelName fails after the product-info request.
            /// </summary>
            public bool bModelNameCheckError;

            /// <summary>
            /// Set when the mode query returns EX_EVENT. The worker then returns before the recipe
            /// request.
            /// </summary>
            public bool bExEventMode;
        }
        /// <summary>
        /// Reply codes of the final recipe reply, compared against iErrorcode in btnExec_Click.
        /// Several members share one message; Success is matched through the literal 0 there.
        /// Values must match the unit's codes exactly, since the switch compares the raw number.
        /// </summary>
        public enum RecipeExecOpeReturnEnum : int
        {
            /// <summary>
            /// Matches case 0 in btnExec_Click, the only code shown with a Warning icon.
            /// </summary>
            Success = 0,
            /// <summary>
            /// This member and the three after it each have their own message template.
            /// </summary>
            Mounting = 0x0C5B,
            AccessStop = 0x0C5C,
            UnFormat = 0x0C5D,
            Formating = 0x0C5E,
            Updating = 0x0C04,
            Outarg = 0x0C05,//2017/02/24返却なし
            Notfilefound = 0x0C06,
            /// <summary>
            /// Shares handling with Notfilefound.
            /// </summary>
            Notfilefound2 = 0x0C3F,
            Filenameerror = 0x0C07,
            /// <summary>
            /// Shares handling with Filenameerror.
            /// </summary>
            Filenameerror2 = 0x0C40,
            Fileopen = 0x0C08,
            Diskfull = 0x0C09,
            ModuleStop = 0x0C60,
            /// <summary>
            /// Fileformat through Fileformat22 go to one case, whose message includes the line
            /// number.
            /// </summary>
            Fileformat = 0x0C0B,
            Fileformat2 = 0x0C44,
            Fileformat3 = 0x0C45,
            Fileformat4 = 0x0C46,
            Fileformat5 = 0x0C47,
            Fileformat6 = 0x0C48,
            Fileformat7 = 0x0C49,
            Fileformat8 = 0x0C4A,
            Fileformat9 = 0x0C4B,
            Fileformat10 = 0x0C4C,
            Fileformat11 = 0x0C4D,
            Fileformat12 = 0x0C4E,
            Fileformat13 = 0x0C4F,
            Fileformat14 = 0x0C50,
            Fileformat15 = 0x0C51,
            Fileformat16 = 0x0C52,
            Fileformat17 = 0x0C53,
            Fileformat18 = 0x0C54,
            Fileformat19 = 0x0C55,
            Fileformat20 = 0x0C56,
            Fileformat21 = 0x0C57,
            Fileformat22 = 0x0C58,
            Fileformat23 = 0x0C59,
            Fileformat24 = 0x0C5A,
            /// <summary>
            /// Fileformat23 to 26 go to the case whose message has no line number.
            /// </summary>
            Fileformat25 = 0x0C69,
            Fileformat26 = 0x0C6A,
            Datatypeerror = 0x0C0C,
            Datatypebit = 0x0C0D,
            Filesizeover = 0x0C0E,
            /// <summary>
            /// Filesizeover2 and Filesizeover3 share the Filesizeover message.
            /// </summary>
            Filesizeover2 = 0x0C41,
            Filesizeover3 = 0x0C42,
            Datanumover = 0x0C0F,
            Datanumerror = 0x0C10,
            Blocknumover = 0x0C11,
            Blocknumerror = 0x0C12,
            /// <summary>
            /// Shares handling with Blocknumerror.
            /// </summary>
            Blocknumerror2 = 0x0C6C,
            Recordnumover = 0x0C13,
            Recordnumerror = 0x0C14,
            RecordNoerror = 0x0C15,
            Recordartrierror = 0x0C16,
            Recordartridouble = 0x0C17,
            Devicevalue16bcd = 0x0C18,
            Devicevalue32bcd = 0x0C19,
            Devicevaluebit = 0x0C1A,
            Devicevaluedwsign = 0x0C1B,
            Devicevaluefloatdouble = 0x0C1C,
            Devicevaluedwunsign = 0x0C1D,
            Devicevaluewsign = 0x0C1E,
            Devicevaluefloatsingle = 0x0C1F,
            Devicevaluewunsign = 0x0C20,
            ErrorArtriP = 0x0C21,
            ErrorArtriN = 0x0C22,
            /// <summary>
            /// The only code whose message takes the line number without a direction word.
            /// </summary>
            ErrorArtriNull = 0x0C23, //2017/04/12要求行を付加
            Datatypeword = 0x0C24,
            Datatypekword = 0x0C6E,
            Datatypekdword = 0x0C6F,
            Notauthor = 0x0C25,
            NotCFmount = 0x0C65,
            UnitStop = 0x0C61,
            FileSizeZero = 0x0C28,
            /// <summary>
            /// Shares handling with FileSizeZero.
            /// </summary>
            FileSizeZero2 = 0x0C66,
            UnitOperating = 0x0C62,
            RcpOperating = 0x0C63,
            RcpOpeType = 0x0C2B,
            NoSetting = 0x0C68,
            DeviceName = 0x0C2D,
            /// <summary>
            /// Shares handling with DeviceName.
            /// </summary>
            DeviceName2 = 0x0C6D,
            DataNumInv = 0x0C2E,
            /// <summary>
            /// Its message always uses the reading error word, whatever the direction.
            /// </summary>
            DeviceVAlInv = 0x0C2F,
            DeviceInv = 0x0C30,
            BlockNoInv = 0x0C31,
            RecordNoInv = 0x0C32,
            RecordNoHeadInv = 0x0C33,
            FileClose = 0x0C34,
            RecordNumError = 0x0C70,
            DataNumNull = 0x0C71,
            BlockNumNull = 0x0C72,
            RecordNumNull = 0x0C73,
        }
    }
}
