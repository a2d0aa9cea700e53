/*
 * Shows whether the whole logging setting is complete and edits the logging name of the entry
 * chosen by _settingControl.SettingIndex. EnterPage opens an edit on the DataManager singleton,
 * loads the stored name into the text box and sets the completion title. DataChanged writes each
 * change of the name straight back into the same LoggingSettingDataArray entry. LeavePage runs the
 * required check, stores the name, checks for duplicate names, optimizes device data and commits.
 * If any step fails, it sets isCanceled so the user stays on the page.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	/// <summary>
	/// ロギング設定完了ページ
	/// </summary>
	public partial class LoggingCompleteControl : PageControl
	{
		#region 定数

		/// <summary>
		/// クラスコード定数
		/// </summary>
		private const ushort CLASS_CODE = 1283;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoggingCompleteControl()
		{
			InitializeComponent();

			// Replaces the placeholder ItemName set by the designer. This is the name that
			// CheckRequired puts into the required-field error.
			this.txtLoggingName.ItemName = Properties.Resources.LoggingCompleteControlTxtLoggingNameItemName;
			// 最大文字数設定 アプリ仕様でロギング名の最大文字列長を32文字とする
			this.txtLoggingName.MaxLength = 32;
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
			// .StrLoggingNameをコントロールの状態に反映する
			int index = base._settingControl.SettingIndex;
			// Assigning StringValue can raise TextChanged, so DataChanged may run here and set
			// _isChanged. The reset at the end of this method clears it, so a freshly loaded page
			// does not count as edited.
			this.txtLoggingName.StringValue =
				dataMgr.SettingData.LoggingSettingDataArray[index].StrLoggingName;

			// ロギング設定完了状況で画面の状態を変更する
			RedrawCompleteTitle();

			base._isChanged = false;
		}

		/// <summary>
		/// ページを離れるときの処理
		/// </summary>
		/// <param name="isCanceled"></param>
		/// <param name="isRequiredCheck"></param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled,  isRequiredCheck);

			// 必須入力チェック
			AppCheckResult result = CheckRequired();
			// The required check is always computed, but it blocks leaving only when the caller
			// asks for it. Otherwise an empty name is stored as it is.
			if (isRequiredCheck == true && result.IsError == true)
			{
				// エラーメッセージを表示する
				result.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
				return;
			}
			DataManager dataMgr = DataManager.GetInstance();
			// ロギング名にコントロールの値を反映する

			// DataManager.SettingData.LoggingSettingDataArray[設定インデックス]
			// .StrLoggingNameにコントロールの値を反映する
			int index = base._settingControl.SettingIndex;
			// The name is stored before CheckConsistency because CheckSettingNameDuplicate
			// receives only the setting type. It therefore works on the stored data, not on the
			// text box.
			dataMgr.SettingData.LoggingSettingDataArray[index].StrLoggingName =
				this.txtLoggingName.StringValue;


			// 整合性チェック
			if (CheckConsistency() == false)
			{
				isCanceled = true;
				return;
			}

			// 使用していない変数コードの最適化を行う
			SettingType settingType = base._settingControl.SettingType;
			// This runs only after both checks have passed and before Commit, so the optimized
			// data is what gets committed.
			DataManager.OptimizeDeviceData(settingType, base._settingControl.SettingIndex);

			// 対象データをコミット
			try
			{
				dataMgr.Commit();
			}
			catch (AppException cause)
			{
				// A failed commit keeps the user on the page. The name already written to
				// DataManager is not rolled back here.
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
		private AppCheckResult CheckRequired()
		{
			// エラーリスト
			List<AppError> errorList = new List<AppError>();

			// 「ロギング名」
			if (txtLoggingName.Enabled == true && String.IsNullOrEmpty(txtLoggingName.Text) == true)
			{
				errorList.Add(new Data.Error.DataRequiredError(CLASS_CODE,
					0, txtLoggingName.ItemName));
			}
			AppCheckResult result = new AppCheckResult(errorList);

			return result;
		}

		/// <summary>
		/// 整合性チェック
		/// </summary>
		/// <returns></returns>
		private bool CheckConsistency()
		{

			// DataManagerを取得する
			AppCheckResult result;
			List<AppError> errorList = new List<AppError>();

			DataManager dataMgr = DataManager.GetInstance();
			int index = base._settingControl.SettingIndex;

			// ロギング名重複チェック
			result = DataManager.CheckSettingNameDuplicate(base._settingControl.SettingType);
			// Duplicate-name errors are gathered into a new list and shown once with this page's
			// class code. Returning false makes LeavePage cancel the page change.
			if (result.IsError)
			{
				errorList.AddRange(result.ErrorList);
			}

			// チェック結果を返す
			result = new AppCheckResult(errorList);

			if (result.IsError == true)
			{
				result.ShowMessageBox(CLASS_CODE, 0);
				// エラー画面
				return false;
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

			base._isChanged = true;

			DataManager dataMgr = DataManager.GetInstance();
			// ロギング名にコントロールの値を反映する

			// DataManager.SettingData.LoggingSettingDataArray[設定インデックス]
			// .StrLoggingNameにコントロールの値を反映する

			// 変更箇所が [ロギング名] 以外の場合は色々不整合だったりしてエラーが多かったりするため、
			// ロギング名が変更された場合のみ即座に設定の反映をすることとする
			if (sender == this.txtLoggingName)
			{
				int index = base._settingControl.SettingIndex;
				dataMgr.SettingData.LoggingSettingDataArray[index].StrLoggingName =
					this.txtLoggingName.StringValue;
			}


		}

		/// <summary>
		/// コントロールの状態を再描画する
		/// </summary>
		/// <param name="sender"></param>
		private void RedrawControls(object sender)
		{
		}

		/// <summary>
		/// 設定全体のチェックを行う
		/// </summary>
		/// <returns></returns>
		public override AppCheckResult CheckPageRequired()
		{
			// Returns the result without showing a message box, unlike LeavePage, so the caller
			// decides how to report it.
			return CheckRequired();
		}
		#endregion
 
		#region ロギング設定完了ページ再描画処理
		///<summary>
		/// ロギング設定完了ページ再描画処理
		///</summary>
		public void RedrawCompleteTitle()
		{
			// ロギング設定完了状況に従って完了タイトルを変更する
			if (_settingControl.IsSettingComplete() == true)
			{
				// IsSettingComplete chooses the title: the completed text in the normal text
				// color, or the not-completed text in red. EnterPage calls this on every entry, so
				// the title shows the state at that moment.
				lblLoggingCompleteTitle.Text =
					Properties.Resources.LoggingCompleteTitleCompletedText;
				lblLoggingCompleteTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			}
			else
			{
				lblLoggingCompleteTitle.Text =
					Properties.Resources.LoggingCompleteTitleNotCompletedText;
				lblLoggingCompleteTitle.ForeColor = System.Drawing.Color.Red;
			}
		}
		#endregion
	}
}
