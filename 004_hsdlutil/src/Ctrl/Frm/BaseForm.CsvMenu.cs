/*
 * Handles the main form's CSV export and import menus, the recipe execution operation menu, the
 * first-shown event and resizing of the detail panel. Export leaves the active screen by switching
 * to FormType.None, asks for an empty existing folder, runs CsvFileExport, and then tries to
 * switch back to the saved screen. Import checks that the folder exists, reads it with
 * CsvImportUtil, and replaces the DataManager's setting, header and attached data. It then commits
 * and rebuilds the tree on the Project screen. The recipe handler alternates the connection
 * settings dialog and the recipe execution dialog until one of them ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ベースフォームクラス
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region クラス(内部)
        /// <summary>
        /// ファイルソート用TreeViewSorterクラス
        /// </summary>                
        public class ManualFileSorter : System.Collections.IComparer
        {
            /// <summary>
            /// 比較通知
            /// </summary>
            /// <param name="x">比較元項目</param>
            /// <param name="y">比較先項目</param>
            /// <returns>比較結果</returns> 
            public int Compare(object x, object y)
            {
                // The casts require both items to be strings. Longer strings sort first, and
                // strings of equal length sort in reverse ordinal order. For example, "ab" against
                // "c" gives 1 - 2 = -1, so "ab" comes before "c".
                string xs = (string)x;
                string ys = (string)y;
                if (ys.Length == xs.Length)
                {
                    return ys.CompareTo(xs);
                }
                else
                {
                    return ys.Length - xs.Length;
                }
            }
        }
        #endregion

        /// <summary>
        /// CSVファイルのエクスポート処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント状況</param>
        private void ExportCsvFileMenu(object sender, EventArgs e)
        {        
            // アクティブフォームのフォームコントロールデータにエラーがあった場合は画面遷移しない
            if (!this.CheckActiveControl())
            {
                // An input error on the active screen stops the export before any screen change
                // happens.
                return;
            }
 
            // フォーム状態情報を保持する
            bool isCanceled = false;
            // The screen shown now is saved so the finally block at the end can switch back to it.
            FormTypeData formData = AppManager.GetInstance().ActiveFormTypeData;
            
            // Every return in this block comes before the second try, so that try's finally does
            // not restore formData for them. None of these returns has switched screens yet.
            try
            {
                #region [詳細画面の場合はカレント入力コントロールの更新確定を行う]
                if (this.activeForm != null)
                {
                    // カレント入力コントロールを取得
                    Control activeControl = this.activeForm.ActiveControl;
                    if (activeControl is CustomTextBox)
                    {
                        CustomTextBox customTextBox = (CustomTextBox)activeControl;
                        // A text box being edited is validated first, so a value that was typed
                        // but not confirmed is not exported.
                        if (!customTextBox.TextBoxValidating())
                        {
                            return;
                        }
                    }
                }
                #endregion

                // 初期状態に画面遷移
                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isCanceled);
                // If the current screen refuses to be left, the export stops while that screen is
                // still displayed.
                if (isCanceled)
                {
                    return;
                }
            }
            catch (AppException exception)
            {
                exception.ShowMessageBox(
                    (ushort)0x0301,
                    0);

                return;
            }

            // From here on, the finally block always tries to switch back to formData, whether the
            // export completes, is cancelled, or fails.
            try
            {
                folderBrowserDialog1.Description = Resources.ExportBrowserDescription;
                DialogResult dialogResult = folderBrowserDialog1.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // フォルダ存在チェック
                    if (!System.IO.Directory.Exists(folderBrowserDialog1.SelectedPath))
                    {
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            (ushort)0x0301,
                            0,
                            string.Format(Resources.ExportFolderNotExistMessage));
                        error.ShowMessageBox();

                        // After the warning has been shown, this throw goes to the empty outer
                        // catch, so no second message appears and the finally block still restores
                        // the screen.
                        throw new System.Exception();
                    }

                    // 配下のファイル存在チェック
                    string[] Files = System.IO.Directory.GetFileSystemEntries(folderBrowserDialog1.SelectedPath);
                    // GetFileSystemEntries counts both files and subdirectories. The export
                    // therefore needs a folder with no entries at all.
                    if (Files.Length != 0)
                    {
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Warning,
                            (ushort)0x0301,
                            0,
                            string.Format(Resources.ExportFolderFileExistMessage));
                        error.ShowMessageBox();

                        throw new System.Exception();
                    }

                    // Any exception from the export is reported here as an abort message. The
                    // outer finally still restores the screen afterwards.
                    try
                    {
                        // The wait cursor stays up only while ExportMain runs. It is disposed
                        // before the completion message appears.
                        using (WaitCursol cursol = new WaitCursol(this))
                        {
                            // エクスポート実施
                            CsvFileExport csvExporter = new CsvFileExport(this, folderBrowserDialog1.SelectedPath);
                            csvExporter.ExportMain();
                        }

                        // 完了通知
                        CtrlError info = new CtrlError(
                            GuiIconIdType.Information,
                            (ushort)0x0301,
                            0,
                            Resources.ExportCompleteMessage);
                        info.ShowMessageBox();
                    }
                    catch (System.Exception)
                    {
                        CtrlError error = new CtrlError(
                            GuiIconIdType.Information,
                            (ushort)0x0301,
                            0,
                            string.Format(Resources.ExportCsvAbortMessage));
                        error.ShowMessageBox();
                    }
                }
            }
            catch (System.Exception)
            {

            }
            finally
            {
                // 元の画面に戻ることを試す
                AppManager.GetInstance().ChangeForm(formData, ref isCanceled);

			}        
        }

        /// <summary>
        /// レシピ実行操作メニュー選択時イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント状況</param>
        private void recipeExectionOperationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // アクティブフォームのフォームコントロールデータにエラーがあった場合は画面遷移しない
            if (!this.CheckActiveControl())
            {
                // An input error on the active screen prevents the recipe dialogs from opening.
                return;
            }

            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    //データマネージャ取得
                    DataManager dataManager = DataManager.GetInstance();

                    // bShow starts true, so on the first pass the connection dialog opens only
                    // when the saved connection setting is not enabled. Once the user asks to
                    // reopen it, bShow stays false, so every later pass shows it.
                    bool bShow = true;

                    // The loop ends in one of three ways: the connection dialog is closed without
                    // OK, the recipe dialog closes without asking for a retry, or the user answers
                    // No to the retry question.
                    while (true)
                    {
                        if (!(dataManager.AttachedData.ConnectSettingData.BEnabled) ||
                            !bShow)
                        {
                            //【S1R-7M-01105】繋がるまで接続先が設定されていない場合はレシピ実行操作開始に進めない 対応
                            using (ConnectSettingForm connectSettingForm = new ConnectSettingForm())
                            {
                                if (connectSettingForm.ShowDialog() != DialogResult.OK)
                                {
                                    // Leaving the connection dialog without OK ends the whole
                                    // operation. The using blocks dispose the dialog and the wait
                                    // cursor.
                                    return;
                                }
                            }
                        }
                        using (RcpExecOpeForm rcpExecOpeForm = new RcpExecOpeForm())
                        {
                            //レシピ実行操作画面表示
                            DialogResult ret = rcpExecOpeForm.ShowDialog();

                            // A Cancel result counts as a failed start only when the recipe dialog
                            // sets bShowConnectSettingFormAgain. Any other result falls through to
                            // break.
                            if (ret == DialogResult.Cancel && rcpExecOpeForm.bShowConnectSettingFormAgain)
                            {
                                CtrlError error = new CtrlError(
                                GuiIconIdType.Warning,
                                (ushort)0x0301,
                                0,
                                String.Format("{0}\r\n{1}\r\n{2}", Resources.UmceInvalidUserMessage, Resources.FailToStartRecipeExecOpeMessage, Resources.DoYouOpenConnectSettingFormAgainMessage));

                                // The three resource messages are joined with CR LF line breaks in
                                // one Yes/No box. Yes sends the loop back to the connection
                                // dialog.
                                DialogResult result = error.ShowMessageBox(this, MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    bShow = false;
                                    continue;
                                }
                            }
                            break;                        
                      } //rcpExecOpeForm解放
                    }
                }
                catch (AppException exception)
                {
                    exception.ShowMessageBox(
                        (ushort)0x0301,
                        0);
                }
            }//終了waitCursor解放
        }//Click()

        /// <summary>
        /// 表示されているはじめのフォームのロード終了時イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント状況</param>
        private void BaseForm_Shown(object sender, EventArgs e)
        {
            // The opening form held in m_OpeningForm is closed once this form is first shown.
            m_OpeningForm.Close();
        }

        /// <summary>
        /// 詳細エリアのサイズ変更イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント状況</param>
        private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e)
        {
            // The calculation runs only while a detail screen is active. Otherwise a panel resize
            // does nothing.
            FormControl form = this.activeForm;
            if (form != null)
            {
                // フォームのサイズを取得
                int w = this.splitContainer1.Panel2.Width;
                int h = this.splitContainer1.Panel2.Height;

                // スクロールバー領域を差し引いたサイズを求める
                w = w - (this.splitContainer1.Panel2.Padding.Left + this.splitContainer1.Panel2.Padding.Right);
                // Subtracting the padding gives the space available inside the panel.
                h = h - (this.splitContainer1.Panel2.Padding.Top + this.splitContainer1.Panel2.Padding.Bottom);

                // 設定するサイズを求める
                int widthBk = Math.Max(this.widthBk, form.MinimumSize.Width);
                // The target size is the larger of the stored widthBk/heightBk and the form's
                // MinimumSize, so the form is never made smaller than its minimum.
                int heightBk = Math.Max(this.heightBk, form.MinimumSize.Height);
                // Only the height is too small, so the height is set to the target and the width
                // gives up room for a vertical scroll bar. For example, with a 1200x500 area, a
                // 1000x700 target and a scroll bar 17 pixels wide, the form becomes 1183x700.
                if (w >= widthBk && h < heightBk)
                {
                    w -= SystemInformation.VerticalScrollBarWidth;
                    h = heightBk;
                }
                else if (w < widthBk && h >= heightBk)
                {
                    w = widthBk;
                    h -= SystemInformation.HorizontalScrollBarHeight;
                }
                else if (w < widthBk && h < heightBk)
                {
                    w = widthBk;
                    h = heightBk;
                }

                // サイズを更新
                form.Size = new Size(w, h);
                // The dock setting is cleared so that the explicit Size set above holds instead of
                // being overridden by docking.
                form.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// 「データのインポート」メニュー押下時処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント状況</param>
        private void ImportCsvFileMenu(object sender, EventArgs e)
        {
            // 押下しているメニューを無効にする
            if (this.isLockMenuImportCsvFile)
            {
                // The flag blocks the handler from running again while an import is already in
                // progress.
                return;
            }
            this.isLockMenuImportCsvFile = true;

            // マウスカーソルを砂時計に変更する
            this.Cursor = Cursors.WaitCursor;

            // The finally block restores the cursor and the flag on every exit path, including the
            // early returns below.
            try
            {
                // アクティブフォームのフォームコントロールデータにエラーがあった場合は処理しない
                if (!this.CheckActiveControl())
                {
                    return;
                }

                // Unsaved changes in the current project make the user confirm the overwrite.
                // Cancel stops the import.
                if (AppManager.GetInstance().IsChanged)
                {
                    // 本当に現在のプロジェクトに上書きしていいか確認する
                    CtrlError confirm = new CtrlError(
                        GuiIconIdType.Question,
                        (ushort)0x0301,
                        0,
                        Resources.PresentProjectOverwritedConfirmationMessage);
                    DialogResult resultOver = confirm.ShowMessageBox(MessageBoxButtons.OKCancel);

                    if (resultOver == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // フォルダ名入力ダイアログを表示する
                this.folderBrowserDialog1.Description = Resources.ImportBrowserDescription;
                DialogResult dr = this.folderBrowserDialog1.ShowDialog(this);
                if (dr != DialogResult.OK)
                {
                    return;
                }

                // フォルダ存在チェック
                bool ret = System.IO.Directory.Exists(folderBrowserDialog1.SelectedPath);
                if (!ret)
                {
                    CtrlError error = new CtrlError(
                        GuiIconIdType.Warning,
                        (ushort)0x0301,
                        0,
                        string.Format(Resources.CsvImportFolderNotFoundErrorMessage));
                    error.ShowMessageBox();
                    return;
                }

                // CSVインポートを実施する
                ProjectFileData csvProjectModel;
                CsvImportResult importResult = CsvImportUtil.Import(folderBrowserDialog1.SelectedPath, out csvProjectModel);
                // Any non-zero return code counts as a failed import, and the current data is left
                // untouched.
                if ((uint)importResult.ReturnCode != 0u)
                {                   
                    CtrlError error = new CtrlError(
                        GuiIconIdType.Warning,
                        (ushort)0x0301,
                        0,
                        string.Format(Resources.CsvImportInvalidErrorMessage));
                    error.ShowMessageBox();
                    return;
                }

                //【S1R-7M-01102】対応 排出モードは更新しない設定の場合、排出モードから置かれている変更があるcsvファイルをインポートしない
                if (!AppBaseManager.GetInstance().IsExEventEnabled)
                {
                    if(DataManager.IsExEventModeSetting(csvProjectModel.SettingData))
                    {
                        CtrlError error = new CtrlError(
                        GuiIconIdType.Warning,
                        (ushort)0x0301,
                        0,
                        string.Format(Resources.CsvImportExEventModeErrorMessage));
                        error.ShowMessageBox();
                        return;
                    }
                }

                bool isCanceled = false;
                DataManager dataManager = DataManager.GetInstance();
                // All three parts are replaced together and then committed, so the DataManager
                // holds only the imported project.
                dataManager.SettingData = csvProjectModel.SettingData;
                dataManager.ProjectFileHeaderData = csvProjectModel.ProjectFileHeaderData;
                dataManager.AttachedData = csvProjectModel.AttachedData;
                dataManager.Commit();


                // フォームとツリー構成を初期化
                AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(
                    FormType.None);
                this.ShowTreePanel();

                // フォーム状態を更新
                AppManager.GetInstance().ChangeForm(
                    new FormTypeData(FormType.Project),
                    ref isCanceled);

                // 変更通知フラグをオンに更新
                AppManager.GetInstance().IsChanged = true;

                // ツリーメニューの展開、選択
                this.rootNode.Collapse(false);
                // Collapse(false) also collapses every child node. Expanding the root afterwards
                // shows only its first level, and the root is then selected.
                this.rootNode.Expand();
                this.treeView.SelectedNode = rootNode;	

                // 完了メッセージを表示
                CtrlError info = new CtrlError(
                        GuiIconIdType.Information,
                        (ushort)0x0301,
                        0,
                        Resources.ImportCompleteMessage);
                info.ShowMessageBox();
            }
            finally
            {
                // マウスカーソルを元に戻す
                this.Cursor = Cursors.Default;

                // 押下しているメニューを有効に戻す
                this.isLockMenuImportCsvFile = false;
            }
        }
    }
}
