/*
 * Runs a network search for units on a background worker while a modal wait dialog blocks the
 * caller, then filters, sorts and lists the found units in a grid and hands the chosen address
 * back through SelectIpAddressData. Both workers follow the same handshake: the UI thread starts
 * the worker and calls waitForm.ShowDialog, the completion handler stores a result struct in a
 * field and closes the wait form, and only then does the caller read that field. Searches run when
 * the form is first shown and on each Update click. Each grid row keeps its UnitLookupInfo in
 * UserData, and closing with OK checks the chosen address against the other found units and can
 * cancel the close.
 */
using System;
using System.Net;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// オンラインユニット検索ウィンドウです。
	/// </summary>
	public partial class OnlineUnitSearch : DialogForm
	{
		/// <summary>
		/// エラークラスコードです。
		/// </summary>
		private const ushort CLASS_CODE = 1009;

		/// <summary>
		/// 見つかったユニットの情報の配列です。検索するたびに更新されます
		/// </summary>
		private UnitLookupInfo[] unitLookupInfo;

		/// <summary>
		/// ウィンドウを閉じたとき戻り値として返す選択されたIPアドレス情報です。
		/// </summary>
		private IpAddressData selectIpAddressData;
		// --------------------------------------------------
		/// <summary>
		/// ワーカースレッドのフラグ
		/// </summary>
		private ReCommunicationWorkerResult reCommunicationWorkerResult;

		/// <summary>
		/// ワーカースレッドのフラグ
		/// </summary>
		private UnitConfirmWorkerResult unitConfirmWorkerResult;

		/// <summary>
		/// Shared by both workers and reused for every search and confirm: each handshake shows it
		/// modally and the matching completion handler closes it. It is disposed only in
		/// FormClosed, so it lives as long as this form.
		/// </summary>
		private WaitForm waitForm = new WaitForm();

		// --------------------------------------------------
		#region プロパティ
		/// <summary>
		/// ウィンドウを閉じたとき戻り値として返す選択されたIPアドレス情報を取得します。
		/// </summary>
		public IpAddressData SelectIpAddressData
		{
			get { return selectIpAddressData; }
		}
		#endregion

		// --------------------------------------------------
		#region コンストラクタ
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public OnlineUnitSearch()
		{
			InitializeComponent();
			// Turns on single-column sorting for the grid; Redraw also sorts by column 1 after
			// every fill.
			grdUnitList.AllowSorting = AllowSortingEnum.SingleColumn;
		}
		#endregion

		// --------------------------------------------------
		#region イベントハンドラ
		/// <summary>
		/// フォームロードイベント
		/// </summary>
		/// <param name="sender">イベントハンドラのパラメータ(未使用)</param>
		/// <param name="e">イベントハンドラのパラメータ(未使用)</param>
		private void OnlineUnitSearch_Load(object sender, EventArgs e)
		{
			// 変数を初期化
			this.selectIpAddressData = new IpAddressData();
		}

		/// <summary>
		/// オンラインユニット通信
		/// </summary>
		private void ReCommunication()
		{
			// ShowDialog blocks here while still pumping messages, so
			// reCommunicationWorker_RunWorkerCompleted runs on this UI thread, stores
			// reCommunicationWorkerResult and closes the wait form; only after ShowDialog returns
			// is that field read below.
			try
			{
				// オンラインユニット検索プロセスが別スレッドで処理を実行する
				reCommunicationWorker.RunWorkerAsync();

				// 結果を取得
				waitForm.lblStatus.Text = Resources.NowConnectingPleaseUnitSearchMessage;
				waitForm.ShowDialog(this);
				// 戻り値取得
				if (this.reCommunicationWorkerResult.bError)
				{
					// A failure captured on the worker thread is rethrown here so the catch below
					// reports it on the UI thread.
					throw this.reCommunicationWorkerResult.unitLookupClientException;
				}

				// 戻り値取得
				this.unitLookupInfo = this.reCommunicationWorkerResult.unitLookupInfo;

			}
			catch (UnitLookupClientException e)
			{
				// The message puts the text mapped from the library error code on the first line
				// and the general search-failed text on the second.
				CtrlError err = new CtrlError(GuiIconIdType.Error, OnlineUnitSearch.CLASS_CODE, 0, string.Format("{0}\r\n{1}", UlceErrorCode2ErrorMessage(e.ErrorCode), Resources.FailToSerchUnitMessage));
				err.ShowMessageBox(this);

				// IOエラーの場合ウィンドウを閉じる
				if (e.ErrorCode == UnitLookupClientError.IO_ERROR)
				{
					// Only an IO_ERROR closes the dialog; other errors leave it open with an empty
					// list.
					this.Close();
				}

				// An empty array lets both callers set the grid to just its header row (Length + 1
				// = 1) without a null check.
				this.unitLookupInfo = new UnitLookupInfo[0];

				return;
			}

			if (this.unitLookupInfo != null)
			{
				// ループバックアドレスをすり抜けるのを止める処置
				// 長さ4以外を除くユニットの取得数をカウント
				int length4Count = 0;
				// Two passes: the first counts entries whose address is 4 bytes long (IPv4) so the
				// second can fill an array of exactly that size, dropping 16-byte IPv6 addresses.
				// For 5 results with 2 IPv6 entries, length4Count is 3 and LookupInfo4 holds 3
				// entries.
				for (int i = 0; i < this.unitLookupInfo.Length; i++)
				{
					// フィルタリングを行い検索結果にループバックアドレスが返ってこないようにする
					if (this.unitLookupInfo[i].IPAddress.GetAddressBytes().Length == 4)
					{
						length4Count++;
					}
				}

				// 長さ4以外を除くユニットを取り出すループ
				UnitLookupInfo[] LookupInfo4 = new UnitLookupInfo[length4Count];
				int index = 0;
				for (int j = 0; j < this.unitLookupInfo.Length; j++)
				{
					// フィルタリングを行い検索結果にループバックアドレスが返ってこないようにする
					if (this.unitLookupInfo[j].IPAddress.GetAddressBytes().Length == 4)
					{
						LookupInfo4[index] = this.unitLookupInfo[j];
						index++;
					}
				}
				// 戻り値複写
				unitLookupInfo = LookupInfo4;
			}

			// Reached with an empty array when the search returned nothing or every entry was
			// filtered out; an information box is shown and callers get an empty array.
			if (this.unitLookupInfo == null || this.unitLookupInfo.Length <= 0)
			{
				CtrlError err = new CtrlError(GuiIconIdType.Information, OnlineUnitSearch.CLASS_CODE, 0, Resources.OnlineUnitSearchUnitNotFoundMessage);
				err.ShowMessageBox();
				this.unitLookupInfo = new UnitLookupInfo[0];
				return;
			}

			// More than 1024 units only shows an information message; the whole array is still
			// kept and listed.
			if (this.unitLookupInfo.Length > 1024)
			{
				CtrlError err = new CtrlError(GuiIconIdType.Information, OnlineUnitSearch.CLASS_CODE, 0, Resources.OnlineUnitSearchUnitDisplyaFullMessage);
				err.ShowMessageBox();
			}

			// 全てのユニットが見つかったらソートする
			if (this.unitLookupInfo != null && this.unitLookupInfo.Length > 1)
			{
				// Orders by address bytes through UnitLookUpInfoComp; arrays of 0 or 1 entry skip
				// the sort.
				Array.Sort<UnitLookupInfo>(this.unitLookupInfo, new UnitLookUpInfoComp());
			}
		}

		/// <summary>
		/// リドロー
		/// </summary>
		private void Redraw()
		{
			// 残っている要素をクリア
			for (int i = 1; i < grdUnitList.Rows.Count; i++)
			{
				// Row 0 is the header, so data rows start at 1; columns 1 to 3 hold address, host
				// name and comment.
				Row row = grdUnitList.Rows[i];
				row[1] = null;
				row[2] = null;
				row[3] = null;
			}

			// グリッドに最新の情報を挿入する
			if (this.unitLookupInfo != null)
			{
				string comment;
				string hostname;
				for (int j = 0; j < this.unitLookupInfo.Length; j++)
				{
					int r = j + 1;
					hostname = this.unitLookupInfo[j].HostName;
					comment = this.unitLookupInfo[j].Comment;
					// Only the comment's first line is shown: a comment of Line A, a newline, then
					// Line B is listed as Line A.
					int n = comment.IndexOf("\n");
					if (n != -1)
					{
						comment = comment.Remove(n);
					}
					// Row r is j + 1 because of the header row; the callers set Rows.Count to
					// Length + 1 beforehand, so every row index exists.
					grdUnitList.Rows[r][1] = this.unitLookupInfo[j].IPAddress;
					grdUnitList.Rows[r][2] = hostname;
					grdUnitList.Rows[r][3] = comment;
					// UserData keeps the lookup record with its row, so confirm, double-click and
					// closing read the unit from the selected row even after the grid reorders
					// rows.
					grdUnitList.Rows[r].UserData = this.unitLookupInfo[j];
				}
			}

			// ソートして1行目を反転カーソル状態にする。 
			grdUnitList.Sort(SortFlags.Ascending, 1);
			// Selects the first data row when any unit exists; with only the header row nothing is
			// selected.
			if (grdUnitList.Rows.Count > 1)
			{
				grdUnitList.Select(1, 1);
			}

			//ボタンの状態を更新する
			DataChanged(null, new EventArgs());
		}

		/// <summary>
		/// 選択が変更されたら呼ばれる
		/// </summary>
		/// <param name="sender">イベントハンドラのパラメータ(未使用)</param>
		/// <param name="e">イベントハンドラのパラメータ(未使用)</param>
		private void DataChanged(object sender, EventArgs e)
		{
			if (this.unitLookupInfo != null)
			{
				CellRange cellRange = grdUnitList.Selection;
				// Row r1 maps to array index r1 - 1: with 3 units, rows 1 to 3 give 0 to 2 and
				// enable Confirm and OK, while the header row gives -1 and disables them. Cancel
				// and Update stay enabled in every case.
				int selectedCel = cellRange.r1 - 1;

				//表示しているユニット分ならok
				if (((0 <= selectedCel) && (selectedCel) < this.unitLookupInfo.Length))
				{
					btnUnitConfirm.Enabled = true;
					btnOK.Enabled = true;
					btnCancel.Enabled = true;
					btnUpdate.Enabled = true;

				}
					//ユニットがないのはだめ
				else
				{
					btnUnitConfirm.Enabled = false;
					btnOK.Enabled = false;
					btnCancel.Enabled = true;
					btnUpdate.Enabled = true;
				}
			}
				//ユニットがないのは右に同じ
			else
			{
				btnUnitConfirm.Enabled = false;
				btnOK.Enabled = false;
				btnCancel.Enabled = true;
				btnUpdate.Enabled = true;
			}
		}

		/// <summary>
		/// イベントハンドラ
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void btnUnitConfirm_Click(object sender, EventArgs e)
		{
			// 砂時計表示(一応)
			using (WaitCursol waitCrosor = new WaitCursol(this))
			{
				// 選択カーソルのIPアドレス、ホスト名を保存しておく
				CellRange cellRange = grdUnitList.Selection;
				// The unit comes from the selected row's UserData rather than from an array index.
				UnitLookupInfo unitLookupInfo = (UnitLookupInfo)grdUnitList.Rows[cellRange.r1].UserData;

				try
				{
					// 接続を確認する
					UnitConfirmWorkerInstraction unitConfirmWorkerInstraction;
					unitConfirmWorkerInstraction.unitLunitLookupInfoConfirm = unitLookupInfo;
					// The chosen unit reaches the worker in a struct passed as RunWorkerAsync's
					// argument; the wait form then blocks until
					// unitConfirmWorker_RunWorkerCompleted stores unitConfirmWorkerResult and
					// closes it.
					this.unitConfirmWorker.RunWorkerAsync(unitConfirmWorkerInstraction);

					// 結果を取得
					this.waitForm.lblStatus.Text = Resources.NowUnitConfirmingPleaseUnitSearchMessage;
					this.waitForm.ShowDialog(this);
					if (this.unitConfirmWorkerResult.bError)
					{
						throw this.unitConfirmWorkerResult.unitLookupClientException;
					}
				}
				catch (UnitLookupClientException exception)
				{
					// On success nothing is shown; on failure the mapped error text and the
					// confirm-failed text are displayed, and an IO_ERROR also closes the dialog.
					CtrlError err = new CtrlError(GuiIconIdType.Error, OnlineUnitSearch.CLASS_CODE, 0, string.Format("{0}\r\n{1}", UlceErrorCode2ErrorMessage(exception.ErrorCode), Resources.FailToConfirmUnitMessage));
					err.ShowMessageBox(this);

					if (exception.ErrorCode == UnitLookupClientError.IO_ERROR)
					{
						// ウィンドウを閉じる
						this.Close();
					}
					return;
				}
			}
		}

		/// <summary>
		/// OKボタン押下
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 更新ボタン押下
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// 砂時計表示
			using (WaitCursol waitCrosor = new WaitCursol(this))
			{
				// The wait cursor covers only the search; the grid is resized and redrawn after
				// it.
				this.ReCommunication();
			}

			// 保存し直して再表示 
			grdUnitList.Rows.Count = this.unitLookupInfo.Length + 1;
			// Rows.Count was just set to one header row plus one row per unit, for example 4 rows
			// for 3 units, which Redraw's row indexing relies on.
			this.Redraw();
		}

		/// <summary>
		/// フォームがクローズしたらIPアドレス情報を保存する
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void OnlineUnitSearch_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close, but only an OK result checks and stores a selection; Cancel or
			// the close box leaves selectIpAddressData as Load created it.
			Form form = (Form)sender;

			// OKボタン押下
			if (form.DialogResult == DialogResult.OK)
			{
				// 選択カーソルのIPアドレス、ホスト名を保存しておく
				CellRange cellRange = grdUnitList.Selection;
				int intCellNumber = cellRange.r1 - 1;

				// The duplicate check indexes the array with r1 - 1, while the value stored below
				// comes from the row's UserData.
				IPAddress ipaddress = this.unitLookupInfo[intCellNumber].IPAddress;

				// IPアドレスを他のユニットと被っていないか検査
				for (int i = 0; i < this.unitLookupInfo.Length; i++)
				{
					if (i != intCellNumber)
					{
						// Addresses are compared as the uint from AppUtil.IPAddressToUint; a match
						// with any other entry shows a message and sets e.Cancel so the dialog
						// stays open.
						uint u32IPAddress = AppUtil.IPAddressToUint(ipaddress);
						uint ui32Otheripaddress = AppUtil.IPAddressToUint(this.unitLookupInfo[i].IPAddress);

						if (u32IPAddress == ui32Otheripaddress)
						{
							CtrlError err = new CtrlError(GuiIconIdType.Information, OnlineUnitSearch.CLASS_CODE, 0, Resources.OnlineUnitSearchIpAddressOverlapMessage);
							err.ShowMessageBox();
							e.Cancel = true;
							return;
						}
					}
				}

				UnitLookupInfo unitLookupInfo = (UnitLookupInfo)grdUnitList.Rows[cellRange.r1].UserData;

				// 引数を保存
				selectIpAddressData.UiIpAddress = AppUtil.IPAddressToUint(unitLookupInfo.IPAddress);
				selectIpAddressData.BEnabled = true;
			}
		}

		/// <summary>
		/// オンラインユニット検索が表示されたら動作 オンラインユニットを検索する
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void OnlineUnitSearch_Shown(object sender, EventArgs e)
		{
			//検索結果を取得する
			this.ReCommunication();

			// 保存し直して再表示
			this.grdUnitList.Rows.Count = this.unitLookupInfo.Length + 1;
			// The same resize-and-redraw sequence as the Update handler, run once when the form is
			// first shown.
			this.Redraw();
		}

		/// <summary>
		/// ウィンドウクローズ
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void OnlineUnitSearch_FormClosed(object sender, FormClosedEventArgs e)
		{
			//waitFormをDispose
			this.waitForm.Dispose();
		}
		#endregion

		// --------------------------------------------------
		#region ワーカースレッド
		/// <summary>
		/// オンラインユニット検索に使用するフラグです
		/// </summary>
		private struct ReCommunicationWorkerResult
		{
			/// <summary>
			/// エラー発生なし：false  エラー発生あり：true
			/// </summary>
			public bool bError;

			/// <summary>
			/// 戻り値として取得したユニットクライアント例外です。
			/// </summary>
			public UnitLookupClientException unitLookupClientException;

			/// <summary>
			/// 戻り値として取得したユニット情報の配列です。
			/// </summary>
			public UnitLookupInfo[] unitLookupInfo;
		}

		/// <summary>
		/// オンラインユニット検索プロセスが別スレッドで処理を実行する
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void reCommunicationWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			//スレッドのカルチャをUICultureにする
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

			// オプション、引数の取得
			UnitLookupInfo[] unitLookupInfo;

			// オンラインユニット検索に通信
			using (UnitLookupClient unitLookupClient = new UnitLookupClient())
			{
				// Both timeouts take the text box value times 1000; the box allows 1 to 99 with a
				// default of 2, which gives 2000.
				try
				{
					unitLookupClient.Open();
					unitLookupClient.TotalLookupTimeout = this.txtLookuptime.IntValue * 1000;
					unitLookupClient.LookupTimeout = this.txtLookuptime.IntValue * 1000;
					unitLookupInfo = unitLookupClient.Lookup();
					unitLookupClient.Close();
				}
				catch (UnitLookupClientException exception)
				{
					// エラー情報を取得
					ReCommunicationWorkerResult reCommunicationWorkerResult;
					// Only UnitLookupClientException is packed into the result struct, which the
					// completion handler reads back from e.Result.
					reCommunicationWorkerResult.bError = true;
					reCommunicationWorkerResult.unitLookupClientException = exception;
					reCommunicationWorkerResult.unitLookupInfo = null;
					e.Result = reCommunicationWorkerResult;
					return;
				}
			}
			// 結果を取得
			{
				ReCommunicationWorkerResult reCommunicationWorkerResult;
				// Success path: no exception and the raw lookup array, which ReCommunication then
				// filters and sorts on the UI thread.
				reCommunicationWorkerResult.bError = false;
				reCommunicationWorkerResult.unitLookupClientException = null;
				reCommunicationWorkerResult.unitLookupInfo = unitLookupInfo;
				e.Result = reCommunicationWorkerResult;
				return;
			}

		}

		/// <summary>
		/// オンラインユニット検索プロセスが別スレッドでの処理が完了して呼ばれる
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void reCommunicationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// 別スレッドからの戻り値を取得
			ReCommunicationWorkerResult returnValue = (ReCommunicationWorkerResult)e.Result;
			// Runs on the UI thread; storing the result before closing the wait form lets
			// ShowDialog's caller read it as soon as ShowDialog returns.
			this.reCommunicationWorkerResult = returnValue;

			// WaitFormを閉じる
			this.waitForm.Close();
		}

		/// <summary>
		/// ユニット確認に使用するフラグです
		/// </summary>
		private struct UnitConfirmWorkerInstraction
		{
			/// <summary>
			/// 検索対象のユニット情報
			/// </summary>
			public UnitLookupInfo unitLunitLookupInfoConfirm;
		}

		/// <summary>
		/// ユニット確認に使用するフラグです
		/// </summary>
		private struct UnitConfirmWorkerResult
		{
			/// <summary>
			/// エラー発生なし：false  エラー発生あり：true
			/// </summary>
			public bool bError;

			/// <summary>
			/// 戻り値として取得したユニットクライアント例外です。
			/// </summary>
			public UnitLookupClientException unitLookupClientException;
		}

		/// <summary>
		/// ユニット確認プロセスが別スレッドで処理を実行する
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void unitConfirmWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			//スレッドのカルチャをUICultureにする
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

			// オプション、引数の取得
			UnitConfirmWorkerInstraction unitConfirmWorkerInstraction = (UnitConfirmWorkerInstraction)e.Argument;
			// The argument is the struct passed to RunWorkerAsync in btnUnitConfirm_Click.
			UnitLookupInfo unitLookupInfoConfirm = unitConfirmWorkerInstraction.unitLunitLookupInfoConfirm;

			// オンラインユニット検索に通信
			using (UnitLookupClient unitLookupClient = new UnitLookupClient())
			{
				try
				{
					unitLookupClient.Open();
					// Open, Confirm and Close run on one client; a UnitLookupClientException from
					// any of them becomes an error result.
					unitLookupClient.Confirm(unitLookupInfoConfirm);
					unitLookupClient.Close();
				}
				catch (UnitLookupClientException exception)
				{
					// エラー時情報を取得
					UnitConfirmWorkerResult unitConfirmWorkerResult;
					unitConfirmWorkerResult.bError = true;
					unitConfirmWorkerResult.unitLookupClientException = exception;
					e.Result = unitConfirmWorkerResult;
					return;
				}
			}
			// 結果を取得
			{
				UnitConfirmWorkerResult unitConfirmWorkerResult;
				unitConfirmWorkerResult.bError = false;
				unitConfirmWorkerResult.unitLookupClientException = null;
				e.Result = unitConfirmWorkerResult;
				return;
			}

		}

		/// <summary>
		/// ユニット確認プロセスが別スレッドでの処理が完了して呼ばれる
		/// </summary>
		/// <param name="sender">イベントハンドラ</param>
		/// <param name="e">イベントハンドラ</param>
		private void unitConfirmWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// 別スレッドからの戻り値を取得
			UnitConfirmWorkerResult returnValue = (UnitConfirmWorkerResult)e.Result;
			// As with the search worker, the result is stored before the wait form closes so
			// btnUnitConfirm_Click can read it after ShowDialog returns.
			this.unitConfirmWorkerResult = returnValue;

			// WaitFormを閉じる
			this.waitForm.Close();
		}

		
		#endregion

		// --------------------------------------------------
		#region "オンラインユニット検索ライブラリ（UlceIoStateCode.cs）のエラーをエラーメッセージ変換テーブル"
		/// <summary>
		/// UnitLookupClientError変換 メッセージテキスト
		/// </summary>
		/// <param name="unitLookupClientError">UnitLookupClientError列挙型のエラー</param>
		/// <returns>変換した文字列</returns>
		private string UlceErrorCode2ErrorMessage(UnitLookupClientError unitLookupClientError)
		{
			// "オンラインユニット検索ライブラリ（UlceIoStateCode.cs）のエラーをエラーメッセージ変換テーブル"
			switch (unitLookupClientError)
			{
				// Maps each library error to its resource text; codes not listed fall through to
				// the same unknown-error message as UNKNOWN_ERROR.
				case UnitLookupClientError.GENERAL_ERROR:/* 1*/
					return Resources.UlceGeneralErrorMessage;

				case UnitLookupClientError.UNKNOWN_ERROR:/* 2*/
					return Resources.UlceUnknownErrorMessage;

				case UnitLookupClientError.PORT_NOT_OPENED:/*103*/
					return Resources.UlcePortNotOpenedMessage;

				case UnitLookupClientError.IO_ERROR:/*102*/
					return Resources.UlceIoErrorMessage;

				case UnitLookupClientError.TIMEOUT:/*101*/
					return Resources.UlceTimeoutErrorMessage;

				default:
					return Resources.UlceUnknownErrorMessage;
			}
		}
		#endregion

		#region ユニットリストのダブルクリックイベント処理
		/// <summary>
		/// ユニットリストのダブルクリック処理　選択したユニットでOKとする
		/// </summary>
		/// <param name="sender">ダブルクリックイベントハンドラ</param>
		/// <param name="e">ダブルクリックイベントハンドラ</param>
		private void grdUnitList_DoubleClick(object sender, EventArgs e)
		{
			// Three guards: the double-click must be on columns 1 to 3, on a data row, and on the
			// currently selected row, or it does nothing.
			if (this.grdUnitList.MouseCol < 1 || grdUnitList.MouseCol > 3)
			{
				return;
			}
			if (this.grdUnitList.MouseRow < 1 || grdUnitList.MouseRow >= grdUnitList.Rows.Count)
			{
				return;
			}
			if (this.grdUnitList.MouseRow != grdUnitList.RowSel)
			{
				return;
			}

			// 選択カーソルのIPアドレス、ホスト名を保存しておく
			UnitLookupInfo unitLookupInfo = (UnitLookupInfo)grdUnitList.Rows[grdUnitList.Selection.r1].UserData;

			// 引数を保存
			selectIpAddressData.UiIpAddress = AppUtil.IPAddressToUint(unitLookupInfo.IPAddress);
			// Setting DialogResult to OK and closing runs FormClosing, which repeats the duplicate
			// check and can cancel this close.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion
	}
}
