/*
 * Implements a modal browser for the storage of a connected unit: it lists a unit directory, moves
 * into folders and back up, downloads or deletes selected files, and uploads local files by button
 * or by dropping them onto the list. Every unit operation runs on a BackgroundWorker that opens
 * its own UnitManageClient from the shared connection settings. Meanwhile the UI thread waits in
 * the modal waitForm until the matching RunWorkerCompleted handler stores its result in a field
 * and closes that form. So each worker start must be followed by waitForm.ShowDialog before
 * getFileListWorkerResult, deleteFileWorkerResult or connectWorkerResult is read. strDispPath
 * holds the unit directory on display and is the base for every path built from a list item.
 * Dragging items out of the list downloads them into a per-process temporary folder at drop time,
 * and that folder tree is removed when the form closes.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// ファイルブラウザフォーム
	/// </summary>
	public class FileBrowseForm : DialogForm
	{
		#region 定数
		// クラスコード
		private const ushort	CLASS_CODE		= 1018; // FileBrowseForm
		// バッファサイズ
		private const int		BUFFER_MIN		= 16;
		private const int		BUFFER_MAX		= 1024;
		private const int		REQ_PRODUCT_INFO= 2305;	// 製品情報取得
		/// <summary>
		/// Command value passed to GetWindow in OpenToDelete to ask for a window's owner, so that
		/// only dialogs owned by this form are changed.
		/// </summary>
		private const int		GW_OWNER		= 4;
		/// <summary>
		/// Checked in WndProc together with WA_INACTIVE to catch the moment this form loses
		/// activation.
		/// </summary>
		private const int		WM_ACTIVATE		= 6;
		private const int		WA_INACTIVE		= 0;
		#endregion

		#region 列挙型
		/// <summary>
		/// Callback shape for EnumWindows: it is called once per top-level window, and returning
		/// false stops the enumeration early, as OpenToDelete does after its first match.
		/// </summary>
		private delegate bool EnumWindowsDelegate(IntPtr hWnd, IntPtr lp);
		#endregion

		#region Win32 API
		/// <summary>
		/// EnumWindows, GetClassName, GetWindow, GetDlgItem and SetWindowText are called from
		/// OpenToDelete and WndProc to relabel a dialog owned by this form; the Unicode character
		/// set matches the StringBuilder buffers.
		/// </summary>
		[DllImport("User32.Dll", EntryPoint = "EnumWindows", CharSet = CharSet.Unicode)]
		private static extern bool EnumWindows(EnumWindowsDelegate callback, IntPtr lp);

		[DllImport("User32.Dll", EntryPoint = "GetClassName", CharSet = CharSet.Unicode)]
		private static extern int GetClassName(IntPtr hWnd, StringBuilder s, int nMaxCount);

		[DllImport("User32.Dll", EntryPoint = "GetWindowText", CharSet = CharSet.Unicode)]
		private static extern int GetWindowText(IntPtr hWnd, StringBuilder s, int nMaxCount);

		[DllImport("User32.Dll", EntryPoint = "GetDlgItem", CharSet = CharSet.Unicode)]
		private static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

		[DllImport("User32.Dll", EntryPoint = "SetWindowText", CharSet = CharSet.Unicode)]
		private static extern void SetWindowText(int hwnd, string text);

		[DllImport("User32.Dll", EntryPoint = "GetWindow", CharSet = CharSet.Unicode)]
		private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
		#endregion

		#region メンバー変数
		// 非同期GET処理結果
		private GetFileListWorkerResult getFileListWorkerResult;

		// ドラッグエフェクト
		private DragDropEffects dragDropEffects;

		// リスト一覧 ソーター
		private FileListViewColumnSorter sorter = null;

		// 再度確認するかどうか
		public bool bShowConnectSettingFormAgain = false;

		// 転送モジュールボタンロック用変数
		private bool isLockBtnTransportModule;

		// ダウンロードボタンロック用変数
		private bool isLockBtnDownload;

		// リソースから取得するパス指定
		private string strDispPath = Properties.Resources.FileBrowseCfRootPath;

		//状態画面
		private WaitForm waitForm = new WaitForm();

		// PCテンポラリパス
		private string strPcTempPath = "";

		// ドラッグするファイルのPCパス
		private string[] strPcFile;

		// ドラッグするファイルのUnitパス
		private string[] strUnitFile;

		// 非同期ファイル削除処理結果
		private DeleteFileWorkerResult deleteFileWorkerResult;

		// 非同期接続処理結果
		private ConnectWorkerResult connectWorkerResult;
		#endregion

		#region イベント処理
		#region フォームイベント処理
		/// <summary>
		/// ファイルブラウザ コンストラクタ
		/// </summary>
		public FileBrowseForm()
		{
			// フォーム初期化
			InitializeComponent();
			// Limits the typed address; btnMove_Click puts FileBrowseCfRootPath in front of this
			// text before listing it.
			txtAddress.MaxLength = 147;

			// The open dialog used by btnTransportModule_Click takes its file-type filter from
			// resources.
			openFileDialog1.Filter = Properties.Resources.RecipeFileDialogFilter;

			// 最小列幅設定
			lsvFile.ColumnMinWidthList.Clear();
			// Minimum widths are added in column order, so index 0 is the name, 1 the size and 2
			// the date, matching the three headers added in InitializeComponent; int.Parse throws
			// if a resource value is not an integer.
			lsvFile.ColumnMinWidthList.Add( int.Parse(Properties.Resources.FileBrowseFormListViewNameColWidthMin) );
			lsvFile.ColumnMinWidthList.Add( int.Parse(Properties.Resources.FileBrowseFormListViewSizeColWidthMin) );
			lsvFile.ColumnMinWidthList.Add( int.Parse(Properties.Resources.FileBrowseFormListViewDateColWidthMin) );
		}

		/// <summary>
		/// ファイルブラウザ フォームのロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileBrowseForm_Load(object sender, EventArgs e)
		{
			// パス設定
			txtAddress.Text = Properties.Resources.FileBrowseRootPath;

			// リストビュー ソーター
			sorter = new FileListViewColumnSorter();
			// The sorter starts on column 0 ascending; lsvFile_ColumnClick compares against these
			// values to decide whether to reverse the order or switch columns.
			sorter.Column = 0;
			sorter.Order = SortOrder.Ascending;
			lsvFile.ListViewItemSorter = sorter;
		}

		/// <summary>
		/// Runs once the form is visible so the wait dialog can be owned by it. It connects once,
		/// rejects unsupported models, reports connection errors and closes the form on any of
		/// them; otherwise it loads the listing of strDispPath, which starts at the configured
		/// root.
		/// </summary>
		private void FileBrowseForm_Shown(object sender, EventArgs e)
		{
			try
			{
				// 状態画面に通信結果を表示する
				ConnectWorker.RunWorkerAsync();
				waitForm.lblStatus.Text = Properties.Resources.NowConnectingPleaseWaitFileBrowserMessage;
				waitForm.ShowDialog(this);

				// A model mismatch is not reported through bError, because the worker leaves
				// bError false in that case, so it is tested first.
				if ( connectWorkerResult.bModelNameCheckError )
				{
					// 対応機種以外は終了
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Properties.Resources.OnlineSupportModelErrorMessage
						);
					error.ShowMessageBox();
					DialogResult = DialogResult.Cancel;
					Close();
					return;
				}

				if ( connectWorkerResult.bError )
				{
					// Rethrowing sends worker failures into the same catch block as any exception
					// raised directly in this try.
					throw connectWorkerResult.unitManageClientException;
				}


			}
			catch ( UnitManageClientException umce )
			{
				CtrlError ctrlError;

				// Credential errors show no message: the form closes with Cancel and sets
				// bShowConnectSettingFormAgain so the opener can ask for settings again.
				if ( (umce.ErrorCode == UnitManageClientError.INVALID_USER) || (umce.ErrorCode == UnitManageClientError.INVALID_PASSWORD) )
				{
					bShowConnectSettingFormAgain = true;
					DialogResult = DialogResult.Cancel;
					Close();
					return;
				}
				else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
				{
					// A disabled disk shows only the mapped message, while any other code also
					// adds the failed-to-start text on a second line.
					ctrlError = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						string.Format("{0}",
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode))
						);
				}
				else
				{
					ctrlError = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						string.Format("{0}\r\n{1}",
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
						Properties.Resources.FailToStartBrowseMessage)
						);
				}
				ctrlError.ShowMessageBox();
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}

			// Reached only after a successful connection, because every error path above returns.
			DataManager dataManager = DataManager.GetInstance();
			// When the settings ask for authentication but the unit accepted an anonymous connect
			// (bUnnecessaryAuthentication still true), the user is warned. The stored credentials
			// are then cleared, so later workers connect without them.
			if ( dataManager.AttachedData.ConnectSettingData.BCertify && connectWorkerResult.bUnnecessaryAuthentication )
			{
				CtrlError error = new CtrlError(
					GuiIconIdType.Warning,
					CLASS_CODE,
					0,
					Properties.Resources.UnnecessaryAuthenticationMessage
					);
				error.ShowMessageBox();
				dataManager.AttachedData.ConnectSettingData.BCertify = false;
				dataManager.AttachedData.ConnectSettingData.StrUserName = null;
				dataManager.AttachedData.ConnectSettingData.StrPassword = null;
			}

			// The status bar is redrawn after the settings may have changed, then the directory in
			// strDispPath is listed.
			AppManager.GetInstance().RedrawStatusBar();
			Redraw(this.strDispPath);
		}

		/// <summary>
		/// ファイルブラウザフォームが閉じられたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileBrowseForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// PCに存在する一時パスを削除する
			this.PcTempPathDelete();
			// waitForm is created once with the form and shown again and again with ShowDialog, so
			// it is disposed only here, after its last use.
			this.waitForm.Dispose();
		}

		/// <summary>
		/// 閉じるボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 再描画
		/// </summary>
		private void Redraw(string strPath)
		{
			// リスト一覧表示
			this.ListView_Display(strPath);

			// ボタンの押せる押せないを切り替え
			if ( string.Compare(this.strDispPath, Properties.Resources.FileBrowseCfRootPath, true) == 0 )
			{
				// The button follows this.strDispPath after ListView_Display rather than strPath.
				// A failed listing leaves strDispPath unchanged, so the button matches the
				// directory still shown; the comparison ignores case.
				this.btnParentDirectory.Enabled = false;
			}
			else
			{
				this.btnParentDirectory.Enabled = true;
			}
		}

		/// <summary>
		/// リスト一覧表示
		/// </summary>
		/// <param name="strPath"></param>
		private void ListView_Display(string strPath)
		{
			// BackGroundWorker用の変数初期化
			GetFileListWorkerInstraction getFileListWorkerInst;

			// Lists strPath through fileListGetWorker. Only if that succeeds does it replace the
			// items and commit strPath as strDispPath; on any error the old items and path stay.
			try
			{
				getFileListWorkerInst = new GetFileListWorkerInstraction();
				getFileListWorkerInst.strPath = strPath;
				fileListGetWorker.RunWorkerAsync(getFileListWorkerInst);
				this.waitForm.lblStatus.Text = Properties.Resources.NowGettingFileListPleaseWaitMessage;
				this.waitForm.ShowDialog(this);
				// A model mismatch returns before the list is cleared, so the previous items stay
				// on screen.
				if ( getFileListWorkerResult.bModelNameCheckError )
				{
					CtrlError ctrlError = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Properties.Resources.OnlineSupportModelErrorMessage
						);
					ctrlError.ShowMessageBox();
					return;
				}
				if ( getFileListWorkerResult.bError )
				{
					throw getFileListWorkerResult.unitManageClientException;
				}

				// A null array counts as an empty directory: the list is cleared and strDispPath
				// still moves to strPath.
				UnitFileInfo[] unitFileInfo = getFileListWorkerResult.unitFileInfo;

				this.lsvFile.Items.Clear();

				if ( unitFileInfo != null )
				{
					// ソートを実行
					for ( int iCount = 0; iCount < unitFileInfo.Length - 1; iCount ++ )
					{
						// Exchange sort by name with string.Compare, which is culture-sensitive.
						// For each position i it swaps in any later name that compares smaller:
						// [b, c, a] becomes [a, c, b] after i=0 and [a, b, c] after i=1. It takes
						// O(n²) comparisons and reorders the same array that
						// getFileListWorkerResult refers to.
						for ( int jCount = iCount + 1; jCount < unitFileInfo.Length; jCount ++ )
						{
							if ( string.Compare(unitFileInfo[iCount].Name, unitFileInfo[jCount].Name) > 0 )
							{
								UnitFileInfo uointInfoSave = unitFileInfo[iCount];
								unitFileInfo[iCount] = unitFileInfo[jCount];
								unitFileInfo[jCount] = uointInfoSave;
							}
						}
					}

					// フォルダのみ追加
					for ( int i = 0; i < unitFileInfo.Length; i ++ )
					{
						// Entries whose Attributes value has the bit of value 8 set are added here
						// as folders, with an empty size cell. The second loop takes the opposite
						// test, so each entry is added exactly once and folders are added before
						// files, each group in the sorted name order.
						if ( ((int)unitFileInfo[i].Attributes & 8) == 8 )
						{
							ListViewItem item = new ListViewItem();
							item.Text = unitFileInfo[i].Name;
							// ImageIndex 0 marks a folder: btnDownload_Click and lsvFile_ItemDrag
							// test ImageIndex == 0 to reject folders, so this value must stay in
							// step with those checks and with imageList1.
							item.ImageIndex = 0;
							item.SubItems.Add(string.Empty); // サイズは表示しない
							// Clearing the cached culture data and fetching the culture again
							// picks up the current short date and time patterns, which are joined
							// with a space; for example "yyyy/MM/dd" and "H:mm" give the format
							// "yyyy/MM/dd H:mm".
							System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
							System.Globalization.CultureInfo currentInfo = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());
							string strDateTime = string.Format("{0} {1}", currentInfo.DateTimeFormat.ShortDatePattern, currentInfo.DateTimeFormat.ShortTimePattern);
							item.SubItems.Add( unitFileInfo[i].LastWriteTime.ToString(strDateTime) );
							// Tag keeps the whole UnitFileInfo next to the displayed text.
							item.Tag = unitFileInfo[i];
							this.lsvFile.Items.Add(item);
						}
					}

					// ファイルのみ追加
					for ( int i = 0; i < unitFileInfo.Length; i ++ )
					{
						if ( ((int)unitFileInfo[i].Attributes & 8) != 8 )
						{
							ListViewItem item = new ListViewItem();
							item.Text = unitFileInfo[i].Name;

							// The icon is chosen from the upper-cased extension, so ".csv" and
							// ".CSV" both match; indexes 1 to 4 follow the image key order set in
							// InitializeComponent (cfg, csv, bin, other).
							switch ( Path.GetExtension(unitFileInfo[i].Name).ToUpper() )
							{
								case ".CFG":
									item.ImageIndex = 1;
									break;
								case ".CSV":
									item.ImageIndex = 2;
									break;
								case ".BIN":
									item.ImageIndex = 3;
									break;
								default:
									item.ImageIndex = 4;
									break;
							}

							// The size text comes from a resource format string with Length as its
							// only argument.
							item.SubItems.Add( string.Format(Properties.Resources.FormatDecToStringText,unitFileInfo[i].Length) ); // サイズ
							System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
							System.Globalization.CultureInfo currentInfo = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());
							string strDateTime = string.Format("{0} {1}", currentInfo.DateTimeFormat.ShortDatePattern, currentInfo.DateTimeFormat.ShortTimePattern);
							item.SubItems.Add( unitFileInfo[i].LastWriteTime.ToString(strDateTime) ); // 日付・時刻
							item.Tag = unitFileInfo[i];
							this.lsvFile.Items.Add(item);
						}
					}
				}

				// strDispPath更新
				this.strDispPath = strPath;
				// The path is committed only after a successful listing. The address box shows it
				// without its first three characters, and if nothing is left the root text is
				// shown instead; Remove throws if the path is shorter than three characters.
				this.txtAddress.Text = this.strDispPath.Remove(0, 3);
				if ( this.txtAddress.Text == string.Empty )
				{
					this.txtAddress.Text = Properties.Resources.FileBrowseRootPath;
				}
			}
			catch (UnitManageClientException umce)
			{
				// Double-clicking a file tries to list a non-directory and arrives here with
				// UNIT_IS_NOT_DIR, which has its own message.
				if ( umce.ErrorCode == UnitManageClientError.UNIT_IS_NOT_DIR )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Properties.Resources.FileBrowseOpenFileMessage
						);
					error.ShowMessageBox();
				}
				else if	(	umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND		||
							umce.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG		||
							umce.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME		||
							umce.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND		||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED	||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED	||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR			||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR
						)
				{
					// Path and file access errors add the failed-to-get-directory text under the
					// mapped message; a disabled disk and every other code show the mapped message
					// alone.
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						string.Format("{0}\r\n{1}",
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
						Properties.Resources.FailToGetDirectoryInfoMessage)
						);
					error.ShowMessageBox();
				}
				else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
						);
					error.ShowMessageBox();
				}
				else
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
						);
					error.ShowMessageBox();
				}
				// Errors are fully handled here and not passed on, so Redraw carries on as after a
				// normal return and sets the parent button from the unchanged strDispPath.
				return;
			}
		}

		/// <summary>
		/// 指定したファイルまたはディレクトリが存在するかチェックする
		/// </summary>
		/// <param name="unitFileInfoArray">Unitファイル情報配列</param>
		/// <param name="strFileName">ファイル名</param>
		/// <returns>true：存在する、false：存在しない</returns>
		private bool ExistenceCheck(UnitFileInfo[] unitFileInfoArray, string strFileName)
		{
			// Case-sensitive name match against a listing that was already fetched; a null array
			// yields false. lsvFile_QueryContinueDrag uses it to check every dragged file against
			// one listing, without a request per file.
			if ( unitFileInfoArray != null )
			{
				for ( int i = 0; i < unitFileInfoArray.Length; i ++ )
				{
					if ( unitFileInfoArray[i].Name == strFileName )
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 指定したファイルまたはディレクトリが存在するかチェックする
		/// </summary>
		/// <param name="strPath">対象DLUパス</param>
		/// <param name="bModelNameCheckError">対応機種でないときはtrue</param>
		/// <returns>true：存在する、false：存在しない</returns>
		private bool ExistenceCheck(string strPath, out bool bModelNameCheckError)
		{
			// The out value is set first, so every exit, including the root shortcut and a thrown
			// error, leaves it false unless the model check fails.
			bModelNameCheckError = false;

			// The root has no parent directory to list it from, so it is taken as existing.
			if ( strPath == Properties.Resources.FileBrowseRootPath )
			{
				// ルートは存在確認の必要はない
				return true;
			}

			// ファイル名の前まで取得
			string strDirectory = Path.GetDirectoryName(strPath);
			// PCの変換
			strDirectory = strDirectory.Replace(Properties.Resources.FileBrowsePcRootPath, Properties.Resources.FileBrowseRootPath);

			// リストビュー用ファイル情報を取得
			GetFileListWorkerInstraction getFileListWorkerInst;
			// Lists the parent directory and then looks for the last path segment in it: for a
			// path made of dir plus name it lists dir and searches for name. GetDirectoryName
			// works in PC path form, so the Replace above maps each FileBrowsePcRootPath back to
			// FileBrowseRootPath before the request.
			getFileListWorkerInst = new GetFileListWorkerInstraction();
			getFileListWorkerInst.strPath = strDirectory;
			fileListGetWorker.RunWorkerAsync(getFileListWorkerInst);
			this.waitForm.lblStatus.Text = Properties.Resources.NowGettingFileListPleaseWaitMessage;
			this.waitForm.ShowDialog(this);
			if ( getFileListWorkerResult.bModelNameCheckError )
			{
				CtrlError ctrlError = new CtrlError(
					GuiIconIdType.Error,
					CLASS_CODE,
					0,
					Properties.Resources.OnlineSupportModelErrorMessage
					);
				ctrlError.ShowMessageBox();
				// The message is already shown here, so callers just return when this flag is set.
				bModelNameCheckError = true;
				return false;
			}
			if ( getFileListWorkerResult.bError )
			{
				// Unlike ListView_Display, a listing error is thrown to the caller, so each caller
				// of this overload catches UnitManageClientException.
				throw getFileListWorkerResult.unitManageClientException;
			}
			UnitFileInfo[] unitFileInfoArray = getFileListWorkerResult.unitFileInfo;

			// ファイル存在確認
			if(unitFileInfoArray != null)
			{
				for(int i = 0; i < unitFileInfoArray.Length; i++)
				{
					// Compared case-sensitively with ==, so a name that differs only in case
					// counts as missing.
					if( unitFileInfoArray[i].Name == Path.GetFileName(strPath) )
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// ファイル名の名前チェック
		/// </summary>
		/// <param name="strFileName"></param>
		/// <returns>エラーの場合：false</returns>
		private bool FileNameCheck(string strFileName)
		{
			// 文字列からコードを確認する
			foreach ( char currntChar in strFileName.ToCharArray() )
			{
				// 表示可能な文字列以外はエラー
				if ( (currntChar < ' ') || ('~' < currntChar) )
				{
					// Anything outside printable ASCII, from space to tilde, is rejected, so every
					// non-ASCII character fails.
					return false;
				}

				// AscIIコードで " も使用不可
				if ( currntChar == '"' )
				{
					return false;
				}

				// CF カード上のファイル名に使用できない文字
				switch ( currntChar )
				{
					// Space and '.' are rejected too. Callers pass the name without its extension,
					// so "log_01.csv" passes, while "log 01.csv" and "log.v2.csv" (whose name part
					// is "log.v2") fail.
					case ' ':	    // 空白
					case '*':	    // *
					case ',':	    // ,
					case '.':       // .
					case '/':       // /
					case ':':       // :
					case ';':       // ;
					case '<':       // <
					case '>':       // >
					case '?':       // ?
					case '\\':      // \
					case '|':       // |
						return false;
				}
			}

			// An empty name has no characters to reject and returns true; length limits are
			// checked separately by the callers.
			return true;
		}
		#endregion

		#region 画面部品イベント処理
		/// <summary>
		/// キー押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvFile_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete and F5 reuse the button handlers, so the keyboard and the buttons share the
			// same checks and confirmation.
			switch (e.KeyCode)
			{
				case Keys.Delete:
					this.btnDelete_Click(sender, e);
					break;
				case Keys.F5 :
					this.btnUpdate_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// リスト一覧をダブルクリックした時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvFile_DoubleClick(object sender, EventArgs e)
		{
			// Only the first selected item is used, because the loop breaks once strAddress is
			// set. A file is tried as a directory too and ends in the UNIT_IS_NOT_DIR message from
			// ListView_Display.
			string strAddress = string.Empty;
			ListView.SelectedListViewItemCollection items = this.lsvFile.SelectedItems;
			foreach ( ListViewItem item in items )
			{
				// 一つだけ処理を行う
				if ( strAddress != string.Empty )
				{
					break;
				}

				// 区切り文字を付けることで細かな編集の必要がなくなる
				strAddress = this.strDispPath +
				             Properties.Resources.FileBrowseRootPath +
				             item.Text;
				// The same path building is repeated in btnDownload_Click, btnDelete_Click,
				// lsvFile_DragDrop, lsvFile_ItemDrag and btnTransportModule_Click, so a change to
				// the separator rule must be made in each.
				strAddress = strAddress.Replace(Properties.Resources.FileBrowseRootErrorPath, Properties.Resources.FileBrowseRootPath);
			}

			if ( strAddress == string.Empty )
			{
				return;
			}
			// Goes through Redraw rather than ListView_Display, so the parent button follows the
			// new directory.
			this.Redraw(strAddress);
		}

		/// <summary>
		/// パス欄のキーが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtAddress_KeyDown(object sender, KeyEventArgs e)
		{
			switch ( e.KeyCode )
			{
				// ENTERキー
				case Keys.Enter:
					// Enter in the address box acts as the Move button; txtAddress_PreviewKeyDown
					// marks Enter as an input key so that this KeyDown is raised for it.
					this.btnMove_Click(sender,e);
					break;
				default :
					break;
			}
	
		}

		/// <summary>
		/// パス欄のキーが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtAddress_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch ( e.KeyCode )
			{
					// ENTERキー
				case Keys.Enter:
					// Without this, Enter can be handled by the form as a dialog key and never
					// reach txtAddress_KeyDown.
					e.IsInputKey = true;
 					break;
				default :
					break;
			}
		}

		/// <summary>
		/// ファイルブラウザフォームが閉じられようとしたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileBrowseForm_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		/// <summary>
		/// 指定したパスに移動ボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMove_Click(object sender, EventArgs e)
		{
			string strPath;

			// The root text maps to FileBrowseCfRootPath alone, and any other text is appended to
			// it; an invalid path is reported by ListView_Display and the current listing stays.
			if ( this.txtAddress.Text == Properties.Resources.FileBrowseRootPath )
			{
				strPath = Properties.Resources.FileBrowseCfRootPath;
			}
			else
			{
				strPath = Properties.Resources.FileBrowseCfRootPath + this.txtAddress.Text;
			}

			this.Redraw(strPath);
		}

		/// <summary>
		/// 更新ボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// Lists the current directory again; F5 in the list also comes here.
			this.Redraw(this.strDispPath);
		}

		/// <summary>
		/// 一つ上の階層へ移動ボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnParentDirectory_Click(object sender, EventArgs e)
		{
			// ルート階層のときここにはこない。
			// 保険として残した。
			if ( this.strDispPath == Properties.Resources.FileBrowseRootPath )
			{
				return;
			}

			// Takes the parent with Path.GetDirectoryName and maps each FileBrowsePcRootPath in
			// the result to FileBrowseRootPath, as ExistenceCheck does, before listing it.
			string strPath = Path.GetDirectoryName(this.strDispPath);
			strPath = strPath.Replace(Properties.Resources.FileBrowsePcRootPath, Properties.Resources.FileBrowseRootPath);
			this.Redraw(strPath);
		}

		/// <summary>
		/// ダウンロードボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDownload_Click(object sender, EventArgs e)
		{
			// Re-entry guard: the dialogs below pump messages, so a second click could otherwise
			// start a second download. The finally block clears the flag on every exit, early
			// returns included.
			if ( this.isLockBtnDownload )
			{
				return;
			}
			else
			{
				this.isLockBtnDownload = true;
			}

			try
			{
				DialogResult dr;
				string strUnitFile = string.Empty;
				ListView.SelectedListViewItemCollection items = this.lsvFile.SelectedItems;
				// Selected items are checked in order: a folder rejects the whole request even
				// when files are also selected, and a second file rejects it as a multiple
				// selection, so exactly one file gets through.
				foreach ( ListViewItem item in items )
				{
					if ( item.ImageIndex == 0 )
					{
						// フォルダが選択されたなら、ダウンロードはできない。
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							Properties.Resources.FileBrowseSelectDirectoryMessage
							);
						error.ShowMessageBox();
						return;
					}

					if ( strUnitFile != string.Empty )
					{
						// 複数選択されたなら、ダウンロードはできない。
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							Properties.Resources.FileBrowseSelectFilesMessage
							);
						error.ShowMessageBox();
						return;
					}

					strUnitFile = this.strDispPath +
						Properties.Resources.FileBrowseRootPath +
						item.Text;
					strUnitFile = strUnitFile.Replace(Properties.Resources.FileBrowseRootErrorPath, Properties.Resources.FileBrowseRootPath);
				}

				// ファイルを選択していない時
				if ( strUnitFile == string.Empty )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						Properties.Resources.FileBrowseSaveSelectNoFileMessage
						);
					error.ShowMessageBox();
					return;
				}

				// ファイル存在確認
				bool bModelNameCheckError;
				bool bResult;
				try
				{
					// Lists the parent directory on the unit again, so a file removed since the
					// last refresh is reported before the save dialog opens.
					bResult = this.ExistenceCheck(strUnitFile, out bModelNameCheckError);
					if ( !bResult )
					{
						// When the model check failed, ExistenceCheck has already shown its
						// message.
						if ( bModelNameCheckError )
						{
							return;
						}
					
						// ダウンロードファイルが存在しない時
						string strMessage = string.Format(Properties.Resources.FileBrowseNoFileMessage,
							Path.GetFileName(strUnitFile));
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							strMessage
							);
						error.ShowMessageBox();
						return;
					}
				}
				catch ( UnitManageClientException umce )
				{
					if		(	umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND		||
						umce.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG		||
						umce.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME		||
						umce.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND		||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED	||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED	||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR			||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR
						)
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							string.Format("{0}\r\n{1}",
							this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
							Properties.Resources.FailToDownloadFileMessage)
							);
						error.ShowMessageBox();
					}
					else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
							);
						error.ShowMessageBox();
					}
					else
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
							);
						error.ShowMessageBox();
					}
					return;
				}

				// ダイアログ 保存名確認
				this.saveFileDialog1.FileName = Path.GetFileName(strUnitFile);

				// ファイルタイプによって拡張子を指定する
				switch ( Path.GetExtension(strUnitFile).ToUpper() )
				{
					// The filter is chosen from the upper-cased extension of the unit file;
					// anything other than CSV, BIN or XLS gets the general filter.
					case ".CSV":
						this.saveFileDialog1.Filter = Properties.Resources.FileBrowserDownloadDialogCsvFilter;
						break;
					case ".BIN":
						this.saveFileDialog1.Filter = Properties.Resources.FileBrowserDownloadDialogBinFilter;
						break;
					case ".XLS":
						this.saveFileDialog1.Filter = Properties.Resources.FileBrowserDownloadDialogXlsFilter;
						break;
					default:
						this.saveFileDialog1.Filter = Properties.Resources.FileBrowserDownloadDialogFilter;
						break;
				}

				// Cancelling the save dialog ends the request with nothing transferred.
				dr = this.saveFileDialog1.ShowDialog();
				string strPc;
				if ( dr == DialogResult.OK )
				{
					strPc = this.saveFileDialog1.FileName;
				}
				else
				{
					return;
				}

				// 進捗管理ダイアログ表示
				using ( OnlineDownloadProgressForm dlg = new OnlineDownloadProgressForm() )
				{
					// データ送信情報設定
					dlg.GetFileRecipes.Add(new UnitManageRecipe(RecipeType.GetFile, strUnitFile, strPc));
					// The transfer runs inside OnlineDownloadProgressForm from the single GetFile
					// recipe of unit path and PC path; its result is not checked and the list is
					// not refreshed.
					dr = dlg.ShowDialog(this);
				}
			}
			finally
			{
				this.isLockBtnDownload = false;
			}
		}

		/// <summary>
		/// 削除ボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Builds an absolute unit path for every selected item, folders included; no folder
			// check is made before deleting.
			ArrayList strPathList = new ArrayList();
			ListView.SelectedListViewItemCollection items = this.lsvFile.SelectedItems;
			foreach ( ListViewItem item in items )
			{
				// 絶対アドレスを取得
				string strUnitFile = this.strDispPath +
					Properties.Resources.FileBrowseRootPath +
					item.Text;
				strUnitFile = strUnitFile.Replace(Properties.Resources.FileBrowseRootErrorPath, Properties.Resources.FileBrowseRootPath);
				strPathList.Add(strUnitFile);
			}

			// ファイルを選択していない時
			if ( strPathList.Count == 0 )
			{
				CtrlError error = new CtrlError(
					GuiIconIdType.Warning,
					CLASS_CODE,
					0,
					Properties.Resources.FileBrowseDeleteSelectNoFileMessage
					);
				error.ShowMessageBox();
				return;
			}
			string[] strPathArray = (string[])strPathList.ToArray(typeof(string));

			// 確認メッセージを表示
			CtrlError errorMessage = new CtrlError(
				GuiIconIdType.Question,
				CLASS_CODE,
				0,
				Properties.Resources.FileBrowseDeleteConfirmMessage
				);
			// Only an explicit No stops the delete.
			DialogResult dr = errorMessage.ShowMessageBox(MessageBoxButtons.YesNo);
			if ( dr == DialogResult.No )
			{
				return;
			}

			// BackGroundWorker用の変数初期化
			DeleteFileWorkerInstraction deleteFileWorkerInst;
			try
			{
				deleteFileWorkerInst = new DeleteFileWorkerInstraction();
				deleteFileWorkerInst.strUnitFile = strPathArray;
				// All paths go to one worker run; fileDeleteWorker_DoWork deletes them in
				// selection order and stops at the first failure other than a missing file.
				fileDeleteWorker.RunWorkerAsync(deleteFileWorkerInst);
				this.waitForm.lblStatus.Text = Properties.Resources.NowDeletingFilesPleaseWaitMessage;
				this.waitForm.ShowDialog(this);
				if ( deleteFileWorkerResult.bModelNameCheckError )
				{
					CtrlError ctrlError = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Properties.Resources.OnlineSupportModelErrorMessage
						);
					ctrlError.ShowMessageBox();
					return;
				}
				if ( deleteFileWorkerResult.bError )
				{
					throw deleteFileWorkerResult.unitManageClientException;
				}
			}
			catch ( UnitManageClientException umce )
			{
				if		(	umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND		||
							umce.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG		||
							umce.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME		||
							umce.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND		||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED	||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED	||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR			||
							umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR
				)
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						string.Format("{0}\r\n{1}",
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
						Properties.Resources.FailToDeleteFileMessage)
						);
					error.ShowMessageBox();
				}
				else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
						);
					error.ShowMessageBox();
				}
				else
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
						);
					error.ShowMessageBox();
				}
				// After a reported error the list is not refreshed, although earlier files in the
				// batch may already be gone.
				return;
			}

			// ファイルを削除したら更新を行う
			this.Redraw(this.strDispPath);
		}

		/// <summary>
		/// ファイル削除終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileDeleteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread; storing the result before closing waitForm means
			// btnDelete_Click reads the new value as soon as ShowDialog returns.
			DeleteFileWorkerResult deleteFileWorkerRes = (DeleteFileWorkerResult)e.Result;
			this.deleteFileWorkerResult = deleteFileWorkerRes;
			this.waitForm.Close();
			return;
		}

		/// <summary>
		/// フォルダをドロップしたとき
		/// ファイルからフォルダに変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvFile_DragDrop(object sender, DragEventArgs e)
		{
			//ドロップ待ちディレクトリが存在しない場合は対象外
			if	(	(!e.Data.GetDataPresent(DataFormats.FileDrop, false))
				)
			{
				return;
			}

			// ファイルを取得
			string[] strFileName = ((string[])e.Data.GetData(DataFormats.FileDrop, false));

			// ファイル転送画面に通信結果を表示する
			using ( OnlineUploadProgressForm dlg = new OnlineUploadProgressForm() )
			{
				// Every dropped path is checked before anything is sent. The first failing path
				// cancels the whole drop, and the using block disposes the progress form without
				// showing it.
				for ( int i = 0; i < strFileName.Length; i ++ )
				{
					string strPcPath = strFileName[i];
					// Each file keeps its local name and goes into the directory on display.
					string strUnitPath = this.strDispPath + Properties.Resources.FileBrowseRootPath + Path.GetFileName(strPcPath);
					strUnitPath = strUnitPath.Replace(Properties.Resources.FileBrowseRootErrorPath, Properties.Resources.FileBrowseRootPath);

					// ファイルパス最大長より大きい場合はエラー
					if ( strUnitPath.Length > 150 )
					{
						// The order of checks decides which message appears: first the full unit
						// path over 150 characters, then the name characters, then a file name
						// over 63 characters, then whether the local path is a directory.
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							string.Format(Properties.Resources.FileBrowseFilePathLengthOverErrorMessage, Properties.Resources.FileBrowserControlUploadText),
							null,
							string.Format(Properties.Resources.FileBrowseFilePathLengthOverErrorMeasureMessage, Properties.Resources.FileBrowserControlUploadText)
							);
						error.ShowMessageBox(this);
						return;
					}

					string strFileNameWithoutExtension = Path.GetFileNameWithoutExtension(strPcPath);
					// Only the name without its extension is checked, so the extension is not
					// limited by FileNameCheck.
					if ( !(this.FileNameCheck(strFileNameWithoutExtension)) )
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							Properties.Resources.FileBrowseFileNameErrorMessage
							);
						error.ShowMessageBox(this);
						return;
					}

					// ファイル名最大長より大きい場合はエラー
					if ( Path.GetFileName(strPcPath).Length > 63 )
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							Properties.Resources.FileBrowseUploadFileNameLengthOverMessage
							);
						error.ShowMessageBox(this);
						return;
					}

					// ドロップパスがディレクトリかチェック
					try
					{
						// The Directory flag is tested with a bitwise AND, so combined attributes
						// such as Directory with ReadOnly still match.
						FileAttributes attributes = File.GetAttributes(strPcPath);
						if ( (attributes & FileAttributes.Directory) == FileAttributes.Directory )
						{
							// フォルダが選択されたならドロップできない。
							CtrlError error = new CtrlError(
								GuiIconIdType.Warning,
								CLASS_CODE,
								0,
								Properties.Resources.FileBrowseSelectDirectoryMessage
								);
							error.ShowMessageBox(this);
							return;
						}
					}
					catch ( FileNotFoundException )
					{
						// ファイルがないとき
						string strMessage = string.Format(Properties.Resources.FileBrowseNoFileMessage,
							Path.GetFileName(strPcPath));
						// Reached when a dropped path no longer exists locally.
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							strMessage
							);
						error.ShowMessageBox(this);
						return;
					}

					// ドロップしたデータを送信ファイルリストに登録
					dlg.PutFileRecipes.Add(new UnitManageRecipe(RecipeType.PutFile, strUnitPath, strPcPath));
				}

				try
				{
					// ファイル存在確認
					bool bModelNameCheckError;
					// The target directory on the unit is confirmed after all local checks and
					// just before the transfer. Unlike in the other callers, errors here are shown
					// through CtrlUnitManageClientError rather than UmceErrorCode2ErrorMessage.
					bool bResult = this.ExistenceCheck(this.strDispPath, out bModelNameCheckError);
					if ( !bResult )
					{
						if ( bModelNameCheckError )
						{
							return;
						}
					
						// 転送先ドレクトリが存在しない時
						string strMessage = string.Format(Properties.Resources.FileBrowseNoFileMessage,
							Path.GetFileName(this.strDispPath));
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							strMessage
							);
						error.ShowMessageBox(this);
						return;
					}
				}
				catch (UnitManageClientException umce)
				{
					GalleRex.QD81DL96.HSDLUtil.Communication.CtrlUnitManageClientError apError
						= new GalleRex.QD81DL96.HSDLUtil.Communication.CtrlUnitManageClientError(
						umce,
						CLASS_CODE,
						0
						);
					apError.ShowMessageBox(this);
					return;
				}

				// ファイル転送データがあれば処理を行う
				DialogResult dr = dlg.ShowDialog(this);
				// Only an OK result refreshes the list, through ListView_Display, which leaves the
				// parent button alone since the directory is the same.
				if ( dr == DialogResult.OK )
				{
					// リスト一覧更新
					this.ListView_Display(this.strDispPath);
				}
			}
		}

		/// <summary>
		/// フォルダがリストビューに入ってきたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvFile_DragEnter(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent(DataFormats.FileDrop) )
			{
				// Offering Copy only for file-drop data lets lsvFile_DragDrop rely on a string
				// array of paths being present.
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// フォルダが表示領域から出ていったとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvFile_DragLeave(object sender, EventArgs e)
		{

		}

		private void lsvFile_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// ドラッグモード判定
			if ( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				// 右クリックでドラッグしたときは、何も処理しない
				strPcTempPath = "";
				// Right-button drags do nothing and leave no temp folder recorded.
				return;
			}

			ArrayList unitPathList = new ArrayList();
			// The temp folder below sits in a per-process subfolder named by MutexNumber padded to
			// four digits (3 becomes 0003) and is a tmp_ folder stamped with the current time:
			// year in four digits, month to second in two digits each, and milliseconds in four
			// (45 ms becomes 0045).
			ArrayList pcPathList = new ArrayList();

			// PCに一時パスを作成
			this.strPcTempPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MELVIRIX\\SWnDN-DLUTL\\QD81DL96\\temp\\" + string.Format("{0:d4}\\", AppManager.GetInstance().MutexNumber) + string.Format("tmp_{0:d4}{1:d2}{2:d2}{3:d2}{4:d2}{5:d2}{6:d4}",
				DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);

			ListView.SelectedListViewItemCollection items = this.lsvFile.SelectedItems;
			foreach ( ListViewItem item in items )
			{
				// 絶対アドレスを取得
				if ( item.ImageIndex == 0 )
				{
					// フォルダが選択されたならドラッグできない。
					CtrlError error = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						Properties.Resources.FileBrowseSelectDirectoryMessage
						);
					// One folder in the selection cancels the whole drag; folders are recognised
					// by ImageIndex 0.
					error.ShowMessageBox();
					strPcTempPath = "";
					return;
				}

				// Unitパスが指定できるようにパスを切り替える
				string strUnitPath = this.strDispPath + Properties.Resources.FileBrowseRootPath + item.Text;
				strUnitPath = strUnitPath.Replace(Properties.Resources.FileBrowseRootErrorPath, Properties.Resources.FileBrowseRootPath);

				// PCパスを指定できるようにパスを指定
				string strPcPath = this.strPcTempPath + Properties.Resources.FileBrowsePcRootPath + item.Text;
				// The same pattern as on the unit side, using the PC separator resources;
				// strPcTempPath ends in digits, not a separator, so the inserted separator is
				// always needed.
				strPcPath = strPcPath.Replace(Properties.Resources.FileBrowsePcRootErrorPath, Properties.Resources.FileBrowsePcRootPath);

				// ドラッグするファイルのパスをそれぞれ登録する
				unitPathList.Add(strUnitPath);
				pcPathList.Add(strPcPath);
			}
			// Reached only with an empty selection, since a folder has already returned above.
			if ( unitPathList.Count == 0 )
			{
				// ドラッグするファイルがないなら、処理を行わない
				strPcTempPath = "";
				return;
			}

			// 配列用の設定
			this.strUnitFile = (string[])unitPathList.ToArray(typeof(string));
			// strUnitFile[i] and strPcFile[i] describe the same item; lsvFile_QueryContinueDrag
			// pairs them by index, so both arrays must be built in the same order.
			this.strPcFile = (string[])pcPathList.ToArray(typeof(string));

			// PC用一時パスの作成
			System.IO.Directory.CreateDirectory(this.strPcTempPath);

			// ドラッグ処理
			DataObject dataObject = new DataObject(DataFormats.FileDrop, this.strPcFile);
			// Only Move is offered. The temp paths do not hold files yet:
			// lsvFile_QueryContinueDrag downloads into them at drop time, and cancels the drop
			// unless the last effect from GiveFeedback included Move.
			this.lsvFile.DoDragDrop(dataObject, DragDropEffects.Move);
		}

		/// <summary>
		/// Deletes the whole temp subfolder for this process number, with every tmp_ folder from
		/// earlier drags; any failure, such as a missing folder or a file still in use, is ignored.
		/// </summary>
		private void PcTempPathDelete()
		{
			// 処理終了時に、PCテンポラリを削除
			string strPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MELVIRIX\\SWnDN-DLUTL\\QD81DL96\\temp\\" + string.Format("{0:d4}\\", AppManager.GetInstance().MutexNumber);
			try
			{
				Directory.Delete(strPath, true);
			}
			catch ( Exception )
			{
			}
		}


		/// <summary>
		/// Downloads the dragged files at drop time. If the tracked effect lacks Move, the drop is
		/// cancelled and the temp folder removed. Otherwise the first file's directory is listed
		/// once, each file is checked against that listing, and all files are fetched into their
		/// temp paths. Any failure, including cancelling the progress dialog, cancels the drop and
		/// deletes the temp folder; on success the drop goes on with the filled temp paths.
		/// </summary>
		private void lsvFile_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if ( e.Action == DragAction.Drop )
			{
				// Dropイベント時、moveでない場合はドラッグをキャンセルする
				if ( (this.dragDropEffects & DragDropEffects.Move) != DragDropEffects.Move )
				{
					e.Action = DragAction.Cancel;
					Directory.Delete(this.strPcTempPath, true);
					strPcTempPath = "";
					return;
				}

				// PCの指定したディレクトリにドラッグで出した場合
				// ファイル受信通知

				// 進捗管理ダイアログ表示
				using ( OnlineDownloadProgressForm dlg = new OnlineDownloadProgressForm() )
				{
					// Filled from one listing of the first file's directory; every dragged file
					// comes from the directory shown, so one listing covers them all.
					UnitFileInfo[] unitFileInfo = null;

					// ダイアログ表示前にドラッグ元のファイルが対応機種かどうかチェックする
					if ( this.strUnitFile.Length > 0 )
					{
						try
						{
							// ファイル名の前まで取得
							string strDirectory = Path.GetDirectoryName(this.strUnitFile[0]);
							// PCの変換
							strDirectory = strDirectory.Replace(Properties.Resources.FileBrowsePcRootPath, Properties.Resources.FileBrowseRootPath);

							// リストビュー用ファイル情報を取得
							GetFileListWorkerInstraction getFileListWorkerInst;
							getFileListWorkerInst = new GetFileListWorkerInstraction();
							getFileListWorkerInst.strPath = strDirectory;
							// Uses the same worker and wait form as ListView_Display while the
							// drag loop is still running.
							fileListGetWorker.RunWorkerAsync(getFileListWorkerInst);
							this.waitForm.lblStatus.Text = Properties.Resources.NowGettingFileListPleaseWaitMessage;
							this.waitForm.ShowDialog(this);

							// 最初のファイルの分だけ情報を確認したときに対応機種でなかった時処理を行わない
							if ( getFileListWorkerResult.bModelNameCheckError )
							{
								CtrlError ctrlError = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									Properties.Resources.OnlineSupportModelErrorMessage
									);
								ctrlError.ShowMessageBox();
								e.Action = DragAction.Cancel;
								Directory.Delete(this.strPcTempPath, true);
								strPcTempPath = "";
								return;
							}
							if ( getFileListWorkerResult.bError )
							{
								throw getFileListWorkerResult.unitManageClientException;
							}

							unitFileInfo = getFileListWorkerResult.unitFileInfo;
						}
						catch (UnitManageClientException umce)
						{
							if ( (umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR)
								)
							{
								CtrlError error = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									string.Format("{0}\r\n{1}",
									this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
									Properties.Resources.FailToDownloadFileMessage)
									);
								error.ShowMessageBox();
							}
							else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
							{
								CtrlError error = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
									);
								error.ShowMessageBox();
							}
							else
							{
								CtrlError error = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
									);
								error.ShowMessageBox();
							}
							// Every error path here cancels the drop and deletes the temp folder,
							// so no empty paths are handed to the drop target.
							e.Action = DragAction.Cancel;
							Directory.Delete(this.strPcTempPath, true);
							strPcTempPath = "";
							return;
						}
					}

					// ダウンロード処理を実行
					for ( int iCount = 0; iCount < this.strUnitFile.Length; iCount ++ )
					{
						// ファイル存在確認
						try
						{
							// 存在チェック
							bool bResult = this.ExistenceCheck(unitFileInfo, Path.GetFileName(this.strUnitFile[iCount]));
							// Checked against the listing fetched above; one missing file stops
							// the whole drop.
							if ( !bResult )
							{
								// ダウンロードファイルが存在しない時
								string strMessage = string.Format(Properties.Resources.FileBrowseNoFileMessage,
									Path.GetFileName(this.strUnitFile[iCount]));
								CtrlError error = new CtrlError(
									GuiIconIdType.Warning,
									CLASS_CODE,
									0,
									strMessage
									);
								error.ShowMessageBox();
								e.Action = DragAction.Cancel;
								Directory.Delete(this.strPcTempPath, true);
								strPcTempPath = "";
								return;
							}
						}
						catch (UnitManageClientException umce)
						{
							if ( (umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR) ||
								 (umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR)
								)
							{
								CtrlError error = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									string.Format("{0}\r\n{1}",
									this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
									Properties.Resources.FailToDownloadFileMessage)
									);
								error.ShowMessageBox();
							}
							else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
							{
								CtrlError error = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
									);
								error.ShowMessageBox();
							}
							else
							{
								CtrlError error = new CtrlError(
									GuiIconIdType.Error,
									CLASS_CODE,
									0,
									this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
									);
								error.ShowMessageBox();
							}
							e.Action = DragAction.Cancel;
							Directory.Delete(this.strPcTempPath, true);
							strPcTempPath = "";
							return;
						}

						// A recipe is added only after its file passes, but a later missing file
						// still cancels before the dialog shows.
						dlg.GetFileRecipes.Add(new UnitManageRecipe(RecipeType.GetFile, this.strUnitFile[iCount], this.strPcFile[iCount]));
					}
					// The progress dialog performs every GetFile in the list; any result other
					// than OK, such as a user cancel, cancels the drop.
					DialogResult dr = dlg.ShowDialog(this);
					if ( dr != DialogResult.OK )
					{
						e.Action = DragAction.Cancel;
						Directory.Delete(this.strPcTempPath, true);
						strPcTempPath = "";
						return;
					}
					
				}
			}
		}

		/// <summary>
		/// ファイル名を取得
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileListGetWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Sets this worker thread's UI culture from AppManager, so that resource messages
			// built here match the UI.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

			// Argument取得
			GetFileListWorkerInstraction GetFileListWorkerInst = (GetFileListWorkerInstraction)e.Argument;
			string strPath = GetFileListWorkerInst.strPath;

			// 結果の初期化
			GetFileListWorkerResult getFileListWorkerRes = new GetFileListWorkerResult();
			UnitFileInfo[] unitFileInfo = null;

			// DataManager取得
			DataManager dataManager = DataManager.GetInstance();
			ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;

			// UnitManageClient作成
			UnitManageClient unitManageClient;
			// A new client for each run; the using block disposes it on every exit, early returns
			// included.
			UnitManageClientCreateProcedure(out unitManageClient, connectSettingData);

			using ( unitManageClient )
			{
				// 全ての処理を失敗したら例外投げる
				try
				{
					// 接続処理
					if ( !connectSettingData.BCertify )
					{
						// An anonymous connect passes null user and password; with BCertify the
						// stored credentials are used, which FileBrowseForm_Shown may have
						// cleared.
						unitManageClient.Connect(null, null);
					}
					else
					{
						unitManageClient.Connect(connectSettingData.StrUserName, connectSettingData.StrPassword);
					}

					// The model is checked before any file request; a mismatch comes back as
					// bModelNameCheckError with bError false and no file list.
					AppCheckResult appCheckResult = CtrlUtil.CheckModelName(unitManageClient);
					if ( appCheckResult.IsError )
					{
						// 接続の切断をしない場合、リソース不足扱いになるため、切断処理を行う
						unitManageClient.Disconnect();
						getFileListWorkerRes.bError = false;
						getFileListWorkerRes.unitManageClientException = null;
						getFileListWorkerRes.bModelNameCheckError = true;
						getFileListWorkerRes.unitFileInfo = null;
						e.Result = getFileListWorkerRes;
						return;
					}

					// ダウンロードしたいファイルの絶対パスを渡す
					unitFileInfo = unitManageClient.GetFileList(strPath, false);

					// 接続の切断
					unitManageClient.Disconnect();
				}
				catch (UnitManageClientException umce)
				{
					// Any client error gives bError true with the exception attached; the UI-side
					// callers rethrow unitManageClientException.
					GalleRex.QD81DL96.HSDLUtil.Communication.CtrlUnitManageClientError apError
						= new GalleRex.QD81DL96.HSDLUtil.Communication.CtrlUnitManageClientError(
						umce,
						CLASS_CODE,
						0
						);
					getFileListWorkerRes.bError = true;
					getFileListWorkerRes.apError = apError;
					getFileListWorkerRes.unitManageClientException = umce;
					getFileListWorkerRes.unitFileInfo = null;
					e.Result = getFileListWorkerRes;
					return;
				}
			} // usingの終わり
				
			// 正常終了。得られた結果を代入
			getFileListWorkerRes.bError = false;
			// On success bModelNameCheckError keeps its default false; unitFileInfo is null if
			// GetFileList returned null, which ListView_Display treats as an empty directory.
			getFileListWorkerRes.apError = null;
			getFileListWorkerRes.unitManageClientException = null;
			getFileListWorkerRes.unitFileInfo = unitFileInfo;
			e.Result = getFileListWorkerRes;
		}

		/// <summary>
		/// ファイル名取得 終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileListGetWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Stores the result before closing waitForm; ListView_Display, ExistenceCheck and
			// lsvFile_QueryContinueDrag read getFileListWorkerResult right after ShowDialog
			// returns.
			GetFileListWorkerResult _getFileListWorkerRes = (GetFileListWorkerResult)e.Result;
			this.getFileListWorkerResult = _getFileListWorkerRes;
			this.waitForm.Close();
		}

		/// <summary>
		/// UnitManageClientErrorをErrorMessageに変換する
		/// </summary>
		/// <param name="unitManageClientError"></param>
		/// <returns></returns>
		private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
		{
			// Maps each client error code to a resource message; a code not listed here gets the
			// unknown-error text.
			switch (unitManageClientError)
			{
				case UnitManageClientError.GENERAL_ERROR:						// (1)
					return Properties.Resources.UmceGeneralErrorMessage;
				/* Platform Error 100-199 */
				case UnitManageClientError.TIMEOUT:						// (101)
					return Properties.Resources.UmceTimeoutMessage;
				case UnitManageClientError.IO_ERROR:						// (102)
					return Properties.Resources.UmceIoErrorMessage;
				case UnitManageClientError.INVALID_USER:						// (103)
					return Properties.Resources.UmceInvalidUserMessage;
				case UnitManageClientError.INVALID_PASSWORD:					// (104)
					return Properties.Resources.UmceInvalidPasswordMessage;
				case UnitManageClientError.CONNECT_OVER:						// (105)
					return Properties.Resources.UmceConnectOverMessage;
				case UnitManageClientError.UNIT_NOT_FOUND:					// (106)
					return Properties.Resources.UmceUnitNotFoundMessage;
				case UnitManageClientError.MANY_UNIT_FOUND:					// (107)
					return Properties.Resources.UmceManyUnitFoundMessage;
				case UnitManageClientError.CONNECT_ALREADY:					// (108)
					return Properties.Resources.UmceConnectAlreadyMessage;
				case UnitManageClientError.CONNECT_REFUSED:					// (109)
					return Properties.Resources.UmceConnectRefusedMessage;
				case UnitManageClientError.CONNECT_UNIT_ERROR:				// (110)
					return Properties.Resources.UmceConnectUnitErrorMessage;
				case UnitManageClientError.DISCONNECTED:					// (111)
					return Properties.Resources.UmceDisconnectedMessage;
				case UnitManageClientError.ABORTED_BY_PEER:					// (112)
					return Properties.Resources.UmceAbortedByPeerMessage;
				case UnitManageClientError.INVALID_REQUEST:					// (113)
					return Properties.Resources.UmceInvalidRequestMessage;
				case UnitManageClientError.INVALID_RESPONSE:					// (114)
					return Properties.Resources.UmceInvalidResponseMessage;
				/* Unit Manage Client Error 300-399 */
				case UnitManageClientError.UNIT_NO_MEMORY:					// (301)
					return Properties.Resources.UmceUnitNoMemoryMessage;
				case UnitManageClientError.UNIT_FILE_NOT_FOUND:				// (302)
					return Properties.Resources.UmceUnitFileNotFoundMessage;
				case UnitManageClientError.UNIT_PATH_TOO_LONG:					// (303)
					return Properties.Resources.UmceUnitPathTooLongMessage;
				case UnitManageClientError.UNIT_BAD_PATHNAME:					// (304)
					return Properties.Resources.UmceUnitBadPathnameMessage;
				case UnitManageClientError.UNIT_IS_NOT_DIR:						// (307)
					return Properties.Resources.UmceUnitIsNotDirMessage;
				case UnitManageClientError.UNIT_FILE_NOT_OPENED:			// (308)
					return Properties.Resources.UmceUnitFileNotOpenedMessage;
				// Access denied uses a message meant for this browser rather than a general one.
				case UnitManageClientError.UNIT_FILE_ACCESS_DENIED:	// (309)
					return Properties.Resources.UmceUnitFileAcccessDeniedForFileBrowserMessage;
				case UnitManageClientError.UNIT_FILE_IO_ERROR:						// (311)
					return Properties.Resources.UmceUnitFileIoErrorMessage;
				case UnitManageClientError.UNIT_DISK_DISABLE:					// (313)
					return Properties.Resources.UmceUnitDiskDisableMessage;
				default:
					return Properties.Resources.UmceUnknownErrorMessage;
			}
		}

		/// <summary>
		/// フォルダがドラッグオーバーしているとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvFile_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Records the effect the drop target reports during the drag;
			// lsvFile_QueryContinueDrag reads the last value to decide whether the drop is a Move.
			this.dragDropEffects = e.Effect;
		}

		/// <summary>
		/// ファイル削除 処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileDeleteWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Sets this worker thread's UI culture from AppManager, so messages built here match
			// the UI.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

			// Argument取得
			DeleteFileWorkerInstraction deleteFileWorkerInst = (DeleteFileWorkerInstraction)e.Argument;
			string[] strUnitFileArray = deleteFileWorkerInst.strUnitFile;


			// 結果の初期化
			DeleteFileWorkerResult deleteRes = new DeleteFileWorkerResult();

			// DataManager取得
			DataManager dataManager = DataManager.GetInstance();
			// Settings are read once; every file in the loop connects with the same values.
			ConnectSettingData csd = dataManager.AttachedData.ConnectSettingData;

			// 選択ファイル全てを削除
			for ( int count = 0; count < strUnitFileArray.Length; count ++ )
			{
				// UnitManageClient作成
				UnitManageClient unitManageClient;
				// A client is created, connected, model-checked and disconnected for each file, so
				// deleting n files costs n connections; an empty array reports success without
				// connecting.
				UnitManageClientCreateProcedure(out unitManageClient, csd);

				using ( unitManageClient )
				{
					// 全ての処理を失敗したら例外投げる
					try
					{
						// 接続処理
						if ( !csd.BCertify )
						{
							unitManageClient.Connect(null, null);
						}
						else
						{
							unitManageClient.Connect(csd.StrUserName, csd.StrPassword);
						}

						AppCheckResult appCheckResult = CtrlUtil.CheckModelName(unitManageClient);
						if ( appCheckResult.IsError )
						{
							// 接続の切断をしない場合、リソース不足扱いになるため、切断処理を行う
							unitManageClient.Disconnect();
							// On the first path this stops before any file is deleted.
							deleteRes.bError = false;
							deleteRes.unitManageClientException = null;
							deleteRes.bModelNameCheckError = true;
							e.Result = deleteRes;
							return;
						}

						// 情報取得要求
						unitManageClient.DeleteFile(strUnitFileArray[count], false);

						// 接続の切断
						unitManageClient.Disconnect();
					}
					catch (UnitManageClientException umce)
					{
						// A file that is already gone counts as deleted: continue leaves the using
						// block, which disposes the client, and moves on to the next path.
						if (umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND)
						{
							// ファイルが見つからない時は失敗しても削除処理を行う
							continue;
						}
						else
						{
							GalleRex.QD81DL96.HSDLUtil.Communication.CtrlUnitManageClientError apError
								= new GalleRex.QD81DL96.HSDLUtil.Communication.CtrlUnitManageClientError(
								umce,
								CLASS_CODE,
								0
								);
							// Any other error ends the batch: later files are not tried and
							// earlier deletions stay.
							deleteRes.bError = true;
							deleteRes.apError = apError;
							deleteRes.unitManageClientException = umce;
							e.Result = deleteRes;
							return;
						}
					}
				} // usingの終わり
	
			}

			// 正常終了。得られた結果を代入
			deleteRes.bError = false;
			// Success is reported once the loop ends; bModelNameCheckError keeps its default
			// false.
			deleteRes.apError = null;
			deleteRes.unitManageClientException = null;
			e.Result = deleteRes;

		}

		/// <summary>
		/// Connects once to check the unit and learn whether authentication is really needed. With
		/// BCertify set it tries an anonymous connect first; INVALID_USER means credentials are
		/// required, so it connects again with the stored user and password and records
		/// bUnnecessaryAuthentication false. Success on the anonymous try keeps it true, which
		/// FileBrowseForm_Shown turns into a warning. Any other error on either try ends with
		/// bError true.
		/// </summary>
		private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

			// Starts true; only the INVALID_USER retry and the error results set it false, and
			// Shown reads it only when BCertify is set.
			bool bUnnecessaryAuthentication = true;

			// UnitManageClient作成
			UnitManageClient unitManageClient;
			DataManager dataManager = DataManager.GetInstance();
			ConnectSettingData csd = dataManager.AttachedData.ConnectSettingData;
			UnitManageClientCreateProcedure(out unitManageClient, csd);

			using ( unitManageClient )
			{
				try
				{
					if ( csd.BCertify )
					{
						try
						{
							// 認証あり

							// 認証ありのとき、認証なしにして接続する
							unitManageClient.Connect(null, null);
						}
						catch (UnitManageClientException umce)
						{
							if ( umce.ErrorCode == UnitManageClientError.INVALID_USER)
							{
								bUnnecessaryAuthentication = false;
								unitManageClient.Connect(csd.StrUserName, csd.StrPassword);
							}
							else
							{
								ConnectWorkerResult cwrError = new ConnectWorkerResult();
								cwrError.bError = true;
								cwrError.unitManageClientException = umce;
								cwrError.bUnnecessaryAuthentication = false;
								e.Result = cwrError;
								return;
							}
						}
					}
					else
					{
						// 認証なし
						unitManageClient.Connect(null, null);
					}

					AppCheckResult appCheckResult = CtrlUtil.CheckModelName(unitManageClient);
					if ( appCheckResult.IsError )
					{
						// 接続の切断をしない場合、リソース不足扱いになるため、切断処理を行う
						unitManageClient.Disconnect();
						ConnectWorkerResult cwrError2 = new ConnectWorkerResult();
						cwrError2.bError = false;
						cwrError2.unitManageClientException = null;
						cwrError2.bModelNameCheckError = true;
						e.Result = cwrError2;
						return;
					}
				}
				catch (UnitManageClientException umce)
				{
					ConnectWorkerResult cwrError = new ConnectWorkerResult();
					cwrError.bError = true;
					cwrError.unitManageClientException = umce;
					cwrError.bUnnecessaryAuthentication = false;
					e.Result = cwrError;
					return;
				}
			}

			// 正常終了
			ConnectWorkerResult cwr = new ConnectWorkerResult();
			cwr.bError = false;
			cwr.unitManageClientException = null;
			cwr.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
			e.Result = cwr;
		}

		private void ConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Stores the result before closing waitForm, so FileBrowseForm_Shown reads it as soon
			// as ShowDialog returns.
			ConnectWorkerResult connectWorkerRes = (ConnectWorkerResult)e.Result;
			this.connectWorkerResult = connectWorkerRes;
			this.waitForm.Close();
			return;
		}
		#endregion

		#region リストビューイベント処理
		/// <summary>
		/// Clicking the sorted column reverses its order, and another column starts ascending: from
		/// the initial column 0, clicking column 1 twice gives column 1 ascending, then descending.
		/// lsvFile.Sort applies the sorter to the current items.
		/// </summary>
		private void lsvFile_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// ソート順を逆にする
			if ( e.Column == this.sorter.Column )
			{
				if ( this.sorter.Order == SortOrder.Ascending )
				{
					this.sorter.Order = SortOrder.Descending;
				}
				else
				{
					this.sorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// ソートする列が異なる場合
				this.sorter.Column = e.Column;
				this.sorter.Order  = SortOrder.Ascending;
			}

			// 並び替えの実行
			this.lsvFile.Sort();
		}


		
		#endregion


		#endregion

		/// <summary>
		/// 転送モジュールボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTransportModule_Click(object sender, EventArgs e)
		{
			// The same re-entry guard as in btnDownload_Click, cleared in the finally block.
			if ( this.isLockBtnTransportModule )
			{
				return;
			}
			else
			{
				this.isLockBtnTransportModule = true;
			}

			try
			{
				// Uploads one local file picked in openFileDialog1 into the directory shown. The
				// checks run in this order: name characters, a file name over 63, a unit path over
				// 150, the local path, and the target directory on the unit; the first failure
				// shows an error and stops.
				DialogResult dr = this.openFileDialog1.ShowDialog();
				string strTarget;
				if ( dr == DialogResult.OK )
				{
					strTarget = this.openFileDialog1.FileName;
				}
				else
				{
					return;
				}

				string strFileNameWithoutExtension = Path.GetFileNameWithoutExtension(strTarget);
				if ( !(this.FileNameCheck(strFileNameWithoutExtension)) )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Properties.Resources.FileBrowseFileNameErrorMessage
						);
					error.ShowMessageBox(this);
					return;
				}

				// ファイル名最大長より大きい場合はエラー
				if ( Path.GetFileName(strTarget).Length > 63 )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Properties.Resources.FileBrowseUploadFileNameLengthOverMessage
						);
					error.ShowMessageBox();
					return;
				}

				// ファイルパス最大長より大きい場合はエラー
				string strUnitPath = this.strDispPath + Properties.Resources.FileBrowseRootPath + Path.GetFileName(strTarget);
				strUnitPath = strUnitPath.Replace(Properties.Resources.FileBrowseRootErrorPath, Properties.Resources.FileBrowseRootPath);
				if ( strUnitPath.Length > 150 )
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						string.Format(Properties.Resources.FileBrowseFilePathLengthOverErrorMessage, Properties.Resources.FileBrowserControlUploadText),
						null,
						string.Format(Properties.Resources.FileBrowseFilePathLengthOverErrorMeasureMessage, Properties.Resources.FileBrowserControlUploadText)
						);
					error.ShowMessageBox();
					return;
				}

				// ドロップパスがディレクトリかチェック
				try
				{
					FileAttributes attributes = File.GetAttributes(strTarget);
					if ( attributes == FileAttributes.Directory )
					{
						// フォルダが選択されたならドロップできない。
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							Properties.Resources.FileBrowseSelectDirectoryMessage
							);
						error.ShowMessageBox();
						return;
					}
				}
				catch ( FileNotFoundException )
				{
					// ファイルがないとき
					string strMessage = string.Format(Properties.Resources.FileBrowseNoFileMessage,
						Path.GetFileName(strTarget));
					CtrlError error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						strMessage
						);
					error.ShowMessageBox();
					return;
				}

				// ファイル存在確認
				try
				{
					bool bModelNameCheckError;
					// Confirms that the directory on display still exists on the unit; a missing
					// directory is named by its last segment in the message.
					bool bResult = this.ExistenceCheck(this.strDispPath, out bModelNameCheckError);
					if ( !bResult )
					{
						if ( bModelNameCheckError )
						{
							return;
						}
					
						// 転送先ドレクトリが存在しない時
						string strMessage = string.Format(Properties.Resources.FileBrowseNoFileMessage,
							Path.GetFileName(this.strDispPath));
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							strMessage
							);
						error.ShowMessageBox();
						return;
					}
				}
				catch (UnitManageClientException umce)
				{
					if		(	umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_FOUND		||
						umce.ErrorCode == UnitManageClientError.UNIT_PATH_TOO_LONG		||
						umce.ErrorCode == UnitManageClientError.UNIT_BAD_PATHNAME		||
						umce.ErrorCode == UnitManageClientError.UNIT_NOT_FOUND		||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_NOT_OPENED	||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_ACCESS_DENIED	||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR			||
						umce.ErrorCode == UnitManageClientError.UNIT_FILE_IO_ERROR
						)
					{
						// File-level errors add the upload-failed text; the download and delete
						// handlers use the same code list with their own second line.
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							string.Format("{0}\r\n{1}",
							this.UmceErrorCode2ErrorMessage(umce.ErrorCode),
							Properties.Resources.FailToUploadFileMessage)
							);
						error.ShowMessageBox();
					}
					else if( umce.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE )
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
							);
						error.ShowMessageBox();
					}
					else
					{
						CtrlError error = new CtrlError(
							GuiIconIdType.Error,
							CLASS_CODE,
							0,
							this.UmceErrorCode2ErrorMessage(umce.ErrorCode)
							);
						error.ShowMessageBox();
					}
					return;
				}

				// 進捗管理ダイアログ表示
				using ( OnlineUploadProgressForm dlg = new OnlineUploadProgressForm() )
				{
					// ドロップしたデータを送信ファイルリストに登録
					dlg.PutFileRecipes.Add(new UnitManageRecipe(RecipeType.PutFile, strUnitPath, strTarget));

					// ファイル転送データがあれば処理を行う
					dr = dlg.ShowDialog(this);
					// On OK the list is refreshed through Redraw, while lsvFile_DragDrop uses
					// ListView_Display; both reload strDispPath.
					if ( dr == DialogResult.OK )
					{
						// リスト一覧更新
						this.Redraw(this.strDispPath);
					}
				}
			}
			finally
			{
				this.isLockBtnTransportModule = false;
			}
		}

		/// <summary>
		/// UnitManageClient作成条件
		/// </summary>
		/// <param name="unitManageClient"></param>
		/// <param name="csd"></param>
		private void UnitManageClientCreateProcedure(out UnitManageClient unitManageClient, ConnectSettingData csd)
		{
			// Builds the client for the configured connection type and applies fixed timeouts;
			// every worker calls this before connecting.
			switch ( csd.UnitConnectType )
			{
				case UnitConnectType.IP_ADDRESS:
					unitManageClient = new UnitManageClient(csd.UnitConnectType, csd.IpAddress);
					break;
				case UnitConnectType.ETHER_DIRECT:
					// A direct connection takes no address and gets a lookup timeout of 400, in
					// the same units as the timeouts below.
					unitManageClient = new UnitManageClient(csd.UnitConnectType);
					// 効率化のためにルックアップ時間を400msとする
					unitManageClient.LookupTimeout = 400;
					break;
				default:
					// 例外処理
					AssertInfo assertInfo = new AssertInfo(this.ToString(), "FileBrowseForm_Shown", "UnitManageClientCreate", "");
					DataManager.GetInstance().AddAssertInfo(assertInfo);

					unitManageClient = new UnitManageClient(csd.UnitConnectType, csd.IpAddress);
					break;
			}
			// タイムアウトを要求していますで、裁量で300秒指定
			// 更新、新規作成、上書き保存、保存先指定から。
			unitManageClient.ConnectTimeout = 10000;
			unitManageClient.DisconnectTimeout = 10000;
			unitManageClient.Timeout = 300000;
			unitManageClient.AsyncTimeout = 300000;
		}


		/// <summary>
		/// EnumWindows callback: it looks for a window of the fixed dialog class owned by this form
		/// and sets the text of its control with ID 1 to FileBrowserTransporbtnText, then returns
		/// false to stop. Windows of another class, with another owner, or lacking that control
		/// return true so the scan goes on.
		/// </summary>
		private bool OpenToDelete(IntPtr hWnd, IntPtr lp)
		{
			// A 256-character buffer for the class name; the returned count is not used.
			StringBuilder className = new StringBuilder(256);
			GetClassName(hWnd, className, 256);

			if ( className.ToString() != "#32770" )
				return true;

			// GW_OWNER yields the owner window, so dialogs opened by other windows are left as
			// they are.
			IntPtr _hWnd = GetWindow(hWnd, GW_OWNER);
			if ( this.Handle == _hWnd )
			{
				IntPtr hWnd_PushedButton = GetDlgItem(hWnd, 1);
				if ( hWnd_PushedButton == IntPtr.Zero )
					return true;

				SetWindowText(hWnd_PushedButton.ToInt32(), Properties.Resources.FileBrowserTransporbtnText);
				/* 一度文言が設定されれば問題ないので、繰り返し文言設定しなくてよい */
				return false;
			}
			return true;
		}

		/// <summary>
		/// After default handling, each time this form is deactivated (WM_ACTIVATE with
		/// WA_INACTIVE) it scans the top-level windows, so a dialog owned by this form that has
		/// just taken activation gets its button relabelled.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			if ( (m.Msg == WM_ACTIVATE) && ((int)m.WParam == WA_INACTIVE) )
			{
				// The delegate is a local that stays referenced for the whole synchronous
				// EnumWindows call, which is all the time native code uses it.
				EnumWindowsDelegate myCallBack = new EnumWindowsDelegate(OpenToDelete);
				EnumWindows(myCallBack, IntPtr.Zero);
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Container that owns the two image lists; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// CustomListView provides ColumnMinWidthList, which the constructor fills in column order.
		/// </summary>
		private CustomListView lsvFile;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderSize;
		private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label lblStatic001;
		private System.Windows.Forms.Button btnMove;
		private System.Windows.Forms.Button btnParentDirectory;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button btnUpdate;
		private CustomBrowserAdressTextBox txtAddress;
		/// <summary>
		/// Each worker is paired with a DoWork and a RunWorkerCompleted handler in
		/// InitializeComponent; every start waits in waitForm.ShowDialog until the completion
		/// handler closes it, so the next start finds the worker idle.
		/// </summary>
		private System.ComponentModel.BackgroundWorker fileListGetWorker;
		private System.ComponentModel.BackgroundWorker fileDeleteWorker;
		private System.ComponentModel.BackgroundWorker ConnectWorker;
		private System.Windows.Forms.Button btnTransportModule;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Releases only the designer components; waitForm is disposed in
			// FileBrowseForm_FormClosed.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: creates the controls, applies localized resources and wires the event
		/// handlers of this class. The key order of imageList1 fixes the ImageIndex values used in
		/// code: 0 folder, 1 cfg, 2 csv, 3 bin, 4 other. btnClose returns Cancel and is also the
		/// dialog's cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowseForm));
			this.btnClose = new System.Windows.Forms.Button();
			this.lsvFile = new CustomListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblStatic001 = new System.Windows.Forms.Label();
			this.btnMove = new System.Windows.Forms.Button();
			this.btnParentDirectory = new System.Windows.Forms.Button();
			this.btnDownload = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.btnDelete = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.txtAddress = new CustomBrowserAdressTextBox();
			this.fileListGetWorker = new System.ComponentModel.BackgroundWorker();
			this.fileDeleteWorker = new System.ComponentModel.BackgroundWorker();
			this.ConnectWorker = new System.ComponentModel.BackgroundWorker();
			this.btnTransportModule = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lsvFile
			// 
			this.lsvFile.AllowDrop = true;
			resources.ApplyResources(this.lsvFile, "lsvFile");
			this.lsvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderName,
				this.columnHeaderSize,
				this.columnHeaderDateTime});
			this.lsvFile.Name = "lsvFile";
			this.lsvFile.SmallImageList = this.imageList1;
			this.lsvFile.UseCompatibleStateImageBehavior = false;
			this.lsvFile.View = System.Windows.Forms.View.Details;
			this.lsvFile.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lsvFile_QueryContinueDrag);
			this.lsvFile.DoubleClick += new System.EventHandler(this.lsvFile_DoubleClick);
			this.lsvFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsvFile_DragDrop);
			this.lsvFile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvFile_ColumnClick);
			this.lsvFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.lsvFile_DragEnter);
			this.lsvFile.DragLeave += new System.EventHandler(this.lsvFile_DragLeave);
			this.lsvFile.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lsvFile_GiveFeedback);
			this.lsvFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvFile_KeyDown);
			this.lsvFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvFile_ItemDrag);
			// 
			// columnHeaderName
			// 
			resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
			// 
			// columnHeaderSize
			// 
			resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
			// 
			// columnHeaderDateTime
			// 
			resources.ApplyResources(this.columnHeaderDateTime, "columnHeaderDateTime");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "folder1.gif");
			this.imageList1.Images.SetKeyName(1, "cfg.ico");
			this.imageList1.Images.SetKeyName(2, "csv.ico");
			this.imageList1.Images.SetKeyName(3, "bin.ico");
			this.imageList1.Images.SetKeyName(4, "etc.ico");
			this.imageList1.Images.SetKeyName(5, "system.ico");
			this.imageList1.Images.SetKeyName(6, "evt.ico");
			// 
			// lblStatic001
			// 
			resources.ApplyResources(this.lblStatic001, "lblStatic001");
			this.lblStatic001.Name = "lblStatic001";
			// 
			// btnMove
			// 
			resources.ApplyResources(this.btnMove, "btnMove");
			this.btnMove.Name = "btnMove";
			this.btnMove.UseVisualStyleBackColor = true;
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// btnParentDirectory
			// 
			resources.ApplyResources(this.btnParentDirectory, "btnParentDirectory");
			this.btnParentDirectory.Name = "btnParentDirectory";
			this.btnParentDirectory.UseVisualStyleBackColor = true;
			this.btnParentDirectory.Click += new System.EventHandler(this.btnParentDirectory_Click);
			// 
			// btnDownload
			// 
			resources.ApplyResources(this.btnDownload, "btnDownload");
			this.btnDownload.ImageList = this.imageList2;
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "upload.ico");
			this.imageList2.Images.SetKeyName(1, "download.ico");
			this.imageList2.Images.SetKeyName(2, "delete.ico");
			this.imageList2.Images.SetKeyName(3, "rename.ico");
			this.imageList2.Images.SetKeyName(4, "directory.ico");
			this.imageList2.Images.SetKeyName(5, "direct.png");
			this.imageList2.Images.SetKeyName(6, "upload.png");
			this.imageList2.Images.SetKeyName(7, "download.png");
			this.imageList2.Images.SetKeyName(8, "delete.png");
			this.imageList2.Images.SetKeyName(9, "rename.png");
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.ImageList = this.imageList2;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// btnUpdate
			// 
			resources.ApplyResources(this.btnUpdate, "btnUpdate");
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// txtAddress
			// 
			resources.ApplyResources(this.txtAddress, "txtAddress");
			this.txtAddress.IsRequired = false;
			this.txtAddress.ItemName = null;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.StringValue = "";
			this.txtAddress.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtAddress_PreviewKeyDown);
			this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
			// 
			// fileListGetWorker
			// 
			this.fileListGetWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fileListGetWorker_DoWork);
			this.fileListGetWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileListGetWorker_RunWorkerCompleted);
			// 
			// fileDeleteWorker
			// 
			this.fileDeleteWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fileDeleteWorker_DoWork);
			this.fileDeleteWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileDeleteWorker_RunWorkerCompleted);
			// 
			// ConnectWorker
			// 
			this.ConnectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ConnectWorker_DoWork);
			this.ConnectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ConnectWorker_RunWorkerCompleted);
			// 
			// btnTransportModule
			// 
			resources.ApplyResources(this.btnTransportModule, "btnTransportModule");
			this.btnTransportModule.ImageList = this.imageList2;
			this.btnTransportModule.Name = "btnTransportModule";
			this.btnTransportModule.UseVisualStyleBackColor = true;
			this.btnTransportModule.Click += new System.EventHandler(this.btnTransportModule_Click);
			// 
			// FileBrowseForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnTransportModule);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.btnParentDirectory);
			this.Controls.Add(this.btnMove);
			this.Controls.Add(this.lblStatic001);
			this.Controls.Add(this.lsvFile);
			this.Controls.Add(this.btnClose);
			this.DialogCancelButton = this.btnClose;
			this.DoubleBuffered = true;
			this.MinimizeBox = false;
			this.Name = "FileBrowseForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.FileBrowseForm_Load);
			this.Shown += new System.EventHandler(this.FileBrowseForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileBrowseForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileBrowseForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region 構造体
		/// <summary>
		/// 非同期接続処理結果
		/// </summary>
		private struct ConnectWorkerResult
		{
			/// <summary>
			/// True when connecting failed; unitManageClientException then holds the cause, which
			/// FileBrowseForm_Shown rethrows.
			/// </summary>
			public bool bError;
			public UnitManageClientException unitManageClientException;
			/// <summary>
			/// True when the settings ask for authentication but an anonymous connect succeeded.
			/// </summary>
			public bool bUnnecessaryAuthentication;
			/// <summary>
			/// Set with bError false when the unit fails the model check; Shown tests it before
			/// bError.
			/// </summary>
			public bool bModelNameCheckError;
		}

		/// <summary>
		/// 非同期ファイル削除処理指示
		/// </summary>
		private struct DeleteFileWorkerInstraction
		{
			/// <summary>
			/// Absolute unit paths in selection order; the worker deletes them in this order.
			/// </summary>
			public string[] strUnitFile;
		}

		/// <summary>
		/// 非同期ファイル削除処理結果
		/// </summary>
		private struct DeleteFileWorkerResult
		{
			/// <summary>
			/// bError and bModelNameCheckError are never both true in one result; apError is filled
			/// only on errors, while btnDelete_Click reads the exception.
			/// </summary>
			public bool bError;
			public AppError apError;
			public UnitManageClientException unitManageClientException;
			public bool bModelNameCheckError;
		}
		#endregion
	}
}
