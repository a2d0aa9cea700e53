/*
 * Implements a wizard page that edits the report name of the setting chosen by
 * _settingControl.SettingIndex and shows whether that setting is complete. EnterPage opens a
 * change on the shared DataManager, loads the stored name into the text box and refreshes the
 * title. While the page is shown, each edit of the text box is written straight into the
 * DataManager setting data. LeavePage checks the required input, stores the name, checks for
 * duplicate setting names, optimizes device data and commits. Any failure shows a message box and
 * sets isCanceled so the page is not left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	/// <summary>
	/// ReportCompleteControlクラスです。
	/// 報告データ作成完了画面を実現します。
	/// </summary>
	public class ReportCompleteControl : PageControl
	{
		/// <summary>クラスコード</summary>
		private const ushort CLASS_CODE = 1283;

		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblReportCompleteTitle;
		private System.Windows.Forms.Label lblReportName;
		private System.Windows.Forms.Label lblReportComplete;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtReportName;

		/// <summary>
		/// 後始末処理
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合はtrue、破棄しない場合は、false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class is disposed whether or not disposing is true.
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportCompleteControl));
			this.lblReportCompleteTitle = new System.Windows.Forms.Label();
			this.lblReportName = new System.Windows.Forms.Label();
			this.lblReportComplete = new System.Windows.Forms.Label();
			this.txtReportName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
			this.SuspendLayout();
			//
			// lblReportCompleteTitle
			//
			resources.ApplyResources(this.lblReportCompleteTitle, "lblReportCompleteTitle");
			this.lblReportCompleteTitle.Name = "lblReportCompleteTitle";
			//
			// lblReportName
			//
			resources.ApplyResources(this.lblReportName, "lblReportName");
			this.lblReportName.Name = "lblReportName";
			//
			// lblReportComplete
			//
			resources.ApplyResources(this.lblReportComplete, "lblReportComplete");
			this.lblReportComplete.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblReportComplete.Name = "lblReportComplete";
			//
			// txtReportName
			//
			resources.ApplyResources(this.txtReportName, "txtReportName");
			this.txtReportName.IsRequired = true;
			this.txtReportName.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtReportName.Name = "txtReportName";
			this.txtReportName.StringValue = "";
			this.txtReportName.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// ReportCompleteControl
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.txtReportName);
			this.Controls.Add(this.lblReportName);
			this.Controls.Add(this.lblReportComplete);
			this.Controls.Add(this.lblReportCompleteTitle);
			resources.ApplyResources(this, "$this");
			this.Name = "ReportCompleteControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportCompleteControl()
		{
			this.InitializeComponent();

			// This replaces the ItemName set in InitializeComponent, and CheckRequired puts this
			// name in its required-input error.
			this.txtReportName.ItemName = Properties.Resources.ReportCompleteControlTxtReportNameItemName;
			// Input is limited to 32 characters.
			this.txtReportName.MaxLength = 32;
		}

		/// <summary>
		/// 画面に入るたびに呼ばれます。
		/// </summary>
		public override void EnterPage()
		{
			base.EnterPage();

			DataManager dataManager = DataManager.GetInstance();
			// The change opened here is later committed in LeavePage through Commit.
			dataManager.StartChange();

			int selectedIndex = this._settingControl.SettingIndex;
			this.txtReportName.StringValue			                = dataManager.SettingData.ReportSettingDataArray[selectedIndex].StrReportName;

			this.RedrawCompleteTitle();

			// The flag is cleared after loading so that a change notification raised while the box
			// is filled does not mark the page as edited by the user.
			this._isChanged = false;
		}

		/// <summary>
		/// 画面から出るたびに呼ばれます。
		/// </summary>
		/// <param name="isCanceled">イベントをキャンセルする場合はtrue、それ以外はfalse</param>
		/// <param name="isRequiredCheck">必須チェックを行うフラグ</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// 必須チェック
			AppCheckResult appCheckResult = this.CheckRequired();
			// CheckRequired always runs, but it only blocks leaving when isRequiredCheck is true.
			// In that case the page returns before anything is stored.
			if (isRequiredCheck && appCheckResult.IsError)
			{
				appCheckResult.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
				return;
			}

			// 画面データの取得
			DataManager dataManager = DataManager.GetInstance();
			int selectedIndex = this._settingControl.SettingIndex;
			// The name is stored before the duplicate check because CheckSettingNameDuplicate gets
			// only the setting type and reads the DataManager data, not the text box.
			dataManager.SettingData.ReportSettingDataArray[selectedIndex].StrReportName = this.txtReportName.StringValue;
            if (!this.CheckConsistency())
            {
                // The stored name is kept even when the check fails. Only leaving the page is
                // stopped.
                isCanceled = true;
                return;
            }

			// デバイス最適化
			DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);
			// コミット
			try
			{
				dataManager.Commit();
			}
			catch (AppException ae)
			{
				// A failed commit shows its own message and keeps the user on the page.
				ae.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
				return;
			}
		}
		/// <summary>
		/// 必須チェック
		/// </summary>
		/// <returns>必須入力の確認結果(True:エラーの入力項目あり、False:エラーの入力項目なし</returns>
		private AppCheckResult CheckRequired()
		{
			List<AppError> errorList = new List<AppError>();

			// (1) 表示タブ名　表示タブ名(空白)
			if (this.txtReportName.Enabled && string.IsNullOrEmpty(this.txtReportName.Text))
			{
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtReportName.ItemName));
			}

			return new AppCheckResult(errorList);
		}

		/// <summary>
		/// 整合性チェック
		/// </summary>
		/// <returns>整合性の確認結果(True:エラーなし、False:エラーあり)</returns>
        private bool CheckConsistency()
        {
			DataManager dataManager = DataManager.GetInstance();
			int selectedIndex = this._settingControl.SettingIndex;
			AppCheckResult appCheckResult;

			List<AppError> errorList = new List<AppError>();
			// 設定名名前重複チェック
			appCheckResult = DataManager.CheckSettingNameDuplicate(this._settingControl.SettingType);
			if (appCheckResult.IsError)
			{
				// Only errors from the duplicate check are gathered, and they are copied into a
				// new result below.
				errorList.AddRange(appCheckResult.ErrorList);
			}

            appCheckResult = new AppCheckResult(errorList);
            if (appCheckResult.IsError)
            {
                // The message is shown here, so LeavePage only has to cancel when false is
                // returned.
                appCheckResult.ShowMessageBox(CLASS_CODE,
                                              0);
                return false;
            }
			return true;
		}

		/// <summary>
		/// データ変更通知
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void DataChanged(Object sender,
		                         EventArgs e)
		{
			this.RedrawControls(sender);
			this._isChanged = true;
			
			// Only the report name box writes through to the data. This keeps the stored name the
			// same as the box as soon as it changes.
			if (sender == this.txtReportName)
	        {
				// 各ページで設定されているのは画面データ～common.MELSECIAPPの間のデータなので
				// 部品のsetterでの入力項目変更を通常の入力に反映する
				DataManager dataManager = DataManager.GetInstance();
				int selectedIndex = this._settingControl.SettingIndex;
				dataManager.SettingData.ReportSettingDataArray[selectedIndex].StrReportName = this.txtReportName.StringValue;
	        }
		}

		/// <summary>
		/// コントロールを再描画します。
		/// </summary>
		/// <param name="sender">発生元</param>
		private void RedrawControls(Object sender)
		{
		}

		#region Publicメソッド
		#region PageControl っぽい
		/// <summary>
		/// 必須チェックを行います。
		/// </summary>
		/// <returns>必須チェックの結果</returns>
		public override AppCheckResult CheckPageRequired()
		{
			return this.CheckRequired();
		}

		/// <summary>
		/// 完了メッセージの表示を更新します
		/// </summary>
		public void RedrawCompleteTitle()
		{
			// 設定完了状態
			if (this._settingControl.IsSettingComplete())
			{
				this.lblReportCompleteTitle.Text = Properties.Resources.ReportCompleteTitleCompletedText;
				this.lblReportCompleteTitle.ForeColor = SystemColors.ControlText;
			}
			else
			{
				this.lblReportCompleteTitle.Text = Properties.Resources.ReportCompleteTitleNotCompletedText;
				this.lblReportCompleteTitle.ForeColor = Color.Red;
			}
		}
		#endregion
		#endregion
	}
}
