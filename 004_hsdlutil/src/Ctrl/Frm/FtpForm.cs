/*
 * Edits one FTP entry of the shared settings in a modal dialog, with the entry picked by the index
 * the caller sets through FtpIndex. On load, the dialog starts a change on the DataManager
 * singleton, fills in missing defaults, and copies the entry into the controls. While it is open,
 * each input edit passes through DataChanged and marks the form as changed. On OK, it checks the
 * required fields and the password match, writes a fresh FtpData into the array slot and commits.
 * On Cancel, it asks for confirmation if anything changed, then rolls back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using AppError = GalleRex.QD81DL96.HSDLUtil.AppError;
using FtpData = GalleRex.QD81DL96.HSDLUtil.Data.Detail.FtpData;
using CtrlError = GalleRex.QD81DL96.HSDLUtil.Ctrl.Common.CtrlError;
using DataRequiredError = GalleRex.QD81DL96.HSDLUtil.Data.Error.DataRequiredError;
using AssertInfo = GalleRex.QD81DL96.HSDLUtil.Data.Detail.AssertInfo;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// FTPフォーム
	/// </summary>
	public class FtpForm : DialogForm
	{
		#region &#31034;&#12434;&#22759;&#32032;

		/// <summary>
		/// 黜梢喨盩龥贶
		/// </summary>
		private const ushort CLASS_CODE = 771;

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblDirectry;
		private System.Windows.Forms.Label lblLoginPasswordConfirm;
		private System.Windows.Forms.Label lblLoginPassword;
		private System.Windows.Forms.Label lblLoginUserName;
		private System.Windows.Forms.Label lblFtpServerName;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtFtpServerName;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomUserNameTextBox txtLoginUserName;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox txtLoginPassword;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox txtLoginPasswordConfirm;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDirectoryTextBox txtDirectry;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoPort;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoPasv;
		private System.Windows.Forms.Label lblFtpMode;

		#region 怏炯猭耦蕖踉蚓

		/// <summary>
		/// Slot in FtpDataArray that this dialog edits; -1 means unset, and FtpForm_Load rejects -1
		/// as well as any index past the array end.
		/// </summary>
		private int _ftpIndex = -1;

		/// <summary>
		/// Set by DataChanged and cleared at the end of FtpForm_Load; the Cancel path reads it to
		/// decide whether to ask before discarding.
		/// </summary>
		private bool isChanged;

		#endregion

		/// <summary>
		/// 踉蚓淂
		/// </summary>
		public FtpForm()
		{
			// The designer controls must exist before the ItemName and MaxLength assignments below
			// can touch them.
			InitializeComponent();


			// Replaces the placeholder ItemName assigned in InitializeComponent; CheckRequired
			// passes ItemName to DataRequiredError to name the empty field.
			this.txtFtpServerName.ItemName = Properties.Resources.FtpFormTxtFtpServerNameItemName;
			this.txtLoginUserName.ItemName = Properties.Resources.FtpFormTxtLoginUserNameItemName;
			this.txtLoginPassword.ItemName = Properties.Resources.FtpFormTxtLoginPasswordItemName;
			this.txtLoginPasswordConfirm.ItemName = Properties.Resources.FtpFormTxtLoginPasswordConfirmItemName;
			this.txtDirectry.ItemName = Properties.Resources.FtpFormTxtDirectryItemName;

			// Password and confirmation share the same cap of 16, so any password that fits one
			// box also fits the other.
			this.txtFtpServerName.MaxLength = 64;
			this.txtLoginUserName.MaxLength = 32;
			this.txtLoginPassword.MaxLength = 16;
			this.txtLoginPasswordConfirm.MaxLength = 16;
			this.txtDirectry.MaxLength = 64;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblDirectry = new System.Windows.Forms.Label();
			this.lblLoginPasswordConfirm = new System.Windows.Forms.Label();
			this.lblLoginPassword = new System.Windows.Forms.Label();
			this.lblLoginUserName = new System.Windows.Forms.Label();
			this.lblFtpServerName = new System.Windows.Forms.Label();
			this.txtFtpServerName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.txtLoginUserName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomUserNameTextBox();
			this.txtLoginPassword = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox();
			this.txtLoginPasswordConfirm = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomPasswordTextBox();
			this.txtDirectry = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDirectoryTextBox();
			this.rdoPort = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoPasv = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.lblFtpMode = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// lblDirectry
			// 
			resources.ApplyResources(this.lblDirectry, "lblDirectry");
			this.lblDirectry.Name = "lblDirectry";
			// 
			// lblLoginPasswordConfirm
			// 
			resources.ApplyResources(this.lblLoginPasswordConfirm, "lblLoginPasswordConfirm");
			this.lblLoginPasswordConfirm.Name = "lblLoginPasswordConfirm";
			// 
			// lblLoginPassword
			// 
			resources.ApplyResources(this.lblLoginPassword, "lblLoginPassword");
			this.lblLoginPassword.Name = "lblLoginPassword";
			// 
			// lblLoginUserName
			// 
			resources.ApplyResources(this.lblLoginUserName, "lblLoginUserName");
			this.lblLoginUserName.Name = "lblLoginUserName";
			// 
			// lblFtpServerName
			// 
			resources.ApplyResources(this.lblFtpServerName, "lblFtpServerName");
			this.lblFtpServerName.Name = "lblFtpServerName";
			// 
			// txtFtpServerName
			// 
			resources.ApplyResources(this.txtFtpServerName, "txtFtpServerName");
			this.txtFtpServerName.IsRequired = false;
			this.txtFtpServerName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtFtpServerName.Name = "txtFtpServerName";
			this.txtFtpServerName.StringValue = "";
			this.txtFtpServerName.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtLoginUserName
			// 
			resources.ApplyResources(this.txtLoginUserName, "txtLoginUserName");
			this.txtLoginUserName.IsRequired = false;
			this.txtLoginUserName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtLoginUserName.Name = "txtLoginUserName";
			this.txtLoginUserName.StringValue = "";
			this.txtLoginUserName.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtLoginPassword
			// 
			resources.ApplyResources(this.txtLoginPassword, "txtLoginPassword");
			this.txtLoginPassword.IsRequired = false;
			this.txtLoginPassword.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtLoginPassword.Name = "txtLoginPassword";
			this.txtLoginPassword.StringValue = "";
			this.txtLoginPassword.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtLoginPasswordConfirm
			// 
			resources.ApplyResources(this.txtLoginPasswordConfirm, "txtLoginPasswordConfirm");
			this.txtLoginPasswordConfirm.IsRequired = false;
			this.txtLoginPasswordConfirm.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtLoginPasswordConfirm.Name = "txtLoginPasswordConfirm";
			this.txtLoginPasswordConfirm.StringValue = "";
			this.txtLoginPasswordConfirm.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtDirectry
			// 
			resources.ApplyResources(this.txtDirectry, "txtDirectry");
			this.txtDirectry.IsRequired = true;
			this.txtDirectry.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtDirectry.Name = "txtDirectry";
			this.txtDirectry.StringValue = "";
			this.txtDirectry.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoPort
			// 
			resources.ApplyResources(this.rdoPort, "rdoPort");
			this.rdoPort.BoolValue = false;
			this.rdoPort.Name = "rdoPort";
			this.rdoPort.TabStop = true;
			this.rdoPort.UseVisualStyleBackColor = true;
			this.rdoPort.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoPasv
			// 
			resources.ApplyResources(this.rdoPasv, "rdoPasv");
			this.rdoPasv.BoolValue = false;
			this.rdoPasv.Name = "rdoPasv";
			this.rdoPasv.TabStop = true;
			this.rdoPasv.UseVisualStyleBackColor = true;
			this.rdoPasv.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblFtpMode
			// 
			resources.ApplyResources(this.lblFtpMode, "lblFtpMode");
			this.lblFtpMode.Name = "lblFtpMode";
			// 
			// FtpForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblFtpMode);
			this.Controls.Add(this.rdoPasv);
			this.Controls.Add(this.rdoPort);
			this.Controls.Add(this.txtDirectry);
			this.Controls.Add(this.txtLoginPasswordConfirm);
			this.Controls.Add(this.txtLoginPassword);
			this.Controls.Add(this.txtLoginUserName);
			this.Controls.Add(this.txtFtpServerName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblDirectry);
			this.Controls.Add(this.lblLoginPasswordConfirm);
			this.Controls.Add(this.lblLoginPassword);
			this.Controls.Add(this.lblLoginUserName);
			this.Controls.Add(this.lblFtpServerName);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FtpForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FtpForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FtpForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 黛汜賤笢衾奀潔坻汔絞＜桶綴覃谷癹
		/// </summary>
		/// <param name="sender">衄煦覃蚚絞</param>
		/// <param name="e">祜趼蘐迦絞源</param>
		private void FtpForm_Load(object sender, EventArgs e)
		{
			// StartChange opens the change that FtpForm_FormClosing later ends with Commit on OK
			// or Rollback on Cancel.
			DataManager dataManager = DataManager.GetInstance();

            //椧鬍拸党
            dataManager.StartChange();

			//FtpIndex&#21253;旰"-1"嗣統杅
			if (this._ftpIndex == -1 || this._ftpIndex >= dataManager.SettingData.SystemSettingData.FtpDataArray.Length)
			{
				// An unset or out-of-range index is recorded as assert info, and the method
				// returns with the controls still holding their designer values.
				DataManager.GetInstance().AddAssertInfo(new AssertInfo("FtpForm", "FtpForm_Load", string.Empty, "FtpIndex is Invalid"));
				return;
			}

			FtpData ftpData = dataManager.SettingData.SystemSettingData.FtpDataArray[this._ftpIndex];

			//歎覃蚚&#36873;桶周＜&#36187;憩
			if (ftpData == null)
			{
				// An empty slot gets a new FtpData stored back into the array, so the code below
				// always has an object to read.
				ftpData = new FtpData();
				dataManager.SettingData.SystemSettingData.FtpDataArray[this._ftpIndex] = ftpData;
			}

			//綴覃谷賤歎杻
			FtpData initFtpData = new FtpData();

			//綴覃谷賤
			if (string.IsNullOrEmpty(ftpData.StrDirectry))
			{
				// Only a blank directory and a None mode are replaced with the values a new
				// FtpData holds; server, user and password are kept as stored, even when empty.
				ftpData.StrDirectry = initFtpData.StrDirectry;
			}
			if (ftpData.FtpModeType == FtpModeType.None)
			{
				ftpData.FtpModeType = initFtpData.FtpModeType;
			}

            this.txtFtpServerName.StringValue = ftpData.StrFtpServerName;
			this.txtLoginUserName.StringValue = ftpData.StrLoginUserName;
            this.txtLoginPassword.StringValue = ftpData.StrLoginPassword;
            // The confirmation box is filled with the stored password, so an unedited dialog
            // passes the match check in FtpForm_FormClosing.
            this.txtLoginPasswordConfirm.StringValue = ftpData.StrLoginPassword;
			this.txtDirectry.StringValue = ftpData.StrDirectry;
			// Each radio button is set only when its own mode is stored, so any other mode leaves
			// both unset.
			this.rdoPort.BoolValue = ftpData.FtpModeType == FtpModeType.Port;
			this.rdoPasv.BoolValue = ftpData.FtpModeType == FtpModeType.Passive;


			this.RedrawControls(null);

			// Filling the controls can raise DataChanged; clearing the flag here means only the
			// user's edits count as changes.
			this.isChanged = false;
		}

		/// <summary>
		/// 黛汜賤奀潔坻汔絞＜桶綴覃谷癹
		/// </summary>
        /// <param name="sender">衄煦覃蚚絞</param>
        /// <param name="e">煦覃蚚源</param>
		private void FtpForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Both buttons set DialogResult, so this handler sees OK or Cancel; any other result
			// reaches neither branch and neither commits nor rolls back.
			Form form = (Form)sender;

			if (form.DialogResult == DialogResult.OK)
			{
                // The order of checks is required fields, then password match, then saving; each
                // failure sets e.Cancel, which keeps the dialog open with the user's input.
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                // The comparison uses the raw Text of both boxes, so case or spacing differences
                // count as a mismatch.
                if (txtLoginPassword.Text != txtLoginPasswordConfirm.Text)
                {
                    AppError appError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.ConfirmedPasswordDifferentErrorMessage);
                    appError.ShowMessageBox();
                    e.Cancel = true;
                    return;
                }

				DataManager dataManager = DataManager.GetInstance();

				//FTP奀潔
				FtpData ftpData = new FtpData();
				// A new object replaces the whole slot, so no value from the previously stored
				// entry carries over.
				ftpData.StrFtpServerName = this.txtFtpServerName.StringValue;
				ftpData.StrLoginUserName = this.txtLoginUserName.StringValue;
                ftpData.StrLoginPassword = this.txtLoginPassword.StringValue;
				ftpData.StrDirectry = this.txtDirectry.StringValue;
                // If neither radio button is set, the mode stays as a new FtpData constructs it.
                if (this.rdoPort.BoolValue)
                {
                    ftpData.FtpModeType = FtpModeType.Port;
                }
                if (this.rdoPasv.BoolValue)
                {
                    ftpData.FtpModeType = FtpModeType.Passive;
                }
				//FTP奀潔MainConnector怋祤
				dataManager.SettingData.SystemSettingData.FtpDataArray[this._ftpIndex] = ftpData;

				//党梑麼
				if (!CheckConsistency())
				{
					e.Cancel = true;
					return;
				}

				// If Commit throws an AppException, the error is shown and the dialog stays open;
				// the entry written above remains in the array.
				try
				{
					//笆扞枑
					dataManager.Commit();
				}
				catch (AppException cause)
				{
					cause.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;
				}
			}
			else if (form.DialogResult == DialogResult.Cancel)
			{
				//芞桶繚党樓
				//芞煦芛淬珧痄
				if (this.isChanged)
				{
					AppError appError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.DialogCancelConfirmMessage);
					//泭儅兿龰"OK"腔迡嗣
					if (appError.ShowMessageBox() != DialogResult.OK)
					{
						//杅揭禬枙煦
						e.Cancel = true;
						return;
					}
				}

				// Rollback ends the change started in FtpForm_Load.
				DataManager dataManager = DataManager.GetInstance();

				//桯芕
				dataManager.Rollback();
			}
		}

		/// <summary>
		/// 燴汭笢岈勍宨湧
		/// </summary>
		private bool CheckRequired()
		{
            // All problems are gathered into one list and shown together. For example, an empty
            // server name and an empty directory give two errors in a single message box. Disabled
            // boxes are skipped.
            List<AppError> errorList = new List<AppError>();

            if (this.txtFtpServerName.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtFtpServerName.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFtpServerName.ItemName));
                }
            }

            if (this.txtLoginUserName.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtLoginUserName.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtLoginUserName.ItemName));
                }
            }

            if (this.txtLoginPassword.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtLoginPassword.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtLoginPassword.ItemName));
                }
            }

            if (this.txtLoginPasswordConfirm.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtLoginPasswordConfirm.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtLoginPasswordConfirm.ItemName));
                }
            }

            if (this.txtDirectry.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtDirectry.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtDirectry.ItemName));
                }
            }

            AppCheckResult checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

			return true;
		}

        /// <summary>
        /// 戇麼
        /// </summary>
        private bool CheckConsistency()
		{
            // Returns true, so the OK path always goes on to Commit.
            return true;
		}

		/// <summary>
		/// 覻負賤笢笭葩＜激椾
		/// </summary>
        /// <param name="sender">衄煦覃蚚絞</param>
        /// <param name="e">煦覃蚚源</param>
		private void DataChanged(object sender, EventArgs e)
		{
			// Every TextChanged and CheckedChanged of the input controls is wired here in
			// InitializeComponent.
			this.RedrawControls(sender);

			this.isChanged = true;
		}

		/// <summary>
		/// 激椾揹跡
		/// </summary>
		private void RedrawControls(object sender)
		{
		}

        /// <summary>
        /// FTP奀潔蚚
        /// </summary>
        public int FtpIndex
        {
            // Write-only; it must be set before the form loads, because FtpForm_Load reads
            // _ftpIndex.
            set
            {
                this._ftpIndex = value;
            }
        }
	}
}
