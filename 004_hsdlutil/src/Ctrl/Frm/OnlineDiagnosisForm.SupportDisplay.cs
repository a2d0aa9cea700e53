/*
 * Fills and clears the diagnosis tabs of the online diagnosis dialog from the raw response buffer
 * byCommData. Each *_Display method wraps byCommData in a BinaryReader, skips the 2-byte command
 * field and the 4-byte length, then reads fixed-width little-endian fields in order and writes
 * formatted text into grids and text boxes; the matching *_Display_Clear empties the same controls
 * and disables the tab's action button. Several displays check moduleMode first and show "-"
 * placeholders when the tab does not apply. The *_Support_Func_Control helpers gray out or restore
 * optional sections, depending on whether ireciveByteNum says the response carries them. The click
 * handlers start unitControlWorker, block on the modal wait form, then report control_result.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.ComLib;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// オンライン診断フォームクラス
	/// </summary>
	public partial class OnlineDiagnosisForm : DialogForm
	{

		#region privateメソッド
		#region FTP診断機能有無制御
		/// <summary>
		/// Styles the FTP buffer grid as supported (black header text, white cells) or unsupported
		/// (header and cells in ControlDark, values emptied).
		/// </summary>
		private void FTP_Support_Func_Control(bool bsupportflag)
		{

			//FTP機能対応
			grdFTPbuffer.Styles.Add("Support_cell");
			// Both named styles are added on every call, and each branch then sets the colors
			// itself.
			grdFTPbuffer.Styles.Add("Support_header");
			if (bsupportflag == true)
			{
                grdFTPbuffer.Styles["Support_header"].ForeColor = Color.Black;
				// The header range spans rows 0-2 and columns 0-2. The data range is applied after
				// it, so cells (1,1)-(2,2) end up with the cell style and the header style stays
				// only on row 0 and column 0; in the other order the header style would cover the
				// data cells.
				CellRange cr = grdFTPbuffer.GetCellRange(0, 0, 2, 2);
				cr.Style = grdFTPbuffer.Styles["Support_header"];
				CellRange cr2 = grdFTPbuffer.GetCellRange(1, 1, 2, 2);
				cr2.Style = grdFTPbuffer.Styles["Support_cell"];
				cr2.Style.BackColor = Color.White;
			}
			else
			{
				 // Grays the header text to match the grayed cells so the whole block reads as
				 // unavailable.
				 grdFTPbuffer.Styles["Support_header"].ForeColor = SystemColors.ControlDark;
				 CellRange cr = grdFTPbuffer.GetCellRange(0, 0, 2, 2);
				cr.Style = grdFTPbuffer.Styles["Support_header"];
				CellRange cr2 = grdFTPbuffer.GetCellRange(1, 1, 2, 2);
				cr2.Style = grdFTPbuffer.Styles["Support_cell"];
				cr2.Style.BackColor = SystemColors.ControlDark;

                Column clm = grdFTPbuffer.Cols[1];
                Column clmerr = grdFTPbuffer.Cols[2];

				// Starts at row 1 so the header row 0 keeps its captions; only value columns 1 and
				// 2 are blanked.
				for (int i = 1; i < grdFTPbuffer.Rows.Count; i++)
				{
					clm[i] = string.Empty;
					clmerr[i] = string.Empty;
				}
			}
		}

		#endregion

		#region メール診断
		/// <summary>
		/// メール診断結果画面展開
		/// </summary>
		private void MailStatus_Display()
		{
			//EXイベントタイプの場合はアクセス不可
			if(moduleMode == ModuleMode.EX_EVENT)
			{
				// EX event mode shows "-" in every mail field, writes the row captions again and
				// disables buffer clearing; byCommData is not read at all.
				txtMailOk.Text = "-";
				txtMailError.Text = "-";
				txtMailErrarCode.Text = "-";

				grdMailBuffer[1, 0] = Properties.Resources.MailDiagnosisSendBufferNumberText;
                grdMailBuffer[1, 1] = "-";
                grdMailBuffer[1, 2] = "-";

                grdMailBuffer[2, 0] = Properties.Resources.MailDiagnosisSendBufferUsagerateText;
                grdMailBuffer[2, 1] = "-";
                grdMailBuffer[2, 2] = "-";

                btnMailBufferClear.Enabled = false;

				return;
			}

            // Column 1 holds the normal-end figures and column 2 holds the error figures for grid
            // rows 1 (buffer count) and 2 (usage rate).
            Column clm = grdMailBuffer.Cols[1];
            Column clm2 = grdMailBuffer.Cols[2];

			// Layout read below: 2 bytes command, 4 bytes length, 2 bytes error code shown as hex,
			// then 4 bytes normal-end count and 4 bytes error-end count, which is 16 bytes in all.
			using (MemoryStream ms = new MemoryStream(byCommData))
            {
				using (BinaryReader br = new BinaryReader(ms))
                {
					//コマンド制御用
					br.ReadBytes(2);
					//応答データ長
					br.ReadInt32();

					//エラー代表コード
					this.txtMailErrarCode.Text = string.Format(Properties.Resources.FormatHexToStringText, br.ReadUInt16());

					//メール正常終了
					this.txtMailOk.Text = string.Format(Properties.Resources.FormatDecToStringText, br.ReadUInt32());

					//メールエラー終了
					this.txtMailError.Text = string.Format(Properties.Resources.FormatDecToStringText, br.ReadUInt32());

                    // The fields read so far take 2+4+2+4+4 = 16 bytes, so a larger received count
                    // means the send-buffer block (three UInt32 counts and two UInt16 rates, 16
                    // more bytes) follows. Otherwise the buffer grid is grayed out and nothing
                    // more is read.
                    if (ireciveByteNum > 16)
                    {
                        Mail_Support_Func_Control(true);

                        //送信バッファ数
                        uint maildiagbufferinfor = br.ReadUInt32();
                        //送信バッファ正常終了数
                        uint maildiagbufferinfor1 = br.ReadUInt32();
                        //送信バッファエラー終了数
                        uint maildiagbufferinfor2 = br.ReadUInt32();
                        //送信バッファ使用率
                        uint maildiagbufferrate1 = br.ReadUInt16();
                        //送信バッファ使用率エラー
                        uint maildiagbufferrate2 = br.ReadUInt16();

                        // A buffer total of zero would make "n / 0" meaningless, so all four cells
                        // show "-".
                        if (maildiagbufferinfor == 0)
                        {
                            clm[1] = string.Format("-");
                            clm[2] = string.Format("-");

                            clm2[1] = string.Format("-");
                            clm2[2] = string.Format("-");
                        }
                        else
                        {
                            // Shows done over total, for example 7 normal ends out of 10 buffers
                            // gives "7 / 10". The rate is padded to width 3, so 5 becomes "  5%".
                            clm[1] = string.Format("{0} / {1}", maildiagbufferinfor1, maildiagbufferinfor);
                            clm[2] = string.Format("{0,3}%", maildiagbufferrate1);

                            clm2[1] = string.Format("{0} / {1}", maildiagbufferinfor2, maildiagbufferinfor);
                            clm2[2] = string.Format("{0,3}%", maildiagbufferrate2);
                        }
                    }
                    else
                    {
                        Mail_Support_Func_Control(false);
                    }
				}
            }
            
			// Reached for every non-EX response, including one without the buffer block.
			btnMailBufferClear.Enabled = true;

		}

		/// <summary>
		/// メール診断画面クリア
		/// </summary>
		private void MailStatus_Display_Clear()
		{
			// Resets to the supported styling, so a response without the buffer block can gray the
			// grid again from a known state.
			txtMailOk.Text = string.Empty;
            txtMailError.Text = string.Empty;
            txtMailErrarCode.Text = string.Empty;

            Column clm = grdMailBuffer.Cols[1];
            Column clm2 = grdMailBuffer.Cols[2];

            for (int inx = 1; inx < grdMailBuffer.Rows.Count; inx++)
            {
                clm[inx] = string.Empty;
                clm2[inx] = string.Empty;
            }

            Mail_Support_Func_Control(true);

            btnMailBufferClear.Enabled = false;          
		}
		#endregion //メール診断

		#region メール診断機能有無制御
		/// <summary>
		/// Same style logic as the FTP helper, applied to the mail buffer grid.
		/// </summary>
		private void Mail_Support_Func_Control(bool bsupportflag)
		{

			//メール機能対応
			grdMailBuffer.Styles.Add("Support_cell");
			grdMailBuffer.Styles.Add("Support_header");
			if (bsupportflag == true)
			{
                grdMailBuffer.Styles["Support_header"].ForeColor = Color.Black;
				// The range order matters here as in the FTP helper: the data cells must get their
				// style after the wider header range.
				CellRange cr = this.grdMailBuffer.GetCellRange(0, 0, 2, 2);
				cr.Style = this.grdMailBuffer.Styles["Support_header"];
				CellRange cr2 = this.grdMailBuffer.GetCellRange(1, 1, 2, 2);
				cr2.Style = this.grdMailBuffer.Styles["Support_cell"];
				cr2.Style.BackColor = Color.White;
			}
			else
			{
                grdMailBuffer.Styles["Support_header"].ForeColor = SystemColors.ControlDark;
				CellRange cr = this.grdMailBuffer.GetCellRange(0, 0, 2, 2);
				cr.Style = this.grdMailBuffer.Styles["Support_header"];
				CellRange cr2 = this.grdMailBuffer.GetCellRange(1, 1, 2, 2);
				cr2.Style = this.grdMailBuffer.Styles["Support_cell"];
				cr2.Style.BackColor = SystemColors.ControlDark;

                Column clm = this.grdMailBuffer.Cols[1];
                Column clmerr = this.grdMailBuffer.Cols[2];

				// Row 0 holds the headers and is skipped; the later value rows are emptied.
				for (int i = 1; i < grdMailBuffer.Rows.Count; i++)
				{
					clm[i] = string.Empty;
					clmerr[i] = string.Empty;
				}
			}
		}

		#endregion

		#region ユニット診断
		/// <summary>
		/// ユニット診断結果画面展開
		/// </summary>
		private void UnitControl_Display()
		{

			// Layout: 2 bytes command, 4 bytes length, 2 bytes card access status; when more bytes
			// are present, 4 bytes total KB, 4 bytes free KB, 2 bytes usage rate and 2 bytes
			// signed folder status follow.
			using (MemoryStream ms = new MemoryStream(byCommData))
			{
				using (BinaryReader br = new BinaryReader(ms))
                {
					//コマンド制御用
					br.ReadBytes(2);
					//応答データ長
					br.ReadInt32();


					//CFカードアクセス状態
					UInt16 cfstatus = br.ReadUInt16();

					// Status 0, 1 and 2 pick a text; any other value leaves txtCFAccess as it was.
					switch (cfstatus)
					{
						case 0x0000:
							this.txtCFAccess.Text = Properties.Resources.OnlineDiagnosisCfNoneText;
							break;
						case 0x0001:
							this.txtCFAccess.Text = Properties.Resources.OnlineDiagnosisCfOkText;
							break;

						case 0x0002:
							this.txtCFAccess.Text = Properties.Resources.OnlineDiagnosisCfNgText;
							break;
					}

                    // The header plus the access status take 2+4+2 = 8 bytes, so more than 8
                    // received bytes means the capacity block is present.
                    if (ireciveByteNum > 8)
                    {
                        CF_Support_Func_Control(true);

                        // The current culture is saved before the thread culture is replaced, and
                        // it is put back after formatting so the change does not outlast this
                        // block.
                        CultureInfo culturetmp = CultureInfo.CurrentCulture;
                        CultureInfo myProvider = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                        int[] val = new int[] { 3 };
                        // Group size 3 makes "#,0" insert a group separator every three digits,
                        // for example 1048576 KB becomes "1,048,576" when the separator is a
                        // comma.
                        myProvider.NumberFormat.NumberGroupSizes = val;
                        Thread.CurrentThread.CurrentCulture = myProvider;
                        //全容量情報（KB）
                        uint cfmaxsize = br.ReadUInt32();
                        //空き容量情報（KB）
                        uint cffreespace = br.ReadUInt32();
                        //CFユーザ使用率
                        uint cfusespace = br.ReadUInt16();
                        //（注）フォルダの
                        //作成に失敗した
                        //場合、負の値と
                        //なる。
                        short cfDirectoryStatus = br.ReadInt16();

                        // A total size of zero means there is no capacity to show, so "-" is
                        // displayed and the folder status may replace the access text set above.
                        if (cfmaxsize == 0x00000000)
                        {
                            this.txtCFMaxSize.Text = "-";
                            this.txtCFFreeSpace.Text = "-";
                            this.txtCFUserate.Text = "-";

                            switch (cfDirectoryStatus)
                            {
                                // -8 and -6 share one error text; -7 and -9 get their own texts;
                                // any other value keeps the text chosen from the access status.
                                case -8:
                                case -6:
                                    this.txtCFAccess.Text = Properties.Resources.OnlineDiagnosisCfErrorText;
                                    break;
                                case -7:
                                    this.txtCFAccess.Text = Properties.Resources.OnlineDiagnosisCfFormatText;
                                    break;
                                case -9:
                                    this.txtCFAccess.Text = Properties.Resources.OnlineDiagnosisCfPrepareText;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            //全容量情報（KB）
                            this.txtCFMaxSize.Text = string.Format("{0:#,0}", cfmaxsize);


                            //空き容量情報（KB）
                            this.txtCFFreeSpace.Text = string.Format("{0:#,0}", cffreespace);


                            //CFユーザ使用率
                            this.txtCFUserate.Text = string.Format(Properties.Resources.FormatDecToStringText, cfusespace);
                        }

                        // Restores the culture saved before the capacity fields were formatted.
                        Thread.CurrentThread.CurrentCulture = culturetmp;
                    }
                    else
                    {
                        // Grays out and empties the capacity fields when the response stops after
                        // the access status.
                        CF_Support_Func_Control(false);
                    }
				}
            }
			// The access button is enabled after any unit response. The format controls are reset
			// only while bFormatCheck is false: the box becomes unchecked but clickable and the
			// format button stays off.
			this.btnExecuteCFAccess.Enabled = true;
			if (bFormatCheck == false)
			{
				chkFormat.Checked = false;
				chkFormat.Enabled = true;
				btnExecuteCFFormat.Enabled = false;
			}

		}

		/// <summary>
		/// ユニット診断画面クリア
		/// </summary>
		private void UnitControl_Display_Clear()
		{
			// Re-enables the capacity controls before emptying them, so the next display starts
			// from the supported state.
			CF_Support_Func_Control(true);
			
			this.txtCFMaxSize.Text = string.Empty;
			this.txtCFFreeSpace.Text = string.Empty;
			this.txtCFUserate.Text = string.Empty;

			this.txtCFAccess.Text = string.Empty;
			this.btnExecuteCFAccess.Enabled = false;

			// Unlike the display path, clearing also disables the format checkbox while
			// bFormatCheck is false.
			if (bFormatCheck == false)
			{
				chkFormat.Checked = false;
				chkFormat.Enabled = false;
				btnExecuteCFFormat.Enabled = false;
			}
		}
		/// <summary>
		/// Only toggles Enabled and empties text; unlike the grid helpers it does not change
		/// colors.
		/// </summary>
		private void CF_Support_Func_Control(bool bsupportflag)
		{
			if (bsupportflag == true)
			{
				this.txtCFMaxSize.Enabled = true;
				this.txtCFFreeSpace.Enabled = true;
				this.txtCFUserate.Enabled = true;
				this.labelcffree.Enabled = true;
				this.labelcfuserate.Enabled = true;
				this.labcfTotal.Enabled = true;
				this.labeltotalKB.Enabled = true;
				this.labelfreeKB.Enabled = true;
				this.labeluserateper.Enabled = true;
			}
			else
			{
				// Text is emptied before disabling so stale figures from an earlier response are
				// not shown grayed.
				this.txtCFMaxSize.Text = string.Empty;
				this.txtCFFreeSpace.Text = string.Empty;
				this.txtCFUserate.Text = string.Empty;

				this.txtCFMaxSize.Enabled = false;
				this.txtCFFreeSpace.Enabled = false;
				this.txtCFUserate.Enabled = false;
				this.labelcffree.Enabled = false;
				this.labelcfuserate.Enabled = false;
				this.labcfTotal.Enabled = false;
				this.labeltotalKB.Enabled = false;
				this.labelfreeKB.Enabled = false;
				this.labeluserateper.Enabled = false;
			}
		}

		#endregion //ユニット診断

		#region ロギング履歴
		/// <summary>
		/// ロギング履歴結果画面展開
		/// </summary>
		private void Logging_Display()
		{
			int gridindex;

			//EXイベントタイプの場合はアクセス不可
			if (moduleMode == ModuleMode.EX_EVENT)
			{

				// EX event mode writes "-" into the 64 rows below the fixed rows, in columns 1-3,
				// and returns before reading byCommData or touching the logging buffer copy.
				for (int index = 0; index < 64; index++)
				{
					gridindex = grdLogging.Rows.Fixed + index;
					grdLogging[gridindex, 1] = "-";
					grdLogging[gridindex, 2] = "-";
					grdLogging[gridindex, 3] = "-";
				}

				return;
			}
			
            Column clm = grdLogging.Cols[1];
            Column clm2 = grdLogging.Cols[2];
            Column clm3 = grdLogging.Cols[3];

			// Each row uses one 96-byte record: a 2-byte in-use flag, then either 64 name bytes, a
			// 2-byte run state, a 2-byte error code and 26 skipped bytes, or, when the flag is 0,
			// 94 skipped bytes.
			using (MemoryStream ms = new MemoryStream(byCommData))
                {
				using (BinaryReader br = new BinaryReader(ms))
                {
					//コマンド制御用
					br.ReadBytes(2);
					//応答データ長
					int dataLength = br.ReadInt32();
					// Row index 1 is the first data row, and each row reads exactly one record, so
					// the records must be in grid row order.
					for (int index = 1; index < grdLogging.Rows.Count; index++)
					{
						// A zero flag marks an unused entry; its 94 bytes are skipped so the next
						// record starts at the right offset.
						if (0 != br.ReadUInt16())
						{
							// The name bytes are turned into text by ByteToString together with
							// the length field read from the header.
							clm[index] = ByteToString(br.ReadBytes(64), dataLength);
							// Run state 0 shows the stopped text and any other value shows the
							// running text.
							if (0 == br.ReadUInt16())
							{
								clm2[index] = Properties.Resources.OnlineDiagnosisStoppingText;
							}
							else
							{
								clm2[index] = Properties.Resources.OnlineDiagnosisRunText;
							}

							//エラー履歴					
							UInt16 error = br.ReadUInt16();
							// Error 0 shows the no-error text; otherwise the code is formatted
							// with the hex format resource.
							if (0 == error)
							{
								clm3[index] = Properties.Resources.OnlineDiagnosisNoErrorText;
							}
							else
							{
								clm3[index] = string.Format(Properties.Resources.FormatHexToStringText, error);
							}
							// Skips the rest of the 96-byte record (2+64+2+2+26).
							br.ReadBytes(26);

						}
						else
						{
							br.ReadBytes(94);
							clm[index] = string.Empty;
							clm2[index] = string.Empty;
							clm3[index] = string.Empty;
						}

					}
				}
			}

			//制御通知用に値を更新
			lock (loggingCtrlLock)
			{
				// The whole response is copied under loggingCtrlLock into loggingSettingListData
				// so control requests can use the latest data. Array.Copy throws if that array is
				// shorter than byCommData.
				Array.Copy(byCommData, loggingSettingListData, byCommData.Length);
			}

			// Logging control becomes available only after a non-EX response has been shown.
			btnExecuteLoggingControl.Enabled = true;
		}

		/// <summary>
		/// ロギング履歴画面クリアー
		/// </summary>
		private void Logging_Display_Clear()
		{
            Column clm = grdLogging.Cols[1];
            Column clm2 = grdLogging.Cols[2];
            Column clm3 = grdLogging.Cols[3];

            // Row 0 is the header and is left as is.
            for (int inx = 1; inx < grdLogging.Rows.Count; inx++)
            {
                clm[inx] = string.Empty;
                clm2[inx] = string.Empty;
                clm3[inx] = string.Empty;
            }

			this.btnExecuteLoggingControl.Enabled = false;
		}
		#endregion //ロギング履歴

		#region イベント履歴
		/// <summary>
		/// イベント履歴結果画面展開
		/// </summary>
		private void Event_Display()
		{
			int gridindex;

			//EXイベントタイプの場合はアクセス不可
			if(moduleMode == ModuleMode.EX_EVENT)
			{

                // Same placeholder handling as the logging tab, for the event grid.
                for (int index = 0; index < 64; index++)
				{
					gridindex = grdEvent.Rows.Fixed + index;
					grdEvent[gridindex,1] = "-";
					grdEvent[gridindex,2] = "-";
					grdEvent[gridindex,3] = "-";
				}

				return;
			}

            Column clm = grdEvent.Cols[1];
            Column clm2 = grdEvent.Cols[2];
            Column clm3 = grdEvent.Cols[3];

			// Uses the same 96-byte record layout as the logging display, writing into the event
			// grid.
			using (MemoryStream ms = new MemoryStream(byCommData))
			{
				using (BinaryReader br = new BinaryReader(ms))
                {
					//コマンド制御用
					br.ReadBytes(2);
					//応答データ長
					int dataLength = br.ReadInt32();
                    // Each pass consumes one 96-byte record, used or not, so the reader stays
                    // aligned.
                    for (int index = 1; index < grdLogging.Rows.Count; index++)
                    {
						if (0 != br.ReadUInt16())
						{
							clm[index] = ByteToString(br.ReadBytes(64), dataLength);
							if (0 == br.ReadUInt16())
							{
								clm2[index] = Properties.Resources.OnlineDiagnosisStoppingText;
							}
							else
							{
								clm2[index] = Properties.Resources.OnlineDiagnosisRunText;
							}

							//エラー履歴					
							UInt16 error = br.ReadUInt16();
							if (0 == error)
							{
								clm3[index] = Properties.Resources.OnlineDiagnosisNoErrorText;
							}
							else
							{
								clm3[index] = string.Format(Properties.Resources.FormatHexToStringText, error);
							}
							// Skips the remaining 26 bytes of the used record.
							br.ReadBytes(26);

						}
						else
						{
							br.ReadBytes(94);
							clm[index] = string.Empty;
							clm2[index] = string.Empty;
							clm3[index] = string.Empty;
						}
					}
				}
			}

			//制御通知用に値を更新
			lock (eventCtrlLock)
			{
				// Copies the response under eventCtrlLock into eventSettingListData for later
				// event control requests.
				Array.Copy(byCommData, eventSettingListData, byCommData.Length);
			}

			btnExecuteEventControl.Enabled = true;
		}

		/// <summary>
		/// イベント履歴画面クリアー
		/// </summary>
		private void Event_Display_Clear()
		{
            Column clm = grdEvent.Cols[1];
            Column clm2 = grdEvent.Cols[2];
            Column clm3 = grdEvent.Cols[3];

            // Empties columns 1-3 of the event grid from row 1 on and then disables the event
            // control button.
            for (int inx = 1; inx < grdLogging.Rows.Count; inx++)
            {
                clm[inx] = string.Empty;
                clm2[inx] = string.Empty;
                clm3[inx] = string.Empty;
            }

			btnExecuteEventControl.Enabled = false;
		}
		#endregion //イベント履歴

		#region 動作報告
		/// <summary>
		/// 動作報告結果画面展開
		/// </summary>
		private void Report_Display()
		{
			int gridindex;

			//EXイベントタイプの場合はアクセス不可
			if(moduleMode == ModuleMode.EX_EVENT)
			{

                // Same placeholder handling, for the report grid.
                for (int index = 0; index < 64; index++)
				{
					gridindex = grdReport.Rows.Fixed + index;
					grdReport[gridindex,1] = "-";
					grdReport[gridindex,2] = "-";
					grdReport[gridindex,3] = "-";
				}

				return;
			}

            Column clm = grdReport.Cols[1];
            Column clm2 = grdReport.Cols[2];
            Column clm3 = grdReport.Cols[3];

			// Uses the same 96-byte record layout as the logging and event displays, writing into
			// the report grid.
			using (MemoryStream ms = new MemoryStream(byCommData))
			{
				using (BinaryReader br = new BinaryReader(ms))
                {
					//コマンド制御用
					br.ReadBytes(2);
					//応答データ長
					int dataLength = br.ReadInt32();

					// Each pass reads one flag and the rest of its record before moving to the
					// next row.
					for (int index = 1; index < grdLogging.Rows.Count; index++)
					{
						if (0 != br.ReadUInt16())
						{
							clm[index] = ByteToString(br.ReadBytes(64), dataLength);
							if (0 == br.ReadUInt16())
							{
								clm2[index] = Properties.Resources.OnlineDiagnosisStoppingText;
							}
							else
							{
								clm2[index] = Properties.Resources.OnlineDiagnosisRunText;
							}

							//エラー履歴					
							UInt16 error = br.ReadUInt16();
							if (0 == error)
							{
								clm3[index] = Properties.Resources.OnlineDiagnosisNoErrorText;
							}
							else
							{
								clm3[index] = string.Format(Properties.Resources.FormatHexToStringText, error);
							}
							br.ReadBytes(26);

						}
						else
						{
							br.ReadBytes(94);
							clm[index] = string.Empty;
							clm2[index] = string.Empty;
							clm3[index] = string.Empty;
						}
					}

				}
			}

			//制御通知用に値を更新
			lock (reportCtrlLock)
			{
				// Copies the response under reportCtrlLock into reportSettingListData for later
				// report control requests.
				Array.Copy(byCommData, reportSettingListData, byCommData.Length);
			}

			btnExecuteReportControl.Enabled = true;
		}

		/// <summary>
		/// 動作報告画面クリアー
		/// </summary>
		private void Report_Display_Clear()
		{
            Column clm = grdReport.Cols[1];
            Column clm2 = grdReport.Cols[2];
            Column clm3 = grdReport.Cols[3];

            // Empties columns 1-3 of the report grid from row 1 on.
            for (int inx = 1; inx < grdLogging.Rows.Count; inx++)
            {
                clm[inx] = string.Empty;
                clm2[inx] = string.Empty;
                clm3[inx] = string.Empty;
            }

			btnExecuteReportControl.Enabled = false;
		}
		#endregion //動作報告

		#region プロダクト情報
		/// <summary>
		/// プロダクト情報結果画面展開
		/// </summary>
		private void ProductInformation_Display()
		{
			// Layout: 2 bytes command, 4 bytes length, 32 serial-number bytes converted by
			// ByteToString, then a 4-byte version shown in decimal. No mode check is made here.
			using (MemoryStream ms = new MemoryStream(byCommData))
			{
				using (BinaryReader br = new BinaryReader(ms))
				{
					//コマンド制御用
					br.ReadBytes(2);
					//応答データ長
					int dataLength = br.ReadInt32();
					//シリアルNo
					tetSerialNo.Text = ByteToString(br.ReadBytes(32), dataLength);
					//バージョン					
					tetVersion.Text = string.Format(Properties.Resources.FormatDecToStringText, br.ReadUInt32());
				}
			}


		}

		/// <summary>
		/// プロダクト情報画面クリアー
		/// </summary>
		private void ProductInformation_Display_Clear()
		{
			this.tetSerialNo.Text = string.Empty;
			this.tetVersion.Text = string.Empty;
		}
		#endregion //プロダクト情報

		#region PINGテスト
		/// <summary>
		/// PINGテスト画面展開
		/// </summary>
		private void PingTest_Display()
		{
			// A ping test needs no response data; a successful connection only makes the execute
			// button usable.
			this.btnExecution.Enabled = true;
		}

		/// <summary>
		/// PINGテスト画面クリア
		/// </summary>
		private void PingTest_Display_Clear()
		{
			this.btnExecution.Enabled = false;
		}

		#endregion //PINGテスト画面

		#region 拡張イベント情報
		/// <summary>
		/// 拡張イベント情報結果画面展開
		/// </summary>
		private void ExEvent_Display()
		{
			// This tab is the reverse of the others: it is filled only in EX event mode, and every
			// other mode shows "-" in the eight value rows.
			if(moduleMode != ModuleMode.EX_EVENT)
			{
				grdExEvent[1,1] = "-";
				grdExEvent[2,1] = "-";
				grdExEvent[3,1] = "-";
				grdExEvent[4,1] = "-";
				grdExEvent[5,1] = "-";
				grdExEvent[6,1] = "-";
				grdExEvent[7,1] = "-";
				grdExEvent[8,1] = "-";
				return;
			}

			// Byte offsets used below: support flag at 6, error code at 66, new and old file
			// numbers at 68 and 72, average and maximum sampling times at 96 and 100, the UInt16
			// shown in row 6 at 112, the total event count at 116 and the total CSV record count
			// at 128.
			using (MemoryStream ms = new MemoryStream(byCommData))
			{
				using (BinaryReader br = new BinaryReader(ms))
                {
					//コマンド制御用
					br.ReadBytes(2);					
					//応答データ長
					br.ReadInt32();

					//EX.イベント機能対応
					Int16 nExEventSupport = br.ReadInt16();
					// A zero support flag means the device lacks the feature, and the rows show
					// "-" without reading further.
					if(nExEventSupport != 0)
					{
						//イベント情報 32バイト
						//予約
						br.ReadBytes(14);

						//記憶読み出しエリアアドレス
						br.ReadUInt16();

						//予約
						br.ReadBytes(6);

						//記憶中イベント数
						br.ReadUInt16();

						//予約
						br.ReadBytes(34);

						//エラーコード
						UInt16 errCode = br.ReadUInt16();
						// Error 0 shows the no-error text; any other value is formatted as hex.
						if(errCode == 0)
						{
							grdExEvent[1,1] = Properties.Resources.OnlineDiagnosisNoErrorText;
						}
						else
						{
                            // The "{0:N0}" fields below use the current culture's grouping with no
                            // decimals, so 12345 becomes "12,345" with a comma separator.
                            grdExEvent[1,1] = string.Format(Properties.Resources.FormatHexToStringText,errCode);
						}
						
						//新しい記憶ファイル番号
						grdExEvent[2,1] = string.Format("{0:N0}",br.ReadUInt32());

						//古い記憶ファイル番号
						grdExEvent[3,1] = string.Format("{0:N0}",br.ReadUInt32());

						//予約
						br.ReadBytes(6);

						//平均サンプリング時間 = 高速サンプリング処理時間(100ns)  +  低速サンプリング処理時間
						//予約			
						br.ReadUInt16();

						//サンプリング最終終了時刻(ns)
						br.ReadUInt16();

						//予約
						br.ReadBytes(10);

						//平均サンプリング時間
						grdExEvent[4,1] = string.Format("{0:N0} [ms]",br.ReadUInt32());

						//最大サンプリング時間
						grdExEvent[5,1] = string.Format("{0:N0} [ms]",br.ReadUInt32());

						//過去最大記憶中イベント数
						br.ReadUInt32();
						// Two UInt32 values, 8 bytes at offsets 104-111, are skipped before the
						// UInt16 shown in row 6.
						br.ReadUInt32();
						grdExEvent[6,1] = string.Format("{0:N0}",br.ReadUInt16());

						//予約
						br.ReadUInt16();

						//総イベント数 = 過去最大記憶中イベント数 + 各判定モジュールのイベント判定数
						grdExEvent[7,1] = string.Format("{0:N0}",br.ReadUInt32());

						//イベント登録数カウンタ
						//イベント登録読み込み対象カウンタ
						//イベント読み出し対象カウンタ
						//CSVレコード数カウンタ
						br.ReadUInt16();
						// The four UInt16 counters, 8 bytes at offsets 120-127, are read only to
						// move the reader to the CSV record total.
						br.ReadUInt16();
						br.ReadUInt16();
						br.ReadUInt16();

						//総CSVレコード数 = 総イベントレコード数 + イベント有歴史レコード数 +ログ保存レコード数
						grdExEvent[8,1] = string.Format("{0:N0}",br.ReadUInt32());
					}
					else
					{
						// The feature is not supported, so each value row shows "-".
						grdExEvent[1,1] = "-";
						grdExEvent[2,1] = "-";
						grdExEvent[3,1] = "-";
						grdExEvent[4,1] = "-";
						grdExEvent[5,1] = "-";
						grdExEvent[6,1] = "-";
						grdExEvent[7,1] = "-";
						grdExEvent[8,1] = "-";
					}
				}
			}
		}
		
		/// <summary>
		/// 拡張イベント情報画面クリアー
		/// </summary>
		private void ExEvent_Display_Clear()
		{
			// Writes the row captions in column 0 from resources and empties the value column, so
			// the grid has its labels before any response arrives.
			grdExEvent[1,0] = Properties.Resources.OnlineDiagnosisExEventErrorCodeText;
			grdExEvent[2,0] = Properties.Resources.OnlineDiagnosisExEventNewSaveFileNumberText;
			grdExEvent[3,0] = Properties.Resources.OnlineDiagnosisExEventOldSaveFileNumberText;
			grdExEvent[4,0] = Properties.Resources.OnlineDiagnosisExEventAverageSamplingText;
			grdExEvent[5,0] = Properties.Resources.OnlineDiagnosisExEventMaxSamplingText;
			grdExEvent[6,0] = Properties.Resources.OnlineDiagnosisExEventMaxEventText;
			grdExEvent[7,0] = Properties.Resources.OnlineDiagnosisExEventTotalEventCountText;
			grdExEvent[8,0] = Properties.Resources.OnlineDiagnosisExEventTotalEventRecordText;

            grdExEvent[1, 1] = "";
            grdExEvent[2, 1] = "";
            grdExEvent[3, 1] = "";
            grdExEvent[4, 1] = "";
            grdExEvent[5, 1] = "";
            grdExEvent[6, 1] = "";
            grdExEvent[7, 1] = "";
            grdExEvent[8, 1] = "";
		}
		#endregion //拡張イベント情報

		#endregion //メソッド

		/// <summary>
		/// エラークリアボタンクリックイベント
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnErrorClear_Click(object sender, EventArgs e)
		{
            // Asks the worker to clear the current error.
            UnitControlInstraction unitInst = new UnitControlInstraction();
            unitInst.unitControlEnum = UnitControlEnum.ClearNowError;

            // RunWorkerAsync starts the worker before the modal wait form opens. ShowDialog blocks
            // this handler, so control_result is read only after the wait form closes.
            this.unitControlWorker.RunWorkerAsync(unitInst);
            this.waitForm.lblStatus.Text = Properties.Resources.NowClearingNowErrorMessage;
            this.waitForm.ShowDialog(this);
            ShowUnitControlResultMessageBox(control_result);
		}

		/// <summary>
		/// エラー履歴クリアボタンクリックイベント
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnHistoryClear_Click(object sender, EventArgs e)
		{
            // Same flow as clearing the current error, with the error-history clear request and
            // its wait message.
            UnitControlInstraction unitInst = new UnitControlInstraction();
            unitInst.unitControlEnum = UnitControlEnum.ClearErrorHistory;

            this.unitControlWorker.RunWorkerAsync(unitInst);
            this.waitForm.lblStatus.Text = Properties.Resources.NowClearingErrorHistoryMessage;
            this.waitForm.ShowDialog(this);
            ShowUnitControlResultMessageBox(control_result);
		}

		/// <summary>
		/// エラー履歴ボタンクリックイベント
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnErrorHistory_Click(object sender, EventArgs e)
		{
            // The history form is shown modally without an owner and disposed by the using block
            // once it closes.
            using (OnlineDiagnosisErrorHistoryForm form = new OnlineDiagnosisErrorHistoryForm())
            {
                form.ShowDialog();
            }
		}
	}
}
