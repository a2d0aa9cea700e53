/*
 * Edits how the application connects to a unit: by IP address or by direct Ethernet, with optional
 * user authentication. On Load it fills the controls from DataManager's shared ConnectSettingData.
 * On an OK close it checks required input and replaces that shared object with a new one. The test
 * button starts a BackgroundWorker that connects through UnitManageClient and checks the model
 * name and unit version, while the UI thread waits in a modal WaitForm. RunWorkerCompleted stores
 * the result in validateWorkerResult and closes the WaitForm. Only then does the click handler
 * read the result and report the first failure found.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// 接続設定画面クラス
	/// </summary>
	public class ConnectSettingForm : DialogForm
	{
		// 画面クラスコード
		private const ushort CLASS_CODE = 0x3F6;			// 画面クラスコード(1022)

		/// <summary>
		/// Sizes of the zero-filled request buffer and the response buffer that getUnitVersion
		/// uses; REQ_PRODUCT_INFO is the request code passed to ExecRequest there.
		/// </summary>
		private const int BUFFER_MIN = 16;
		private const int BUFFER_MAX = 1024;
		private const int REQ_PRODUCT_INFO = 0x0901;

		/// <summary>入力変更フラグ</summary>
		private bool isChanged;

		/// <summary>待機画面オブジェクト</summary>
		WaitForm waitForm = new WaitForm();

		/// <summary>
		/// Snapshot of the connection type, address and credentials, passed as the argument of
		/// RunWorkerAsync and unpacked at the start of ValidateWorker_DoWork.
		/// </summary>
		private struct ValidateWorkerInstraction
		{
			public UnitConnectType unitConnectType;
			public IPAddress ipAdress;
			public string UserName;
			public string Password;
		}

		/// <summary>
		/// Outcome of one connection test; bError means a UnitManageClientException was caught and
		/// stored, and the other flags mark model, version or unneeded-authentication findings.
		/// </summary>
		private struct ValidateWorkerResult
		{
			public bool bError;
			public UnitManageClientException unitManageClientException;
			public bool bVersionCheckError;
			public bool bUnnecessaryAuthentication;
			public bool bModelNameCheckError;
		}

		/// <summary>
		/// Written by ValidateWorker_RunWorkerCompleted and read by btnValidate_Click after the
		/// wait dialog returns; it keeps the values of the most recent test.
		/// </summary>
		ValidateWorkerResult validateWorkerResult;

		#region 画面コンポーネント
		private IContainer components;
		private GroupBox grpConnectSpecify;
		private GroupBox grpConnectIPadress;
		private GroupBox grpCertify;
		private Button btnSearch;
		private Button btnValidate;
		private Button btnOK;
		private Button btnCancel;
		private CustomRadioButton rdoIP;
		private CustomRadioButton rdoDirect;
		private CustomCheckBox chkCertify;
		private CustomIpAddressTextBox txtConnectIp;
		private Label lblIP;
		private Label lblPassword;
		private Label lblUserName;
		private CustomPasswordTextBox txtPassword;
		private BackgroundWorker ValidateWorker;
		private CustomUserNameTextBox txtUserName;
		#endregion

		#region 接続設定 初期表示処理
		/// <summary>
		/// 初期表示処理
		/// </summary>
		public ConnectSettingForm()
		{
			// These ItemName assignments replace the ones set in InitializeComponent; ItemName is
			// the label CheckRequired puts into its error messages.
			InitializeComponent();
			this.txtConnectIp.ItemName = Properties.Resources.ConnectSettingFormTxtConnectIpItemName;
			this.txtPassword.ItemName = Properties.Resources.ConnectSettingFormTxtPasswordItemName;
			this.txtUserName.ItemName = Properties.Resources.ConnectSettingFormTxtUserNameItemName;
			// Caps typed input at 20 characters for the user name and 16 for the password;
			// CheckRequired separately demands a password of at least 8 bytes.
			this.txtUserName.MaxLength = 20;
			this.txtPassword.MaxLength = 16;
		}
		#endregion

		#region 画面イベントハンドラ
		/// <summary>
		/// 画面ロード処理
		/// </summary>
		private void ConnectSettingForm_Load(object sender, EventArgs e)
		{
			// ----- (1)画面パラメータのデータ保存領域を内部メモリに一時記憶 -----
			// 配下データクラスのシングルトンインスタンス取得
			DataManager dataManager = DataManager.GetInstance();

			// 接続設定情報データクラスを取得
			ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;

			// 接続方式
			this.rdoIP.BoolValue = (connectSettingData.ConnectType == ConnectType.Ip);
			// If the stored type matches neither value, both radio buttons stay unchecked.
			this.rdoDirect.BoolValue = (connectSettingData.ConnectType == ConnectType.Direct);
			// A disabled stored address is replaced with a built-in default and marked enabled, so
			// the text box never starts empty; this writes to the shared object even if the dialog
			// is later cancelled.
			if (connectSettingData.ConnectIpAddress.BEnabled == false)
			{
				connectSettingData.ConnectIpAddress.UiIpAddress = 0xc0a80303;
				connectSettingData.ConnectIpAddress.BEnabled = true;
			}
			this.txtConnectIp.StringValue = connectSettingData.ConnectIpAddress.StrIpAddress;

			// ユニット認証
			this.chkCertify.BoolValue = connectSettingData.BCertify;
			// Credentials are loaded whatever the checkbox state; the DataChanged call below then
			// disables the fields when authentication is off.
			this.txtUserName.StringValue = connectSettingData.StrUserName;
			this.txtPassword.StringValue = connectSettingData.StrPassword;

			// 押下可能ボタン制御処理
			this.DataChanged(null, new EventArgs());

			// 入力変更フラグリセット
			this.isChanged = false;
		}

		/// <summary>
		/// 画面クローズ処理
		/// </summary>
		private void ConnectSettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// OK saves only after the required checks pass. Cancel asks for confirmation only if
			// something changed. Any other DialogResult closes with no check.
			if ((sender as Form).DialogResult == DialogResult.OK)
			{
				try
				{
					// 必須チェックエラーあったら、画面クローズ処理中止
					if (this.CheckRequired() == false)
					{
						// Setting Cancel keeps the dialog open so the user can correct the fields
						// named in the message box.
						e.Cancel = true;
						return;
					}

					// ----- (1)画面パラメータのデータ保存領域を内部メモリに一時記憶 -----
					// 配下データクラスのシングルトンインスタンス取得
					DataManager dataManager = DataManager.GetInstance();
					// 接続設定情報データクラス取得
					ConnectSettingData connectSettingData = new ConnectSettingData();
					// 利用者名
					connectSettingData.StrUserName = this.txtUserName.StringValue;
					// 接続方式
					if (this.rdoIP.BoolValue) { connectSettingData.ConnectType = ConnectType.Ip; }
					// If neither radio is checked, ConnectType keeps whatever default a new
					// ConnectSettingData has.
					if (this.rdoDirect.BoolValue) { connectSettingData.ConnectType = ConnectType.Direct; }
					// The address text is saved even when direct connection is chosen, so it is
					// still there the next time the dialog opens.
					connectSettingData.ConnectIpAddress.BEnabled = true;
					connectSettingData.ConnectIpAddress.StrIpAddress = this.txtConnectIp.StringValue;

					// ユニット認証
					connectSettingData.BCertify = this.chkCertify.BoolValue;
					if (this.chkCertify.BoolValue)
					{
						// 別ユーザを使用する場合 ユーザー名とパスワードを記憶
						connectSettingData.StrUserName = this.txtUserName.StringValue;
						connectSettingData.StrPassword = this.txtPassword.StringValue;
					}
					else
					{
						// With authentication off, the credentials are cleared, so no earlier user
						// name or password stays in the saved settings.
						connectSettingData.StrUserName = null;
						connectSettingData.StrPassword = null;
					}
					// 有効値チェック有効フラグを有効状態にする
					connectSettingData.BEnabled = true;
					// 接続設定情報データクラスを設定
					dataManager.AttachedData.ConnectSettingData = connectSettingData;
				}
				catch (AppException an)
				{
					// アプリケーション内の例外を捕捉した場合処理
					an.ShowMessageBox(CLASS_CODE, 0);

					// 画面クローズ処理中止
					e.Cancel = true;
					// The dialog stays open after an application error, so nothing is half saved.
					return;
				}
			}
			else if ((sender as Form).DialogResult == DialogResult.Cancel)
			{
				// Load resets isChanged after filling the controls, because setting their values
				// raises the change handlers; only edits made after that ask for confirmation.
				if (this.isChanged)
				{
					// 破棄の確認メッセージボックスを表示し、その結果を返す
					CtrlError confirm = new CtrlError(
						GuiIconIdType.Question,
						CLASS_CODE,
						0,
						Properties.Resources.DialogCancelConfirmMessage
					);

					// 破棄の確認メッセージボックスの結果がキャンセルの場合
					if (confirm.ShowMessageBox() != DialogResult.OK)
					{
						// 画面クローズ処理中止
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// 接続設定項目のいずれかの値に変更があると、入力可否を再設定し、
		/// 入力変更フラグをオンにする
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			// 初期化処理時
			if (sender == null)
			{
				// A null sender (from Load) reruns the handler for both controls, so the enabled
				// states match the loaded values; execution then falls through and sets isChanged.
				this.DataChanged(rdoIP, e);
				this.DataChanged(chkCertify, e); 
			}
			// A click on rdoDirect also unchecks rdoIP, which raises rdoIP's CheckedChanged, so
			// this branch updates the IP controls in both directions.
			if (sender == rdoIP)
			{
				if (this.rdoIP.Checked)
				{
					this.txtConnectIp.Enabled = true;
					this.btnSearch.Enabled = true;
				}
				else
				{
					this.txtConnectIp.Enabled = false;
					this.btnSearch.Enabled = false;
				}
			}

			// The credential fields are enabled only while the checkbox is checked; CheckRequired
			// skips disabled fields.
			if (sender == chkCertify)
			{
				if (this.chkCertify.Checked)
				{
					this.txtUserName.Enabled = true;
					this.txtPassword.Enabled = true;
				}
				else
				{
					this.txtUserName.Enabled = false;
					this.txtPassword.Enabled = false;
				}
			}
			// 入力変更フラグをオンにする
			this.isChanged = true;
		}

		/// <summary>
		/// 検索ボタン処理
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			// The search dialog's address is copied only when it closes with OK; in any other case
			// the text box is left as it was.
			using (WaitCursol waitCursol = new WaitCursol(this))
			// オンラインユニット検索画面 表示処理
			using (OnlineUnitSearch onlineUnitSearch = new OnlineUnitSearch())
			{
				// 表示結果がOKの場合
				if (onlineUnitSearch.ShowDialog() == DialogResult.OK)
				{
					// ユニット情報に画面選択値を設定
					this.txtConnectIp.StringValue = onlineUnitSearch.SelectIpAddressData.StrIpAddress;

					// -----入力変更フラグをオンにする -----
					this.isChanged = true;
				}
			}
		}

		#endregion

		#region 画面コンポーネントの必須チェック
		/// <summary>
		/// 必須チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckRequired()
		{
			// ----- (1)画面コンポーネントのエラーリスト作成 -----

			// 画面コンポーネントのエラーリスト作成
			List<AppError> errList = new List<AppError>();

			// ●IPの必須チェック
			if (this.txtConnectIp.Enabled && string.IsNullOrEmpty(this.txtConnectIp.StringValue))
			{
				// 入力データ必須エラーをエラーリストに追加する
				errList.Add(new DataRequiredError(
					CLASS_CODE, 0,
					this.txtConnectIp.ItemName
				));
			}

			// ●ユーザ名の必須チェック
			if (this.txtUserName.Enabled && string.IsNullOrEmpty(this.txtUserName.Text))
			{
				// 入力データ必須エラーをエラーリストに追加する
				errList.Add(new DataRequiredError(
					CLASS_CODE, 0,
					this.txtUserName.ItemName
				));
			}

			// ●ﾊﾟｽﾜｰﾄﾞ必須チェック
			if (this.txtPassword.Enabled && string.IsNullOrEmpty(this.txtPassword.Text))
			{
				// 入力データ必須エラーをエラーリストに追加する
				errList.Add(new DataRequiredError(
					CLASS_CODE, 0,
					this.txtPassword.ItemName
				));
			}

			// ●ﾊﾟｽﾜｰﾄﾞ最小バイト数チェック
			if (this.txtPassword.Enabled && !string.IsNullOrEmpty(this.txtPassword.Text))
			{
				// ﾊﾟｽﾜｰﾄﾞの文字列長が8バイト未満であるかチェック
				if (AppUtil.GetTextBytesLength(this.txtPassword.Text) < 8)
				{
					// 最小文字列長エラーをエラーリストに追加する
					errList.Add(new TextMinLengthError(
						CLASS_CODE, 0,
						this.txtPassword.ItemName,
						8
					));
				}
			}

			// ----- (3)個別画面チェック -----

			// 画面チェック実行
			AppCheckResult appCheckResult = new AppCheckResult(errList);

			// エラーがあるかどうか判定
			if (appCheckResult.IsError)
			{
				// エラーがある場合、エラーメッセージボックスの表示を行う
				appCheckResult.ShowMessageBox(CLASS_CODE, 0);
				// All errors are gathered first and shown in one message box. For example, with
				// authentication on and a 5-byte password, a minimum-length error naming 8 is
				// listed. Both callers stop when false is returned.
				return false;
			}

			// ----- (4)リターン -----

			// true を返す
			return true;
		}
		#endregion

		/// <summary>ユニットのバージョンを取得する</summary>
		/// <param name="unitManageClient">ユニット管理ライブラリ通信オブジェクト</param>
		/// <returns>ユニットのバージョン</returns>
		private uint getUnitVersion(UnitManageClient unitManageClient)
		{
			// Sends REQ_PRODUCT_INFO with an all-zero request and reads the version field from the
			// response buffer; the connection must already be open.
			uint unitVersion;
			byte[] reqBytes = new byte[BUFFER_MIN];
			byte[] resBytes = new byte[BUFFER_MAX];
			int resSize;

			// 製品情報をユニットに要求する
			unitManageClient.ExecRequest(
				REQ_PRODUCT_INFO,
				reqBytes, reqBytes.Length,
				resBytes, out resSize
			);

			// ユニットバージョンを抜き出す
			using (MemoryStream memStream = new MemoryStream(resBytes))
			using (BinaryReader binReader = new BinaryReader(memStream))
			{
				// Skips a fixed 38-byte prefix; the version is bytes 38 to 41, read little-endian
				// as BinaryReader always does.
				binReader.ReadBytes(38);
				unitVersion = binReader.ReadUInt32();
			}

			return unitVersion;
		}

		/// <summary>テスト接続ボタン押下処理</summary>
		private void btnValidate_Click(object sender, EventArgs e)
		{
			// 表示している画面コンポーネントのエラー検出処理の結果がエラーの場合
			// 処理を抜ける
			if (!this.CheckRequired())
			{
				// Stops before any connection is attempted if the fields fail the same checks used
				// on OK.
				return;
			}

			// This temporary object is never saved; it only derives UnitConnectType and IpAddress
			// from the current inputs.
			ConnectSettingData connectSettingData = new ConnectSettingData();
			// 接続方式
			if (this.rdoIP.Checked)
			{
				connectSettingData.ConnectType = ConnectType.Ip;
				connectSettingData.ConnectIpAddress.StrIpAddress = this.txtConnectIp.StringValue;
			}
			else
			{
				connectSettingData.ConnectType = ConnectType.Direct;
			}

			// ユニット認証
			if (this.chkCertify.Checked)
			{
				// 別ユーザを使用する場合 ユーザー名とパスワードを記憶
				connectSettingData.BCertify = true;
				connectSettingData.StrUserName = this.txtUserName.Text;
				connectSettingData.StrPassword = this.txtPassword.Text;
			}
			else
			{
				connectSettingData.BCertify = false;
			}
			
			// The worker reads the connection type, address and credentials from this struct.
			ValidateWorkerInstraction instraction = new ValidateWorkerInstraction();
			instraction.unitConnectType = connectSettingData.UnitConnectType;
			instraction.ipAdress = connectSettingData.IpAddress;
			instraction.UserName = connectSettingData.StrUserName;
			instraction.Password = connectSettingData.StrPassword;

			using (WaitCursol waitCursol = new WaitCursol(this))
			{
				// The worker starts before the modal wait dialog. ShowDialog returns only when
				// RunWorkerCompleted closes it, so validateWorkerResult below always holds this
				// run's result.
				this.ValidateWorker.RunWorkerAsync(instraction);
				this.waitForm.lblStatus.Text = Properties.Resources.NowConnectTestPleaseConnectSettingMessage;
				this.waitForm.ShowDialog(this);

				// Checks run in priority order: communication error, then model, then version,
				// then unneeded authentication; the first one that applies shows a warning and
				// ends the test.
				if (this.validateWorkerResult.bError)
				{
					// The message joins the text for the error code (for example TIMEOUT maps to
					// the timeout message) with the general failure text on a second line.
					UnitManageClientException umce = this.validateWorkerResult.unitManageClientException;
					CtrlError validatetionError = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						string.Format("{0}\r\n{1}",
							UmceErrorCode2ErrorMessage(umce.ErrorCode),
							Properties.Resources.FailToTestConnectMessage
						)
					);
					validatetionError.ShowMessageBox();
					return;
				}

				if (this.validateWorkerResult.bModelNameCheckError)
				{
					CtrlError validateion = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						Properties.Resources.OnlineSupportModelErrorMessage
					);
 					validateion.ShowMessageBox();
					return;
				}

				if (this.validateWorkerResult.bVersionCheckError)
				{
					CtrlError validateion = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						Properties.Resources.UnitSupportVersionErrorMessage
					);
					validateion.ShowMessageBox();
					return;
				}

				// The unit accepted a connection with no user, so authentication is switched off
				// here. It is also cleared at once in the shared settings, without waiting for OK,
				// and the status bar is redrawn. The success message below still follows.
				if (this.chkCertify.Checked && this.validateWorkerResult.bUnnecessaryAuthentication)
				{
					CtrlError validateion = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							Properties.Resources.UnnecessaryAuthenticationMessage
						);
					validateion.ShowMessageBox();
					this.chkCertify.BoolValue = false;
					DataManager dataManager = DataManager.GetInstance();
					dataManager.AttachedData.ConnectSettingData.BCertify = false;
					dataManager.AttachedData.ConnectSettingData.StrUserName = null;
					dataManager.AttachedData.ConnectSettingData.StrPassword = null;
					AppManager.GetInstance().RedrawStatusBar();
				}

				// 接続テスト成功
				CtrlError validation = new CtrlError(
					GuiIconIdType.Warning,
					CLASS_CODE,
					0,
					Properties.Resources.ConnectValidateOkMessage
				);
				validation.ShowMessageBox();
			}
		}

		/// <summary>
		/// Maps each known UnitManageClientError to its resource message; any unlisted code gets
		/// the unknown-error message.
		/// </summary>
		private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
		{
			switch (unitManageClientError)
			{
				case UnitManageClientError.TIMEOUT:
					return Properties.Resources.UmceTimeoutMessage;

				case UnitManageClientError.IO_ERROR:
					return Properties.Resources.UmceIoErrorMessage;

				case UnitManageClientError.INVALID_USER:
					return Properties.Resources.UmceInvalidUserMessage;

				case UnitManageClientError.INVALID_PASSWORD:
					return Properties.Resources.UmceInvalidPasswordMessage;

				case UnitManageClientError.CONNECT_OVER:
					return Properties.Resources.UmceConnectOverMessage;

				case UnitManageClientError.UNIT_NOT_FOUND:
					return Properties.Resources.UmceUnitNotFoundMessage;

				case UnitManageClientError.MANY_UNIT_FOUND:
					return Properties.Resources.UmceManyUnitFoundMessage;

				case UnitManageClientError.CONNECT_ALREADY:
					return Properties.Resources.UmceConnectAlreadyMessage;

				case UnitManageClientError.CONNECT_REFUSED:
					return Properties.Resources.UmceConnectRefusedMessage;

				case UnitManageClientError.CONNECT_UNIT_ERROR:
					return Properties.Resources.UmceConnectUnitErrorMessage;

				case UnitManageClientError.DISCONNECTED:
					return Properties.Resources.UmceDisconnectedMessage;

				case UnitManageClientError.ABORTED_BY_PEER:
					return Properties.Resources.UmceAbortedByPeerMessage;

				case UnitManageClientError.INVALID_REQUEST:
					return Properties.Resources.UmceInvalidRequestMessage;

				case UnitManageClientError.INVALID_RESPONSE:
					return Properties.Resources.UmceInvalidResponseMessage;

				default:
					return Properties.Resources.UmceUnknownErrorMessage;
			}
		}

		void ValidateWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread gets the application's UI culture, so localized resources resolved
			// on this thread use the chosen language.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

			DataManager dataManager = DataManager.GetInstance();
			ValidateWorkerInstraction instraction = ((ValidateWorkerInstraction)e.Argument);
			UnitConnectType unitConnectType = instraction.unitConnectType;
			IPAddress ipAdress = instraction.ipAdress;
			string UserName = instraction.UserName;
			string Password = instraction.Password;
			
			UnitManageClient unitManageClient;
			// IP mode needs the address. Direct mode looks up the unit, with LookupTimeout set.
			// Any other type is logged as an assert and falls back to the IP constructor.
			switch (unitConnectType)
			{
				case UnitConnectType.IP_ADDRESS:
					unitManageClient = new UnitManageClient(unitConnectType, ipAdress);
					break;

				case UnitConnectType.ETHER_DIRECT:
					unitManageClient = new UnitManageClient(unitConnectType);
					unitManageClient.LookupTimeout = 400;
					break;

				default:
					AssertInfo ai = new AssertInfo(
						"ConnectSettingForm",
						"btnValidate_Click",
						"UnitManageClientCreate",
						"unit Connect Type error"		// アサート情報.詳細情報
					);
					dataManager.AddAssertInfo(ai);
					// 保険でIP制御モード
					unitManageClient = new UnitManageClient(unitConnectType, ipAdress);
					break;
			}
			// 通信待ち時間
			unitManageClient.ConnectTimeout = 10000;
			unitManageClient.DisconnectTimeout = 10000;
			unitManageClient.Timeout = 300000;
			unitManageClient.AsyncTimeout = 300000;

			// Stays true when a connection without credentials succeeds; it becomes
			// bUnnecessaryAuthentication. It turns false only when the unit rejects the user and
			// the supplied credentials are used instead.
			bool PermissionError = true;
			ValidateWorkerResult result;
			using (unitManageClient)
			{
				try
				{
					// With authentication on, a connection with no user is tried first.
					// INVALID_USER triggers a retry with the entered credentials. Any other error
					// is returned as bError. A failed retry throws into the outer catch below.
					if (this.chkCertify.Checked)
					{
						try
						{
							// ユーザー未指定で接続を試行
							unitManageClient.Connect(null, null);
						}
						catch (UnitManageClientException e1)
						{
							if (e1.ErrorCode == UnitManageClientError.INVALID_USER)
							{
								PermissionError = false;
								// ユーザー指定
								unitManageClient.Connect(
									UserName,
									Password
								);
							}
							else
							{
								result = new ValidateWorkerResult();
								result.bError = true;
								result.unitManageClientException = e1;
								result.bVersionCheckError = false;
								result.bUnnecessaryAuthentication = false;
								e.Result = result;
								return;
							}
						}
					}
					else
					{
						PermissionError = true;
						// ユーザー未指定
						unitManageClient.Connect(null, null);
					}

					// 対象モデルかどうか
					AppCheckResult acr = CtrlUtil.CheckModelName(unitManageClient);
					// On a model mismatch the method returns without calling Disconnect; the using
					// block still disposes the client.
					if (acr.IsError)
					{
						// エラー発生
						result = new ValidateWorkerResult();
						result.bError = false;
						result.unitManageClientException = null;
						result.bModelNameCheckError = true;
						result.bVersionCheckError = false;
						result.bUnnecessaryAuthentication = false;
						e.Result = result;
						return;
					}

					// 機能対応ユニットバージョンかどうか
					uint unitVersion = this.getUnitVersion(unitManageClient);
					// Any version above 1 counts as unsupported; for example, a value of 2 sets
					// bVersionCheckError after disconnecting.
					if (unitVersion > 1)
					{
						unitManageClient.Disconnect();
						// エラー発生
						result = new ValidateWorkerResult();
						result.bError = false;
						result.unitManageClientException = null;
						result.bVersionCheckError = true;
						result.bUnnecessaryAuthentication = PermissionError;
						e.Result = result;
						return;
					}
					unitManageClient.Disconnect();

				}
				catch (UnitManageClientException exUnitManageClient)
				{
					// Catches any client error raised after the credential handling, including a
					// failed credential retry, and returns it for the UI to show.
					result = new ValidateWorkerResult();
					result.bError = true;
					result.unitManageClientException = exUnitManageClient;
					result.bVersionCheckError = false;
					result.bUnnecessaryAuthentication = false;
					e.Result = result;
					return;
				}
			}

			// Success: no error flags set; the unneeded-authentication flag carries
			// PermissionError.
			result = new ValidateWorkerResult();
			result.bError = false;
			result.unitManageClientException = null;
			result.bVersionCheckError = false;
			result.bUnnecessaryAuthentication = PermissionError;
			e.Result = result;
		}

		void ValidateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread. Storing the result before Close ensures btnValidate_Click
			// reads it once ShowDialog returns.
			ValidateWorkerResult validateWorkerResult = (ValidateWorkerResult)e.Result;
			this.validateWorkerResult = validateWorkerResult;
			this.waitForm.Close();
		}

		private void ConnectSettingForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The same WaitForm is reused for every test and disposed only when this dialog
			// closes.
			this.waitForm.Dispose();
		}

		#region 画面コンポーネント初期化
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the components container created in InitializeComponent, then lets the base
			// form clean up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 画面コンポーネント初期化処理
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectSettingForm));
			this.grpConnectSpecify = new System.Windows.Forms.GroupBox();
			this.rdoDirect = new CustomRadioButton(this.components);
			this.rdoIP = new CustomRadioButton(this.components);
			this.grpConnectIPadress = new System.Windows.Forms.GroupBox();
			this.lblIP = new System.Windows.Forms.Label();
			this.txtConnectIp = new CustomIpAddressTextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.grpCertify = new System.Windows.Forms.GroupBox();
			this.txtPassword = new CustomPasswordTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.chkCertify = new CustomCheckBox(this.components);
			this.txtUserName = new CustomUserNameTextBox();
			this.btnValidate = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ValidateWorker = new System.ComponentModel.BackgroundWorker();
			this.grpConnectSpecify.SuspendLayout();
			this.grpConnectIPadress.SuspendLayout();
			this.grpCertify.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpConnectSpecify
			// 
			this.grpConnectSpecify.Controls.Add(this.rdoDirect);
			this.grpConnectSpecify.Controls.Add(this.rdoIP);
			this.grpConnectSpecify.Controls.Add(this.grpConnectIPadress);
			resources.ApplyResources(this.grpConnectSpecify, "grpConnectSpecify");
			this.grpConnectSpecify.Name = "grpConnectSpecify";
			this.grpConnectSpecify.TabStop = false;
			// 
			// rdoDirect
			// 
			resources.ApplyResources(this.rdoDirect, "rdoDirect");
			this.rdoDirect.BoolValue = false;
			this.rdoDirect.Name = "rdoDirect";
			this.rdoDirect.UseVisualStyleBackColor = true;
			this.rdoDirect.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoIP
			// 
			resources.ApplyResources(this.rdoIP, "rdoIP");
			this.rdoIP.BoolValue = false;
			this.rdoIP.Name = "rdoIP";
			this.rdoIP.UseVisualStyleBackColor = true;
			this.rdoIP.TextChanged += new System.EventHandler(this.DataChanged);
			this.rdoIP.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// grpConnectIPadress
			// 
			this.grpConnectIPadress.Controls.Add(this.lblIP);
			this.grpConnectIPadress.Controls.Add(this.txtConnectIp);
			this.grpConnectIPadress.Controls.Add(this.btnSearch);
			resources.ApplyResources(this.grpConnectIPadress, "grpConnectIPadress");
			this.grpConnectIPadress.Name = "grpConnectIPadress";
			this.grpConnectIPadress.TabStop = false;
			// 
			// lblIP
			// 
			resources.ApplyResources(this.lblIP, "lblIP");
			this.lblIP.Name = "lblIP";
			// 
			// txtConnectIp
			// 
			resources.ApplyResources(this.txtConnectIp, "txtConnectIp");
			this.txtConnectIp.IsRequired = true;
			this.txtConnectIp.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtConnectIp.Name = "txtConnectIp";
			this.txtConnectIp.StringValue = "";
			this.txtConnectIp.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// btnSearch
			// 
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// grpCertify
			// 
			this.grpCertify.Controls.Add(this.txtPassword);
			this.grpCertify.Controls.Add(this.lblPassword);
			this.grpCertify.Controls.Add(this.lblUserName);
			this.grpCertify.Controls.Add(this.chkCertify);
			this.grpCertify.Controls.Add(this.txtUserName);
			resources.ApplyResources(this.grpCertify, "grpCertify");
			this.grpCertify.Name = "grpCertify";
			this.grpCertify.TabStop = false;
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.IsRequired = false;
			this.txtPassword.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.StringValue = "";
			this.txtPassword.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// lblUserName
			// 
			resources.ApplyResources(this.lblUserName, "lblUserName");
			this.lblUserName.Name = "lblUserName";
			// 
			// chkCertify
			// 
			resources.ApplyResources(this.chkCertify, "chkCertify");
			this.chkCertify.BoolValue = false;
			this.chkCertify.Name = "chkCertify";
			this.chkCertify.UseVisualStyleBackColor = true;
			this.chkCertify.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtUserName
			// 
			resources.ApplyResources(this.txtUserName, "txtUserName");
			this.txtUserName.IsRequired = false;
			this.txtUserName.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.StringValue = "";
			this.txtUserName.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// btnValidate
			// 
			resources.ApplyResources(this.btnValidate, "btnValidate");
			this.btnValidate.Name = "btnValidate";
			this.btnValidate.UseVisualStyleBackColor = true;
			this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ValidateWorker
			// 
			this.ValidateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ValidateWorker_DoWork);
			this.ValidateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ValidateWorker_RunWorkerCompleted);
			// 
			// ConnectSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnValidate);
			this.Controls.Add(this.grpCertify);
			this.Controls.Add(this.grpConnectSpecify);
			this.DialogAcceptButton = this.btnOK;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ConnectSettingForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectSettingForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectSettingForm_FormClosing);
			this.grpConnectSpecify.ResumeLayout(false);
			this.grpConnectSpecify.PerformLayout();
			this.grpConnectIPadress.ResumeLayout(false);
			this.grpConnectIPadress.PerformLayout();
			this.grpCertify.ResumeLayout(false);
			this.grpCertify.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
