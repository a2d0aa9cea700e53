/*
 * Runs the online diagnosis actions behind this dialog: stopping, starting or updating the unit,
 * clearing the FTP and mail resend buffers, a ping reachability test, and reading the unit's
 * supported version. The unit actions share one pattern. A handler packs a UnitControlEnum into a
 * UnitControlInstraction, starts unitControlWorker with it, shows waitForm modally, then reports
 * control_result. The ping test first saves the input texts into fields and clears the grid and
 * the fixed 50-entry result arrays. It then shows OnlinePingProgressForm with this form attached,
 * checks the first return code, and fills the grid from the arrays.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Windows.Forms.VisualStyles;
using System.IO;
using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm 
{
	/// <summary>
	/// オンライン診断フォームクラス
	///  オンライン診断を表示するフォームクラスです。
	/// </summary>
	public partial class OnlineDiagnosisForm : DialogForm
    {
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">((bool)DisposeValue)</param>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose; when disposing is false only
			// the base cleanup runs.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
        /// <summary>
        /// テキスト変更時の動作
        /// </summary>
        /// <param name="sender">((Object)EventSerder)</param>
        /// <param name="e">(イベント種類)</param>
        private void txtCFAccess_TextChanged(object sender, System.EventArgs e)
        {
            // 処理なし
        }

        /// <summary>
        /// ユニット制御開始ボタン押下処理
        /// </summary>
        /// <param name="sender">((Object)EventSender)</param>
        /// <param name="e">(((EventArgs)e))</param>
        private void btnExecuteUnitControl_md_Click(object sender, EventArgs e)
        {
            string message = null;

            // The three branches differ only in the enum value sent to the worker and the text
            // shown on the wait form.
            if (this.rdoUnitOperationTypeStop_md.Checked)
            {
                UnitControlInstraction instraction = new UnitControlInstraction();
                instraction.unitControlEnum = UnitControlEnum.Stop;
                this.unitControlWorker.RunWorkerAsync(instraction);
                message = Resources.NowStoppingUnitMessage;
            }
            else if (this.rdoUnitOperationTypeStart_md.Checked)
            {
                UnitControlInstraction instraction = new UnitControlInstraction();
                instraction.unitControlEnum = UnitControlEnum.Start;
                this.unitControlWorker.RunWorkerAsync(instraction);
                message = Resources.NowStartingUnitMessage;
            }
            else if (this.rdoUnitOperationTypeUpdate_md.Checked)
            {
                UnitControlInstraction instraction = new UnitControlInstraction();
                instraction.unitControlEnum = UnitControlEnum.Update;
                this.unitControlWorker.RunWorkerAsync(instraction);
                message = Resources.NowUpdatingUnitPleaseWaitMessage;
            }

            // ワーカ処理中は通常の処理ができないため待機画面に切り替える
            this.waitForm.lblStatus.Text = message;
            // ShowDialog blocks until the wait form is closed, so control_result is read only
            // after that point.
            this.waitForm.ShowDialog(this);

            ShowUnitControlResultMessageBox(this.control_result);
        }

        /// <summary>
        /// ユニット制御開始ボタン押下処理
        /// </summary>
        /// <param name="sender">((Object)EventSender)</param>
        /// <param name="e">(((EventArgs)e))</param>
        private void btnExecuteUnitControl_Click(object sender, EventArgs e)
        {
            // 何もしない
        }

        /// <summary>
        /// グループ入力時の動作
        /// </summary>
        /// <param name="sender">((Object)EventSender)</param>
        /// <param name="e">(((EventArgs)e))</param>
        private void grpCFControl_Enter(object sender, EventArgs e)
        {
            // 何もしない
        }

        /* 実行結果クリア */
		private void vPing_Result_Clear()
		{
			int	i;

			// Resets all 50 slots, the same row count that btnExecution_Click blanks in the grid.
			for( i = 0; i < 50; i++){
                this.sPngRet[i] = 0;
                this.ulDat[i]   = 0;
                this.sExeTim[i] = 0;
                this.stTrgNamIp[i]  = null;
				this.stTrgNamHst[i] = null;
			}
            this.lCodePage  = 0;
            // With the count at zero, vPingResult_Display writes no rows unless the count is set
            // again after this clear.
            this.usPngExeCnt= 0;
		}

        /// <summary>
        /// 外部装置間疎通チェック結果表示
        /// </summary>
        private void vPingResult_Display()
        {
            int		i;
            int		cnt = 0;
            Column  col1;
            Column  col2;
            Column  col3;

            col1 = grdPngTstRst.Cols[1];
			col2 = grdPngTstRst.Cols[2];
			col3 = grdPngTstRst.Cols[3];

			// Entry i is written to grid row i + 1, so row 0 is never touched here.
			for(i = 0; i < this.usPngExeCnt; i++){
				// For return code -104 the time column shows "--" instead of a converted time.
				if ( this.sPngRet[i] == -104 ){ 
					col1[i + 1] = "--";
				}else{
                    DateTime    dt;
                    string      st;
					// ulDat is taken as seconds after 1970-01-01 00:00:00; for example 86400 gives
					// 1970-01-02 00:00:00, formatted by the current culture's ToString.
					dt = new DateTime(1970, 1, 1, 0, 0, 0);
                    dt = dt.AddSeconds(this.ulDat[i]);

                    st = dt.ToString();             // 日時
					col1[i + 1] = st;
				}

				// A host name whose first character is NUL counts as absent, so only the IP text
				// is shown; otherwise "H1\0\0" with IP text "A" shows as "H1 [A]" once the padding
				// NULs are trimmed.
				if ( this.stTrgNamHst[i].StartsWith("\0") ){
					col2[i + 1] = string.Format("{0}", this.stTrgNamIp[i].Trim('\0'));
				}else{		
					col2[i + 1] = string.Format("{0}", this.stTrgNamHst[i].Trim('\0')) + 
                                  " [" + 
                                  string.Format("{0}", this.stTrgNamIp[i].Trim('\0')) + 
                                  "]";
				}
					
				// Only return code 1 counts as a reply; every other code, -104 included, shows
				// TIMEOUT.
				if ( this.sPngRet[i] == 1 ){
					col3[i + 1] = "OK (" + this.sExeTim[i] + "ms)";
					cnt++;
				}else{
					col3[i + 1] = "TIMEOUT";
				}
			}
			// For example, 3 replies out of 5 executions show "3 / 5".
			txtCnt.Text = cnt + " / " + (this.usPngExeCnt);
		}


        /// <summary>
        /// ping疎通試験画面クリア
        /// </summary>
        private void Ping_Display_Clear()
        {
            btnExecution.Enabled = false;   // 実行ボタン
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns>True=Error, False=Normal</returns>
        private bool bErrorCheck()
        {
            // Only sPngRet[0] is examined: -101, -102 and -105 each show an error box and return
            // true, and any other value returns false, so the results are displayed.
            bool        bRet = false;

            /* 結果取得 */
            switch ( sPngRet[0] ){
            case -101: // 権限なし
                {
					CtrlError   err = new CtrlError(GuiIconIdType.Error, 1019, 0, string.Format(Resources.PingTestAuthority));
					err.ShowMessageBox(MessageBoxButtons.OK);
                    bRet = true;
                }
                break;
            case -102:  // ホスト名異常
                {
					CtrlError   err = new CtrlError(GuiIconIdType.Error, 1019, 0, string.Format(Resources.PingTestHostName));
					err.ShowMessageBox(MessageBoxButtons.OK);
                    bRet = true;
                }
                break;
            case -105:  // パラメータ異常
                {
					CtrlError   err = new CtrlError(GuiIconIdType.Error, 1019, 0, string.Format(Resources.PingTestTime));
					err.ShowMessageBox(MessageBoxButtons.OK);
                    bRet = true;
                }
                break;
            }

            return bRet;
        }

        /// <summary>
		/// PING疎通試験実行が押された時の動作
		/// </summary>
        /// <param name="sender">((Object)EventSender)</param>
        /// <param name="e">(((EventArgs)e))</param>
        private void btnExecution_Click(object sender, EventArgs e)
        {
            CtrlError   error;

            // An empty target name stops the test before any saved input, grid row or result array
            // is changed.
            if ( this.txtTargetUnit.StringValue == "" ){
				error = new CtrlError(GuiIconIdType.Error, 1019, 0, string.Format(Resources.PingTargetName));
				error.ShowMessageBox(MessageBoxButtons.OK);
                return;		
            }

            // 保管
            this.stTargetUnit= txtTargetUnit.StringValue;
            this.stTimeout   = txtTimeout.StringValue;
            this.stSendCnt   = txtSendCnt.StringValue;

            Column   col1;
            Column   col2;
            Column   col3;

            // ｶﾗﾑ取得
            col1 = grdPngTstRst.Cols[1];
			col2 = grdPngTstRst.Cols[2];
			col3 = grdPngTstRst.Cols[3];
            
			// Blanks rows 1 to 50 in the three result columns so that no rows from an earlier run
			// remain.
			for(int i = 0; i < 50; i++){
                col1[i + 1] = string.Empty;
                col2[i + 1] = string.Empty;
                col3[i + 1] = string.Empty;
			}

			/* ping結果初期化 */
			vPing_Result_Clear();
                        
			/* 結果応答数クリア */
			this.txtCnt.Text = "/";

            //=======================
            //  シーケンス実行
            //=======================
            using(OnlinePingProgressForm   frm = new OnlinePingProgressForm())
            {
                frm.OnlineDiagnosisForm = this;
                frm.ShowDialog(this);
                // The check runs only after the modal progress form has closed, and the grid is
                // filled only when no error code was reported.
                if ( !bErrorCheck() ){
                    vPingResult_Display();
                }
            }
		}

        /// <summary>
        /// FTP再送信バッファクリアボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFTPBufferClear_Click(object sender, EventArgs e)
        {
            // 処理確認メッセージ表示
            CtrlError error = new CtrlError(GuiIconIdType.Question, 1019, 0, Resources.OnlineDiagnosisFTPResendClearConfirmMessage);
            DialogResult result = error.ShowMessageBox(this, MessageBoxButtons.OKCancel);

            // Only Cancel aborts; OK goes on to start the worker with the clear request.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // バックグラウンド処理の開始
            UnitControlInstraction instraction = new UnitControlInstraction();
            // The flow matches the unit control buttons: the worker runs, the wait form blocks,
            // and then control_result is reported.
            instraction.unitControlEnum = UnitControlEnum.ClearFTPResendBuffer;
            this.unitControlWorker.RunWorkerAsync(instraction);
            this.waitForm.lblStatus.Text = Resources.OnlineDiagnosisFTPBufferClearWaitMessage;
            this.waitForm.ShowDialog(this);

            // バッファクリア結果のメッセージ表示
            ShowUnitControlResultMessageBox(this.control_result);
        }

        /// <summary>
        /// メール送信再送信バッファクリアボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMailBufferClear_Click(object sender, EventArgs e)
        {
            // 処理確認メッセージ表示
            CtrlError error = new CtrlError(GuiIconIdType.Question, 1019, 0, Resources.OnlineDiagnosismailResendClearConfirmMessage);
            DialogResult result = error.ShowMessageBox(this, MessageBoxButtons.OKCancel);

            if (result == DialogResult.Cancel)
            {
                return;
            }

            // バックグラウンド処理の開始
            UnitControlInstraction instraction = new UnitControlInstraction();
            // Same flow as the FTP clear, with the mail resend buffer enum and the mail wait text.
            instraction.unitControlEnum = UnitControlEnum.ClearMailResendBuffer;
            this.unitControlWorker.RunWorkerAsync(instraction);
            this.waitForm.lblStatus.Text = Resources.OnlineDiagnosisMailBufferClearWaitMessage;
            this.waitForm.ShowDialog(this);

            // バッファクリア結果のメッセージ表示
            ShowUnitControlResultMessageBox(this.control_result);
        }

        /// <summary>
        /// Sends one request with a 16-byte zero payload and reads a 32-bit value from the reply;
        /// the initial 1 is always replaced by the value read at byte offset 42.
        /// </summary>
        private uint getSupportUnitVersion()
        {
            UInt32 supportVersion = 1;

            OnlineDiagnosisCommunication communication = new OnlineDiagnosisCommunication();
            ushort sendLength = 0x901;  // リクエスト固定値

            byte[] sendData = new byte[16]; // 送信データ
            // The 8 KB buffer is where the reply is expected; parsing reads from it without
            // checking receiveLength.
            byte[] receiveData = new byte[8*1024]; // 受信データ
            int receiveLength;  // 受信データ長

            bool timeoutFlag;

            communication.repuestExecute(sendLength, sendData, receiveData, 0, out receiveLength, out timeoutFlag);

            using(MemoryStream memStream = new MemoryStream(receiveData))
            using (BinaryReader reader = new BinaryReader(memStream))
            {
                reader.ReadBytes(42);   // 先頭42バイトはヘッダ部分なので読み込まない
                // BinaryReader reads little-endian, so reply bytes 02 00 00 00 at offsets 42 to 45
                // give version 2.
                supportVersion = reader.ReadUInt32();
            }

            return supportVersion;
        }
	}
}
