/*
 * Runs the write of the edited setting data into a unit as a modal progress dialog, where each
 * step is started from the completion handler of the step before it. Load builds the
 * UnitManageClient and begins a DataManager change. Shown starts ConnectWorker, whose completion
 * checks credentials, model and setting version and asks the user to confirm.
 * DeleteAndMakeDirWorker then prepares the unit's directories, backgroundWorkerSettingDataCreate
 * builds the recipe list, and the recipes are put one at a time, each started from
 * unitManageClient_PutFileCompleted. Most later paths only set flags that the 50 ms
 * timDisplayUpdate tick reads to show messages, switch the cursor and close the form, and every
 * close disposes the client and rolls the DataManager back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Threading;
#region MELSOFT
using Common = GalleRex.QD81DL96.HSDLUtil.Data.Common;
using Detail = GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using AppUtil = GalleRex.QD81DL96.HSDLUtil.AppUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using HSDLAppUtil = GalleRex.QD81DL96.HSDLUtil.AppUtil;
#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 設定書き込み進捗フォーム
    /// </summary>
    public partial class OnlineWriteProgressForm : DialogForm
    {
        /// <summary>
        /// Request code that getUnitVersion passes to ExecRequest.
        /// </summary>
        private const UInt16 REQ_PRODUCT_INFO = 2305;
        /// <summary>
        /// Class code placed in every CtrlError this form builds, including the default value of
        /// tmpCtrlError.
        /// </summary>
        private const UInt16 CLASS_CODE = 1020;
        /// <summary>
        /// Size of the zero-filled request buffer getUnitVersion sends; BUFFER_MAX sizes the
        /// response buffers in getUnitVersion and in the request made after the last put.
        /// </summary>
        private const int BUFFER_MIN = 16;
        private const int BUFFER_MAX = 1024;
        /// <summary>
        /// Checked in WndProc together with key code 115 to decide which message is kept from the
        /// base handler.
        /// </summary>
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// Created in Load according to the connection type, shared by all three workers and the
        /// put chain, and disposed in FormClosed.
        /// </summary>
        private UnitManageClient unitManageClient;
        /// <summary>
        /// Files to put, in write order. RecepeCreate replaces the list on the setting-data worker,
        /// after which the put handlers and the size helpers read it by index.
        /// </summary>
        private List<UnitManageRecipe> putFileRecipes = new List<UnitManageRecipe>();
        /// <summary>
        /// Index of the recipe being put: -1 until writing starts, 0 before the first put, and
        /// recipeIndex + 1 after each completed put, so after the last file it equals
        /// putFileRecipes.Count.
        /// </summary>
        private int putFileRecipesIndexNow = -1;

        private bool isUnitSettingUpdating;
        /// <summary>
        /// Set by the put handlers and their error paths; on the next timDisplayUpdate tick the
        /// form takes TmpDialogResult as its DialogResult and closes.
        /// </summary>
        private bool formCloseFlg = false;
        /// <summary>
        /// Read on every tick to choose the wait cursor or the default cursor, so handlers only
        /// flip this flag instead of setting Cursor themselves.
        /// </summary>
        private bool waitCursolFlg = false;
        /// <summary>
        /// Copied into lblProgress on every tick, which is why each handler that changes the stage
        /// sets both this field and the label.
        /// </summary>
        private string strProgress;
        /// <summary>
        /// When true, the next tick clears it and shows tmpCtrlError once, with this form as owner.
        /// </summary>
        private bool showMessageBoxFlg = false;
        // 再接続設定フォームの再表示フラグ
        public bool bShowConnectSettingFormAgain = false;
        // 設定書込み時の各種設定データのバージョン情報
        private SettingVersionInformation settingVersionInformation;

        public bool FormCloseFlg
        {
            get { return formCloseFlg; }
            set { formCloseFlg = value; }
        }
        public bool WaitCursolFlg
        {
            get { return waitCursolFlg; }
            set { waitCursolFlg = value; }
        }

        public bool IsUnitSettingUpdating
        {
            get { return this.isUnitSettingUpdating; }
            set { this.isUnitSettingUpdating = value; }
        }
        /// <summary>
        /// 処理結果を保持します
        /// デフォルトはOK
        /// </summary>
        public DialogResult TmpDialogResult
        {
            get { return tmpDialogResult; }
            set { tmpDialogResult = value; }
        }
        public bool ShowMessageBoxFlg
        {
            get { return showMessageBoxFlg; }
            set { showMessageBoxFlg = value; }
        }
        public CtrlError TmpCtrlError
        {
            get { return tmpCtrlError; }
            set { tmpCtrlError = value; }
        }
        /// <summary>
        /// Write-only. ConnectWorker_RunWorkerCompleted replaces the stored value with one built
        /// from DataManager before any recipe is created, so RecepeCreate always works with that
        /// rebuilt value.
        /// </summary>
        public SettingVersionInformation SettingVersionInformation
        {
            set { this.settingVersionInformation = value; }
        }
        /// <summary>
        /// 結果表示用
        /// </summary>
        private DialogResult tmpDialogResult = DialogResult.OK;
        /// <summary>
        /// Starts as an Information entry with an empty message; each path that sets
        /// ShowMessageBoxFlg stores its own CtrlError here first.
        /// </summary>
        private CtrlError tmpCtrlError = new CtrlError(GuiIconIdType.Information,
            CLASS_CODE, 0, "");

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public OnlineWriteProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [OnlineWriteProgressForm_Load]イベントハンドラです。
        /// フォーム読み込み時の処理を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnlineWriteProgressForm_Load(object sender, EventArgs e)
        {
            // StartChange is paired with the Rollback in FormClosed, so every close of this form
            // ends the change begun here, whatever the outcome.
            DataManager dataMan = DataManager.GetInstance();
            dataMan.StartChange();

            // strProgress is set as well as the label because each tick overwrites lblProgress
            // with strProgress.
            strProgress = Resources.OnlineWriteProgressNowCommunicationText;
            lblProgress.Text = Resources.OnlineWriteProgressNowCommunicationText;


            ConnectSettingData panelSetting = dataMan.AttachedData.ConnectSettingData;
            // Direct connection builds the client without an address and sets LookupTimeout to
            // 400; an undefined connection type records an AssertInfo and falls back to the IP
            // address constructor, so unitManageClient is never left null.
            switch (panelSetting.UnitConnectType)
            {
                case UnitConnectType.IP_ADDRESS:
                    this.unitManageClient = new UnitManageClient(
                        panelSetting.UnitConnectType, panelSetting.IpAddress);
                    break;
                case UnitConnectType.ETHER_DIRECT:
                    this.unitManageClient = new UnitManageClient(
                        panelSetting.UnitConnectType);
                        this.unitManageClient.LookupTimeout = 400;
                    break;

                default:
                    //接続形態が定義外
                    AssertInfo assert = new Data.Detail.AssertInfo(ToString(),
                        "OnlineWriteProgressForm_Shown", "ConnectTypeSpecify", "");
                    DataManager.GetInstance().AddAssertInfo(assert);
                    this.unitManageClient = new UnitManageClient(
                        panelSetting.UnitConnectType, panelSetting.IpAddress);
                    break;
            }
            //unitManageClientの各種timeout設定
            this.unitManageClient.ConnectTimeout = 10000;
            // These limits apply to every connection type; Timeout equals the 300000 interval of
            // timTimeoutServer, and AsyncTimeout is set to -1.
            this.unitManageClient.DisconnectTimeout = 10000;
            this.unitManageClient.Timeout = 300000;
            this.unitManageClient.AsyncTimeout = -1;

            //イベントの定義
            this.unitManageClient.PutFileProgressChanged += new
                UnitPutFileProgressChangedEventHandler(
                unitManageClient_PutFileProgressChanged);
            // Both handlers are attached once per form. They read putFileRecipes and
            // putFileRecipesIndexNow, which are filled later by the recipe worker.
            this.unitManageClient.PutFileCompleted += new
                UnitPutFileCompletedEventHandler(
                unitManageClient_PutFileCompleted);
        }

        /// <summary>
        /// [OnlineWriteProgressForm_Shown]イベントハンドラです。
        /// <para>フォーム初期表示時の処理を行います。</para>
        /// <para>ユニットへの接続処理をバックグラウンドで開始します。</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnlineWriteProgressForm_Shown(object sender, EventArgs e)
        {
            DataManager dataMan = DataManager.GetInstance();
            ConnectSettingData panelSetting = dataMan.AttachedData.ConnectSettingData;


            string strUsername = panelSetting.StrUserName;

            // The cancel button stays disabled through connecting, directory setup and recipe
            // building; it is enabled only when the first put starts.
            WaitCursolFlg = true;
            btnCancel.Enabled = false;

            // Connecting runs on a worker thread; ConnectWorker_RunWorkerCompleted carries the
            // chain on from here.
            this.ConnectWorker.RunWorkerAsync();
            return;
        }


        /// <summary>
        /// Sends REQ_PRODUCT_INFO and returns a UInt32 read from the reply, or 1 when the reply is
        /// shorter than 46 bytes. With 46 bytes or more, the reader skips 42 bytes and reads bytes
        /// 42 to 45 little-endian, since 42 + 4 = 46. Exceptions from ExecRequest are not caught
        /// here; ConnectWorker_DoWork turns them into an error result.
        /// </summary>
        private UInt32 getUnitVersion()
        {
            UInt32 uiUnitVersion = 1;
            byte[] cReq = new byte[BUFFER_MIN];
            byte[] cRes = new byte[BUFFER_MAX];
            int iLength;

            // ユニットの情報取得
            this.unitManageClient.ExecRequest(REQ_PRODUCT_INFO,
                                                cReq, cReq.Length,
                                                cRes, out iLength);

            // ユニットの情報ﾊﾞｰｼﾞｮﾝｺｰﾄﾞ正常取得チェック
            if (iLength < 46)
            {
                //ユニット側でversion情報取得失敗
                uiUnitVersion = 1;
            }
            else
            {
                // The stream spans the whole 1024-byte cRes buffer, so the read position is an
                // offset into the buffer regardless of iLength.
                using (MemoryStream ms = new MemoryStream(cRes))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        br.ReadBytes(42);
                        uiUnitVersion = br.ReadUInt32();
                    }
                }
            }

            return uiUnitVersion;
        }

        /// <summary>
        /// 指定されたインデックスのリシピーを実行する
        /// </summary>
        /// <param name="recipeIndex">putFileRecipes変数でのindex</param>
        private void ExecuteRecipe(int recipeIndex)
        {
            // Only RecipeType.PutBytes starts anything; a recipe of another type starts no put.
            UnitManageRecipe recipeNow = putFileRecipes[recipeIndex];
            switch (recipeNow.RecipeType)
            {
                case RecipeType.PutBytes:
                    // The OnlineWriteControl carries this form and the recipe index, which
                    // unitManageClient_PutFileCompleted reads back to learn which recipe ended. An
                    // exception thrown while starting the put goes to the caller, and both callers
                    // report it as a write error.
                    this.unitManageClient.PutFileAsync(recipeNow.UnitFilePath,
                        recipeNow.PcFileData, recipeNow.PcFileData.Length,
                        true, /*上書き*/
                        true, /*非同期*/
                        new OnlineWriteControl(this, recipeIndex));
                    break;
            }
        }

        /// <summary>
        /// [unitManageClient_PutFileCompleted]イベントハンドラです。
        /// ユニットへのファイルプット完了時に呼ばれます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="isError"></param>
        /// <param name="isCanceled"></param>
        /// <param name="exceptionObject"></param>
        /// <param name="sendSize"></param>
        private void unitManageClient_PutFileCompleted(object sender,
            bool isError, bool isCanceled,
            UnitManageClientException exceptionObject,
            long sendSize)
        {
            // The wait cursor is cleared and the timeout stopped before branching, so this holds
            // for every outcome, even when the next put is started below.
            WaitCursolFlg = false;

            //書き込みタイムアウトの除去
            this.timTimeoutServer.Enabled = false;

            // The sender is cast to the OnlineWriteControl built by ExecuteRecipe, so owpForm is
            // this same form and recipeIndex names the recipe that just ended.
            OnlineWriteControl control = (OnlineWriteControl)sender;
            OnlineWriteProgressForm owpForm =
                (OnlineWriteProgressForm)control.ControlObject;
            int recipeIndex = control.RecipeIndex;

            if (isError)
            {
                //エラー処理
                CtrlError tmpCtrlError;
                // UNIT_DISK_DISABLE shows only its own message; any other code adds
                // FailToOnlineWriteMessage on a second line. Every error path in this form makes
                // the same split.
                if (exceptionObject.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                {
                    tmpCtrlError = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                    string.Format("{0}",
                    UmceErrorCode2ErrorMessage(exceptionObject.ErrorCode)));
                }
                else
                {
                    tmpCtrlError = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                    string.Format("{0}\r\n{1}",
                    UmceErrorCode2ErrorMessage(exceptionObject.ErrorCode),
                    Resources.FailToOnlineWriteMessage));
                }
                // Error and cancel leave formCloseFlg to the assignment at the end of the method;
                // the next tick then shows this message and closes with Cancel.
                owpForm.TmpCtrlError = tmpCtrlError;
                owpForm.ShowMessageBoxFlg = true;
                owpForm.TmpDialogResult = DialogResult.Cancel;
            }
            else if (isCanceled)
            {
                //キャンセル処理
                CtrlError TmpCtrlError = new CtrlError(GuiIconIdType.Information,
                    CLASS_CODE, (ushort)0, Resources.OnlineCancelMessage);
                owpForm.TmpCtrlError = TmpCtrlError;
                owpForm.ShowMessageBoxFlg = true;
                owpForm.TmpDialogResult = DialogResult.Cancel;
            }
            else
            {
                //完了処理
                putFileRecipesIndexNow = recipeIndex + 1;
                // The index was just advanced, so GetPutFileSizeIndex counts the finished file:
                // with files of 100, 200 and 300 bytes, finishing index 1 gives index 2 and a bar
                // at 300 of 600. Invoke runs the update on the form's thread and waits for it.
                base.Invoke(new ProgressBarUpdateDelegate(ProgressBarUpdate),
                    GetPutFileSizeIndex(putFileRecipes,
                    putFileRecipesIndexNow),
                    GetPutFileSizeAll(putFileRecipes));

                // More recipes remain, so the timeout restarts for the next file. The return below
                // skips the formCloseFlg assignment at the end, which keeps the form open.
                if (putFileRecipesIndexNow < putFileRecipes.Count)
                {
                    //次のリシピを実行
                    //書き込みタイムアウトの設定
                    this.timTimeoutServer.Enabled = true;

                    WaitCursolFlg = true;
                    try
                    {
                        // A UnitManageClientException from starting the next put is reported like
                        // a failed put. formCloseFlg is set inside the catch because the return
                        // below skips the end of the method.
                        ExecuteRecipe(putFileRecipesIndexNow);
                    }
                    catch (UnitManageClientException ex)
                    {
                        WaitCursolFlg = false;
                        //エラー処理
                        CtrlError tmpCtrlError;
                        if (ex.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                        {
                            tmpCtrlError = new CtrlError(
                            GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                            string.Format("{0}",
                            UmceErrorCode2ErrorMessage(ex.ErrorCode)));
                        }
                        else
                        {
                            tmpCtrlError = new CtrlError(
                            GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                            string.Format("{0}\r\n{1}",
                            UmceErrorCode2ErrorMessage(ex.ErrorCode),
                            Resources.FailToOnlineWriteMessage));
                        }
                        owpForm.TmpCtrlError = tmpCtrlError;
                        owpForm.ShowMessageBoxFlg = true;
                        owpForm.TmpDialogResult = DialogResult.Cancel;
                        owpForm.formCloseFlg = true;
                    }
                    return;
                }
                else
                {
                    //書き込みタイムアウトの除去
                    this.timTimeoutServer.Enabled = false;

                    //最終完了処理
                    base.Invoke(new CancelButtonEnableSetDelegate(CancelButtonEnableSet),
                        false);

                    //========================================================
                    // HS0106368:処理結果を取得する必要があります
                    //========================================================
                    byte[] cRes = null;
                    // Just above, the timeout was stopped and the cancel button disabled through
                    // Invoke, so the final request runs with no timeout timer and cannot be
                    // cancelled from the button.
                    try
                    {

                        //SRAMに格納されている設定データをビューア上から変更する様にユニットへ要求する

                        //SRAMに格納されている設定データから、フラッシュ上の設定データを更新させるための処理を行う

                        cRes = new byte[BUFFER_MAX];
                        int iResLength;


                        // The wait flag is set on owpForm's field directly around the blocking
                        // ExecRequest; the finally block clears it on every exit, the early
                        // returns included.
                        owpForm.waitCursolFlg = true;
                        // Request code 257 is sent with no request data once all files are
                        // written; the reply decides whether the dialog ends with OK, No or
                        // Cancel.
                        unitManageClient.ExecRequest(257,
                                                    null,
                                                    0,
                                                    cRes,
                                                    out iResLength);
                        owpForm.waitCursolFlg = false;

                        // ユニットからの応答ﾃﾞｰﾀ確認
                        if (iResLength != 556)
                        {
                            // Only a reply of exactly 556 bytes passes. A shorter or longer reply
                            // records an AssertInfo, and the form closes with a Warning message
                            // and Cancel.
                            AssertInfo assert =
                                new AssertInfo(
                                "OnlineWriteProgressForm",
                                "unitManageClient_PutFileCompleted",
                                "SettingUpdate UnitStatusGet",
                                "Responsdata Size Error");
                            DataManager.GetInstance().AddAssertInfo(assert);

                            CtrlError tmpCtrlError = new CtrlError(GuiIconIdType.Warning,
                                CLASS_CODE, (ushort)0,
                                Resources.OnlineWriteFailedMessage);
                            owpForm.TmpCtrlError = tmpCtrlError;
                            owpForm.ShowMessageBoxFlg = true;
                            owpForm.TmpDialogResult = DialogResult.Cancel;
                            owpForm.formCloseFlg = true;
                            return;
                        }

                        // Bytes 0 and 1 must both be zero; otherwise the reply is treated as
                        // failed even though its length is right.
                        if (cRes[0] != 0
                            || cRes[1] != 0)
                        {
                            AssertInfo assert =
                                new AssertInfo(
                                "OnlineWriteProgressForm",
                                "unitManageClient_PutFileCompleted",
                                " UnitStatusGet",
                                "ReturnCodeError");
                            DataManager.GetInstance().AddAssertInfo(assert);

                            CtrlError tmpCtrlError = new CtrlError(GuiIconIdType.Warning,
                                CLASS_CODE, (ushort)0,
                                Resources.OnlineWriteFailedMessage);
                            owpForm.TmpCtrlError = tmpCtrlError;
                            owpForm.ShowMessageBoxFlg = true;
                            owpForm.TmpDialogResult = DialogResult.Cancel;
                            owpForm.formCloseFlg = true;
                            return;
                        }
                    }
                    catch (UnitManageClientException ex)
                    {
                        CtrlError tmpCtrlError;
                        if (ex.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                        {
                            tmpCtrlError = new CtrlError(
                            GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                            string.Format("{0}",
                            UmceErrorCode2ErrorMessage(ex.ErrorCode)));
                        }
                        else
                        {
                            tmpCtrlError = new CtrlError(
                            GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                            string.Format("{0}\r\n{1}",
                            UmceErrorCode2ErrorMessage(ex.ErrorCode),
                            Resources.FailToOnlineWriteMessage));
                        }
                        owpForm.TmpCtrlError = tmpCtrlError;
                        owpForm.ShowMessageBoxFlg = true;
                        owpForm.TmpDialogResult = DialogResult.Cancel;
                        owpForm.formCloseFlg = true;
                        return;
                    }
                    finally
                    {
                        owpForm.waitCursolFlg = false;
                    }

                    // Reached only after both checks pass. Skipping 8 bytes puts the reader at
                    // bytes 8 and 9, which are read as a little-endian UInt16. A value of 0 gives
                    // DialogResult.OK and any other value DialogResult.No, so the caller can tell
                    // this result apart from Cancel.
                    UInt16 uiResult = 0;
                    using (MemoryStream ms = new MemoryStream(cRes))
                    {
                        using (BinaryReader br = new BinaryReader(ms))
                        {
                            br.ReadBytes(8);
                            uiResult = br.ReadUInt16();
                        }
                    }
                    if (uiResult == 0)
                    {
                        owpForm.TmpDialogResult = DialogResult.OK;
                    }
                    else
                    {
                        owpForm.TmpDialogResult = DialogResult.No;
                    }
                }
            }
            // Reached by the error, cancel and final-success paths; the next tick closes the form
            // with whichever TmpDialogResult was chosen.
            owpForm.formCloseFlg = true;


        }

        /// <summary>
        /// Moves the bar within a file only when the BExEventMode operation flag is set; otherwise
        /// the bar moves only as whole files complete. The value is the bytes of finished files
        /// plus the bytes sent of the current one, for example 300 finished plus 50 sent gives 350
        /// of 600.
        /// </summary>
        private void unitManageClient_PutFileProgressChanged(object sender,
            Int64 currentSendSize, Int64 totalSendSize)
        {
            DataManager dataMan = DataManager.GetInstance();
            if (dataMan.SettingData.SystemSettingData.OperationModeData.BExEventMode)
            {
                // 進捗バーを更新
                int valueCurrent = (int)
                    (GetPutFileSizeIndex(putFileRecipes, putFileRecipesIndexNow) +
                    currentSendSize);
                int valueTotal = GetPutFileSizeAll(putFileRecipes);
                base.Invoke(new ProgressBarUpdateDelegate(ProgressBarUpdate),
                    valueCurrent,
                    valueTotal);
                return;
            }
        }
        /// <summary>
        /// [btnCancel_Click]イベントハンドラです。
        /// <para>[中止]ボタンが押下された時の処理を行います</para>
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //ボタン押下時の処理
            this.cancelConnect();
        }
        /// <summary>
        /// unitManageClientの接続をキャンセルします。
        /// </summary>
        private void cancelConnect()
        {
            //タイムアウトの解除
            this.timTimeoutServer.Enabled = false;

            // The button and the server timeout both come here; the timer is stopped first so a
            // pending timeout does not fire after a cancel from the button.
            this.unitManageClient.CancelAsync();
        }

        private void OnlineWriteProgressForm_FormClosed(object sender,
            FormClosedEventArgs e)
        {
            // Disposed on every close, including closes that happen before any file was put.
            this.unitManageClient.Dispose();

            //メモリ上のデータを未変更の状態に戻す
            DataManager dataMan = DataManager.GetInstance();
            dataMan.Rollback();

        }
        /// <summary>
        /// デリゲートを使用したクロススレッドへのポップアップ
        /// </summary>
        private delegate void ProgressBarUpdateDelegate(int value, int max);
        private delegate void CancelButtonEnableSetDelegate(bool enable);
        /// <summary>
        /// Called through Invoke from the put handlers and at write start. Maximum is set before
        /// Value so the value is checked against the new range; a Value outside Minimum to Maximum
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void ProgressBarUpdate(int value, int max)
        {
            progressBar1.Maximum = max;
            progressBar1.Minimum = 0;
            progressBar1.Value = value;
        }
        public void CancelButtonEnableSet(bool enable)
        {
            btnCancel.Enabled = enable;
        }

        /// <summary>
        /// 指定のindexまでのファイルのバイト数を足した結果を取得する
        /// </summary>
        /// <param name="recipeList">UnitManageRecipeのList</param>
        /// <param name="index">UnitManageRecipeのListで足したい位置</param>
        /// <returns>整数で返却</returns>
        private int GetPutFileSizeIndex(List<UnitManageRecipe> recipeList, int index)
        {
            // Sums the PcFileData lengths of the recipes before index, with null data counted as
            // 0. An index at or past the end returns the total, a negative index or a null list
            // returns 0. For sizes 100, 200 and 300: index 0 gives 0, index 2 gives 300, index 3
            // gives 600.
            int Result = 0;
            if (recipeList != null)
            {
                if (0 <= index && index < recipeList.Count)
                {
                    for (int i = 0; i < index; i++)
                    {
                        if (recipeList[i].PcFileData != null)
                        {
                            Result += recipeList[i].PcFileData.Length;
                        }
                    }
                }
                else if (index >= recipeList.Count)
                {
                    Result = GetPutFileSizeAll(recipeList);
                }
            }
            return Result;
        }
        /// <summary>
        /// Total bytes of all recipes, used as the bar maximum; null data counts as 0, and a null
        /// or empty list gives 0.
        /// </summary>
        private int GetPutFileSizeAll(List<UnitManageRecipe> recipeList)
        {
            int Result = 0;
            if (recipeList != null)
            {
                for (int i = 0; i < recipeList.Count; i++)
                {
                    if (recipeList[i].PcFileData != null)
                    {
                        Result += recipeList[i].PcFileData.Length;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// displayUpdateタイマーのtickイベント
        /// </summary>
        private void timDisplayUpdate_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every 50 ms. The close check comes first, but the rest of the
            // tick still runs in the same call, so a pending message is shown after Close has been
            // called.
            if (formCloseFlg)
            {
                // フォームは不要になった
                this.DialogResult = this.TmpDialogResult;
                this.Close();
            }

            // ウェイトカーソル表示処理
            if (WaitCursolFlg)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            lblProgress.Text = strProgress;
            // The flag is cleared before the message box opens, so a later tick does not show the
            // same message again.
            if (ShowMessageBoxFlg)
            {
                ShowMessageBoxFlg = false;
                tmpCtrlError.ShowMessageBox(this);
            }

            return;
        }
        /// <summary>
        /// リシピを生成する。
        /// なお、ユニットでの設定ファイルの配置先は、
        /// /CF/MELSEC/[projectCreateDateText]配下である。
        /// </summary>
        public void RecepeCreate(out List<UnitManageRecipe> recipeList)
        {
            // Builds the list in write order: the system file; the logging, event and report files
            // per slot; the extended event file when enabled; one Excel file per report slot; the
            // file list; and the project file. Each file before the file list adds, in the same
            // order, a checksum and a setting version to the lists passed to
            // GetUnitSettingDataFileList. PreProcessUnitSetting runs before any Get call. The list
            // always holds at least the system, file-list and project files.
            DataManager dataMan = DataManager.GetInstance();
            SettingFileBinOut settingFileBinOut
                = SettingFileBinOut.GetInstance();
            recipeList = new List<UnitManageRecipe>();
            List<UInt16> checkSumList = new List<UInt16>();
            List<Byte> settingVersions = new List<byte>();

            // 事前の処理
            settingFileBinOut.PreProcessUnitSetting();

            //ﾕﾆｯﾄへ格納するﾌｧｲﾙ格納

            //systemファイル格納
            byte[] systemData = null;
            systemData = settingFileBinOut.GetUnitSettingDataSystem(this.settingVersionInformation.GetSettingVersionOfSystemOfCfg());
            checkSumList.Add(HSDLAppUtil.CalcCheckSum(systemData));
            settingVersions.Add(this.settingVersionInformation.GetSettingVersionOfSystemOfCfg());
            recipeList.Add(new UnitManageRecipe(
                RecipeType.PutBytes,
                "/CF/" + Resources.SettingFilePathUnit +//MELSEC
                Resources.SettingFileUnit_SYSTEMFILEname,//SYSTEM000.CFG
                systemData));
            //logginfファイル格納
            byte[] logginData = null;
            // Slots run from 0 to 63. A null slot produces no file, checksum or version, so the
            // lists stay aligned with the recipes. Slot i is named with i + 1, so slot 0 becomes
            // file 1.
            for (int i = 0; i < 64; i++)
            {
                if (dataMan.SettingData.LoggingSettingDataArray[i] == null)
                {
                    continue;
                }
                logginData = null;
                logginData = settingFileBinOut.GetUnitSettingDataLogging(i, this.settingVersionInformation.GetSettingVersionOfLoggingOfCfg(i));
                checkSumList.Add(HSDLAppUtil.CalcCheckSum(logginData));
                settingVersions.Add(this.settingVersionInformation.GetSettingVersionOfLoggingOfCfg(i));
                recipeList.Add(new UnitManageRecipe(
                    RecipeType.PutBytes,
                    "/CF/" + Resources.SettingFilePathUnit +//MELSEC
                    string.Format(Resources.SettingFileUnit_LOGGINGFILEname,//LOGGING***.CFG
                    (i + 1)),
                    logginData));
            }

            //eventファイル格納
            byte[] eventData = null;
            for (int i = 0; i < 64; i++)
            {
                if (dataMan.SettingData.EventSettingDataArray[i] == null)
                {
                    continue;
                }
                eventData = null;
                eventData = settingFileBinOut.GetUnitSettingDataEvent(i, this.settingVersionInformation.GetSettingVersionOfEventOfCfg(i));
                checkSumList.Add(HSDLAppUtil.CalcCheckSum(eventData));
                settingVersions.Add(this.settingVersionInformation.GetSettingVersionOfEventOfCfg(i));
                recipeList.Add(new UnitManageRecipe(
                    RecipeType.PutBytes,
                    "/CF/" + Resources.SettingFilePathUnit +//MELSEC
                    string.Format(Resources.SettingFileUnit_EVENTFILEname,//EVENT***.CFG
                    (i + 1)),
                    eventData));
            }
            //reportファイル格納
            byte[] reportData = null;
            for (int i = 0; i < 64; i++)
            {
                if (dataMan.SettingData.ReportSettingDataArray[i] == null)
                {
                    continue;
                }
                reportData = null;
                reportData = settingFileBinOut.GetUnitSettingDataReport(i, this.settingVersionInformation.GetSettingVersionOfReportOfCfg(i));
                checkSumList.Add(HSDLAppUtil.CalcCheckSum(reportData));
                settingVersions.Add(this.settingVersionInformation.GetSettingVersionOfReportOfCfg(i));
                recipeList.Add(new UnitManageRecipe(
                    RecipeType.PutBytes,
                    "/CF/" + Resources.SettingFilePathUnit +//MELSEC
                    string.Format(Resources.SettingFileUnit_REPORTFILEname,//REPORT***.CFG
                    (i + 1)),
                    reportData));
            }

            // Ext.Eventファイルの格納
            if (GalleRex.QD81DL96.HSDLUtilBase.AppBaseManager.GetInstance().IsExEventEnabled)
            {
                byte[] extData = null;
                // Only slot 0 of the extended event data is considered.
                for (int i = 0; i < 1; i++)
                {
                    if (dataMan.SettingData.ExEventSettingDataArray[i] == null)
                    {
                        continue;
                    }
                    extData = null;
                    extData = settingFileBinOut.GetUnitSettingDataExEvent(i,
                        this.settingVersionInformation.GetSettingVersionOfExEventOfCfg(i));
                    checkSumList.Add(HSDLAppUtil.CalcCheckSum(extData));
                    settingVersions.Add(
                        this.settingVersionInformation.GetSettingVersionOfExEventOfCfg(i));
                    recipeList.Add(new UnitManageRecipe(
                        RecipeType.PutBytes,
                        "/CF/" + Resources.SettingFilePathUnit +
                        string.Format(Resources.SettingFileUnit_EXEVENTFILEname,
                        (i + 1)),extData));
                }
            }

            // Ext.Excelファイルの格納
            byte[] excelData = null;
            // Excel files follow the report slots: a file is made for each slot whose
            // ReportSettingDataArray entry is not null, and its version entry is that slot's
            // report version.
            for (int i = 0; i < 64; i++)
            {
                if (dataMan.SettingData.ReportSettingDataArray[i] == null)
                {
                    continue;
                }
                excelData = null;
                excelData = settingFileBinOut.GetUnitSettingDataExcel(i);
                checkSumList.Add(HSDLAppUtil.CalcCheckSum(excelData));
                settingVersions.Add(
                    this.settingVersionInformation.GetSettingVersionOfReportOfCfg(i));
                recipeList.Add(new UnitManageRecipe(
                    RecipeType.PutBytes,
                    "/CF/" + Resources.SettingFilePathUnit + 
                    string.Format(Resources.SettingFileUnit_EXCELFILEname,
                    (i + 1)),excelData));
            }

            //fileListファイル格納
            byte[] fileListData = null;
            // The file list gets its own checksum appended as two extra bytes in BitConverter
            // order, which is low byte first on little-endian machines; a checksum of 0x1234 adds
            // 0x34 then 0x12. The file list is not itself in checkSumList.
            fileListData = settingFileBinOut.GetUnitSettingDataFileList(checkSumList, settingVersions, this.settingVersionInformation.GetSettingVersionOfAllOfCfg());
            UInt16 fileListCheckSum = HSDLAppUtil.CalcCheckSum(fileListData);
            Array.Resize(ref fileListData, fileListData.Length + 2);
            byte[] fileListCheckSumByte = BitConverter.GetBytes(fileListCheckSum);
            fileListData[fileListData.Length - 2] = fileListCheckSumByte[0];
            fileListData[fileListData.Length - 1] = fileListCheckSumByte[1];
            recipeList.Add(new UnitManageRecipe(
                RecipeType.PutBytes,
                "/CF/" + Resources.SettingFilePathUnit +//MELSEC
                Resources.SettingFilePathUnit_FILELSTFILEname,//FILELST.FIL
                fileListData));

            //projectファイル格納
            byte[] projectData = SettingFileBinOut.GetInstance().ProjectFileDataCreater(this.settingVersionInformation);
            // The project file comes after the file list, with no checksum or version entry. A DLP
            // all-settings version of 0x01 or lower selects ProjectFileName, and anything higher
            // selects ProjectFileNewName; the data is the same in both cases.
            if (this.settingVersionInformation.GetSettingVersionOfAllOfDlp() <= 0x01)
            {
                // 旧プロジェクトファイルの格納
                recipeList.Add(new UnitManageRecipe(
                    RecipeType.PutBytes,
                    "/CF/" + Resources.SettingFilePathUnit + "/" +//MELSEC
                    Resources.SettingFilePathUnit_ProjectFileName,//hs******.prj
                    projectData));
            }
            else
            {
                // 新プロジェクトファイルの格納
                recipeList.Add(new UnitManageRecipe(
                    RecipeType.PutBytes,
                    "/CF/" + Resources.SettingFilePathUnit + "/" +//MELSEC
                    Resources.SettingFilePathUnit_ProjectFileNewName,//hs******.prj.max
                    projectData));
            }
        }

        /// <summary>
        /// [timTimeoutServer_Elapsed]イベントハンドラです。
        /// サーバへの要求情報送信後、規定時間で応答が無い場合に処理が行われます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timTimeoutServer_Elapsed(object sender,
            System.Timers.ElapsedEventArgs e)
        {
            // timTimeoutServer has AutoReset false, a 300000 interval and this form as
            // SynchronizingObject. It therefore fires once, on the UI thread, when a put has not
            // completed in time, and cancels just as the button does.
            cancelConnect();
        }




        /// <summary>
        /// Sets the worker thread's UI culture from AppManager before building recipes, so the
        /// Resources strings used for paths and file names resolve in the application's culture.
        /// </summary>
        private void backgroundWorkerSettingDataCreate_DoWork(
            object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture
                = new System.Globalization.CultureInfo(
                AppManager.GetInstance().UICulture);
            // リシピを生成する。
            RecepeCreate(out putFileRecipes);
        }

        /// <summary>
        /// Starts writing: sets the writing text and a bar at 0 of the total, then repaints so the
        /// label shows before the first put starts synchronously. Next it starts the timeout,
        /// enables cancel and puts recipe 0, which always exists because RecepeCreate adds at least
        /// three files.
        /// </summary>
        private void backgroundWorkerSettingDataCreate_RunWorkerCompleted(
            object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            WaitCursolFlg = true;
            strProgress = Resources.OnlineWriteProgressWritingText;
            lblProgress.Text = Resources.OnlineWriteProgressWritingText;
            base.Invoke(new ProgressBarUpdateDelegate(ProgressBarUpdate),
                    GetPutFileSizeIndex(putFileRecipes, 0),
                    GetPutFileSizeAll(putFileRecipes));
            this.Update();

            //書き込みタイムアウトの設定
            this.timTimeoutServer.Enabled = true;

            WaitCursolFlg = true;
            btnCancel.Enabled = true;
            putFileRecipesIndexNow = 0;
            try
            {
                ExecuteRecipe(putFileRecipesIndexNow);
            }
            catch (UnitManageClientException ex)
            {
                // If the first put cannot start, the timeout is stopped and this form's own
                // properties are set, so the next tick shows the error and closes with Cancel.
                WaitCursolFlg = false;
                //書き込みタイムアウトの除去
                this.timTimeoutServer.Enabled = false;
                //エラー処理
                if (ex.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                {
                    TmpCtrlError = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                    string.Format("{0}",
                    UmceErrorCode2ErrorMessage(ex.ErrorCode)));
                }
                else
                {
                    TmpCtrlError = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                    string.Format("{0}\r\n{1}",
                    UmceErrorCode2ErrorMessage(ex.ErrorCode),
                    Resources.FailToOnlineWriteMessage));
                }
                ShowMessageBoxFlg = true;
                TmpDialogResult = DialogResult.Cancel;
                formCloseFlg = true;
            }
        }

        /// <summary>
        /// UnitManageClientのエラーフラグから、アプリで使用されているエラーメッセージを取得する
        /// </summary>
        /// <param name="unitManageClientError">UnitManageClientで返ってきたエラーフラグ</param>
        /// <returns>取得したエラーメッセージ・該当外ならUnknownとして返却</returns>
        private string UmceErrorCode2ErrorMessage(
            UnitManageClientError unitManageClientError)
        {
            // Maps each listed UnitManageClientError to its resource message; any other code
            // returns UmceUnknownErrorMessage.
            switch (unitManageClientError)
            {
                case UnitManageClientError.GENERAL_ERROR:
                    return Resources.UmceGeneralErrorMessage;
                case UnitManageClientError.TIMEOUT:
                    return Resources.UmceTimeoutMessage;
                case UnitManageClientError.IO_ERROR:
                    return Resources.UmceIoErrorMessage;
                case UnitManageClientError.INVALID_USER:
                    return Resources.UmceInvalidUserMessage;
                case UnitManageClientError.INVALID_PASSWORD:
                    return Resources.UmceInvalidPasswordMessage;
                case UnitManageClientError.CONNECT_OVER:
                    return Resources.UmceConnectOverMessage;
                case UnitManageClientError.UNIT_NOT_FOUND:
                    return Resources.UmceUnitNotFoundMessage;
                case UnitManageClientError.MANY_UNIT_FOUND:
                    return Resources.UmceManyUnitFoundMessage;
                case UnitManageClientError.CONNECT_ALREADY:
                    return Resources.UmceConnectAlreadyMessage;
                case UnitManageClientError.CONNECT_REFUSED:
                    return Resources.UmceConnectRefusedMessage;
                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    return Resources.UmceConnectUnitErrorMessage;
                case UnitManageClientError.DISCONNECTED:
                    return Resources.UmceDisconnectedMessage;
                case UnitManageClientError.ABORTED_BY_PEER:
                    return Resources.UmceAbortedByPeerMessage;
                case UnitManageClientError.INVALID_REQUEST:
                    return Resources.UmceInvalidRequestMessage;
                case UnitManageClientError.INVALID_RESPONSE:
                    return Resources.UmceInvalidResponseMessage;
                case UnitManageClientError.UNIT_NO_MEMORY:
                    return Resources.UmceUnitNoMemoryMessage;
                case UnitManageClientError.UNIT_FILE_NOT_FOUND:
                    return Resources.UmceUnitFileNotFoundMessage;
                case UnitManageClientError.UNIT_PATH_TOO_LONG:
                    return Resources.UmceUnitPathTooLongMessage;
                case UnitManageClientError.UNIT_BAD_PATHNAME:
                    return Resources.UmceUnitBadPathnameMessage;
                case UnitManageClientError.UNIT_IS_NOT_DIR:
                    return Resources.UmceUnitIsNotDirMessage;
                case UnitManageClientError.UNIT_FILE_NOT_OPENED:
                    return Resources.UmceUnitFileNotOpenedMessage;
                case UnitManageClientError.UNIT_FILE_ACCESS_DENIED:
                    return Resources.UmceUnitFileAcccessDeniedMessage;
                case UnitManageClientError.UNIT_FILE_EXIST:
                    return Resources.UmceUnitDirExistMessage;
                case UnitManageClientError.UNIT_FILE_IO_ERROR:
                    return Resources.UmceUnitFileIoErrorMessage;
                case UnitManageClientError.UNIT_DISK_FULL:
                    return Resources.UmceUnitDiskFullMessage;
                case UnitManageClientError.UNIT_DISK_DISABLE:
                    return Resources.UmceUnitDiskDisableMessage;
                default:
                    return Resources.UmceUnknownErrorMessage;
            }
        }

        private void ConnectWorker_DoWork(
            object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Each worker sets its thread's UI culture first, so messages and names read from
            // Resources on that thread use the application's culture.
            Thread.CurrentThread.CurrentUICulture
                = new System.Globalization.CultureInfo(
                AppManager.GetInstance().UICulture);
            DataManager dataMan = DataManager.GetInstance();

            ConnectSettingData connectSettingData =
                dataMan.AttachedData.ConnectSettingData;

            // Starts true and becomes false only when a connection without credentials is refused
            // with INVALID_USER. The completion handler reads it only when BCertify is set.
            bool bUnnecessaryAuthentication = true;
            UInt32 uiUnitVersion = 0;

            //ユニットへの接続処理
            try
            {
                // With authentication enabled, a connection without credentials is tried first.
                // Only INVALID_USER leads to a second try with the stored user name and password,
                // and any other error ends the worker with that exception. A failed second try is
                // caught by the outer catch.
                if (connectSettingData.BCertify)
                {
                    try
                    {
                        //認証が有効の場合、まず認証なしでの接続を試す
                        this.unitManageClient.Connect(null, null);
                    }
                    catch (UnitManageClientException ex)
                    {
                        if (ex.ErrorCode == UnitManageClientError.INVALID_USER)
                        {
                            // 認証が必要
                            bUnnecessaryAuthentication = false;
                            this.unitManageClient.Connect(connectSettingData.StrUserName,
                            connectSettingData.StrPassword);

                        }
                        else
                        {
                            e.Result = new ConnectWorkerResult()
                            {
                                bError = true,
                                unitManageClientException = ex,
                                uiUnitVersion = 0,
                                bUnnecessaryAuthentication = false,
                            };
                            return;
                        }
                    }
                }
                else
                {
                    //認証無効として、接続を試す
                    this.unitManageClient.Connect(null, null);
                }
                //ユニットファームウェアの世代チェック
                AppCheckResult modelNameErr = CtrlUtil.CheckModelName(unitManageClient);
                // A model check failure returns a result with only bModelNameCheckError set.
                // bError stays false, so the completion handler gets past its error check and
                // reaches the model check.
                if (modelNameErr.IsError)
                {
                    e.Result = new ConnectWorkerResult()
                    {
                        bModelNameCheckError = true,
                    };
                    return;
                }

                // Read only after a successful connection and model check; an exception here also
                // becomes an error result.
                uiUnitVersion = getUnitVersion();
            }
            catch (UnitManageClientException ex)
            {
                e.Result = new ConnectWorkerResult()
                {
                    bError = true,
                    unitManageClientException = ex,
                    uiUnitVersion = 0,
                    bUnnecessaryAuthentication = false,
                };
                return;
            }
            // Success result: no exception, the version read from the unit, and whether
            // credentials turned out to be unnecessary.
            e.Result = new ConnectWorkerResult()
            {
                bError = false,
                unitManageClientException = null,
                uiUnitVersion = uiUnitVersion,
                bUnnecessaryAuthentication = bUnnecessaryAuthentication,
            };

        }
        private void ConnectWorker_RunWorkerCompleted(
            object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            //unitManageClient接続結果処理
            ConnectWorkerResult result = (ConnectWorkerResult)e.Result;
            // Checks run in this order: connection error, model check, setting version, unneeded
            // authentication, then the user's confirmation. Each failure closes the form directly
            // with Cancel rather than through the tick flags.
            if (result.bError)
            {
                UnitManageClientException errorException = result.unitManageClientException;
                // Credential errors close without a message and set bShowConnectSettingFormAgain
                // so the caller can reopen the connection settings; other errors show their
                // message first.
                if (errorException.ErrorCode == UnitManageClientError.INVALID_USER
                    || errorException.ErrorCode == UnitManageClientError.INVALID_PASSWORD)
                {
                    //認証ユーザー名・パスワードエラー
                    this.waitCursolFlg = false;
                    bShowConnectSettingFormAgain = true;
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
                else
                {
                    //その他のエラー
                    WaitCursolFlg = false;
                    CtrlError tmpCtrlError;
                    if (errorException.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                    {
                        tmpCtrlError = new CtrlError(
                        GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                        string.Format("{0}",
                        UmceErrorCode2ErrorMessage(errorException.ErrorCode)));
                    }
                    else
                    {
                        tmpCtrlError = new CtrlError(
                        GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                        string.Format("{0}\r\n{1}",
                        UmceErrorCode2ErrorMessage(errorException.ErrorCode),
                        Resources.FailToOnlineWriteMessage));
                    }
                    tmpCtrlError.ShowMessageBox(this);
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
            }
            //ユニットファームウェアの世代エラーチェック
            if (result.bModelNameCheckError)
            {
                string message = Resources.OnlineSupportModelErrorMessage;

                CtrlError ctrlErr = new CtrlError(
                    GuiIconIdType.Error, (UInt16)CLASS_CODE, 0, message);
                ctrlErr.ShowMessageBox();

                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            DataManager dataMan = DataManager.GetInstance();

            // Rebuilt from the current setting data and code page; this replaces any value given
            // through the SettingVersionInformation property and is the value RecepeCreate uses.
            settingVersionInformation = new SettingVersionInformation(
                dataMan.SettingData, dataMan.ProjectFileHeaderData.ICodePage);
            // 接続ユニットの判定
            if (this.settingVersionInformation.GetSettingVersionOfAllOfCfg() > result.uiUnitVersion)
            {
                // Reached when the settings' CFG version exceeds the unit's version.
                // UnsupportedFunctionResultForm is shown and the form closes with Cancel; with the
                // fallback unit version of 1, any settings version of 2 or more ends here.
                this.WaitCursolFlg = false;
                using(UnsupportedFunctionResultForm unsupportedFunctionResultForm =
                    new UnsupportedFunctionResultForm())
                {
                    unsupportedFunctionResultForm.UnsupportedFunctionResultFormType =
                       UnsupportedFunctionResultFormType.OnlineWrite;
                        unsupportedFunctionResultForm.UnitVersion = (UInt16)result.uiUnitVersion;
                        unsupportedFunctionResultForm.
                        SettingVersionInformation = this.settingVersionInformation;
                
                    unsupportedFunctionResultForm.ShowDialog(this);
                }
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // 認証を使う設定で、且つ認証なしで接続できた場合
            // WHAT：設定し直してくださいのメッセージを表示する
            if (dataMan.AttachedData.ConnectSettingData.BCertify && result.bUnnecessaryAuthentication)
            {
                // Only when authentication was configured but the unit accepted a connection
                // without it: after the message, the stored connection settings are switched to no
                // authentication and the user name and password are cleared.
                waitCursolFlg = false;
                CtrlError tmpCtrlError = new CtrlError(GuiIconIdType.Information,
                    CLASS_CODE, (ushort)0, Resources.UnnecessaryAuthenticationMessage);
                tmpCtrlError.ShowMessageBox(this);
                waitCursolFlg = true;
                // 認証情報の更新
                dataMan.AttachedData.ConnectSettingData.BCertify = false;
                dataMan.AttachedData.ConnectSettingData.StrUserName = null;
                dataMan.AttachedData.ConnectSettingData.StrPassword = null;
            }

            AppManager.GetInstance().RedrawStatusBar();

            WaitCursolFlg = false;
            //unitManageClient接続成功処理
            CtrlError infoMsg =
                new CtrlError(GuiIconIdType.Question,
                (UInt16)CLASS_CODE, 0,
                Properties.Resources.OnlineWriteConfirmMessage);
            // A No answer cancels before anything is written to the unit; Yes continues with the
            // directory worker.
            DialogResult dlgResult = infoMsg.ShowMessageBox(this,
                MessageBoxButtons.YesNo);

            //書き込み実行
            if (dlgResult == DialogResult.No)
            {
                //書き込みをキャンセル
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            WaitCursolFlg = true;
            DeleteAndMakeDirWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Prepares the unit's directory tree under /CF/ before any file is put. A
        /// UnitManageClientException from any list, delete or make-directory call stops the
        /// sequence and is returned in the result, which the completion handler reports.
        /// </summary>
        private void DeleteAndMakeDirWorker_DoWork(
            object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture
                = new System.Globalization.CultureInfo(
                AppManager.GetInstance().UICulture);

            //Tmpフォルダーの削除
            try
            {
                bool bDirectoryExist = false;
                UnitFileInfo[] unitMelsecFileList;
                //CFフォルダのファイルリスト取得
                unitMelsecFileList = unitManageClient.GetFileList(
                    "/CF/", true);
                // A null listing is treated like an empty one: bDirectoryExist stays false and
                // SettingDirectoryUnit is created below.
                if (unitMelsecFileList != null)
                {
                    for (int i = 0; i < unitMelsecFileList.Length; i++)
                    {
                        //Tmpフォルダーが存在するかチェック
                        if (unitMelsecFileList[i].Name
                            == Resources.SettingDirectoryUnit)
                        {
                            bDirectoryExist = true;
                            UnitFileInfo[] unitTmpFileList;
                            //Tmpフォルダーにあるファイルリストを取得する
                            unitTmpFileList = unitManageClient.GetFileList(
                                "/CF/" + Resources.SettingDirectoryUnit,
                                true);
                            if (unitTmpFileList != null)
                            {
                                for (int j = 0; j < unitTmpFileList.Length; j++)
                                {
                                    //MELSECフォルダ内にTmpフォルダがあるか調べ、
                                    //存在する場合は削除する
                                    if (unitTmpFileList[j].Name
                                             == Resources.SettingDirectoryUnit_Tmp)
                                    {
                                        // When the Tmp entry is found, the SettingFilePathUnit
                                        // path under /CF/ is deleted; the code below makes it
                                        // again.
                                        unitManageClient.DeleteFile(
                                            "/CF/"
                                            + Resources.SettingFilePathUnit, true);
                                    }
                                }
                            }
                        }
                    }
                }

                //Tmpフォルダーがない場合は作成する
                if (!bDirectoryExist)
                {
                    // Created only when the /CF/ listing had no SettingDirectoryUnit entry. After
                    // this, SettingFilePathUnit is made before its logging, event, report, Excel
                    // and extended event subdirectories, parent before children.
                    unitManageClient.MakeDir(
                        "/CF/" + Resources.SettingDirectoryUnit,
                        true);
                }

                //projectCreateDateText
                unitManageClient.MakeDir(
                    "/CF/" + Resources.SettingFilePathUnit,
                    true);

                //Hs******/logging
                unitManageClient.MakeDir(
                    "/CF/" + Resources.SettingFilePathUnit
                    + Resources.SettingFileUnit_LOGGINGDIRname,
                    true);

                //Hs******/event
                unitManageClient.MakeDir(
                    "/CF/" + Resources.SettingFilePathUnit
                    + Resources.SettingFileUnit_EVENTDIRname,
                    true);

                //Hs******/report
                unitManageClient.MakeDir(
                    "/CF/" + Resources.SettingFilePathUnit
                    + Resources.SettingFileUnit_REPORTDIRname,
                    true);

                //Hs******/excel
                unitManageClient.MakeDir(
                    "/CF/" + Resources.SettingFilePathUnit
                    + Resources.SettingFileUnit_EXCELDIRname,
                    true);

                // 拡張イベント
                if (GalleRex.QD81DL96.HSDLUtilBase.AppBaseManager.GetInstance().IsExEventEnabled)
                {
                    // Made only when extended events are enabled, the same condition RecepeCreate
                    // uses for the extended event file.
                    unitManageClient.MakeDir(
                    "/CF/" + Resources.SettingFilePathUnit
                    + Resources.SettingFileUnit_EXEVENTDIRname,
                    true);
                }
            }
            catch (UnitManageClientException ex)
            {
                e.Result = new DeleteAndMakeDirWorkerResult()
                {
                    bError = true,
                    unitManageClientException = ex
                };
                return;
            }

            e.Result = new DeleteAndMakeDirWorkerResult()
            {
                bError = false,
                unitManageClientException = null,
            };
        }
        /// <summary>
        /// On error the message is shown at once and the form closes with Cancel. On success the
        /// stage text changes, the form repaints, and recipe building starts on its worker.
        /// </summary>
        private void DeleteAndMakeDirWorker_RunWorkerCompleted(
            object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            DeleteAndMakeDirWorkerResult result = (DeleteAndMakeDirWorkerResult)e.Result;
            if (result.bError)
            {
                //エラー処理
                WaitCursolFlg = false;
                UnitManageClientException ex = result.unitManageClientException;
                CtrlError tmpCtrlError;
                if (ex.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
                {
                    tmpCtrlError = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                    string.Format("{0}",
                    UmceErrorCode2ErrorMessage(ex.ErrorCode)));
                }
                else
                {
                    tmpCtrlError = new CtrlError(
                    GuiIconIdType.Error, CLASS_CODE, (ushort)0,
                    string.Format("{0}\r\n{1}",
                    UmceErrorCode2ErrorMessage(ex.ErrorCode),
                    Resources.FailToOnlineWriteMessage));
                }
                tmpCtrlError.ShowMessageBox(this);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }


            //設定書込み用リシピを作成[開始]
            strProgress = Resources.OnlineWriteProgressSettingDataCreateText;
            lblProgress.Text = Resources.OnlineWriteProgressSettingDataCreateText;
            this.Update();
            this.backgroundWorkerSettingDataCreate.RunWorkerAsync();
        }

        /// <summary>
        /// The matched message is marked handled and never reaches base.WndProc, so its default
        /// system handling does not run; every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // ALT+F4によるフォームの終了を抑止する
            if ((m.Msg == WM_SYSKEYDOWN) && (m.WParam.ToInt32() == 115))
            {
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 接続処理の結果
        /// </summary>
        private struct ConnectWorkerResult
        {
            /// <summary>
            /// Every result with bError true also carries the exception, whose ErrorCode the
            /// completion handler reads.
            /// </summary>
            public bool bError;
            public UnitManageClientException unitManageClientException;
            /// <summary>
            /// 0 in error results; otherwise the value from getUnitVersion, which is 1 when the
            /// unit's reply was too short.
            /// </summary>
            public UInt32 uiUnitVersion;
            public bool bUnnecessaryAuthentication;
            /// <summary>
            /// Set alone by a failed model check; the other fields keep their defaults.
            /// </summary>
            public bool bModelNameCheckError;
        }

        /// <summary>
        /// フォルダ削除・作成処理の結果
        /// </summary>
        private struct DeleteAndMakeDirWorkerResult
        {
            /// <summary>
            /// True when any list, delete or make-directory call threw; the exception is then held
            /// in unitManageClientException.
            /// </summary>
            public bool bError;
            public UnitManageClientException unitManageClientException;
        }

    }
}
