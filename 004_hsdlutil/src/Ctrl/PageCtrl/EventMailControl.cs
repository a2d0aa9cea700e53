/*
 * Edits the mail-sending part of one event setting, selected by _settingControl.SettingIndex,
 * within a page whose data DataManager supplies and commits. EnterPage copies the stored
 * EventMailData into the checkboxes, text boxes, detail combo boxes and the attached-data grid.
 * DataChanged and RedrawControls then enable or disable controls as the two checkboxes change.
 * Grid handlers write straight into the stored MailContentDetailDataArray, while the other fields
 * are copied back by GetEventMailDataFromScreen before checks, dialogs and LeavePage. LeavePage
 * validates, optimizes device data and commits, and sets isCanceled to keep the user on the page
 * when a step fails. sizeMap and locationMap hold the designer layout so grpMailSend_SizeChanged
 * can stretch and shift controls on resize.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
	using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
	using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
	using GalleRex.QD81DL96.HSDLUtil.Data.Common;
	using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
	using GalleRex.QD81DL96.HSDLUtil.Data.Error;
	using GalleRex.QD81DL96.HSDLUtil.Properties;

	/// <summary>
	/// メール送信のコントロールです。
	/// </summary>
	public class EventMailControl : PageControl {
		/// <summary>
		/// クラスコードです。
		/// </summary>
		private const ushort CLASS_CODE = 1290;

		/// <summary>
		/// 有効セルのセルスタイルです。
		/// </summary>
		private CellStyle cellStyleEnabled;

		/// <summary>
		/// 無効セルのセルスタイルです。
		/// </summary>
		private CellStyle cellStyleDisabled;

		/// <summary>
		/// グリッド無効時のセルスタイルです。
		/// </summary>
		private CellStyle cellStyleGridDisabled;

		/// <summary>
		/// コンポーネントデザイナで使われるコンテナです。
		/// </summary>
		private IContainer components;

		/// <summary>
		/// メール送信グループです。
		/// </summary>
		private GroupBox grpMailSend;

		/// <summary>
		/// メール送信チェックボックスです。
		/// </summary>
		private CustomCheckBox chkMailSend;

		/// <summary>
		/// 件名ラベルです。
		/// </summary>
		private Label lblMailTitle;

		/// <summary>
		/// メール送信詳細データ3のコンボボックスです。
		/// </summary>
		private CustomComboBox cmbMailDetailData3;

		/// <summary>
		/// ヘッダのテキストボックスです。
		/// </summary>
		private CustomTextBox txtMailHeader;

		/// <summary>
		/// メール送信詳細データ3のラベルです。
		/// </summary>
		private Label lblMailDetailData3;

		/// <summary>
		/// フッタのテキストボックスです。
		/// </summary>
		private CustomTextBox txtMailFooter;

		/// <summary>
		/// メール送信詳細データ2のコンボボックスです。
		/// </summary>
		private CustomComboBox cmbMailDetailData2;

		/// <summary>
		/// メール送信詳細データ1のラベルです。
		/// </summary>
		private Label lblMailDetailData1;

		/// <summary>
		/// フッタのラベルです。
		/// </summary>
		private Label lblMailFooter;

		/// <summary>
		/// メール送信詳細データ1のコンボボックスです。
		/// </summary>
		private CustomComboBox cmbMailDetailData1;

		/// <summary>
		/// メール送信詳細データ2のラベルです。
		/// </summary>
		private Label lblMailDetailData2;

		/// <summary>
		/// ヘッダのラベルです。
		/// </summary>
		private Label lblMailHeader;

		/// <summary>
		/// ページタイトルのラベルです。
		/// </summary>
		private Label lblLoggingMailTitle;

		/// <summary>
		/// 件名のテキストボックスです。
		/// </summary>
		private CustomTextBox txtMailTitle;

		/// <summary>
		/// 「メール送信に関する設定」ボタンです。
		/// </summary>
		private Button btnMail;

		/// <summary>
		/// 「メール送信に関する設定」の説明ラベルです。
		/// </summary>
		private Label lblMail;

		/// <summary>
		/// ページ説明のラベルです。
		/// </summary>
		private Label lblLoggingMail;

		/// <summary>
		/// 本文埋め込みグループです。
		/// </summary>
		private GroupBox grpTag;

		/// <summary>
		/// 秒のタグラベルです。
		/// </summary>
		private Label lblTagSecond;

		/// <summary>
		/// 秒のタイトルラベルです。
		/// </summary>
		private Label lblTagSecondTitle;

		/// <summary>
		/// 分のタグラベルです。
		/// </summary>
		private Label lblTagMinute;

		/// <summary>
		/// 分のタイトルラベルです。
		/// </summary>
		private Label lblTagMinuteTitle;

		/// <summary>
		/// 時のタグラベルです。
		/// </summary>
		private Label lblTagHour;

		/// <summary>
		/// 時のタイトルラベルです。
		/// </summary>
		private Label lblTagHourTitle;

		/// <summary>
		/// 日のタグラベルです。
		/// </summary>
		private Label lblTagDay;

		/// <summary>
		/// 日のタイトルラベルです。
		/// </summary>
		private Label lblTagDayTitle;

		/// <summary>
		/// 月のタグラベルです。
		/// </summary>
		private Label lblTagMonth;

		/// <summary>
		/// 月のタイトルラベルです。
		/// </summary>
		private Label lblTagMonthTitle;

		/// <summary>
		/// 年（2桁）のタグラベルです。
		/// </summary>
		private Label lblTagYear2;

		/// <summary>
		/// 年（2桁）のタイトルラベルです。
		/// </summary>
		private Label lblTagYear2Title;

		/// <summary>
		/// 年（4桁）のタグラベルです。
		/// </summary>
		private Label lblTagYear4;

		/// <summary>
		/// 年（4桁）のタイトルラベルです。
		/// </summary>
		private Label lblTagYear4Title;

		/// <summary>
		/// 付加データグループです。
		/// </summary>
		private GroupBox grpAttachedData;

		/// <summary>
		/// 付加データのグリッドです。
		/// </summary>
		private CustomFlexGrid grdAttachedData;

		/// <summary>
		/// 付加データの説明ラベルです。
		/// </summary>
		private Label lblAttachedData;

		/// <summary>
		/// 本文埋め込みチェックボックスです。
		/// </summary>
		private CustomCheckBox chkTag;

		/// <summary>
		/// 「本文埋込みデータ形式パターン表示」ボタンです。
		/// </summary>
		private Button btnMailContentConfirm;

		/// <summary>
		/// 詳細データのラベルです。
		/// </summary>
		private Label lblMailDetailData;

		/// <summary>
		/// サイズ変更の前情報マップです。
		/// </summary>
		private SortedDictionary<string, Size> sizeMap = new SortedDictionary<string, Size>();

		/// <summary>
		/// ロケーション変更の前情報マップです。
		/// </summary>
		private SortedDictionary<string, Point> locationMap = new SortedDictionary<string, Point>();

		/// <summary>
		/// 初期化します。
		/// </summary>
		public EventMailControl() {
			// InitializeComponent must run first: everything below reads the designer-created
			// controls, and the sizes and locations captured further down must be the designer's
			// values.
			this.InitializeComponent();

			// コントロールにデータ名を設定します。
			this.txtMailTitle.ItemName = Resources.EventMailControlTxtMailTitleItemName;
			// These ItemName values replace the placeholder set in InitializeComponent; the same
			// resources also name the title, header and footer fields in
			// CheckConsistencyMailContent's format checks.
			this.cmbMailDetailData3.ItemName = Resources.EventMailControlCmbMailDetailData3ItemName;
			this.txtMailHeader.ItemName = Resources.EventMailControlTxtMailHeaderItemName;
			this.txtMailFooter.ItemName = Resources.EventMailControlTxtMailFooterItemName;
			this.cmbMailDetailData2.ItemName = Resources.EventMailControlCmbMailDetailData2ItemName;
			this.cmbMailDetailData1.ItemName = Resources.EventMailControlCmbMailDetailData1ItemName;

			// 有効セル、無効セルのセルスタイルを設定します。
			this.cellStyleEnabled = this.grdAttachedData.Styles.Add("Enabled");
			// There are three shades for column 3 of the grid. AliceBlue is used when embedding is
			// on and the entry is attached, LightGray when embedding is on but the entry is not
			// attached, and ControlDark when embedding is off. RedrawGrid picks among them.
			this.cellStyleEnabled.BackColor = Color.AliceBlue;
			this.cellStyleDisabled = this.grdAttachedData.Styles.Add("Disabled");
			this.cellStyleDisabled.BackColor = Color.LightGray;
			this.cellStyleGridDisabled = this.grdAttachedData.Styles.Add("GridDisabled");
			this.cellStyleGridDisabled.BackColor = SystemColors.ControlDark;

			// グリッドの結合セルを設定します。
			this.grdAttachedData.MergedRanges.Add(this.grdAttachedData.GetCellRange(0, 0, 0, 2));
			// Header row 0 is merged over columns 0–2 and over columns 3–4; AllowMerging is
			// Custom, so only these ranges merge.
			this.grdAttachedData.MergedRanges.Add(this.grdAttachedData.GetCellRange(0, 3, 0, 4));

			// グリッドに定数部を表示します。
			this.grdAttachedData[1, 2] = "<DATA1>";
			// Column 2 of rows 1 and 2 shows the fixed tags. This order must match constantArray
			// in CheckConsistencyMailContent and grdAttachedData_CellChanged, which index
			// MailContentDetailDataArray by position.
			this.grdAttachedData[2, 2] = "<DATA2>";

			// 各テキストボックスの最大文字数を設定します。
			this.txtMailTitle.MaxLength = 64;
			this.txtMailHeader.MaxLength = 512;
			this.txtMailFooter.MaxLength = 512;

			// サイズ変更の前情報を設定します。
			this.sizeMap.Add(this.grpMailSend.Name, this.grpMailSend.Size);
			// These are the designer sizes. grpMailSend_SizeChanged always computes from these
			// plus the group's growth, so repeated resizes never accumulate offsets. Keys are
			// control Names, and SortedDictionary.Add throws if two names repeat.
			this.sizeMap.Add(this.txtMailTitle.Name, this.txtMailTitle.Size);
			this.sizeMap.Add(this.txtMailHeader.Name, this.txtMailHeader.Size);
			this.sizeMap.Add(this.txtMailFooter.Name, this.txtMailFooter.Size);

			// ロケーション変更の前情報を設定します。
			this.locationMap.Add(this.lblMailFooter.Name, this.lblMailFooter.Location);
			// Only the controls recorded here are moved on resize; a control added to grpMailSend
			// and left out of locationMap keeps its designer position.
			this.locationMap.Add(this.txtMailFooter.Name, this.txtMailFooter.Location);
			this.locationMap.Add(this.lblMailDetailData.Name, this.lblMailDetailData.Location);
			this.locationMap.Add(this.lblMailDetailData1.Name, this.lblMailDetailData1.Location);
			this.locationMap.Add(this.cmbMailDetailData1.Name, this.cmbMailDetailData1.Location);
			this.locationMap.Add(this.lblMailDetailData2.Name, this.lblMailDetailData2.Location);
			this.locationMap.Add(this.cmbMailDetailData2.Name, this.cmbMailDetailData2.Location);
			this.locationMap.Add(this.lblMailDetailData3.Name, this.lblMailDetailData3.Location);
			this.locationMap.Add(this.cmbMailDetailData3.Name, this.cmbMailDetailData3.Location);
			this.locationMap.Add(this.btnMail.Name, this.btnMail.Location);
			this.locationMap.Add(this.lblMail.Name, this.lblMail.Location);
			this.locationMap.Add(this.chkTag.Name, this.chkTag.Location);
			this.locationMap.Add(this.grpTag.Name, this.grpTag.Location);
			this.locationMap.Add(this.btnMailContentConfirm.Name, this.btnMailContentConfirm.Location);
		}

		/// <summary>
		/// ページに入ります。
		/// </summary>
		public override void EnterPage() {
			base.EnterPage();

			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 設定データの取り出しを開始します。
			dataManager.StartChange();

			// メール送信に関する設定値のコンボボックスを構築します。
			this.RedrawComboList();

			// イベント設定インデックスを取得します。
			var settingIndex = this._settingControl.SettingIndex;

			// メールデータを取得します。
			var mailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;

			// 画面表示を行います。
			this.chkMailSend.BoolValue = mailData.BMailSend;
			// Setting these values raises CheckedChanged, TextChanged and SelectedIndexChanged,
			// which run DataChanged and set _isChanged; that is why _isChanged is reset only after
			// every assignment and redraw.
			this.txtMailTitle.StringValue = mailData.StrMailTitle;
			this.txtMailHeader.StringValue = mailData.StrMailHeader;
			this.txtMailFooter.StringValue = mailData.StrMailFooter;
			this.cmbMailDetailData1.IntValue = mailData.IMailDetailDataIndex1;
			this.cmbMailDetailData2.IntValue = mailData.IMailDetailDataIndex2;
			this.cmbMailDetailData3.IntValue = mailData.IMailDetailDataIndex3;
			this.chkTag.BoolValue = mailData.BTag;
			// The null sender in RedrawControls cascades through chkMailSend to chkTag, so enabled
			// states and grid columns end up matching the values just loaded.
			this.RedrawGrid();
			this.RedrawControls(null);

			// データ変更判断を初期化します。
			this._isChanged = false;
		}

		/// <summary>
		/// ページから離れます。
		/// </summary>
		/// <param name="isCanceled">キャンセルされたことを格納します。</param>
		/// <param name="isRequiredCheck">必須チェックを行うかを指定します。</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck) {
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// 必須チェックを行います。
			if (isRequiredCheck && !this.CheckRequired()) {
				// CheckRequired returns true unconditionally, so this branch is not taken and the
				// required check never cancels.
				isCanceled = true;
				return;
			}

			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 現在のイベント設定インデックスを取得します。
			var settingIndex = this._settingControl.SettingIndex;

			// 現在のイベント設定のメールデータを取得します。
			dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData = this.GetEventMailDataFromScreen();

			// 整合性チェックを行います。
			if (!this.CheckConsistency()) {
				// Cancel keeps the user on the page. The screen values written into the shared
				// data just above stay there, and CheckConsistencyMailContent depends on that
				// because it reads the stored copy, not the controls.
				isCanceled = true;
				return;
			}

			// 設定を最適化します。
			DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

			// コミットします。
			try {
				// Commit failures arrive as AppException. The message is shown under this class
				// code and the page change is canceled instead of letting the exception propagate.
				dataManager.Commit();
			} catch (AppException exception) {
				// エラーメッセージを出力します。
				exception.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
			}
		}

		/// <summary>
		/// 必須チェックを行います。
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckRequired() {
			return true;
		}

		/// <summary>
		/// 整合性チェックを行います。
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckConsistency() {
			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 「メール送信」のチェック ON で詳細データが一つも設定されていない場合、確認メッセージを表示して、メール送信を OFF にします。
			if (this.chkMailSend.Checked && this.cmbMailDetailData1.IntValue == -1 && this.cmbMailDetailData2.IntValue == -1 && this.cmbMailDetailData3.IntValue == -1) {
				// Sending is on but no detail data is chosen in any of the three combo boxes. The
				// user must confirm: OK turns sending off and continues, and Cancel aborts the
				// page change.
				var error = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						Resources.MailDetailDataRequiredConfirmMessage);
				DialogResult dialogResult = error.ShowMessageBox(MessageBoxButtons.OKCancel);
				if (dialogResult == DialogResult.OK) {
					// Unchecking raises CheckedChanged, so DataChanged disables the mail controls
					// and marks the page changed. With sending now off, the SMTP check below is
					// skipped, and CheckConsistencyMailContent sees the stored BMailSend as false
					// and passes.
					this.chkMailSend.Checked = false;
					var settingIndex = this._settingControl.SettingIndex;
					dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData.BMailSend = false;
				} else {
					// キャンセルされた場合は、処理を中断します。
					return false;
				}
			}

			// SMTPサーバー名とメールアドレスが共に未入力で、「メール送信」チェック ON の場合、下記メッセージを表示して処理中断
			MailData systemMailData = dataManager.SettingData.SystemSettingData.MailData;
			// This fails only when both the server name and the address are empty; either one
			// being set is enough to pass. Both values come from the system-wide mail settings,
			// not from this event.
			if (this.chkMailSend.Checked && string.IsNullOrEmpty(systemMailData.StrSmtpServerName) && string.IsNullOrEmpty(systemMailData.StrMailAddress)) {
				var error = new CtrlError(
						GuiIconIdType.Error,
						CLASS_CODE,
						0,
						Resources.MailSmtpMailAddressRequiredErrorMessage);
				error.ShowMessageBox();
				return false;
			}

			// メール文面チェック(「メール送信」が ON、かつ「本文埋め込み」が ON 時のみ)
			var result = this.CheckConsistencyMailContent();
			if (result.IsError) {
				// Only the first failing content rule is reported, under this class code;
				// returning false makes LeavePage cancel.
				result.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// メール文面のチェックを行います。
		/// </summary>
		/// <returns>チェック結果</returns>
		private AppCheckResult CheckConsistencyMailContent() {
			// 定数部のリストを設定します（順番はグリッドの表示と合わせる）
			var constantArray = new string[] {
				"<DATA1>",
				"<DATA2>",
			};

			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 現在のイベント設定のメールデータを取得します。
			var mailData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventMailData;

			// 「メール送信」ON かつ 「本文埋め込み」ON
			if (mailData.BMailSend && mailData.BTag) {
				// 「件名」の文面フォーマットチェック
				var result = DataManager.CheckMailContentTagFormat(mailData.StrMailTitle, MailType.EventMail, Resources.EventMailControlTxtMailTitleItemName);
				// Title, header and footer are format-checked in that order and the first error is
				// returned at once, so the message names only the first failing field.
				if (result.IsError) {
					return result;
				}

				// 「ヘッダ」の文面フォーマットチェック
				result = DataManager.CheckMailContentTagFormat(mailData.StrMailHeader, MailType.EventMail, Resources.EventMailControlTxtMailHeaderItemName);
				if (result.IsError) {
					return result;
				}

				// 「フッタ」の文面フォーマットチェック
				result = DataManager.CheckMailContentTagFormat(mailData.StrMailFooter, MailType.EventMail, Resources.EventMailControlTxtMailFooterItemName);
				if (result.IsError) {
					return result;
				}

				// 「件名」「ヘッダ」「フッタ」の文面リストを設定します。
				var mailContentList = new List<string>();
				// The three texts are pooled so the tag-count limit and tag presence are judged
				// across title, header and footer together; a tag found in any of them counts.
				mailContentList.Add(mailData.StrMailTitle);
				mailContentList.Add(mailData.StrMailHeader);
				mailContentList.Add(mailData.StrMailFooter);

				// 「件名」「ヘッダ」「フッタ」の<DATAx>の最大設定数チェック
				result = DataManager.CheckMailContentTagCount(mailContentList, MailType.EventMail);
				// A count error from DataManager is replaced by a MailContentTagCountCheckError
				// carrying this class code; the original result is not passed on.
				if (result.IsError) {
					// 「件名」「ヘッダ」「フッタ」の<DATAx>の合計が上限を超えました。本文埋め込み機能を OFF にして下さい。
					AppError error = new MailContentTagCountCheckError(new DataManagerErrorCode(CLASS_CODE, 0));
					return new AppCheckResult(error);
				}

				// <DATAx>に対して、詳細データ選択必須チェック
				for (int i = 0; i < constantArray.Length; i++) {
					// Only the first constantArray.Length entries, two, of
					// MailContentDetailDataArray are checked. An IDeviceDataIndex of -1 means no
					// device data has been chosen for that tag.
					if (mailData.MailContentDetailDataArray[i].BAttached && mailData.MailContentDetailDataArray[i].IDeviceDataIndex == -1) {
						// <DATAx>に対して、[] が選択されていません。
						AppError error = new MailContentDetailDataRequiredError(new DataManagerErrorCode(CLASS_CODE, 0), constantArray[i]);
						return new AppCheckResult(error);
					}
				}

				// <DATAx>が付加されているのに、要素が設定されていないチェック
				for (int i = 0; i < constantArray.Length; i++) {
					// Suppose <DATA1> is attached with device data index 3 but no text contains
					// <DATA1>. That gives the text error here. The reverse case, <DATA2> written
					// in the header while not attached, is caught by the next loop.
					if (mailData.MailContentDetailDataArray[i].BAttached && !DataManager.IsContainsListData(mailContentList, MailType.EventMail, constantArray[i])) {
						// 本文埋込みデータ形式エラー(文面)
						AppError error = new MailContentDetailDataFormatCheckTextError(new DataManagerErrorCode(CLASS_CODE, 0), MailType.EventMail, constantArray[i]);
						return new AppCheckResult(error);
					}
				}

				// <DATAx>が付加されていないのに、要素が設定されているチェック
				for (int i = 0; i < constantArray.Length; i++) {
					if (!mailData.MailContentDetailDataArray[i].BAttached && DataManager.IsContainsListData(mailContentList, MailType.EventMail, constantArray[i])) {
						// 本文埋込みデータ形式エラー(データ)
						AppError error = new MailContentDetailDataFormatCheckDataError(new DataManagerErrorCode(CLASS_CODE, 0),  MailType.EventMail, constantArray[i]);
						return new AppCheckResult(error);
					}
				}
			}

			// A default AppCheckResult stands for success; callers only test IsError.
			return new AppCheckResult();
		}

		/// <summary>
		/// 画面の状態に応じてコントロールを再描画します。
		/// </summary>
		/// <param name="sender">画面状態変更のトリガーとなったコントロール</param>
		private void DataChanged(object sender, EventArgs e) {
			// Every wired control event ends here, so any user edit marks the page changed; the
			// sender decides which part of the screen is refreshed.
			this.RedrawControls(sender);
			this._isChanged = true;
		}

		/// <summary>
		/// 画面の状態に応じてコントロールを再描画します。
		/// </summary>
		/// <param name="sender">画面状態変更のトリガーとなったコントロール</param>
		private void RedrawControls(object sender) {
			// 値が未設定（nullの場合）は、メール送信に関するコントロールから関連性を判定して、再描画します。
			if (sender == null) {
				// A null sender is handled as a chkMailSend change, which then cascades to chkTag,
				// so a single call refreshes the whole screen.
				this.RedrawControls(this.chkMailSend);
			}

			// センダーがメール送信チェックボックスの場合
			if (sender == this.chkMailSend) {
				// メール送信チェックボックスが ON の場合
				if (this.chkMailSend.Checked) {
					// メール送信詳細データのコントロール有効
					this.txtMailTitle.Enabled = true;
					// Sending on enables all dependent inputs. chkTag is enabled too, but the
					// grid's own state still follows chkTag.Checked below.
					this.txtMailHeader.Enabled = true;
					this.txtMailFooter.Enabled = true;
					this.cmbMailDetailData1.Enabled = true;
					this.cmbMailDetailData2.Enabled = true;
					this.cmbMailDetailData3.Enabled = true;
					this.btnMail.Enabled = true;
					this.chkTag.Enabled = true;
					this.btnMailContentConfirm.Enabled = true;
				} else {
					// メール送信詳細データのコントロール無効
					this.txtMailTitle.Enabled = false;
					// Sending off disables the same controls, including chkTag. chkTag keeps its
					// checked state, though, and that state still drives the grid below.
					this.txtMailHeader.Enabled = false;
					this.txtMailFooter.Enabled = false;
					this.cmbMailDetailData1.Enabled = false;
					this.cmbMailDetailData2.Enabled = false;
					this.cmbMailDetailData3.Enabled = false;
					this.btnMail.Enabled = false;
					this.chkTag.Enabled = false;
					this.btnMailContentConfirm.Enabled = false;
				}

				// メール送信詳細データのコントロールを再描画
				this.RedrawControls(this.cmbMailDetailData1);
				this.RedrawControls(this.cmbMailDetailData2);
				this.RedrawControls(this.cmbMailDetailData3);
				// Refreshing through chkTag makes the grid follow a mail-send change as well; the
				// grid state itself depends only on chkTag.Checked.
				this.RedrawControls(this.chkTag);
			}

			// センダーが本文埋め込みチェックボックスの場合
			if (sender == this.chkTag) {
				// 本文埋め込みチェックボックスが ON の場合
				if (this.chkTag.Checked) {
					// グリッドのコントロール有効
					this.grpTag.Enabled = true;
					// Column 0 holds the attach checkbox and is shown only while embedding is on;
					// column 1 is shown in its place otherwise.
					this.grdAttachedData.Enabled = true;
					this.grdAttachedData.Cols[0].Visible = true;
					this.grdAttachedData.Cols[1].Visible = false;
				} else {
					// グリッドのコントロール無効
					this.grpTag.Enabled = false;
					// The grid is disabled before RedrawGrid runs. As a result,
					// grdAttachedData_CellChanged returns early, and the false values forced into
					// column 0 do not overwrite the stored BAttached flags. Turning embedding back
					// on shows those flags again.
					this.grdAttachedData.Enabled = false;
					this.grdAttachedData.Cols[0].Visible = false;
					this.grdAttachedData.Cols[1].Visible = true;
				}

				// グリッドを再描画
				this.RedrawGrid();
			}
		}

		/// <summary>
		/// メール送信に関する設定値のリストを再描画します。
		/// </summary>
		private void RedrawComboList() {
			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 件名のリストを作成します。
			var mailTitleList = new SortedList<int, string>();
			// The list is rebuilt from the current system mail settings each time it is called, so
			// it reflects any change to those settings.
			var mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
			// The "none" entry is keyed by int.MinValue so the SortedList puts it first; real
			// entries are keyed by their array index.
			mailTitleList.Add(int.MinValue, Resources.MailDetailDataIndexNoneText);
			for (var i = 0; i < mailDetailDataArray.Length; i++) {
				// Null slots are skipped, so keys can have gaps. The label shows i + 1, so slot 2
				// appears as number 3 with its group name.
				if (mailDetailDataArray[i] != null) {
					mailTitleList.Add(i, string.Format(Resources.MailTitleFormat, i + 1, mailDetailDataArray[i].StrGroupName));
				}
			}

			// メール送信詳細データ1のコンボボックスに上記リストを設定します。
			this.cmbMailDetailData1.DataMap = mailTitleList;

			// メール送信詳細データ2のコンボボックスに上記リストを設定します。
			this.cmbMailDetailData2.DataMap = mailTitleList;

			// メール送信詳細データ3のコンボボックスに上記リストを設定します。
			this.cmbMailDetailData3.DataMap = mailTitleList;

			// 「メール送信に関する設定」の現在値を画面に設定する。
			var mailData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventMailData;
			// Selections are restored from the stored data, not from the controls. btnMail_Click
			// stores the screen values first so the user's current picks survive this rebuild.
			this.cmbMailDetailData1.IntValue = mailData.IMailDetailDataIndex1;
			this.cmbMailDetailData2.IntValue = mailData.IMailDetailDataIndex2;
			this.cmbMailDetailData3.IntValue = mailData.IMailDetailDataIndex3;
		}

		/// <summary>
		/// 「メール送信に関する設定」ボタンをクリックしたときの処理です。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントクラス</param>
		private void btnMail_Click(object sender, EventArgs e) {
			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// メールデータを取得します
			var settingIndex = this._settingControl.SettingIndex;
			// Screen values go into the shared data first because RedrawComboList reloads the
			// combo selections from there after the dialog closes.
			dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData = this.GetEventMailDataFromScreen();

			// ダイアログを表示します。
			using (var dialog = new MailSummaryForm()) {
				// Only OK rebuilds the lists and marks the page changed; Cancel leaves the screen
				// untouched.
				if (dialog.ShowDialog() == DialogResult.OK) {
					// 「メール送信」に関するコンボボックスデータを再定義します。
					this.RedrawComboList();
					this._isChanged = true;
				}
			}
		}

		/// <summary>
		/// メールデータを画面から取得します。
		/// </summary>
		/// <returns>メールデータ</returns>
		private EventMailData GetEventMailDataFromScreen() {
			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 画面情報を設定します。
			EventMailData mailData = new EventMailData {
				BMailSend = this.chkMailSend.BoolValue,
				StrMailTitle = this.txtMailTitle.StringValue,
				StrMailHeader = this.txtMailHeader.StringValue,
				StrMailFooter = this.txtMailFooter.StringValue,
				IMailDetailDataIndex1 = this.cmbMailDetailData1.IntValue,
				IMailDetailDataIndex2 = this.cmbMailDetailData2.IntValue,
				IMailDetailDataIndex3 = this.cmbMailDetailData3.IntValue,
				BTag = this.chkTag.BoolValue,
				MailContentDetailDataArray = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventMailData.MailContentDetailDataArray,
			};
			// MailContentDetailDataArray has no screen fields of its own. It is taken from the
			// stored data, which the grid handlers update directly, so the new object shares that
			// same array reference.
			return mailData;
		}

		/// <summary>
		/// グリッドを再描画します。
		/// </summary>
		private void RedrawGrid() {
			// イベント設定インデックスを取得します。
			var settingIndex = this._settingControl.SettingIndex;

			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// メールデータを取得します。
			var mailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;

			// グリッドの再描画を行います。
			var mailContentDetailDataArray = mailData.MailContentDetailDataArray;
			// This walks the whole stored array, and entry i is drawn on row i + Rows.Fixed. With
			// one fixed header row, entry 0 lands beside <DATA1> on row 1.
			for (var i = 0; i < mailContentDetailDataArray.Length; i++) {
				var row = i + this.grdAttachedData.Rows.Fixed;
				// With embedding off, every row is shown unticked and empty regardless of
				// BAttached, while the stored flag is left unchanged.
				if (!this.chkTag.Checked || !mailContentDetailDataArray[i].BAttached) {
					// 有効／無効セルのセルスタイルを設定
					if (this.chkTag.Checked) {
						// LightGray marks an unattached entry while embedding is on; ControlDark
						// marks the whole grid as switched off.
						this.grdAttachedData.SetCellStyle(row, 3, this.cellStyleDisabled);
					} else {
						this.grdAttachedData.SetCellStyle(row, 3, this.cellStyleGridDisabled);
					}

					// セルの表示内容を変更
					this.grdAttachedData[row, 0] = false;
					this.grdAttachedData[row, 3] = string.Empty;
				} else {
					// 有効／無効セルのセルスタイルを設定
					this.grdAttachedData.SetCellStyle(row, 3, this.cellStyleEnabled);

					// セルの表示内容を変更
					this.grdAttachedData[row, 0] = true;
					// An attached entry with no device data yet (-1) shows an empty title until
					// one is chosen with the column 4 button.
					if (mailContentDetailDataArray[i].IDeviceDataIndex == -1) {
						this.grdAttachedData[row, 3] = string.Empty;
					} else {
						this.grdAttachedData[row, 3] = DataManager.GetDeviceDataTitle(
								this._settingControl.SettingType,
								this._settingControl.SettingIndex,
								mailContentDetailDataArray[i].IDeviceDataIndex);
					}
				}
			}
		}

		/// <summary>
		/// 本文埋め込みの＊ボタンを押したときの処理をします。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントクラス</param>
		private void grdAttachedData_CellButtonClick(object sender, RowColEventArgs e) {
			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			var row = e.Row;
			var col = e.Col;
			// Only the button column 4 of a non-header row reacts. Rows map to
			// MailContentDetailDataArray the same way as in RedrawGrid.
			if (col == 4 && row >= this.grdAttachedData.Rows.Fixed && row < this.grdAttachedData.Rows.Count) {
				// 添付データの配列インデックスを算出します。
				var attachedDataIndex = row - this.grdAttachedData.Rows.Fixed;

				// 添付データを取得します。
				var mailData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventMailData;
				var attachedData = mailData.MailContentDetailDataArray[attachedDataIndex];
				// Unattached entries ignore the button, so the attach checkbox must be ticked
				// first.
				if (!attachedData.BAttached) {
					return;
				}

				// デバイスデータインデックスを取得します。
				var deviceDataIndex = attachedData.IDeviceDataIndex;

				// デバイスデータを追加可能かをチェックします。
				if (deviceDataIndex == -1) {
					// With no device data yet, DataManager checks the limit and supplies the index
					// for a new entry through the out parameter; on error no dialog opens. An
					// existing index is reused, so the dialog edits that entry.
					AppCheckResult result = DataManager.CheckAddDeviceDataCount(this._settingControl.SettingType, this._settingControl.SettingIndex, out deviceDataIndex);
					if (result.IsError) {
						result.ShowMessageBox(CLASS_CODE, 0);
						return;
					}
				}

				// ダイアログを表示します。
				using (var dialog = new DeviceDataForm()) {
					// ダイアログのプロパティを設定します。
					dialog.SettingType = this._settingControl.SettingType;
					// The dialog receives the setting plus both indexes: the device data entry to
					// edit or create, and the attached entry it belongs to.
					dialog.SettingIndex = this._settingControl.SettingIndex;
					dialog.DeviceDataIndex = deviceDataIndex;
					dialog.MailContentDataIndex = attachedDataIndex;
					// The index is written back and _isChanged set only on OK; a canceled dialog
					// leaves the entry's stored index as it was.
					if (dialog.ShowDialog() == DialogResult.OK) {
						// データ変更判定フラグを設定します。
						this._isChanged = true;

						// 現在のデバイスデータインデックスを設定します。
						mailData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventMailData;
						// The mail data is looked up again after the dialog instead of reusing the
						// reference taken before it opened.
						mailData.MailContentDetailDataArray[attachedDataIndex].IDeviceDataIndex = deviceDataIndex;

						// グリッドを再描画します。
						this.RedrawGrid();
					}
				}
			}
		}

		/// <summary>
		/// セルの値が変更されたときの処理をします。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントクラス</param>
		private void grdAttachedData_CellChanged(object sender, RowColEventArgs e) {
			// 定数部のリストを設定します（順番はグリッドの表示と合わせる）
			var constantArray = new string[] {
				"<DATA1>",
				"<DATA2>",
			};

			// 設定が未定義の場合
			if (this._settingControl == null || !this.grdAttachedData.Enabled) {
				// This returns early before a setting control is assigned and while the grid is
				// disabled, so column 0 writes made by RedrawGrid with embedding off never reach
				// the stored flags.
				return;
			}

			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 各フォームへの格納用データを取得します。
			var mailData = dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex].EventMailData;

			var row = e.Row;
			var col = e.Col;
			// Only the checkbox column 0 is handled, and the entry index is the row minus
			// Rows.Fixed, matching RedrawGrid.
			if (col == 0 && row > 0 && row < this.grdAttachedData.Rows.Count) {
				// 添付データインデックスを取得します。
				var attachedDataIndex = row - this.grdAttachedData.Rows.Fixed;

				// 定数部を取得します。
				var constant = constantArray[attachedDataIndex];

				// チェックがしてあった場合は、サンプリングタイプをチェックします。
				if ((bool)this.grdAttachedData[row, col]) {
					// Ticking is refused when DataManager reports continuous device data for this
					// setting: an error is shown and the cell is set back to false.
					if (DataManager.GetDeviceDataContinuous(this._settingControl.SettingType, this._settingControl.SettingIndex)) {
						// エラーメッセージを表示して、チェックを元に戻します。
						var error = new SaveFileNameDeviceError(CLASS_CODE, 0, this._settingControl.SettingType);
						error.ShowMessageBox();
						this.grdAttachedData[row, col] = false;
						return;
					}
				}

				// データを更新します。
				mailData.MailContentDetailDataArray[attachedDataIndex].BAttached = (bool)this.grdAttachedData[row, col];
				// The cell's value becomes the stored BAttached flag, and RedrawGrid then recolors
				// the row and clears or fills column 3 to match.
				this.RedrawGrid();
				this._isChanged = true;
			}
		}

		/// <summary>
		/// クリックしたときの処理をします。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントクラス</param>
		private void grdAttachedData_MouseClick(object sender, MouseEventArgs e) {
			var mouseRow = this.grdAttachedData.MouseRow;
			var mouseCol = this.grdAttachedData.MouseCol;
			// A left click on the tag text in column 2 toggles the checkbox in column 0 of the
			// same row, only while the grid is enabled and never on header rows. MouseDoubleClick
			// is wired to this same handler.
			if (e.Button == MouseButtons.Left && mouseCol == 2 && this.grdAttachedData.Enabled && mouseRow >= this.grdAttachedData.Rows.Fixed && mouseRow < this.grdAttachedData.Rows.Count) {
				//状態を設定します。
				this.grdAttachedData[mouseRow, 0] = !(bool)this.grdAttachedData[mouseRow, 0];
			}
		}

		/// <summary>
		///「本文埋込みデータ形式パターン表示」ボタンがクリックされたときに呼び出されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントクラス</param>
		private void btnMailContentConfirm_Click(object sender, EventArgs e) {
			// マネージャを取得します。
			var dataManager = DataManager.GetInstance();

			// 現在のイベント設定インデックスを取得します。
			var settingIndex = this._settingControl.SettingIndex;

			// 本文埋込みのチェック時にエラーとなった場合は、確認画面を表示しない。
			dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData = this.GetEventMailDataFromScreen();
			// Screen values are stored first because CheckConsistencyMailContent reads the stored
			// mail data; the confirmation dialog opens only when those checks pass.
			var result = this.CheckConsistencyMailContent();
			if (result.IsError) {
				result.ShowMessageBox(CLASS_CODE, 0);
				return;
			}

			// ダイアログを表示します。
			using (var dialog = new MailContentConfirmForm()) {
				// ダイアログのプロパティを設定します。
				dialog.SettingType = this._settingControl.SettingType;
				dialog.SettingIndex = this._settingControl.SettingIndex;
				dialog.MailType = MailType.EventMail;
				// The dialog result is ignored; nothing on this page changes after it closes.
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// メール送信表示グループのサイズ変更にコントロールが追随できるようにイベント処理をします。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントクラス</param>
		private void grpMailSend_SizeChanged(object sender, EventArgs e) {
			// 横サイズ・縦サイズの変更値を格納します。
			int width = this.grpMailSend.Width - this.sizeMap[this.grpMailSend.Name].Width;
			// Growth is measured against the designer size in sizeMap. A group grown from 400x300
			// to 500x360 gives a width of 100 and a height of 60, and every control below is
			// placed from its own baseline plus these.
			int height = this.grpMailSend.Height - this.sizeMap[this.grpMailSend.Name].Height;

			// メール件名入力テキストボックスのサイズを横のみ変更します。
			this.txtMailTitle.Size = new Size(this.sizeMap[this.txtMailTitle.Name].Width + width, this.sizeMap[this.txtMailTitle.Name].Height);

			// メールヘッダ入力テキストボックスのサイズを横・縦変更します。
			this.txtMailHeader.Size = new Size(this.sizeMap[this.txtMailHeader.Name].Width + width, this.sizeMap[this.txtMailHeader.Name].Height + (height / 2));

			// メールフッタ入力テキストボックスのサイズを横・縦変更します。
			this.txtMailFooter.Size = new Size(this.sizeMap[this.txtMailFooter.Name].Width + width, this.sizeMap[this.txtMailFooter.Name].Height + (height / 2));

			// メールフッタ入力ラベルとメールフッタ入力テキストボックスを平行移動します。
			this.lblMailFooter.Location = new Point(this.locationMap[this.lblMailFooter.Name].X, this.locationMap[this.lblMailFooter.Name].Y + (height / 2));
			// Header and footer each take half the extra height, 30 of 60 in that case, so the
			// footer label and box start 30 lower. With integer division an odd height such as 61
			// gives 30 each, leaving one pixel unused.
			this.txtMailFooter.Location = new Point(this.locationMap[this.txtMailFooter.Name].X, this.locationMap[this.txtMailFooter.Name].Y + (height / 2));

			// 添付データ入力コンボボックスを平行移動します。
			this.lblMailDetailData.Location = new Point(this.locationMap[this.lblMailDetailData.Name].X, this.locationMap[this.lblMailDetailData.Name].Y + height);
			// Controls below the text boxes move down by the full height, 60 in that case, keeping
			// their distance from the group's bottom edge.
			this.lblMailDetailData1.Location = new Point(this.locationMap[this.lblMailDetailData1.Name].X, this.locationMap[this.lblMailDetailData1.Name].Y + height);
			this.cmbMailDetailData1.Location = new Point(this.locationMap[this.cmbMailDetailData1.Name].X, this.locationMap[this.cmbMailDetailData1.Name].Y + height);
			this.lblMailDetailData2.Location = new Point(this.locationMap[this.lblMailDetailData2.Name].X, this.locationMap[this.lblMailDetailData2.Name].Y + height);
			this.cmbMailDetailData2.Location = new Point(this.locationMap[this.cmbMailDetailData2.Name].X, this.locationMap[this.cmbMailDetailData2.Name].Y + height);
			this.lblMailDetailData3.Location = new Point(this.locationMap[this.lblMailDetailData3.Name].X, this.locationMap[this.lblMailDetailData3.Name].Y + height);
			this.cmbMailDetailData3.Location = new Point(this.locationMap[this.cmbMailDetailData3.Name].X, this.locationMap[this.cmbMailDetailData3.Name].Y + height);

			// メール送信に関する設定ボタンを平行移動します。
			this.btnMail.Location = new Point(this.locationMap[this.btnMail.Name].X, this.locationMap[this.btnMail.Name].Y + height);

			// メール送信に関する設定ラベルを平行移動します。
			this.lblMail.Location = new Point(this.locationMap[this.lblMail.Name].X, this.locationMap[this.lblMail.Name].Y + height);

			// 本文埋め込みチェックボックスを平行移動します。
			this.chkTag.Location = new Point(this.locationMap[this.chkTag.Name].X + width, this.locationMap[this.chkTag.Name].Y);

			// 本文埋め込みグループを平行移動します。
			this.grpTag.Location = new Point(this.locationMap[this.grpTag.Name].X + width, this.locationMap[this.grpTag.Name].Y);

			// 本文埋込みデータ形式パターン表示を平行移動します。
			this.btnMailContentConfirm.Location = new Point(this.locationMap[this.btnMailContentConfirm.Name].X + width, this.locationMap[this.btnMailContentConfirm.Name].Y + height);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			// components is the container passed to the custom grid, check box and combo box
			// constructors; it is disposed only on an explicit Dispose call, not during
			// finalization.
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventMailControl));
			this.grpMailSend = new System.Windows.Forms.GroupBox();
			this.lblMailDetailData = new System.Windows.Forms.Label();
			this.btnMailContentConfirm = new System.Windows.Forms.Button();
			this.grpTag = new System.Windows.Forms.GroupBox();
			this.lblTagSecond = new System.Windows.Forms.Label();
			this.lblTagSecondTitle = new System.Windows.Forms.Label();
			this.lblTagMinute = new System.Windows.Forms.Label();
			this.lblTagMinuteTitle = new System.Windows.Forms.Label();
			this.lblTagHour = new System.Windows.Forms.Label();
			this.lblTagHourTitle = new System.Windows.Forms.Label();
			this.lblTagDay = new System.Windows.Forms.Label();
			this.lblTagDayTitle = new System.Windows.Forms.Label();
			this.lblTagMonth = new System.Windows.Forms.Label();
			this.lblTagMonthTitle = new System.Windows.Forms.Label();
			this.lblTagYear2 = new System.Windows.Forms.Label();
			this.lblTagYear2Title = new System.Windows.Forms.Label();
			this.lblTagYear4 = new System.Windows.Forms.Label();
			this.lblTagYear4Title = new System.Windows.Forms.Label();
			this.grpAttachedData = new System.Windows.Forms.GroupBox();
			this.grdAttachedData = new CustomFlexGrid(this.components);
			this.lblAttachedData = new System.Windows.Forms.Label();
			this.chkTag = new CustomCheckBox(this.components);
			this.lblMail = new System.Windows.Forms.Label();
			this.btnMail = new System.Windows.Forms.Button();
			this.txtMailTitle = new CustomTextBox();
			this.chkMailSend = new CustomCheckBox(this.components);
			this.lblMailTitle = new System.Windows.Forms.Label();
			this.cmbMailDetailData3 = new CustomComboBox(this.components);
			this.txtMailHeader = new CustomTextBox();
			this.lblMailDetailData3 = new System.Windows.Forms.Label();
			this.txtMailFooter = new CustomTextBox();
			this.cmbMailDetailData2 = new CustomComboBox(this.components);
			this.lblMailDetailData1 = new System.Windows.Forms.Label();
			this.lblMailFooter = new System.Windows.Forms.Label();
			this.cmbMailDetailData1 = new CustomComboBox(this.components);
			this.lblMailDetailData2 = new System.Windows.Forms.Label();
			this.lblMailHeader = new System.Windows.Forms.Label();
			this.lblLoggingMailTitle = new System.Windows.Forms.Label();
			this.lblLoggingMail = new System.Windows.Forms.Label();
			this.grpMailSend.SuspendLayout();
			this.grpTag.SuspendLayout();
			this.grpAttachedData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdAttachedData)).BeginInit();
			this.SuspendLayout();
			//
			// grpMailSend
			//
			resources.ApplyResources(this.grpMailSend, "grpMailSend");
			this.grpMailSend.Controls.Add(this.lblMailDetailData);
			this.grpMailSend.Controls.Add(this.btnMailContentConfirm);
			this.grpMailSend.Controls.Add(this.grpTag);
			this.grpMailSend.Controls.Add(this.chkTag);
			this.grpMailSend.Controls.Add(this.lblMail);
			this.grpMailSend.Controls.Add(this.btnMail);
			this.grpMailSend.Controls.Add(this.txtMailTitle);
			this.grpMailSend.Controls.Add(this.chkMailSend);
			this.grpMailSend.Controls.Add(this.lblMailTitle);
			this.grpMailSend.Controls.Add(this.cmbMailDetailData3);
			this.grpMailSend.Controls.Add(this.txtMailHeader);
			this.grpMailSend.Controls.Add(this.lblMailDetailData3);
			this.grpMailSend.Controls.Add(this.txtMailFooter);
			this.grpMailSend.Controls.Add(this.cmbMailDetailData2);
			this.grpMailSend.Controls.Add(this.lblMailDetailData1);
			this.grpMailSend.Controls.Add(this.lblMailFooter);
			this.grpMailSend.Controls.Add(this.cmbMailDetailData1);
			this.grpMailSend.Controls.Add(this.lblMailDetailData2);
			this.grpMailSend.Controls.Add(this.lblMailHeader);
			this.grpMailSend.Name = "grpMailSend";
			this.grpMailSend.TabStop = false;
			this.grpMailSend.SizeChanged += new System.EventHandler(this.grpMailSend_SizeChanged);
			//
			// lblMailDetailData
			//
			resources.ApplyResources(this.lblMailDetailData, "lblMailDetailData");
			this.lblMailDetailData.Name = "lblMailDetailData";
			//
			// btnMailContentConfirm
			//
			resources.ApplyResources(this.btnMailContentConfirm, "btnMailContentConfirm");
			this.btnMailContentConfirm.Name = "btnMailContentConfirm";
			this.btnMailContentConfirm.UseVisualStyleBackColor = true;
			this.btnMailContentConfirm.Click += new System.EventHandler(this.btnMailContentConfirm_Click);
			//
			// grpTag
			//
			this.grpTag.Controls.Add(this.lblTagSecond);
			this.grpTag.Controls.Add(this.lblTagSecondTitle);
			this.grpTag.Controls.Add(this.lblTagMinute);
			this.grpTag.Controls.Add(this.lblTagMinuteTitle);
			this.grpTag.Controls.Add(this.lblTagHour);
			this.grpTag.Controls.Add(this.lblTagHourTitle);
			this.grpTag.Controls.Add(this.lblTagDay);
			this.grpTag.Controls.Add(this.lblTagDayTitle);
			this.grpTag.Controls.Add(this.lblTagMonth);
			this.grpTag.Controls.Add(this.lblTagMonthTitle);
			this.grpTag.Controls.Add(this.lblTagYear2);
			this.grpTag.Controls.Add(this.lblTagYear2Title);
			this.grpTag.Controls.Add(this.lblTagYear4);
			this.grpTag.Controls.Add(this.lblTagYear4Title);
			this.grpTag.Controls.Add(this.grpAttachedData);
			resources.ApplyResources(this.grpTag, "grpTag");
			this.grpTag.Name = "grpTag";
			this.grpTag.TabStop = false;
			//
			// lblTagSecond
			//
			resources.ApplyResources(this.lblTagSecond, "lblTagSecond");
			this.lblTagSecond.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagSecond.Name = "lblTagSecond";
			//
			// lblTagSecondTitle
			//
			resources.ApplyResources(this.lblTagSecondTitle, "lblTagSecondTitle");
			this.lblTagSecondTitle.Name = "lblTagSecondTitle";
			//
			// lblTagMinute
			//
			resources.ApplyResources(this.lblTagMinute, "lblTagMinute");
			this.lblTagMinute.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagMinute.Name = "lblTagMinute";
			//
			// lblTagMinuteTitle
			//
			resources.ApplyResources(this.lblTagMinuteTitle, "lblTagMinuteTitle");
			this.lblTagMinuteTitle.Name = "lblTagMinuteTitle";
			//
			// lblTagHour
			//
			resources.ApplyResources(this.lblTagHour, "lblTagHour");
			this.lblTagHour.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagHour.Name = "lblTagHour";
			//
			// lblTagHourTitle
			//
			resources.ApplyResources(this.lblTagHourTitle, "lblTagHourTitle");
			this.lblTagHourTitle.Name = "lblTagHourTitle";
			//
			// lblTagDay
			//
			resources.ApplyResources(this.lblTagDay, "lblTagDay");
			this.lblTagDay.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagDay.Name = "lblTagDay";
			//
			// lblTagDayTitle
			//
			resources.ApplyResources(this.lblTagDayTitle, "lblTagDayTitle");
			this.lblTagDayTitle.Name = "lblTagDayTitle";
			//
			// lblTagMonth
			//
			resources.ApplyResources(this.lblTagMonth, "lblTagMonth");
			this.lblTagMonth.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagMonth.Name = "lblTagMonth";
			//
			// lblTagMonthTitle
			//
			resources.ApplyResources(this.lblTagMonthTitle, "lblTagMonthTitle");
			this.lblTagMonthTitle.Name = "lblTagMonthTitle";
			//
			// lblTagYear2
			//
			resources.ApplyResources(this.lblTagYear2, "lblTagYear2");
			this.lblTagYear2.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagYear2.Name = "lblTagYear2";
			//
			// lblTagYear2Title
			//
			resources.ApplyResources(this.lblTagYear2Title, "lblTagYear2Title");
			this.lblTagYear2Title.Name = "lblTagYear2Title";
			//
			// lblTagYear4
			//
			resources.ApplyResources(this.lblTagYear4, "lblTagYear4");
			this.lblTagYear4.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTagYear4.Name = "lblTagYear4";
			//
			// lblTagYear4Title
			//
			resources.ApplyResources(this.lblTagYear4Title, "lblTagYear4Title");
			this.lblTagYear4Title.Name = "lblTagYear4Title";
			//
			// grpAttachedData
			//
			this.grpAttachedData.Controls.Add(this.grdAttachedData);
			this.grpAttachedData.Controls.Add(this.lblAttachedData);
			resources.ApplyResources(this.grpAttachedData, "grpAttachedData");
			this.grpAttachedData.Name = "grpAttachedData";
			this.grpAttachedData.TabStop = false;
			//
			// grdAttachedData
			//
			this.grdAttachedData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdAttachedData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdAttachedData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdAttachedData.BackColor = System.Drawing.Color.AliceBlue;
			resources.ApplyResources(this.grdAttachedData, "grdAttachedData");
			this.grdAttachedData.ExtendLastCol = true;
			this.grdAttachedData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.grdAttachedData.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.grdAttachedData.Name = "grdAttachedData";
			this.grdAttachedData.Rows.Count = 3;
			this.grdAttachedData.Rows.DefaultSize = 16;
			this.grdAttachedData.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdAttachedData.SelectedCols = (System.Collections.Generic.List<int>)resources.GetObject("grdAttachedData.SelectedCols");
			this.grdAttachedData.SelectedRows = (System.Collections.Generic.List<int>)resources.GetObject("grdAttachedData.SelectedRows");
			this.grdAttachedData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			this.grdAttachedData.StyleInfo = resources.GetString("grdAttachedData.StyleInfo");
			this.grdAttachedData.MouseClick += new MouseEventHandler(this.grdAttachedData_MouseClick);
			this.grdAttachedData.ChangeEdit += new EventHandler(this.DataChanged);
			this.grdAttachedData.CellButtonClick += new RowColEventHandler(this.grdAttachedData_CellButtonClick);
			this.grdAttachedData.MouseDoubleClick += new MouseEventHandler(this.grdAttachedData_MouseClick);
			this.grdAttachedData.CellChanged += new RowColEventHandler(this.grdAttachedData_CellChanged);
			//
			// lblAttachedData
			//
			resources.ApplyResources(this.lblAttachedData, "lblAttachedData");
			this.lblAttachedData.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblAttachedData.Name = "lblAttachedData";
			//
			// chkTag
			//
			resources.ApplyResources(this.chkTag, "chkTag");
			this.chkTag.BoolValue = false;
			this.chkTag.Name = "chkTag";
			this.chkTag.UseVisualStyleBackColor = true;
			this.chkTag.CheckedChanged += new EventHandler(this.DataChanged);
			//
			// lblMail
			//
			resources.ApplyResources(this.lblMail, "lblMail");
			this.lblMail.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblMail.Name = "lblMail";
			//
			// btnMail
			//
			resources.ApplyResources(this.btnMail, "btnMail");
			this.btnMail.Name = "btnMail";
			this.btnMail.UseVisualStyleBackColor = true;
			this.btnMail.Click += new EventHandler(this.btnMail_Click);
			//
			// txtMailTitle
			//
			resources.ApplyResources(this.txtMailTitle, "txtMailTitle");
			this.txtMailTitle.IsRequired = false;
			this.txtMailTitle.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtMailTitle.Name = "txtMailTitle";
			this.txtMailTitle.StringValue = "";
			this.txtMailTitle.TextChanged += new EventHandler(this.DataChanged);
			//
			// chkMailSend
			//
			resources.ApplyResources(this.chkMailSend, "chkMailSend");
			this.chkMailSend.BoolValue = false;
			this.chkMailSend.Name = "chkMailSend";
			this.chkMailSend.UseVisualStyleBackColor = true;
			this.chkMailSend.CheckedChanged += new EventHandler(this.DataChanged);
			//
			// lblMailTitle
			//
			resources.ApplyResources(this.lblMailTitle, "lblMailTitle");
			this.lblMailTitle.Name = "lblMailTitle";
			//
			// cmbMailDetailData3
			//
			this.cmbMailDetailData3.BackColor = System.Drawing.SystemColors.Window;
			this.cmbMailDetailData3.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbMailDetailData3, "cmbMailDetailData3");
			this.cmbMailDetailData3.FormattingEnabled = true;
			this.cmbMailDetailData3.IntValue = 0;
			this.cmbMailDetailData3.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.cmbMailDetailData3.Name = "cmbMailDetailData3";
			this.cmbMailDetailData3.ReadOnly = false;
			this.cmbMailDetailData3.SelectedIndexChanged += new EventHandler(this.DataChanged);
			//
			// txtMailHeader
			//
			resources.ApplyResources(this.txtMailHeader, "txtMailHeader");
			this.txtMailHeader.IsRequired = false;
			this.txtMailHeader.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtMailHeader.Name = "txtMailHeader";
			this.txtMailHeader.StringValue = "";
			this.txtMailHeader.TextChanged += new EventHandler(this.DataChanged);
			//
			// lblMailDetailData3
			//
			resources.ApplyResources(this.lblMailDetailData3, "lblMailDetailData3");
			this.lblMailDetailData3.Name = "lblMailDetailData3";
			//
			// txtMailFooter
			//
			resources.ApplyResources(this.txtMailFooter, "txtMailFooter");
			this.txtMailFooter.IsRequired = false;
			this.txtMailFooter.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtMailFooter.Name = "txtMailFooter";
			this.txtMailFooter.StringValue = "";
			this.txtMailFooter.TextChanged += new EventHandler(this.DataChanged);
			//
			// cmbMailDetailData2
			//
			this.cmbMailDetailData2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbMailDetailData2.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbMailDetailData2, "cmbMailDetailData2");
			this.cmbMailDetailData2.FormattingEnabled = true;
			this.cmbMailDetailData2.IntValue = 0;
			this.cmbMailDetailData2.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.cmbMailDetailData2.Name = "cmbMailDetailData2";
			this.cmbMailDetailData2.ReadOnly = false;
			this.cmbMailDetailData2.SelectedIndexChanged += new EventHandler(this.DataChanged);
			//
			// lblMailDetailData1
			//
			resources.ApplyResources(this.lblMailDetailData1, "lblMailDetailData1");
			this.lblMailDetailData1.Name = "lblMailDetailData1";
			//
			// lblMailFooter
			//
			resources.ApplyResources(this.lblMailFooter, "lblMailFooter");
			this.lblMailFooter.Name = "lblMailFooter";
			//
			// cmbMailDetailData1
			//
			this.cmbMailDetailData1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbMailDetailData1.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbMailDetailData1, "cmbMailDetailData1");
			this.cmbMailDetailData1.FormattingEnabled = true;
			this.cmbMailDetailData1.IntValue = 0;
			this.cmbMailDetailData1.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.cmbMailDetailData1.Name = "cmbMailDetailData1";
			this.cmbMailDetailData1.ReadOnly = false;
			this.cmbMailDetailData1.SelectedIndexChanged += new EventHandler(this.DataChanged);
			//
			// lblMailDetailData2
			//
			resources.ApplyResources(this.lblMailDetailData2, "lblMailDetailData2");
			this.lblMailDetailData2.Name = "lblMailDetailData2";
			//
			// lblMailHeader
			//
			resources.ApplyResources(this.lblMailHeader, "lblMailHeader");
			this.lblMailHeader.Name = "lblMailHeader";
			//
			// lblLoggingMailTitle
			//
			resources.ApplyResources(this.lblLoggingMailTitle, "lblLoggingMailTitle");
			this.lblLoggingMailTitle.Name = "lblLoggingMailTitle";
			//
			// lblLoggingMail
			//
			resources.ApplyResources(this.lblLoggingMail, "lblLoggingMail");
			this.lblLoggingMail.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingMail.Name = "lblLoggingMail";
			//
			// EventMailControl
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.lblLoggingMail);
			this.Controls.Add(this.grpMailSend);
			this.Controls.Add(this.lblLoggingMailTitle);
			resources.ApplyResources(this, "$this");
			this.Name = "EventMailControl";
			this.grpMailSend.ResumeLayout(false);
			this.grpMailSend.PerformLayout();
			this.grpTag.ResumeLayout(false);
			this.grpTag.PerformLayout();
			this.grpAttachedData.ResumeLayout(false);
			this.grpAttachedData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdAttachedData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
