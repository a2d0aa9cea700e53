/*
 * Edits the logging line settings of the entry chosen by _settingControl.SettingIndex. These are:
 * whether buffering ends on the trigger or on the buffer count (rdoTrigger or rdoBuffer), the
 * before-trigger and after-trigger ranges, and the buffer size. EnterPage opens an edit on the
 * DataManager singleton and loads the stored LoggingLineData into the controls. In trigger mode
 * the buffer size cannot be edited and is kept equal to before plus after trigger. Edits go
 * through DataChanged and RedrawControls, and RedrawLabels writes the on-screen values into
 * DataManager so GetTriggerBuffer can fill the trigger buffer count boxes. LeavePage validates,
 * stores the values, runs the consistency checks, optimizes device data and commits, setting
 * isCanceled on failure.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	/// <summary>
	/// ロギングライン設定ページ
	/// </summary>
	public partial class LoggingLineControl : PageControl
	{
		#region 定数

		/// <summary>
		/// クラスコード定数
		/// </summary>
		private const ushort CLASS_CODE = 1289;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoggingLineControl()
		{
			InitializeComponent();
			// The designer's ItemName values are placeholders. These names appear in the
			// required-field errors that CheckRequired builds.
			this.txtTotalTriggerBuffer.ItemName =  Properties.Resources.LoggingLineControlTxtTotalTriggerBufferItemName;
			this.txtTriggerBuffer.ItemName =  Properties.Resources.LoggingLineControlTxtTriggerBufferItemName;
			this.txtBufferSize.ItemName =  Properties.Resources.LoggingLineControlTxtBufferSizeItemName;
			this.txtBeforeTrigger.ItemName =  Properties.Resources.LoggingLineControlTxtBeforeTriggerItemName;
			this.txtAfterTirgger.ItemName =  Properties.Resources.LoggingLineControlTxtAfterTirggerItemName;
		}

		#endregion

		#region PageControlのオーバーライド

		/// <summary>
		/// ページに入るときの処理
		/// </summary>
		public override void EnterPage()
		{
			base.EnterPage();
			// DataManager取得
			DataManager dataMgr = DataManager.GetInstance();
			// 更新開始
			dataMgr.StartChange();

			// DataManager.SettingData.LoggingSettingDataArray[設定インデックス]
			// .LoggingLineDataをコントロールの状態に反映する
			int index = base._settingControl.SettingIndex;
			LoggingLineData loggingLineData =
			dataMgr.SettingData.LoggingSettingDataArray[index].LoggingLineData;
			
			// The two radio buttons get opposite values from BAfterCancel: false selects trigger
			// mode and true selects buffer mode.
			this.rdoTrigger.BoolValue = !loggingLineData.BAfterCancel;
			// トリガ条件充足後のバッファリングのイベント発生方法
			this.rdoBuffer.BoolValue = loggingLineData.BAfterCancel;

			this.txtBeforeTrigger.IntValue = loggingLineData.IBeforeTrigger;

			this.txtAfterTirgger.IntValue = loggingLineData.IAfterTirgger;

			this.txtBufferSize.IntValue = loggingLineData.IBufferSize;
			// バッファ条件がトリガの場合
			if (this.rdoTrigger.Checked == true)
			{
				// ビフォートリガ・アフタートリガの値から
				// バッファ数を計算する
				int beforeTRG = this.txtBeforeTrigger.IntValue;
				int afterTRG = this.txtAfterTirgger.IntValue;
				
				// In trigger mode the stored buffer size is replaced on screen by the sum; for
				// example, before 100 and after 200 show 300. Assigning Text raises TextChanged,
				// so DataChanged runs for txtBufferSize.
				int bufferSize = beforeTRG + afterTRG;

				this.txtBufferSize.Text = bufferSize.ToString();
			}

			// A null sender makes RedrawControls set the field states for the current radio choice
			// and refresh the trigger buffer count boxes.
			RedrawControls(null);

			// This is cleared last because setting control values above can run DataChanged, which
			// marks the page as changed.
			this._isChanged = false;
		}

		/// <summary>
		/// ページを離れるときの処理
		/// </summary>
		/// <param name="isCanceled"></param>
		/// <param name="isRequiredCheck"></param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// 必須入力チェック
			if ( isRequiredCheck == true && CheckRequired() == false)
			{
				isCanceled = true;
				return;
			}

			DataManager dataMgr = DataManager.GetInstance();
			// A fresh object is built from the controls and replaces the stored LoggingLineData as
			// a whole.
			LoggingLineData loggingLineData = new LoggingLineData();
			// ロギングラインデータにコントロールの値を反映する

			// トリガ条件充足後のバッファリングのイベント発生方法
			loggingLineData.BAfterCancel = this.rdoBuffer.BoolValue;

			// バッファサイズ
			loggingLineData.IBufferSize = this.txtBufferSize.IntValue;

			// ビフォートリガ有効範囲
			loggingLineData.IBeforeTrigger = this.txtBeforeTrigger.IntValue;

			// アフタートリガ有効範囲
			loggingLineData.IAfterTirgger = this.txtAfterTirgger.IntValue;

			// アフタキャンセル有効範囲
			loggingLineData.IAfterCancel = this.txtAfterTirgger.IntValue;

			// LoggingLineDataをDataManagerに設定する
			int index = base._settingControl.SettingIndex;
			// The data is stored before CheckConsistency because that method reads the values back
			// from DataManager, not from the controls.
			dataMgr.SettingData.LoggingSettingDataArray[index].LoggingLineData = loggingLineData;

			// 整合性チェック
			if (CheckConsistency() == false)
			{
				isCanceled = true;
				return;
			}

			// 使用していない変数コードの最適化を行う
			SettingType settingType = base._settingControl.SettingType;
			// This runs only after both checks pass, right before Commit.
			DataManager.OptimizeDeviceData(settingType, base._settingControl.SettingIndex);

			// コミット
			try
			{
				dataMgr.Commit();
			}
			catch (AppException cause)
			{
				// A failed commit keeps the user on this page. The values stored above stay in
				// DataManager.
				cause.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
			}
		}

		#endregion
		#region ロジック

		/// <summary>
		/// 必須入力チェック
		/// </summary>
		/// <returns></returns>
		private bool CheckRequired()
		{
			// エラーリスト
			List<AppError> errorList = new List<AppError>();

			// 「バッファサイズ」
			if (this.txtBufferSize.Enabled == true
				&& String.IsNullOrEmpty(this.txtBufferSize.Text) == true)
			{
				// In trigger mode DataChanged empties this field when before plus after exceeds
				// its Max. RedrawControls changes only its ReadOnly state, so while it stays
				// enabled that empty value is reported here.
				errorList.Add(new DataRequiredError(CLASS_CODE, 0,
					this.txtBufferSize.ItemName));
			}
			// 「ビフォートリガ有効範囲」
			if (this.txtBeforeTrigger.Enabled == true
				&& String.IsNullOrEmpty(this.txtBeforeTrigger.Text) == true)
			{
				errorList.Add(new DataRequiredError(CLASS_CODE, 0,
					this.txtBeforeTrigger.ItemName));
			}
			// 「アフタートリガ有効範囲」
			if (this.txtAfterTirgger.Enabled == true
				&& String.IsNullOrEmpty(this.txtAfterTirgger.Text) == true)
			{
				errorList.Add(new DataRequiredError(CLASS_CODE, 0,
					this.txtAfterTirgger.ItemName));
			}
			// エラーチェック
			AppCheckResult result = new AppCheckResult(errorList);

			if (result.IsError == true)
			{
				// エラーメッセージを表示する
				result.ShowMessageBox(CLASS_CODE, 0);
				// エラー画面
				return false;
			}

			return true;

		}

		/// <summary>
		/// 整合性チェック
		/// </summary>
		/// <returns></returns>
		private bool CheckConsistency()
		{
			// DataManagerを取得する
			DataManager dataMgr = DataManager.GetInstance();
			int index = base._settingControl.SettingIndex;

			LoggingLineData loggingLineData = dataMgr.SettingData.LoggingSettingDataArray[index]
				.LoggingLineData;
			// 「ビフォートリガ有効範囲」＋「アフタートリガ有効範囲」＞バッファサイズ最大の場合
			int triggerBufferSize = loggingLineData.IBeforeTrigger +
				loggingLineData.IAfterTirgger;
			// This compares against txtBufferSize.Max, which is 65535 in the designer. For
			// example, before 40000 plus after 30000 gives 70000, which fails with
			// LoggingLineDataBufferSizeError.
			if (triggerBufferSize > this.txtBufferSize.Max)
			{
				CtrlError ctrlError = new LoggingLineDataBufferSizeError(CLASS_CODE,
					0);
				ctrlError.ShowMessageBox();
				// エラー画面
				return false;
			}
			// 「トリガ条件充足後のバッファリングのイベント発生方法」＝「バッファメモリ点数充足」かつ
			// 「バッファサイズ」＜「ビフォートリガ有効範囲」＋「アフタートリガ有効範囲」
			if (loggingLineData.BAfterCancel == true)
			{
				// Only buffer mode lets the user type a size smaller than before plus after. For
				// example, buffer 250 with before 100 and after 200 asks whether to use 300.
				int triggerBuffer = loggingLineData.IBeforeTrigger + loggingLineData.IAfterTirgger;
				
				if (loggingLineData.IBufferSize < triggerBuffer)
				{
					// 確認メッセージボックス
					string message = string.Format(Properties.Resources.LoggingLineDataBufferSizeConfirmMessageFormat,
						triggerBuffer);
					
					// Any answer other than OK makes LeavePage cancel. On OK the checked data's
					// buffer size is raised to the sum and the method succeeds.
					if (new CtrlError(GuiIconIdType.Question, CLASS_CODE,
						0, message).ShowMessageBox() != DialogResult.OK)
					{
						return false;
					}
					loggingLineData.IBufferSize = triggerBuffer;
				}
			}

			return true;
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// データが変更された時のイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataChanged(object sender, EventArgs e)
		{
			RedrawControls(sender);
            // Buffer mode is refused when IsTriggerConditionLevel returns false. The choice is
            // switched back to rdoTrigger, which re-enters DataChanged through CheckedChanged and
            // recomputes the buffer size, and then an error is shown.
            if (sender == this.rdoBuffer)
            {
                if (this.rdoBuffer.Checked == true)
                {
                    // トリガ条件がバッファ条件として使えない場合
                    if (DataManager.IsTriggerConditionLevel(base._settingControl.SettingType,
                        base._settingControl.SettingIndex) == false)
                    {
                        // トリガに切替えます
                        this.rdoTrigger.Checked = true;
                        this.rdoTrigger.Select();

                        CtrlError ctrlError = new CtrlError(
                            GuiIconIdType.Error,
                            CLASS_CODE,
                            0,
                            Properties.Resources.LoggingLineTriggerConditionLevelErrorMessage);
                        ctrlError.ShowMessageBox();
                    }

                    // バッファサイズが空の場合には最大値を入力 ロード時に初期値処理が通らないことがある。
                    if (this.txtBufferSize.Text == String.Empty)
                    {
                        // When the field is empty, buffer mode starts from txtBufferSize.Max,
                        // which is 65535 in the designer.
                        this.txtBufferSize.IntValue = this.txtBufferSize.Max;
                    }

                }
            }
			#region バッファ条件がトリガの場合
			// A change to the mode or to either range recomputes the read-only buffer size while
			// trigger mode is on. Edits to txtBufferSize itself do not enter this branch.
			if (sender == this.rdoTrigger || sender == this.txtBeforeTrigger
				|| sender == this.txtAfterTirgger)
			{
				if (this.rdoTrigger.Checked == true)
				{
					int beforeTRG = this.txtBeforeTrigger.IntValue;
					int afterTRG = this.txtAfterTirgger.IntValue;
					int bufferSize = beforeTRG + afterTRG;
					// ビフォートリガ・アフタートリガの値によって計算されたバッファ数が
					// iBufferSizeの最大値を超えた場合
					if (bufferSize > this.txtBufferSize.Max)
					{
						// A sum over Max empties the field instead of showing an out-of-range
						// value; for example, 65534 + 2 = 65536 gives an empty box.
						this.txtBufferSize.Text = String.Empty;
					}
					else
					{
						this.txtBufferSize.Text = bufferSize.ToString();
					}
				}
			}
			#endregion 
			this._isChanged = true;
		}

		/// <summary>
		/// コントロールの状態を再描画する
		/// </summary>
		/// <param name="sender"></param>
		private void RedrawControls(object sender)
		{
			// ページマネージャにコントロール状態の再描画を依頼された場合
			if (sender == null)
			{
				// Refreshing as if rdoBuffer had changed sets the buffer size field's read-only
				// state for the current mode before the labels are redrawn.
				RedrawControls(this.rdoBuffer);
				RedrawLabels();
			}

			// 「トリガ条件充足後のバッファリングのイベント発生方法」の場合
			if (sender == this.rdoBuffer)
			{
				// 「バッファイベント発生」の場合
				if (this.rdoBuffer.Checked == true)
				{
					// 「ビフォートリガ有効範囲」フィールドを入力可能
					// 「アフタートリガ有効範囲」フィールドを入力可能
					// 「バッファサイズ」フィールドを入力可能
					this.txtBeforeTrigger.Enabled = true;
					this.txtAfterTirgger.Enabled = true;
					// Only the buffer size's editability depends on the mode. This method enables
					// both range fields in either branch, so CheckRequired checks them in both
					// modes.
					this.txtBufferSize.ReadOnly = false;
				}
				// 「トリガイベント発生」の場合
				else
				{
					// 「ビフォートリガ有効範囲」フィールドを入力可能
					// 「アフタートリガ有効範囲」フィールドを入力可能
					// 「バッファサイズ」フィールドを入力不可
					this.txtBeforeTrigger.Enabled = true;
					this.txtAfterTirgger.Enabled = true;
					this.txtBufferSize.ReadOnly = true;
				}

				// トリガバッファ数とトータルトリガバッファ数の再描画
				RedrawLabels();
			}
		}

		/// <summary>
		/// コントロール値入力完了時のイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ControlValidated(object sender, EventArgs e)
		{
			// The count boxes refresh when a numeric field finishes validation, not on each
			// keystroke, because RedrawLabels writes to DataManager and recomputes the counts.
			RedrawLabels();
		}
		
		/// <summary>
		/// ラベルを再描画する
		/// </summary>
		private void RedrawLabels()
		{

			// 設定種別・設定インデックスを取得する
			DataManager dataMgr = DataManager.GetInstance();
			// The on-screen values are written into DataManager before GetTriggerBuffer is called,
			// because that call receives only the setting type and index.
			SettingType settingType = base._settingControl.SettingType;
			int index = base._settingControl.SettingIndex;

			// 現在画面に表示されている値からロギングラインデータを作成し、
			// DataManagerに設定する
			LoggingLineData viewLogginLineData = new LoggingLineData();

			// バッファイベント種別（充足でアフター再設定を反映する or しない）
			viewLogginLineData.BAfterCancel = this.rdoBuffer.BoolValue;

			// バッファサイズ
			viewLogginLineData.IBufferSize = this.txtBufferSize.IntValue;

			// ビフォートリガ有効範囲
			viewLogginLineData.IBeforeTrigger = this.txtBeforeTrigger.IntValue;

			// アフタートリガ有効範囲
			viewLogginLineData.IAfterTirgger = this.txtAfterTirgger.IntValue;

			// アフタキャンセル有効範囲
			viewLogginLineData.IAfterCancel = this.txtAfterTirgger.IntValue;

			// DataManagerにも設定しておく
			dataMgr.SettingData.LoggingSettingDataArray[index].LoggingLineData = viewLogginLineData;


			string triggerBuffer;
			string totalTriggerBuffer;

			LoggingLineData loggingLineData;

			// 現在のトリガバッファ数とトータルトリガバッファ数を取得する
			DataManager.GetTriggerBuffer(settingType, index,
				out triggerBuffer, out totalTriggerBuffer, out loggingLineData);


			// Both boxes are read-only and out of the tab order in the designer, so these counts
			// are shown and not edited on this page.
			this.txtTriggerBuffer.Text = triggerBuffer;
			this.txtTotalTriggerBuffer.Text = totalTriggerBuffer;

		}


		/// <summary>
		/// [全最大値設定]ボタンクリック時のイベントハンドラ
		/// </summary>
		private void btnMaxSetting_Click(object sender, EventArgs e)
		{
			// 設定種別・設定インデックスを取得する
			SettingType settingType = base._settingControl.SettingType;
			int index = base._settingControl.SettingIndex;


			// 最大値のバッファ条件・ビフォートリガ・アフタートリガ・バッファサイズを
			// 取得する
			string triggerBuffer;
			string totalTriggerBuffer;
			LoggingLineData loggingLineData;
			// The on-screen values are not stored first, so the result comes from what
			// RedrawLabels or LeavePage last wrote to DataManager. Its returned LoggingLineData,
			// not the screen, supplies the values applied below.
			DataManager.GetTriggerBuffer(settingType, index,
				out triggerBuffer, out totalTriggerBuffer, out loggingLineData);

			// バッファ充足 or トリガ充足 = 現在画面に表示されている値ではなく、
			// DataManagerに設定されている値から取得する。
			this.rdoTrigger.BoolValue = !loggingLineData.BAfterCancel;
			this.rdoBuffer.BoolValue = loggingLineData.BAfterCancel;
			// ビフォートリガ有効範囲
			this.txtBeforeTrigger.IntValue = loggingLineData.IBeforeTrigger;
			// アフタートリガ有効範囲
			this.txtAfterTirgger.IntValue = loggingLineData.IAfterTirgger;
			// バッファサイズ
			this.txtBufferSize.IntValue = loggingLineData.IBufferSize;


			// Setting the controls above can run DataChanged, which in trigger mode recomputes the
			// buffer size from the new ranges. RedrawLabels then stores the final screen values
			// and refreshes the counts.
			RedrawLabels();
		}
		#endregion
	}
}
