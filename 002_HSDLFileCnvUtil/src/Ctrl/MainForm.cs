//============================================================================
// Project    : QD81DL96 Soft
// Program Name : HSDL File Cnv Util
// File Name    : MainForm.cs
// Summary    : コントロールの動作を行うクラスファイル
//============================================================================

// using 宣言 ---------------------------------------------------------
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Msg;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Util;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// コントロールの動作を行うクラス
    /// </summary>
    /// <remarks>なし</remarks>
    public partial class MainForm : CustomForm
    {
        // 定数 ---------------------------------------------------------
        /// <summary>
        /// グリッドヘッダ行
        /// </summary>
        private const int GridHeaderRow = 0;

        /// <summary>
        /// グリッド行列
        /// </summary>
        private const int GridNumberCol = 0;

        /// <summary>
        /// 入力ファイル列
        /// </summary>
        private const int GridInputFileCol = 1;

        /// <summary>
        /// 変換ファイル列
        /// </summary>
        private const int GridOutputFileCol = 2;

        // メンバ変数 ---------------------------------------------------------
        /// <summary>
        /// 変換リスト
        /// </summary>
        private List<CnvFileInfo> cnvList = new List<CnvFileInfo>();

        /// <summary>
        /// グリッドロックフラグ
        /// </summary>
        private bool isGridLocked;

        /// <summary>
        /// CSVファイル名TextBox情報
        /// </summary>
        private CustomFilePathTextBox filePathTextBox = new CustomFilePathTextBox();

        /// <summary>
        /// プログレスフォーム
        /// </summary>
        private CustomProgressForm progressForm;

        /// <summary>
        /// 変換結果情報
        /// </summary>
        private CnvResultInfo resultInfo = new CnvResultInfo();

        // コンストラクタ ---------------------------------------------------------

        /// <summary>
        /// 初期化します。
        /// </summary>
        /// <remarks>なし</remarks>
        public MainForm()
        {
            // InitializeComponent has to run first because it creates cnvGrid and the other
            // controls that the setup below configures.
            InitializeComponent();

            // 初期化
            Initialize();

            IsNotCancelConfirm = true;

            // 出力ファイル
            filePathTextBox.MaxLength = 256;
            // The output path column is edited through the shared filePathTextBox. SetPasteData
            // also uses this same box to check pasted paths, so the MaxLength of 256 set above
            // limits both typed and pasted text.
            cnvGrid.Cols[GridOutputFileCol].Editor = filePathTextBox;
            // CellChanged and GetCopyData cast cell values of this column to string, so the column
            // is declared as string.
            cnvGrid.Cols[GridOutputFileCol].DataType = typeof(string);

            // 範囲外処理対象
            List<int> extentColInfoList = new List<int>();
            // Only the two file path columns are registered in this list; the number column is
            // left out.
            extentColInfoList.Add(GridInputFileCol);
            extentColInfoList.Add(GridOutputFileCol);
            cnvGrid.SetExtentColList(extentColInfoList);

            // 入力禁止セルの網掛け設定
            cnvGrid.DisabledCellStyle.BackColor = Color.LightGray;

            // okButton_Click reads AppManager.Instance.RegistryInfo.OptionInfo without calling
            // LoadRegistry itself, so the options it uses come from this load or from a later save
            // by the option dialog.
            AppUtil.LoadRegistry();
        }

        // イベント ---------------------------------------------------------

        /// <summary>
        /// フォームロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // ヘッダー項目名の設定
            cnvGrid[GridHeaderRow, GridNumberCol] = Properties.Resources.CnvListGridNumberColText;
            // The output column header text is also passed as the field name in DataRequiredError
            // and in the paste errors raised by SetPasteData.
            cnvGrid[GridHeaderRow, GridInputFileCol] = Properties.Resources.CnvListGridInputFileColText;
            cnvGrid[GridHeaderRow, GridOutputFileCol] = Properties.Resources.CnvListGridOutputFileColText;

            // グリッドの表示エリアの設定
            cnvGrid.Rows.Count = cnvGrid.Rows.Fixed +
                256;

            // 初期化
            RedrawGrid();
        }

        /// <summary>
        /// フォームクローズイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">FormClosedEventArgs</param>
        /// <remarks>なし</remarks>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// クローズ確認
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">FormClosingEventArgs</param>
        /// <remarks>なし</remarks>
        protected override void CustomFormClosing(object sender, FormClosingEventArgs e)
        {
            // The previous cursor is saved and put back in finally, so the wait cursor is undone
            // on every exit path, including a cancelled close.
            Cursor preCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                // 変換リストがあれば確認をする
                if (cnvList.Count > 0)
                {
                    // Confirmation is asked only while cnvList holds entries; an empty list closes
                    // without a prompt. Any answer other than OK stops the close.
                    DialogResult result = new AppExitConfirm().ShowMessageBox(this);
                    if (result != DialogResult.OK)
                    {
                        // Setting e.Cancel keeps the form open and the list intact.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            finally
            {
                Cursor = preCursor;
            }
        }

        /// <summary>
        /// グリッドを再描画します。
        /// </summary>
        /// <remarks>なし</remarks>
        private void RedrawGrid()
        {
            // Redraw復旧用に現在の状態を保持しておく
            bool preRedraw = cnvGrid.Redraw;
            // The previous lock state is saved so that a RedrawGrid call made while the grid is
            // already locked puts back the outer state and does not unlock early.
            bool preIsGridLocked = isGridLocked;

            // 再描画をストップして、イベントを抑止させる
            cnvGrid.Redraw = false;
            // While isGridLocked is true, cnvGrid_CellChanged returns at once. Without it, every
            // cell written here would be copied back into cnvList and would call RedrawGrid again.
            isGridLocked = true;

            // Redraw and the lock are restored in finally even if a cell write throws.
            try
            {
                // 変換情報を設定する
                for (int i = 0; i < 256; i++)
                {
                    // Always 256 rows are written, matching the row count set in MainForm_Load.
                    // List index i is shown on grid row Fixed + i; with one fixed header row,
                    // index 0 goes to grid row 1. The other methods map grid rows back to list
                    // indexes with this same offset.
                    int gridRow = i + cnvGrid.Rows.Fixed;

                    // 変換ファイル情報が存在する場合
                    if (i < cnvList.Count)
                    {
                        // The number column shows the 1-based, zero-padded index, for example
                        // "001" for index 0.
                        cnvGrid[gridRow, GridNumberCol] = GetGridNumberText(i);
                        cnvGrid[gridRow, GridInputFileCol] = cnvList[i].BinFilePath;
                        cnvGrid[gridRow, GridOutputFileCol] = cnvList[i].CsvFilePath;
                        // The input path is never editable, because it only comes from the add
                        // button or a drop. The output path is editable only on rows that hold an
                        // entry.
                        cnvGrid.SetCellEnabled(gridRow, GridInputFileCol, false);
                        cnvGrid.SetCellEnabled(gridRow, GridOutputFileCol, true);
                    }
                    // 変換ファイル情報が存在しない場合
                    else
                    {
                        // Rows past the end of the list are blanked and both path cells are
                        // disabled, so no entry can be created by typing into an empty row.
                        cnvGrid[gridRow, GridNumberCol] = GetGridNumberText(i);
                        cnvGrid[gridRow, GridInputFileCol] = string.Empty;
                        cnvGrid[gridRow, GridOutputFileCol] = string.Empty;
                        cnvGrid.SetCellEnabled(gridRow, GridInputFileCol, false);
                        cnvGrid.SetCellEnabled(gridRow, GridOutputFileCol, false);
                    }
                }
            }
            finally
            {
                // The row heights are recalculated after all cells are written, and before redraw
                // is switched back on.
                cnvGrid.ResizeRowHeight();

                // 再描画
                cnvGrid.Redraw = preRedraw;
                // Putting back the earlier lock state, not false, leaves an outer lock in place.
                isGridLocked = preIsGridLocked;
            }
        }

        /// <summary>
        /// 矛盾チェックを行います。
        /// </summary>
        /// <param name="isCanceled">矛盾チェックが中断されたか(中断時true)</param>
        /// <returns>エラー情報</returns>
        protected override AppResult CheckConsistency(ref bool isCanceled)
        {
            // 入力チェック
            int row = 0;
            // Entries are checked in list order, which is also the display order. The first entry
            // that fails has its cell selected, and its error is returned at once. The row counter
            // gives the grid row through the same Fixed offset used by RedrawGrid.
            foreach (CnvFileInfo info in cnvList)
            {
                int gridRow = cnvGrid.Rows.Fixed + row;

                // The input file must exist at the time of the check, not only when it was added.
                string inputFilePath = info.BinFilePath;
                // 入力ファイルの存在チェック
                if (!File.Exists(inputFilePath))
                {
                    cnvGrid.Select(gridRow, GridInputFileCol);
                    return new AppResult(new FileCnvConvertInputFileCheckError());
                }

                // An empty output path is reported as a required-field error that names the output
                // column.
                string outputFilePath = info.CsvFilePath;
                // 出力ファイルの必須項目チェック
                if (string.IsNullOrEmpty(outputFilePath))
                {
                    cnvGrid.Select(gridRow, GridOutputFileCol);
                    return new AppResult(new DataRequiredError(Properties.Resources.CnvListGridOutputFileColText));
                }

                // The Path methods throw ArgumentException for paths with invalid characters. This
                // is caught and reported as the same output file error as the two checks inside.
                try
                {
                    // 出力ファイルが絶対パスかどうかチェック
                    if (!Path.IsPathRooted(outputFilePath))
                    {
                        // A relative output path is rejected; only rooted paths such as
                        // C:\dir\a.csv pass.
                        cnvGrid.Select(gridRow, GridOutputFileCol);
                        return new AppResult(new FileCnvConvertOutputFileCheckError());
                    }
                    
                    // 出力ファイルのフォルダの存在チェック
                    if (!Directory.Exists(Path.GetDirectoryName(outputFilePath)))
                    {
                        cnvGrid.Select(gridRow, GridOutputFileCol);
                        return new AppResult(new FileCnvConvertOutputFileCheckError());
                    }
                }
                catch (ArgumentException)
                {
                    cnvGrid.Select(gridRow, GridOutputFileCol);
                    return new AppResult(new FileCnvConvertOutputFileCheckError());
                }

                // The counter is increased only after an entry passes all checks, so it stays
                // equal to the list index.
                row++;
            }

            // 重複チェック
            for (int leftIndex = 0; leftIndex < cnvList.Count; leftIndex++)
            {
                // Each pair of entries is compared once. The comparison is ordinal and ignores
                // case, so "C:\a.CSV" and "c:\A.csv" count as duplicates. The lowest left index
                // that has a duplicate is reported first, and its row is selected. The message
                // gets both row numbers, for example "002" and "005".
                for (int rightIndex = leftIndex + 1; rightIndex < cnvList.Count; rightIndex++)
                {
                    string leftFile = cnvList[leftIndex].CsvFilePath;
                    string rightFile = cnvList[rightIndex].CsvFilePath;

                    if (string.Compare(leftFile, rightFile, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        int gridRow = cnvGrid.Rows.Fixed + leftIndex;
                        cnvGrid.Select(gridRow, GridOutputFileCol);
                        return new AppResult(new FileCnvConvertCheckDuplicateError(GetGridNumberText(leftIndex), GetGridNumberText(rightIndex)));
                    }
                }
            }

            // This is reached only when every entry passes the per-entry checks and no two output
            // paths match.
            return new AppResult();
        }

        /// <summary>
        /// 変換リスト追加ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void addButton_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the file dialog opens; finally puts back the earlier
            // cursor even if the user cancels.
            Cursor preCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                // ファイルの選択
                List<string> fileNameList = new List<string>();
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    // Several files can be picked at once; the filter text comes from the
                    // resources, and BIN is the default extension.
                    dialog.Multiselect = true;
                    dialog.Filter = Properties.Resources.FileDialogFilterText;
                    dialog.DefaultExt = "BIN";
                    dialog.FileName = string.Empty;

                    // Any result other than OK leaves cnvList and the grid unchanged.
                    DialogResult result = dialog.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        return;
                    }

                    // 選択したファイルのフルパスを取得します。
                    string[] selectedFileList = dialog.FileNames;
                    fileNameList.AddRange(new List<string>(selectedFileList));
                }

                // Pending window messages are handled here, such as repainting the area under the
                // closed dialog, before the add work runs.
                Application.DoEvents();

                // ソート
                fileNameList.Sort();

                bool isAdded;
                // The names are sorted before the call. AddFiles updates cnvList in place, and
                // isAdded tells whether to show the FileCnvAddInformation notice. On error only
                // the message is shown: the grid is not redrawn and _isChanged is not set.
                AppResult appResult = CnvUtil.AddFiles(cnvList, fileNameList, out isAdded);
                if (appResult.IsError)
                {
                    // This path returns right after the message, so the list is not sorted and the
                    // grid is not redrawn.
                    appResult.ShowMessageBox(this);
                    return;
                }

                // 追加情報メッセージ
                if (isAdded)
                {
                    new FileCnvAddInformation().ShowMessageBox(this);
                }

                // The list is sorted before the redraw because grid row Fixed + i always shows
                // cnvList[i]. DeleteSetting, SetPasteData and CellChanged all map rows back
                // through that index.
                _isChanged = true;

                // ソート
                cnvList.Sort();

                // 表示を更新
                RedrawGrid();
            }
            finally
            {
                Cursor = preCursor;
            }
        }

        /// <summary>
        /// 削除ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // 設定の削除処理を行う
            AppResult appResult = DeleteSetting();
            // DeleteSetting returns an error when the selection covers no row that holds an entry.
            // This handler only shows that message.
            if (appResult.IsError)
            {
                appResult.ShowMessageBox(this);
                return;
            }
        }

        /// <summary>
        /// 出力オプションボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void outputFormatButton_Click(object sender, EventArgs e)
        {
            // オプション画面を開く
            using (OptionForm optionForm = new OptionForm())
            {
                // オプション情報の更新
                AppUtil.LoadRegistry();
                // The dialog edits a clone of the stored options. Cancelling therefore leaves
                // AppManager's copy untouched, and the copy is stored and saved to the registry
                // only after OK. The registry is reloaded first, so the dialog starts from the
                // saved values.
                optionForm.OptionInfo = AppManager.Instance.RegistryInfo.OptionInfo.Clone() as OptionInfo;

                DialogResult result = optionForm.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }

                // オプション情報の更新
                AppManager.Instance.RegistryInfo.OptionInfo = optionForm.OptionInfo;
                // Saving right after the assignment keeps the registry and AppManager's option
                // object in step.
                AppUtil.SaveRegistry();
            }
        }

        /// <summary>
        /// OKボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the checks, the dialogs and the whole conversion. finally
            // puts back the earlier cursor on every return.
            Cursor preCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                // 変換リストが存在しない場合
                if (cnvList.Count == 0)
                {
                    // An empty list is reported here before any file check runs.
                    new FileCnvConvertDataRequiredError().ShowMessageBox(this);
                    return;
                }

                // 矛盾チェック
                bool isCanceled = false;
                // This class's CheckConsistency never sets isCanceled, so after a successful check
                // only the error result decides whether to go on.
                AppResult appResult = CheckConsistency(ref isCanceled);
                if (appResult.IsError)
                {
                    appResult.ShowMessageBox(this);
                    return;
                }

                // 入力を途中でやめた場合
                if (isCanceled)
                {
                    return;
                }

                // If any output file already exists, the overwrite confirmation is shown instead
                // of the plain one. In both cases only Cancel stops the run.
                bool isExisted = isExistedFile();
                // 上書きチェック
                DialogResult dialogResult;
                if (isExisted)
                {
                    dialogResult = new FileCnvConvertOverwriteConfirm().ShowMessageBox(this);
                }
                else
                {
                    dialogResult = new FileCnvConvertConfirm().ShowMessageBox(this);
                }

                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }

                // The options are read once here, and that same object is handed to the worker for
                // the whole run.
                OptionInfo option = AppManager.Instance.RegistryInfo.OptionInfo;
                using (BackgroundWorker backgroundWorker = new BackgroundWorker())
                {
                    // The worker gets its own list that holds the same CnvFileInfo objects, so
                    // cnvList itself is never walked on the worker thread.
                    CnvInstractionInfo instractionInfo = new CnvInstractionInfo();
                    instractionInfo.CnvFileInfoList.AddRange(cnvList);
                    instractionInfo.OptionInfo = option;

                    // DoWorkの中でReportProgressメソッドを　使用する時
                    backgroundWorker.WorkerReportsProgress = true;

                    // キャンセル操作がサポートされているならば
                    backgroundWorker.WorkerSupportsCancellation = true;

                    // イベントハンドラの追加
                    backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                    // The worker is started from the UI thread, so RunWorkerCompleted and
                    // ProgressChanged run back on the UI thread. That is why those handlers can
                    // touch progressForm.
                    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                    backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);

                    // プログレスバーの設定
                    progressForm = new CustomProgressForm();
                    // The progress form is kept in a field so that the completed and progress
                    // handlers can reach it.
                    progressForm.Message = Properties.Resources.ProgressFormConversionText;

                    // 取消ボタンの設定
                    progressForm.CancelClick += (sender1, e1) => backgroundWorker.CancelAsync();
                    // The worker starts only once the progress form is shown. This means
                    // RunWorkerCompleted cannot close a form that has not yet been displayed.
                    // ShowDialog below blocks until that handler closes the form. The cancel
                    // button only requests cancellation and does not stop the worker.
                    progressForm.Shown += (sender1, e1) => backgroundWorker.RunWorkerAsync(instractionInfo);

                    // プログレスバーの表示
                    progressForm.ShowDialog(this);

                    // 破棄
                    progressForm.Dispose();
                    // The field is cleared so that the null checks in the worker handlers skip a
                    // disposed form.
                    progressForm = null;
                }

                // The completed handler replaced resultInfo while the progress dialog was open.
                // Cancellation is reported first. Otherwise, an error result or any entry still
                // left in the result list counts as a failed conversion.
                if (resultInfo.IsCanceled)
                {
                    new FileCnvCancelInformation().ShowMessageBox(this);
                }
                else if (resultInfo.Result.IsError || resultInfo.CnvFileInfoList.Count > 0)
                {
                    new FileCnvConvertFileError().ShowMessageBox(this);
                }
                else
                {
                    new FileCnvCompleteInformation().ShowMessageBox(this);
                }

                // 処理中の残った変換リストのみを再表示
                cnvList.Clear();
                // cnvList is rebuilt from the entries the worker copied into the result after
                // CnvFiles returned, so only those entries are shown again for another run.
                cnvList.AddRange(resultInfo.CnvFileInfoList);
                cnvList.Sort();
                RedrawGrid();

                // 先頭位置にスクロール(先頭列・先頭行を選択することにより、先頭にカレントを表示する)
                cnvGrid.Select(cnvGrid.Rows.Fixed, GridInputFileCol);
                
                // The change flag is cleared after a run. Closing still asks for confirmation
                // while entries remain, because CustomFormClosing checks the list count, not this
                // flag.
                _isChanged = false;
            }
            finally
            {
                // The cursor is put back even when a message or the conversion ends early.
                Cursor = preCursor;
            }
        }

        /// <summary>
        /// 指定されたファイルが存在しているか確認する
        /// </summary>
        /// <returns>存在しているかどうか</returns>
        private bool isExistedFile()
        {
            // 上書きチェック
            for (int i = 0; i < cnvList.Count; i++)
            {
                // The method returns true at the first output path that already exists and stops
                // checking the rest; it returns false when none exist.
                bool isExisted = File.Exists(cnvList[i].CsvFilePath);
                if (isExisted)
                {
                    return isExisted;
                }
            }

            return false;
        }

        /// <summary>
        /// 非同期処理開始イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">DoWorkEventArgs</param>
        /// <remarks>なし</remarks>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread and uses only the argument passed in, not the form's
            // controls or cnvList.
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            CnvInstractionInfo instractionInfo = e.Argument as CnvInstractionInfo;

            // This local hides the field of the same name. It goes back through e.Result and is
            // assigned to the field on the UI thread in backgroundWorker_RunWorkerCompleted.
            CnvResultInfo resultInfo = new CnvResultInfo();
            try
            {
                // The worker itself is passed along. Its progress reports reach
                // backgroundWorker_ProgressChanged, and its cancellation flag is read once the
                // call returns.
                AppResult result = CnvUtil.CnvFiles(instractionInfo.CnvFileInfoList, instractionInfo.OptionInfo, backgroundWorker);

                resultInfo.Result = result;
                resultInfo.CnvFileInfoList.AddRange(instractionInfo.CnvFileInfoList);
                // IsCanceled shows whether cancellation was requested by the time CnvFiles
                // returned. A cancel clicked just before the end still counts as cancelled.
                resultInfo.IsCanceled = backgroundWorker.CancellationPending;
                e.Result = resultInfo;
            }
            catch (Exception)
            {
                // Every exception is caught and turned into a conversion error result. Because
                // DoWork never throws, e.Error stays unset and the completed handler can read
                // e.Result.
                resultInfo.Result = new AppResult(new FileCnvConvertFileError());
                e.Result = resultInfo;
                return;
            }
        }

        /// <summary>
        /// 非同期処理終了イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        /// <remarks>なし</remarks>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result would rethrow if DoWork had failed; DoWork catches every
                // exception, so a result object is always there to cast.
                resultInfo = (CnvResultInfo)e.Result;
            }
            finally
            {
                if (progressForm != null)
                {
                    // Closing in finally ends the modal ShowDialog in okButton_Click even if the
                    // cast fails, so the UI is never left waiting.
                    progressForm.Close();
                }
            }
        }

        /// <summary>
        /// 非同期処理進捗イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ProgressChangedEventArgs</param>
        /// <remarks>なし</remarks>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // プログレスバー値設定
            if (progressForm != null)
            {
                // Progress values are passed straight to the progress form; reports that arrive
                // after the form is released are ignored through the null check.
                progressForm.ProgressBarValue = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// 取消ボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // ダイアログの取消ボタン押下
            DialogResult = DialogResult.Cancel;
            // DialogResult is set to Cancel before the form is closed.
            Close();
        }

        /// <summary>
        /// マウスドラッグによる変換ファイル追加イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">DragEventArgs</param>
        /// <remarks>なし</remarks>
        private void cnvGrid_DragEnter(object sender, DragEventArgs e)
        {
            // The drop is allowed only for file lists. With DragDropEffects.None, Windows shows
            // the no-drop cursor and does not raise DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// マウスドラッグによる変換ファイル追加イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">DragEventArgs</param>
        /// <remarks>なし</remarks>
        private void cnvGrid_DragDrop(object sender, DragEventArgs e)
        {
            // The earlier cursor is saved here and put back in finally after the drop is handled.
            Cursor preCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                // ドラックされたオブジェクトがファイルリスト以外の場合は処理しない
                if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
                {
                    // Non-file data leaves the list unchanged; finally still puts back the cursor.
                    return;
                }

                // 青カラーの時だけイベントドラックイベントを行うようにする
                Select();
                // Activating the form and then the grid gives the grid focus after files are
                // dropped from another window.
                cnvGrid.Select();

                // Dropped paths follow the same sort, AddFiles, notice, sort and redraw steps as
                // the add button.
                string[] selectedFileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // 入力ファイルリスト
                List<string> fileNameList = new List<string>();
                fileNameList.AddRange(new List<string>(selectedFileList));

                // ソートをします。
                fileNameList.Sort();

                bool isAdded;
                // As with the add button, an error from AddFiles is shown, and the grid is neither
                // redrawn nor marked changed.
                AppResult appResult = CnvUtil.AddFiles(cnvList, fileNameList, out isAdded);
                if (appResult.IsError)
                {
                    appResult.ShowMessageBox(this);
                    return;
                }

                // 追加情報メッセージ
                if (isAdded)
                {
                    new FileCnvAddInformation().ShowMessageBox(this);
                }

                // The list is sorted before the redraw so that row Fixed + i matches cnvList[i]
                // again.
                _isChanged = true;

                // ソート
                cnvList.Sort();

                // 表示を更新
                RedrawGrid();
            }
            finally
            {
                Cursor = preCursor;
            }
        }

        /// <summary>
        /// セルの値が変更されたイベントを取得します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">RowColEventArgs</param>
        /// <remarks>なし</remarks>
        private void cnvGrid_CellChanged(object sender, RowColEventArgs e)
        {
            // 初期化中かグリッドロック中の場合は何もしない
            if (!IsLoaded || isGridLocked)
            {
                // This stops edits made during form initialisation and during RedrawGrid from
                // being treated as user input.
                return;
            }

            // 行を算出
            int gridRow = e.Row;
            int gridCol = e.Col;

            // The grid row is turned into a list index by subtracting the fixed rows. The header
            // row gives a negative index and is ignored.
            int row = gridRow - cnvGrid.Rows.Fixed;

            // 値が未設定なら、処理を行わない
            if (row < 0)
            {
                return;
            }

            // Only the output column is handled, since the input column is never enabled.
            if (gridCol == GridOutputFileCol)
            {
                string value = string.Empty;
                // セルの有効取得
                bool enabled = cnvGrid.GetCellEnabled(gridRow, GridOutputFileCol);
                if (enabled)
                {
                    value = (string)(cnvGrid[gridRow, GridOutputFileCol] ?? string.Empty);
                }

                // データの再設定
                if (row < cnvList.Count)
                {
                    // An edit on a row past the end of the list is not stored. The redraw below
                    // then writes that row back to empty.
                    cnvList[row].CsvFilePath = value;
                }
                
                _isChanged = true;
                // The grid is redrawn from cnvList after every edit, so the cells always show what
                // the list holds.
                RedrawGrid();
            }
        }

        /// <summary>
        /// キーダウンのイベントハンドラを表します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">KeyEventArgs</param>
        private void cnvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells through ClearSetting; it does not remove rows. Rows
            // are removed only by the delete button or the menu.
            if (e.KeyCode == Keys.Delete)
            {
                AppResult appResult = ClearSetting();
                if (appResult.IsError) {
                    appResult.ShowMessageBox(this);
                    return;
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                AppResult appResult = CopySetting();
                if (appResult.IsError)
                {
                    appResult.ShowMessageBox(this);
                    return;
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                AppResult appResult = PasteSetting();
                if (appResult.IsError)
                {
                    appResult.ShowMessageBox(this);
                }
            }
        }
        
        /// <summary>
        /// クリア可能かどうかを判定する
        /// </summary>
        /// <returns>クリア可能(true), クリア不可(false)</returns>
        /// <remarks>なし</remarks>
        public static bool IsClearSetting()
        {
            // クリア可能
            return true;
        }
        
        /// <summary>
        /// 削除可能かどうかを判定する
        /// </summary>
        /// <returns>削除可能(true), 削除不可(false)</returns>
        /// <remarks>なし</remarks>
        public bool IsDeleteSetting()
        {
            // Delete is allowed whenever any row is selected, including blank rows; DeleteSetting
            // then drops the rows that have no entry.
            List<int> selRowList = cnvGrid.SelectedRowList;
            return selRowList.Count > 0;
        }

        /// <summary>
        /// コピー可能かどうかを判定する
        /// </summary>
        /// <returns>コピー可能(true), コピー不可(false)</returns>
        /// <remarks>なし</remarks>
        public static bool IsCopySetting()
        {
            // コピー可能
            return true;
        }

        /// <summary>
        /// ペースト可能かどうかを判定する
        /// </summary>
        /// <returns>ペースト可能(true), ペースト不可(false)</returns>
        /// <remarks>なし</remarks>
        public static bool IsPasteSetting()
        {
            string[][] textArray;
            // Paste is allowed only when the clipboard text can be read into rows. The array read
            // here is thrown away, and PasteSetting reads the clipboard again.
            AppResult appResult = AppUtil.GetTextFromClipboard(out textArray);

            // クリップボードから取得できない場合ペースト不可
            return !appResult.IsError;
        }

        /// <summary>
        /// グリッド上の選択範囲の設定を削除する
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <remarks>なし</remarks>
        public AppResult ClearSetting()
        {
            // クリア可能判定
            if (!IsClearSetting())
            {
                return new AppResult();
            }

            // 一行ずつクリアする
            string[][] clipData = GetCopyData();

            // 編集可能なセルが含まれているか
            bool isEnabledEditable = false;

            // 選択行 (絶対座標値)
            FlexGridSelectionInfo selectionInfo = cnvGrid.SelectionInfo;
            // clipData comes from the same selection, so clipData[row][col] holds the text of the
            // cell at clearRowList[row], clearColList[col].
            List<int> clearRowList = selectionInfo.SelRowList;

            // 選択列 (絶対座標値)
            List<int> clearColList = selectionInfo.SelColList;

            for (int row = 0; row < clearRowList.Count; row++)
            {
                for (int col = 0; col < clearColList.Count; col++)
                {
                    int rowIndex = clearRowList[row];
                    int colIndex = clearColList[col];

                    // Clearing goes on only if some selected cell is both enabled and non-empty. A
                    // selection of blank rows, or of the number column only, gives the error
                    // below.
                    bool enabled = cnvGrid.GetCellEnabled(rowIndex, colIndex);
                    bool isEmpty = string.IsNullOrEmpty(clipData[row][col]);
                    if (enabled && !isEmpty)
                    {
                        isEnabledEditable = true;
                    }
                }
            }

            // ペースト可能なセルが無ければ中断
            if (!isEnabledEditable)
            {
                // This error is returned before the confirmation is shown, so nothing is changed.
                return new AppResult(new FileCnvClearDataRequiredError());
            }

            // 削除処理実施判定
            DialogResult result = new FileCnvClearConfirm().ShowMessageBox(this);
            // Only Cancel stops the clear; any other answer goes on.
            if (result == DialogResult.Cancel)
            {
                return new AppResult();
            }

            // 空テキストデータ取得
            string[][] clearTextArray = AppUtil.GetClearTextArray(clearRowList.Count, clearColList.Count);

            // 設定貼り付け
            AppResult pasteSetting = this.SetPasteData(clearTextArray, ref _isChanged);

            // 再表示
            RedrawGrid();

            // 削除エラー
            if (pasteSetting.IsError)
            {
                // エラーセルをグリッド上で選択する
                PasteError pasteError = pasteSetting.Error as PasteError;
                // A PasteError carries absolute grid coordinates, so its row and column can be
                // selected directly.
                if (pasteError != null)
                {
                    cnvGrid.Select(pasteError.Row, pasteError.Col);
                }

                // The grid was already redrawn, so entries written before the failing cell are
                // shown as changed.
                return pasteSetting;
            }
            else
            {
                return new AppResult();
            }
        }

        /// <summary>
        /// グリッド上の選択範囲の設定を削除する
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <remarks>なし</remarks>
        public AppResult DeleteSetting()
        {
            // 削除可能判定
            bool isDeleteSetting = IsDeleteSetting();
            // This returns no error when nothing is selected, so the delete button shows no
            // message in that case.
            if (!isDeleteSetting)
            {
                return new AppResult();
            }

            List<int> deleteIndexList = new List<int>();
            List<int> selRowList = cnvGrid.SelectedRowList;
            foreach (int row in selRowList)
            {
                // Absolute grid rows are turned into list indexes. Header rows and blank rows past
                // the end of the list are skipped.
                int index = row - cnvGrid.Rows.Fixed;
                if (index >= 0 && index < cnvList.Count)
                {
                    deleteIndexList.Add(index);
                }
            }

            // A selection made only of blank rows is reported as missing data.
            if (deleteIndexList.Count == 0)
            {
                return new AppResult(new FileCnvDeleteDataRequiredError());
            }

            // 選択を復活させる
            cnvGrid.SelectedRowList = selRowList;

            // 削除処理実施判定
            DialogResult result = new FileCnvDeleteConfirm().ShowMessageBox(this);
            // Only Cancel stops the delete.
            if (result == DialogResult.Cancel)
            {
                return new AppResult();
            }

            // 削除を行う(後ろから)
            for (int i = deleteIndexList.Count - 1; i >= 0; i--)
            {
                // Removal goes from the last collected index to the first. For ascending indexes
                // like [1, 3], index 3 is removed before 1, so index 1 still points at the same
                // entry.
                int index = deleteIndexList[i];

                // 変換リストから削除
                if (index < cnvList.Count)
                {
                    // This check skips an index that no longer fits once earlier removals have
                    // shrunk the list.
                    cnvList.RemoveAt(index);
                }
            }

            // 削除成功
            _isChanged = true;

            // ソート
            cnvList.Sort();

            // 表示を更新
            RedrawGrid();

            // The delete always succeeds once it has been confirmed.
            return new AppResult();
        }

        /// <summary>
        /// 設定をクリップボードにコピーする
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <remarks>なし</remarks>
        public AppResult CopySetting()
        {
            // The cursor is reset to Default in finally, not to whatever cursor was there before.
            Cursor = Cursors.WaitCursor;

            try
            {
                // コピー可能判定
                bool isCopySetting = IsCopySetting();
                if (!isCopySetting)
                {
                    return new AppResult();
                }

                // グリッドを一行ずつコピー
                string[][] clipData;
                clipData = GetCopyData();
                // Cells outside the two path columns are copied as empty strings. This keeps the
                // clipboard block the same shape as the selection.
                AppUtil.SetTextToClipboard(clipData);

                return new AppResult();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// クリップボードから設定をペースト
        /// </summary>
        /// <returns>エラー情報</returns>
        public AppResult PasteSetting()
        {
            // As in CopySetting, finally resets the cursor to Default.
            Cursor = Cursors.WaitCursor;

            try
            {
                // 貼り付け可能判定
                bool isPasteSetting = IsPasteSetting();
                if (!isPasteSetting)
                {
                    return new AppResult();
                }

                // クリップボードの値を取得
                string[][] clipData;
                // This second read of the clipboard is the one actually pasted, and any error from
                // it is returned to the caller.
                AppResult appResult = AppUtil.GetTextFromClipboard(out clipData);
                if (appResult.IsError)
                {
                    // The clipboard could not be read, so nothing has been written yet.
                    return appResult;
                }

                // 設定貼り付け
                appResult = SetPasteData(clipData, ref _isChanged);
                
                // 再表示
                RedrawGrid();

                // 設定貼り付けエラー
                if (appResult.IsError)
                {
                    // エラーセルをグリッド上で選択する
                    PasteError pasteError = appResult.Error as PasteError;
                    // SetPasteData stops at the first failing cell, and the cells written before
                    // it stay in cnvList. The redraw above shows them before the failing cell is
                    // selected.
                    if (pasteError != null)
                    {
                        cnvGrid.Select(pasteError.Row, pasteError.Col);
                    }

                    return appResult;
                }

                // OK
                return new AppResult();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// グリッドの指定領域からコピー用の文字列配列を返す
        /// (グリッドの指定領域外の場合は空文字列を格納する。)
        /// </summary>
        /// <returns>文字列配列(行)</returns>
        /// <remarks>なし</remarks>
        private string[][] GetCopyData()
        {
            // 選択範囲を取得
            FlexGridSelectionInfo selectionInfo = cnvGrid.SelectionInfo;
            // Both lists hold absolute grid positions, and each one gives one dimension of the
            // returned array.
            List<int> selRowList = selectionInfo.SelRowList;
            List<int> selColList = selectionInfo.SelColList;

            // 選択範囲分を作成
            string[][] clipData = new string[selRowList.Count][];

            for (int row = 0; row < selRowList.Count; row++)
            {
                int rowIndex = selRowList[row];

                // 変換ファイル設定が選択範囲外なら空文字列をセット
                clipData[row] = new string[selColList.Count];
                for (int col = 0; col < selColList.Count; col++)
                {
                    // 選択列のセルをコピー
                    int colIndex = selColList[col];

                    // クリップボード上の文字列を初期化
                    clipData[row][col] = string.Empty;

                    // 範囲内対象チェック
                    if (colIndex != GridInputFileCol && colIndex != GridOutputFileCol)
                    {
                        // The number column and any column other than the two path columns stay as
                        // empty strings.
                        continue;
                    }

                    // Blank rows hold string.Empty from RedrawGrid, so copying them gives empty
                    // text.
                    clipData[row][col] = (string)cnvGrid[rowIndex, colIndex];
                }
            }

            // The array holds one row per selected row, and each row holds one entry per selected
            // column.
            return clipData;
        }

        /// <summary>
        /// 貼り付けるデータを設定する
        /// </summary>
        /// <param name="textArray">貼り付けるデータ</param>
        /// <param name="isDataChanged">貼り付け成功時にウィンドウ変更データフラグを変更したか(変更した場合true)</param>
        /// <returns>エラー情報</returns>
        /// <remarks>なし</remarks>
        private AppResult SetPasteData(string[][] textArray, ref bool isDataChanged)
        {
            // 貼り付け選択範囲を取得
            FlexGridSelectionInfo selectionInfo = cnvGrid.SelectionInfo;
            // Clipboard row r is written to pasteRowList[r], and clipboard column c to
            // pasteColList[c]. Clipboard rows or columns past these lists are dropped; for
            // example, three clipboard rows pasted into a two-row range lose the third row.
            List<int> pasteRowList = selectionInfo.PasteRowList;
            List<int> pasteColList = selectionInfo.PasteColList;

            // クリップボードの情報で、貼り付け領域を上書きする
            for (int row = 0; row < textArray.Length; row++)
            {
                // 貼り付け行範囲を超えていたら中断
                if (row >= pasteRowList.Count)
                {
                    // Once the paste range has no rows left, the rest of the clipboard is ignored.
                    break;
                }

                int writeRow = pasteRowList[row];

                int index = writeRow - cnvGrid.Rows.Fixed;
                if (index < 0 || index >= cnvList.Count)
                {
                    // The loop stops at the first target row without an entry, so the rows after
                    // it are ignored too. Pasting onto blank rows changes nothing.
                    break;
                }

                for (int col = 0; col < textArray[row].Length; col++)
                {
                    // 貼り付け列範囲を超えていたら中断
                    if (col >= pasteColList.Count)
                    {
                        // Extra clipboard columns past the paste range are dropped for this row
                        // only.
                        break;
                    }

                    int writeCol = pasteColList[col];

                    // Only output column cells are written. Text pasted onto the input or number
                    // column is read but never stored.
                    string text = textArray[row][col];

                    // 変換ファイル情報を取得
                    CnvFileInfo fileCnvInfo = cnvList[index];

                    // 出力ファイルの場合
                    if (writeCol == GridOutputFileCol)
                    {
                        // 空き行に空文字列をペーストでき領域チェック
                        // クリアによる空文字列削除はデータベースが存在しても空文字列により削除される
                        if (string.IsNullOrEmpty(fileCnvInfo.CsvFilePath) &&
                            string.IsNullOrEmpty(text))
                        {
                            // Empty text pasted onto an empty output path is skipped without
                            // setting the change flag.
                            continue;
                        }

                        // 全角文字チェック
                        if (filePathTextBox.CheckKey(text).IsError)
                        {
                            // The text goes through the same key check as typed input. Errors
                            // carry the absolute grid cell, so the caller can select it.
                            return new AppResult(new PasteTextKeyCheckError(writeRow, writeCol, Properties.Resources.CnvListGridOutputFileColText));
                        }

                        // 文字サイズチェック
                        int maxCharCsvFileName = filePathTextBox.MaxLength;
                        // The length is measured with filePathTextBox.GetTextLength, not
                        // string.Length, and checked against its MaxLength of 256.
                        if (filePathTextBox.GetTextLength(text) > maxCharCsvFileName)
                        {
                            return new AppResult(new PasteTextMaxLengthError(writeRow, writeCol, Properties.Resources.CnvListGridOutputFileColText, maxCharCsvFileName));
                        }

                        // 値チェック
                        AppResult appResult = filePathTextBox.CheckValue(text);
                        if (appResult.IsError)
                        {
                            // The value check of the path box decides whether the text is an
                            // accepted file path.
                            return new AppResult(new PasteFilePathTextCheckValueError(writeRow, writeCol, Properties.Resources.CnvListGridOutputFileColText));
                        }

                        // This list holds the output names of every other entry, without their
                        // extensions. The entry being written is left out because the objects are
                        // compared by reference.
                        List<string> notDuplicateCsvFileNameList = new List<string>();
                        foreach (CnvFileInfo info in cnvList)
                        {
                            // 現在のCSVファイル名パス名は対象としない
                            if (info == fileCnvInfo)
                            {
                                continue;
                            }
                            // The names are compared without extensions, so the uniqueness check
                            // does not depend on the extension.
                            notDuplicateCsvFileNameList.Add(CnvUtil.GetRemovedExtentionText(info.CsvFilePath));
                        }

                        int maxCharFilePath = filePathTextBox.MaxLength;
                        // 拡張子サイズの付加
                        int extention = filePathTextBox.GetTextLength(".CSV");
                        // A name is chosen that is not in that list, based on the text without its
                        // extension. Its length limit is MaxLength minus the measured length of
                        // ".CSV"; with 256 and a length of four, the limit is 252.
                        text = AppUtil.GetFilePathNotDuplicateName(notDuplicateCsvFileNameList, CnvUtil.GetRemovedExtentionText(text), (maxCharFilePath - extention), 256);

                        // 標準化
                        text = filePathTextBox.Normalize(text);

                        // 変換ファイル情報の設定
                        fileCnvInfo.CsvFilePath = text;

                        // The caller's flag (_isChanged) is set only when an output path was
                        // actually written.
                        isDataChanged = true;
                    }

                    // 変換ファイル情報を格納
                    cnvList[index] = fileCnvInfo;
                }
            }

            // The paste range or the clipboard data ran out without any check failing.
            return new AppResult();
        }

        /// <summary>
        /// 入力値をグリッド表示用のNoのテキストデータに変換する
        /// </summary>
        /// <param name="index">0相対の変換リストIndex</param>
        /// <returns>ファイル名のテキスト</returns>
        /// <remarks>変換リストIndexは、前ゼロが付加される</remarks>
        private static string GetGridNumberText(int index)
        {
            // "d3" sets a minimum of three digits: index 0 gives "001", 255 gives "256", and 999
            // gives "1000".
            return string.Format(CultureInfo.InvariantCulture, "{0:d3}", index + 1);
        }
        
        // コンテキストメニュー処理 ----------------------------------------------------
        
        /// <summary>
        /// コンテキストメニューを表示する前の状態を取得する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The menu state is worked out again each time the menu opens. The paste item reads
            // the clipboard every time, so it follows the current clipboard content.
            contextMenuCopySetting.Enabled = IsCopySetting();
            contextMenuPasteSetting.Enabled = IsPasteSetting();
            contextMenuClear.Enabled = IsClearSetting();
            contextMenuDelete.Enabled = IsDeleteSetting();
        }

        /// <summary>
        /// コンテキストメニュー[設定のコピー]押下期イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            // The copy menu item does the same thing as Ctrl+C in cnvGrid_KeyDown.
            AppResult appResult = CopySetting();
            if (appResult.IsError)
            {
                appResult.ShowMessageBox(this);
                return;
            }
        }

        /// <summary>
        /// コンテキストメニュー[設定の貼り付け]押下期イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            // The paste menu item does the same thing as Ctrl+V in the grid.
            AppResult appResult = PasteSetting();
            if (appResult.IsError)
            {
                appResult.ShowMessageBox(this);
                return;
            }
        }

        /// <summary>
        /// コンテキストメニュー[クリア(Del)]押下期イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void contextMenuClear_Click(object sender, EventArgs e)
        {
            // The clear menu item does the same thing as the Delete key: it empties cells and does
            // not remove rows.
            AppResult appResult = ClearSetting();
            if (appResult.IsError)
            {
                appResult.ShowMessageBox(this);
                return;
            }
        }

        /// <summary>
        /// コンテキストメニュー[削除(D)]押下期イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>なし</remarks>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // The delete menu item does the same thing as the delete button and removes the
            // selected entries from the list.
            AppResult appResult = DeleteSetting();
            if (appResult.IsError)
            {
                appResult.ShowMessageBox(this);
                return;
            }
        }
    }
}
