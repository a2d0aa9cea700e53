/*
 * Runs a list of unit file operations in a background worker while showing progress. When the
 * dialog is shown, it opens one connection, performs each recipe in order (read to a PC file,
 * write from a PC file or from bytes, or delete), and reports how many are done. Callers fill the
 * list through the download or upload subclass before showing the dialog; the subclass only fixes
 * the title and the failure message. The completed handler maps the outcome to OK, Cancel or Abort
 * and closes the dialog. The error history dialog also connects through ConnectUnit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ユニットとのファイル転送（レシピ順に実行）の進捗画面。
    /// 接続は OnlineWriteProgressForm と同じ接続設定・タイムアウトで行う。
    /// </summary>
    public partial class OnlineFileTransferProgressForm : DialogForm
    {
        private const ushort CLASS_CODE = 1040;

        /// <summary>実行するレシピ</summary>
        protected List<UnitManageRecipe> recipes = new List<UnitManageRecipe>();
        /// <summary>
        /// Selects the title in the constructor and the failure message in the completed handler.
        /// </summary>
        private readonly bool isUpload;

        protected OnlineFileTransferProgressForm(bool isUpload)
        {
            this.isUpload = isUpload;
            InitializeComponent();
            this.Text = isUpload ? Resources.FileBrowserControlUploadText : Resources.MessageBoxCaption;
        }

        private void form_Shown(object sender, EventArgs e)
        {
            // Maximum is at least 1 so an empty list still gives a valid bar; with zero recipes
            // the worker only connects and disconnects.
            this.progressBar.Maximum = Math.Max(this.recipes.Count, 1);
            this.worker.RunWorkerAsync();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button is disabled so cancellation is requested once. The worker checks it only
            // between recipes, so a running transfer finishes first.
            this.btnCancel.Enabled = false;
            this.worker.CancelAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // One connection serves all recipes. The using block disposes it even if a recipe
            // throws, and the exception reaches the completed handler as e.Error.
            using (UnitManageClient umc = ConnectUnit())
            {
                for (int i = 0; i < this.recipes.Count; i++)
                {
                    if (this.worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    UnitManageRecipe recipe = this.recipes[i];
                    switch (recipe.RecipeType)
                    {
                        case RecipeType.GetFile:
                            // A null result from GetFile still writes an empty PC file.
                            File.WriteAllBytes(recipe.PcFilePath, umc.GetFile(recipe.UnitFilePath, recipe.IsConfig) ?? new byte[0]);
                            break;
                        case RecipeType.PutFile:
                            byte[] data = File.ReadAllBytes(recipe.PcFilePath);
                            umc.PutFile(recipe.UnitFilePath, data, data.Length, true, recipe.IsConfig);
                            break;
                        case RecipeType.PutBytes:
                            umc.PutFile(recipe.UnitFilePath, recipe.PcFileData, recipe.PcFileData.Length, true, recipe.IsConfig);
                            break;
                        case RecipeType.Delete:
                            umc.DeleteFile(recipe.UnitFilePath, recipe.IsConfig);
                            break;
                    }
                    // Progress carries the number of finished recipes rather than a percentage,
                    // which matches the bar's Maximum of the recipe count.
                    this.worker.ReportProgress(i + 1);
                }
                umc.Disconnect();
            }
        }

        /// <summary>
        /// 接続設定のユニットへ接続する（認証が要る場合は接続設定のユーザで再接続）
        /// </summary>
        internal static UnitManageClient ConnectUnit()
        {
            // Settings are read from the attached connection settings each time this is called.
            ConnectSettingData csd = DataManager.GetInstance().AttachedData.ConnectSettingData;
            // Direct Ethernet connects without an IP address and gets a lookup timeout of 400;
            // other connection types use the configured address.
            UnitManageClient umc = csd.UnitConnectType == UnitConnectType.ETHER_DIRECT
                ? new UnitManageClient(csd.UnitConnectType)
                : new UnitManageClient(csd.UnitConnectType, csd.IpAddress);
            if (csd.UnitConnectType == UnitConnectType.ETHER_DIRECT)
            {
                umc.LookupTimeout = 400;
            }
            umc.ConnectTimeout = 10000;
            umc.DisconnectTimeout = 10000;
            umc.Timeout = 300000;
            try
            {
                try
                {
                    // The first attempt has no credentials. It is retried with the stored user and
                    // password only when authentication is enabled in the settings and the unit
                    // answers INVALID_USER. Any other error, or a failed retry, propagates.
                    umc.Connect(null, null);
                }
                catch (UnitManageClientException ex)
                {
                    if (!csd.BCertify || ex.ErrorCode != UnitManageClientError.INVALID_USER)
                    {
                        throw;
                    }
                    umc.Connect(csd.StrUserName, csd.StrPassword);
                }
            }
            catch
            {
                // On failure the client is disposed before rethrowing, so a caller only ever
                // receives a connected client, which it must dispose.
                umc.Dispose();
                throw;
            }
            return umc;
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is clamped to Maximum because setting ProgressBar.Value above Maximum
            // throws.
            this.progressBar.Value = Math.Min(e.ProgressPercentage, this.progressBar.Maximum);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error takes precedence over cancellation. A client error shows its error code,
            // anything else shows its message, and the result is Abort.
            if (e.Error != null)
            {
                string detail = e.Error is UnitManageClientException
                    ? ((UnitManageClientException)e.Error).ErrorCode.ToString()
                    : e.Error.Message;
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                    string.Format("{0}\r\n{1}", this.isUpload ? Resources.FailToUploadFileMessage : Resources.FailToDownloadFileMessage, detail));
                error.ShowMessageBox(this);
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                this.DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            }
            this.Close();
        }
    }

    /// <summary>
    /// ユニットからのファイル読込み進捗画面
    /// </summary>
    public class OnlineDownloadProgressForm : OnlineFileTransferProgressForm
    {
        public OnlineDownloadProgressForm() : base(false)
        {
        }

        /// <summary>読込みレシピ（ユニット側パス → PC側パス）</summary>
        public List<UnitManageRecipe> GetFileRecipes
        {
            // Returns the live list, so callers add recipes to it before showing the dialog.
            get { return this.recipes; }
        }
    }

    /// <summary>
    /// ユニットへのファイル送信進捗画面
    /// </summary>
    public class OnlineUploadProgressForm : OnlineFileTransferProgressForm
    {
        public OnlineUploadProgressForm() : base(true)
        {
        }

        /// <summary>送信レシピ（ユニット側パス ← PC側パス）</summary>
        public List<UnitManageRecipe> PutFileRecipes
        {
            // Returns the live list, so recipes added here are the ones the worker sends.
            get { return this.recipes; }
        }
    }
}
