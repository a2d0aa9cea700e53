/*
 * Edits the mail-sending settings held in the shared DataManager setting data: the SMTP server,
 * the port choice, the sender address, the resend option and a 17-row grid of group-name and
 * address entries. Load calls StartChange and fills the controls from MailData. Grid edits,
 * pastes, clears, row deletes and up/down moves write straight into the shared
 * MailDetailDataArray, while getMailDataFromScreen reads the top-level text boxes and radio
 * buttons only when the dialog closes with OK or a test runs. Closing with OK checks required
 * fields, stores the screen data, checks consistency and commits; Cancel rolls the whole session
 * back. The Test button starts a BackgroundWorker against the connected unit and shows a modal
 * WaitForm; the completion handler stores the result in a field and closes that form, so
 * btnTest_Click can read the result once ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.IO.Ports;
using System.Text;
using System.Net;
using System.Security.AccessControl;

using C1.Win.C1FlexGrid;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// Dialog whose controls mirror DataManager's system MailData. It keeps an edit session open
    /// from Load until FormClosing ends it with Commit or Rollback.
    /// </summary>
    public class MailSummaryForm : DialogForm
    {
        #region enumration

        /// <summary>
        /// Input handed to ValidateWorker through RunWorkerAsync. It carries the connection
        /// settings and a screen snapshot, so the worker thread reads no controls.
        /// </summary>
        public struct ValidateWorkerInstraction
        {
            public UnitConnectType unitConnectType;
            public IPAddress ipAdress;
            public bool bCertify;
            public string strUserName;
            public string strPassword;
            /// <summary>
            /// Built by getMailDataFromScreen on the UI thread just before the worker starts, so
            /// unsaved text-box values are the ones tested.
            /// </summary>
            public MailData mailData;
            /// <summary>
            /// Zero-based setting index, which is the grid row minus one. It is passed to
            /// MailSettingValidate, and shown plus one in the result messages.
            /// </summary>
            public int selectIndex;
        };

        /// <summary>
        /// Outcome of one test run. Each exit of the worker fills a new instance, and any field it
        /// does not set keeps its default of false, null or 0.
        /// </summary>
        public struct ValidateWorkerResult
        {
            /// <summary>
            /// True when a UnitManageClientException stopped the run; unitManageClientException
            /// then holds it and btnTest_Click reads its ErrorCode.
            /// </summary>
            public bool bError;
            public UnitManageClientException unitManageClientException;
            public bool bVersionCheckError;
            /// <summary>
            /// Copied from the validation result on success. btnTest_Click shows the OK message for
            /// 0 and the NG message for any other value.
            /// </summary>
            public ushort retCode;
            /// <summary>
            /// True unless the connection without credentials was refused with INVALID_USER.
            /// btnTest_Click then clears the stored credentials when certify was on.
            /// </summary>
            public bool bUnnecessaryAuthentication;
            public bool bModelNameCheckError;
            public bool bExEventMode;
        };
        #endregion enumration

        /// <summary>
        /// Passed, always with 0, to every error and message box raised by this dialog.
        /// </summary>
        private const ushort CLASS_CODE = 771;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSystemMail;
        private System.Windows.Forms.GroupBox grpMailSetting;
        private System.Windows.Forms.Button btnTest;
        private CustomFlexGrid grdMailSetting;
        private System.Windows.Forms.Label lblMailSetting;
        private System.Windows.Forms.GroupBox grpMailAccount;
        private System.Windows.Forms.GroupBox grpSmtpPort;
        private System.Windows.Forms.Label lblSmtpPortOtherRange;
        private System.Windows.Forms.Label lblSmtpPortSubmission;
        private CustomRadioButton rdoSmtpPortTypeOther;
        private CustomIntegerTextBox txtSmtpPortOther;
        private System.Windows.Forms.Label lblSmtpPortNormal;
        private CustomRadioButton rdoSmtpPortTypeSubmission;
        private CustomRadioButton rdoSmtpPortTypeNormal;
        private CustomCharTextBox txtMailAddress;
        private CustomCharTextBox txtSmtpServerName;
        private System.Windows.Forms.Label lblMailAccount;
        private System.Windows.Forms.Label lblMailAddress;
        private System.Windows.Forms.Label lblSmtpServerName;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        /// <summary>
        /// One instance is reused for every test run. RunWorkerCompleted closes it, and FormClosed
        /// disposes it.
        /// </summary>
        private WaitForm waitForm = new WaitForm();
        private System.ComponentModel.BackgroundWorker ValidateWorker;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextMenuCopySetting;
        private ToolStripMenuItem contextMenuPasteSetting;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem contextMenuClear;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.Label lblResendBufferTitle;
        private System.Windows.Forms.Label txtResendCapacityUnit;
        private CustomCharTextBox txtResendCapacity;
        private CustomIntegerTextBox txtResendBuffer;
        private System.Windows.Forms.Label lblResendBufferUnit;
        private System.Windows.Forms.Label lblResendBuffer;
        private System.Windows.Forms.Label lblResend;
        private CustomCheckBox chkResend;
        private CustomCharTextBox txtAuthentication;
        private System.Windows.Forms.Button btnAuthentication;
        private ToolStripMenuItem contextMenuDelete;

        /// <summary>
        /// Raised while RedrawGrid or DeleteRowData write cells, so grdMailSetting_CellChanged
        /// ignores those writes and does not feed them back into the data array.
        /// </summary>
        private bool isGridLocked;
        /// <summary>
        /// Drives the discard confirmation on Cancel. Most edit paths set it, and Load clears it
        /// once the controls are filled.
        /// </summary>
        private bool isChanged;
        /// <summary>
        /// Grid position of the first missing cell, written by CheckRequired and
        /// CheckRequiredSelectLine. These are fields, so when only text-box errors occur the grid
        /// cursor still moves to the last stored position (0,0 before any grid error).
        /// </summary>
        private int iFirstErrorCol;
        private int iFirstErrorRow;
        /// <summary>
        /// Written on the UI thread by ValidateWorker_RunWorkerCompleted and read by btnTest_Click
        /// after waitForm.ShowDialog returns.
        /// </summary>
        private ValidateWorkerResult validateWorkerResult;
        /// <summary>
        /// Stays false until Load has filled the controls, so setting chkResend during Load does
        /// not raise the resend information message in DataChanged.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Sets the item names used inside required-field messages, and the input limits. The
        /// server name and sender address get 64 characters; the grid editors get 32 for the
        /// group-name column and 128 for the address column. PasteSetting repeats the 32 and 128
        /// limits for pasted text.
        /// </summary>
        public MailSummaryForm()
        {
            this.InitializeComponent();
            this.grdMailSetting.ItemName = Resources.MailSummaryFormGrdMailSettingItemName;
            this.txtSmtpPortOther.ItemName = Resources.MailSummaryFormTxtSmtpPortOtherItemName;
            this.txtMailAddress.ItemName = Resources.MailSummaryFormTxtMailAddressItemName;
            this.txtSmtpServerName.ItemName = Resources.MailSummaryFormTxtSmtpServerNameItemName;
            this.txtResendBuffer.ItemName = Resources.MailSummaryFormTxtResendBufferItemName;
            this.txtSmtpServerName.MaxLength = 64;
            this.txtMailAddress.MaxLength = 64;

            CustomTextBox customTextBox = new CustomTextBox();
            customTextBox.MaxLength = 32;
            // Column 1 is the group name and column 2 the mail address, the same column numbers
            // used by every grid handler below; column 0 holds the row number.
            grdMailSetting.Cols[1].Editor = customTextBox;

            CustomTextBox customTextBox2 = new CustomGroupMailAddressTextBox();
            customTextBox2.MaxLength = 128;
            grdMailSetting.Cols[2].Editor = customTextBox2;
        }

        #region private function
        /// <summary>
        /// Builds a new MailData from the editable controls. Every field the dialog does not edit
        /// directly is taken from the MailData currently in the shared setting data.
        /// </summary>
        private MailData getMailDataFromScreen()
        {
            MailData mailData = new MailData();

            mailData.StrSmtpServerName = txtSmtpServerName.StringValue;
            // The three radio checks are independent, so if more than one reported true the last
            // one checked would win. Normally exactly one is set by Load and by the radio group.
            if (rdoSmtpPortTypeNormal.BoolValue)
            {
                mailData.ISmtpPortType = SmtpPortType.Normal;
            }
            if (rdoSmtpPortTypeSubmission.BoolValue)
            {
                mailData.ISmtpPortType = SmtpPortType.Submission;
            }
            if (rdoSmtpPortTypeOther.BoolValue)
            {
                mailData.ISmtpPortType = SmtpPortType.Other;
            }
            // Stored even when Normal or Submission is chosen, so the Other value survives
            // switching back and forth.
            mailData.ISmtpPortOther = txtSmtpPortOther.IntValue;
            mailData.StrMailAddress = txtMailAddress.StringValue;

            mailData.BResend = chkResend.BoolValue;
            mailData.IResendBuffer = txtResendBuffer.IntValue;

            // バックアップから戻すため、認証設定変更 OK/NG はmailData に設定し、画面からは取得しない
            mailData.BAuthentication = DataManager.GetInstance().SettingData.SystemSettingData.MailData.BAuthentication;
            mailData.AuthenticationType = DataManager.GetInstance().SettingData.SystemSettingData.MailData.AuthenticationType;
            mailData.StrUserName = DataManager.GetInstance().SettingData.SystemSettingData.MailData.StrUserName;
            mailData.StrPassword = DataManager.GetInstance().SettingData.SystemSettingData.MailData.StrPassword;
            mailData.StrPopServerName = DataManager.GetInstance().SettingData.SystemSettingData.MailData.StrPopServerName;
            mailData.IPopPortType = DataManager.GetInstance().SettingData.SystemSettingData.MailData.IPopPortType;
            mailData.IPopPortOther = DataManager.GetInstance().SettingData.SystemSettingData.MailData.IPopPortOther;
            // This assigns the array reference, so the new MailData shares the detail array that
            // the grid handlers have already changed in place.
            mailData.MailDetailDataArray = DataManager.GetInstance().SettingData.SystemSettingData.MailData.MailDetailDataArray;

            return mailData;
        }

        #endregion private function

        #region event

        /// <summary>
        /// Opens the DataManager change session that FormClosing later commits or rolls back, then
        /// copies MailData into the controls.
        /// </summary>
        private void MailSummaryForm_Load(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            dataManager.StartChange();

            MailData mailData = dataManager.SettingData.SystemSettingData.MailData;

            txtSmtpServerName.StringValue = mailData.StrSmtpServerName;
            // Each radio is set from its own comparison, so a port type matching none of the three
            // leaves all of them unchecked.
            rdoSmtpPortTypeNormal.BoolValue = (mailData.ISmtpPortType == SmtpPortType.Normal);
            rdoSmtpPortTypeSubmission.BoolValue = (mailData.ISmtpPortType == SmtpPortType.Submission);
            rdoSmtpPortTypeOther.BoolValue = (mailData.ISmtpPortType == SmtpPortType.Other);
            txtSmtpPortOther.IntValue = mailData.ISmtpPortOther;
            txtMailAddress.StringValue = mailData.StrMailAddress;

            chkResend.BoolValue = mailData.BResend;
            // The cast narrows IResendBuffer to int for the integer text box, whose range is 100
            // to 99999.
            txtResendBuffer.IntValue = (int)mailData.IResendBuffer;

            RedrawGrid();

            // A null sender makes RedrawControls refresh every enable state and both computed
            // labels.
            RedrawControls(null);

            // Filling the controls above fires DataChanged and RedrawControls, which set
            // isChanged, so it is cleared here to mark the form as unmodified.
            isChanged = false;

            this.isLoaded = true;
        }

        /// <summary>
        /// For OK the steps run in a fixed order: finish any cell edit, check required fields,
        /// store the screen MailData in shared data, check consistency on that stored data, then
        /// Commit. Any failure sets e.Cancel and keeps the dialog open. For Cancel the edit session
        /// is rolled back. Any other DialogResult ends neither the session nor the data.
        /// </summary>
        private void MailSummaryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((Form)sender).DialogResult == DialogResult.OK)
            {

                // A non-null Editor means a grid cell is still being edited and its text has not
                // yet reached grdMailSetting_CellChanged. The close is cancelled and the grid
                // refocused so the user can finish first.
                if (grdMailSetting.Editor != null)
                {
                    grdMailSetting.Focus();
                    e.Cancel = true;
                    return;
                }

                DataManager dataManager = DataManager.GetInstance();
                // Runs before the screen data is saved, because it reads the text boxes and grid
                // cells directly.
                if (CheckRequired() == false)
                {
                    e.Cancel = true;
                    return;
                }

                MailData saveMailData = new MailData();
                saveMailData = getMailDataFromScreen();

                // Must come before CheckConsistency, which reads MailData from the shared setting
                // data rather than from the controls. If that check then fails, this assignment
                // stays inside the still-open change session.
                dataManager.SettingData.SystemSettingData.MailData = saveMailData;

                if (CheckConsistency() == false)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    // A failing Commit shows its own message and cancels the close, leaving the
                    // session open for another try.
                    dataManager.Commit();
                }
                catch(AppException ex)
                {
                    ex.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }

            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // The confirmation appears only when something was changed. Answering anything
                // other than OK keeps the dialog open.
                if (isChanged)
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    DialogResult res = error.ShowMessageBox();
                    if (res != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                DataManager dataManager = DataManager.GetInstance();
                // Discards everything done since StartChange, including grid edits already written
                // into the shared detail array.
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// Collects every missing-field error into one list and shows them together in one message
        /// box. The server name and sender address may both be blank, but once either is filled
        /// both are required. The Other port number is required only while its box is enabled. For
        /// each grid slot that holds an entry, both the group name and the address are required.
        /// </summary>
        private bool CheckRequired()
        {
            List<AppError> errorList = new List<AppError>();

            // SMTPサーバー名、送信元メールアドレスチェック
            if ((!string.IsNullOrEmpty(txtSmtpServerName.Text))
                || (!string.IsNullOrEmpty(txtMailAddress.Text)))
            {
                // The Enabled test skips a box the form has disabled. Because of the outer
                // condition, these errors appear only when exactly one of the two boxes is filled.
                if ( (txtSmtpServerName.Enabled) && (string.IsNullOrEmpty(txtSmtpServerName.Text)) )
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpServerName.ItemName));
                }
                if ((txtMailAddress.Enabled) && (string.IsNullOrEmpty(txtMailAddress.Text)))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtMailAddress.ItemName));
                }
            }


            // その他ポート番号チェック
            if (txtSmtpPortOther.Enabled && string.IsNullOrEmpty(txtSmtpPortOther.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpPortOther.ItemName));
            }

            if (grdMailSetting.Enabled)
            {
                DataManager dataManager = DataManager.GetInstance();
                MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;

                bool isFirstError = true;
                // Walks the data array rather than the grid, so empty slots (null entries) are
                // never reported.
                for (int index = 0; index < mailDetailDataArray.Length; index++)
                {
                    int row = index + grdMailSetting.Rows.Fixed;
                    if (mailDetailDataArray[index] != null)
                    {
                        if (string.IsNullOrEmpty((string)grdMailSetting[row, 1]) == true)
                        {
                            // The item name is the grid name plus a two-digit slot number and a
                            // column title; for example, slot index 2 gives "[03:" followed by the
                            // group-name column text.
                            string wkItemName = string.Format("{0}[{1:d2}:{2}]", grdMailSetting.ItemName, index + 1, Resources.MailSettingGridColGroupNameText);
                            string msg = string.Format(Resources.DataRequiredErrorMailSettingGridGroupNameFormat, wkItemName);
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
                            errorList.Add(ctrlError);
                            // Only the first missing cell is remembered. Within a row the
                            // group-name column is checked before the address, so a row missing
                            // both stores column 1.
                            if (isFirstError)
                            {
                                iFirstErrorCol = 1;
                                iFirstErrorRow = row;
                                isFirstError = false;
                            }
                        }
                        if (string.IsNullOrEmpty((string)grdMailSetting[row, 2]) == true)
                        {
                            string wkItemName = string.Format("{0}[{1:d2}:{2}]", grdMailSetting.ItemName, index + 1, Resources.MailSettingGridColMailAddressText);
                            string msg = string.Format(Resources.DataRequiredErrorMailSettingGridMailAddressFormat, wkItemName);
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
                            errorList.Add(ctrlError);
                            if (isFirstError)
                            {
                                iFirstErrorCol = 2;
                                iFirstErrorRow = row;
                                isFirstError = false;
                            }
                        }
                    }
                }
            }

            AppCheckResult appCheckResult = new AppCheckResult(errorList);
            if (appCheckResult.IsError)
            {
                // On any error, text-box errors included, the grid gets focus and the cursor moves
                // to the remembered cell before the combined message is shown.
                grdMailSetting.Focus();
                grdMailSetting.Col = iFirstErrorCol;
                grdMailSetting.Row = iFirstErrorRow;

                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Runs after the screen data is stored in shared data. It first rejects duplicate group
        /// names, then, if the server name and sender address are both blank, treats that as
        /// deleting all 16 detail entries. If DataManager reports that this deletion is not
        /// allowed, it asks for the SMTP settings instead.
        /// </summary>
        private bool CheckConsistency()
        {
            AppCheckResult appCheckResult;
            List<AppError> errorList = new List<AppError>();
            DataManager dataManager = DataManager.GetInstance();

            // メールグループ名重複チェック
            appCheckResult = DataManager.CheckMailGroupNameDuplicate();
            if (appCheckResult.IsError)
            {
                errorList.AddRange(appCheckResult.ErrorList);
            }

            appCheckResult = new AppCheckResult(errorList);
            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            MailData mailData = dataManager.SettingData.SystemSettingData.MailData;
            if (string.IsNullOrEmpty(mailData.StrSmtpServerName) &&
                string.IsNullOrEmpty(mailData.StrMailAddress))
            {
                List<int> deleteIndexList = new List<int>();
                // Indices 0 to 15 cover the 16 data rows below the header of the 17-row grid.
                for (int index = 0; index < 16; index++)
                {
                    deleteIndexList.Add(index);
                }
                // The deletion check stands in for "is any detail entry still needed". Its own
                // errors are replaced by a single message about the SMTP server and address.
                appCheckResult = DataManager.CheckDeleteMailDetailDataIndex(deleteIndexList);
                if (appCheckResult.IsError)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.SystemMailSmtpMailAddressRequiredErrorMessage);
                    ctrlError.ShowMessageBox();
                    return false;
                }
            }

            return true;
        }

        private void grdMailSetting_SelChange(object sender, EventArgs e)
        {
            // Keeps the Delete, Test, Up and Down enable states in step with the current grid
            // selection.
            RedrawButtons();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes whole entries. The Delete key and the Clear menu go through DeleteData
            // instead, which only blanks the selected cells.
            DeleteRowData();
        }
        #endregion event

        #region function
        /// <summary>
        /// Rewrites every grid row from the shared detail array. An empty slot shows only its
        /// number. isGridLocked is held during the writes so grdMailSetting_CellChanged does not
        /// treat them as user edits.
        /// </summary>
        private void RedrawGrid()
        {
            isGridLocked = true;

            DataManager dataManager = DataManager.GetInstance();
            MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
            for (int index = 0; index < mailDetailDataArray.Length; index++)
            {
                int row = index + grdMailSetting.Rows.Fixed;
                if (mailDetailDataArray[index] == null)
                {
                    // The number column is formatted with index plus one, so the first data row
                    // shows 1.
                    string no = string.Format(Resources.MailDetailDataNoFormat, index + 1);
                    grdMailSetting.SetValue(row, 0, no);
                    grdMailSetting.SetValue(row, 1, "");
                    grdMailSetting.SetValue(row, 2, "");
                }
                else
                {
                    string no = string.Format(Resources.MailDetailDataNoFormat, index + 1);
                    grdMailSetting.SetValue(row, 0, no);
                    grdMailSetting.SetValue(row, 1, mailDetailDataArray[index].StrGroupName);
                    grdMailSetting.SetValue(row, 2, mailDetailDataArray[index].StrMailAddress);
                }
            }

            // Called here so that every redraw also refreshes the button states.
            RedrawButtons();

            isGridLocked = false;
        }
        /// <summary>
        /// Starts from the selection count and then lets each selected row switch buttons off. Test
        /// needs exactly one selected row whose top row lies inside the array. Example with 16
        /// entries and indices 0 and 3 selected: Delete and Down stay enabled, while Up is disabled
        /// because index 0 is selected.
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataManager = DataManager.GetInstance();
            MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
            // Used only for the Test button; the loop below reuses the same variable for each
            // selected row.
            int index = grdMailSetting.SelectedTopRow - grdMailSetting.Rows.Fixed;
            List<int> indexList = grdMailSetting.SelectedRows;
            btnDelete.Enabled = (indexList.Count > 0);
            btnTest.Enabled = ((indexList.Count == 1) && (index >= 0) && (index < mailDetailDataArray.Length));
            btnUp.Enabled = (indexList.Count > 0);
            btnDown.Enabled = (indexList.Count > 0);
            for (int i = 0; i < indexList.Count; i++)
            {
                index = indexList[i] - grdMailSetting.Rows.Fixed;
                if ((index < 0) || (index >= mailDetailDataArray.Length))
                {
                    btnDelete.Enabled = false;
                }
                // Up needs index 1 or more, because moving index 0 would swap with index -1.
                // btnUp_Click relies on this to keep index - 1 in range.
                if ((index < 1) || (index >= mailDetailDataArray.Length))
                {
                    btnUp.Enabled = false;
                }
                // Down needs an index below the last one. With 16 entries, index 15 disables it,
                // which keeps index + 1 in range in btnDown_Click.
                if ((index < 0) || (index >= (mailDetailDataArray.Length - 1)))
                {
                    btnDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Attached to both Leave and LeaveCell and does nothing; cell values are handled in
        /// grdMailSetting_CellChanged.
        /// </summary>
        private void grdMailSetting_LeaveCell(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared change handler for the text boxes, the radios, the resend check box and the
        /// grid's ChangeEdit. It refreshes dependent controls and marks the form as changed.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // The information message appears only for a change made by the user after Load, and
            // only when resend is being switched on.
            if ((this.isLoaded == true) && (sender == chkResend))
            {
                if (this.chkResend.Checked == true)
                {
                    AppError error = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,Resources.MailResendCheckedMessage);
                    error.ShowMessageBox();
                }
            }

            RedrawControls(sender);

            this.isChanged = true;
        }

        /// <summary>
        /// Dispatches on the control that changed. A null sender re-runs the port and resend
        /// branches and then refreshes both labels. Every call, nested ones included, ends by
        /// setting isChanged, which is why Load clears the flag afterwards.
        /// </summary>
        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                RedrawControls(rdoSmtpPortTypeOther);
                RedrawControls(chkResend);
                RedrawLabels(null);
            }

            if (sender == rdoSmtpPortTypeOther)
            {
                // The Other port box is usable only while its radio is checked. CheckRequired and
                // CheckRequiredSelectLine check it only when it is enabled.
                if (rdoSmtpPortTypeOther.Checked)
                {
                    txtSmtpPortOther.Enabled = true;
                }
                else
                {
                    txtSmtpPortOther.Enabled = false;
                }
            }

            if (sender == chkResend)
            {
                // The buffer size box is usable only while resend is on.
                if (chkResend.Checked)
                {
                    txtResendBuffer.Enabled = true;
                }
                else
                {
                    txtResendBuffer.Enabled = false;
                }
                // Cascades into the buffer branch so the capacity text is recomputed or cleared
                // whenever resend is toggled.
                RedrawControls(txtResendBuffer);
            }

            if (sender == txtResendBuffer)
            {
                // A buffer change recomputes the capacity text shown next to it.
                RedrawLabels(txtResendCapacity);
            }
            
            isChanged = true;
        }

        /// <summary>
        /// Required check for the Test button. Unlike CheckRequired, the server name and sender
        /// address are each required on their own, and only the selected grid row is checked, for
        /// its address only. An empty selected slot shows an information message and returns false
        /// at once, without any text-box errors.
        /// </summary>
        private bool CheckRequiredSelectLine()
        {
            List<AppError> errorList = new List<AppError>();

            // SMTPサーバー名、送信元メールアドレスチェック
            if ((txtSmtpServerName.Enabled) && (string.IsNullOrEmpty(txtSmtpServerName.Text)))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpServerName.ItemName));
            }
            if ((txtMailAddress.Enabled) && (string.IsNullOrEmpty(txtMailAddress.Text)))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtMailAddress.ItemName));
            }

            // その他ポート番号チェック
            if (txtSmtpPortOther.Enabled && string.IsNullOrEmpty(txtSmtpPortOther.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpPortOther.ItemName));
            }

            if (grdMailSetting.Enabled)
            {
                DataManager dataManager = DataManager.GetInstance();
                MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;

                bool isFirstError = true;
                CellRange cellRange = grdMailSetting.Selection;
                int startRow = cellRange.r1;
                // r1 minus one gives the same zero-based setting index that btnTest_Click
                // computes; row is then rebuilt with Rows.Fixed for reading the cell.
                int index = startRow - 1;

                int row = index + grdMailSetting.Rows.Fixed;
                // Testing needs an entry to send to, so an empty slot is reported as information
                // rather than as a required-field error.
                if (mailDetailDataArray[index] == null)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.MailDetailSettingCellSettingNoneMessage);
                    ctrlError.ShowMessageBox();
                    return false;
                }
                else
                {
                    if (string.IsNullOrEmpty((string)grdMailSetting[row, 2]) == true)
                    {
                        string wkItemName = string.Format("{0}[{1:d2}:{2}]", grdMailSetting.ItemName, index + 1, Resources.MailSettingGridColMailAddressText);
                        string msg = string.Format(Resources.DataRequiredErrorMailSettingGridMailAddressFormat, wkItemName);
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
                        errorList.Add(ctrlError);
                        if (isFirstError)
                        {
                            iFirstErrorCol = 2;
                            iFirstErrorRow = row;
                            isFirstError = false;
                        }
                    }
                }
            }

            AppCheckResult appCheckResult = new AppCheckResult(errorList);
            if (appCheckResult.IsError)
            {
                // Moves the grid cursor to the missing address cell before the message is shown.
                grdMailSetting.Focus();
                grdMailSetting.Col = iFirstErrorCol;
                grdMailSetting.Row = iFirstErrorRow;

                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Moves each selected entry up one slot by swapping it with the entry above in the shared
        /// array. Every swap is also reported to DataManager as an index map, so anything that
        /// refers to the two indices follows the entries. With indices 2 and 3 selected in
        /// ascending order, the old entries 2 and 3 end up at 1 and 2, and the old entry 1 ends up
        /// at 3.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            List<int> rowList = grdMailSetting.SelectedRows;
            for (int i = 0; i < rowList.Count; i++)
            {
                int index = rowList[i] - grdMailSetting.Rows.Fixed;

                DataManager dataManager = DataManager.GetInstance();
                MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;

                // Swaps the two array slots in place, directly in the shared setting data.
                AppUtil.Swap<MailDetailData>(ref mailDetailDataArray[index], ref mailDetailDataArray[index - 1]);

                Dictionary<int, int> replaceIndexMap = new Dictionary<int, int>();
                // The map is old index to new index, covering both sides of the swap. It is sent
                // once per swap, so each move is applied in sequence.
                replaceIndexMap[index] = index - 1;
                replaceIndexMap[index - 1] = index;
                DataManager.ReplaceMailDetailDataIndex(replaceIndexMap);

                // The selection list is shifted in place so that the moved rows can be reselected
                // after the redraw.
                rowList[i] = rowList[i] - 1;
            }

            // Any application-level copy information is cleared after a move, and the toolbar is
            // redrawn to match.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();

            isChanged = true;

            // Reselects the rows at their new positions, then recomputes the buttons for that
            // selection.
            grdMailSetting.SelectedRows = rowList;
            RedrawButtons();
        }

        /// <summary>
        /// Mirror of btnUp_Click. It walks the selection from the end so that, for an ascending
        /// list, the lowest entry moves last. With indices 2 and 3 selected, 3 swaps with 4 first
        /// and then 2 swaps with 3, leaving the old entry 4 at index 2.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<int> rowList = grdMailSetting.SelectedRows;
            for (int i = rowList.Count - 1; i >= 0; i--)
            {
                int index = rowList[i] - grdMailSetting.Rows.Fixed;

                DataManager dataManager = DataManager.GetInstance();
                MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;

                // RedrawButtons keeps Down disabled when the last index is selected, so index + 1
                // stays inside the array.
                AppUtil.Swap<MailDetailData>(ref mailDetailDataArray[index], ref mailDetailDataArray[index + 1]);

                Dictionary<int, int> replaceIndexMap = new Dictionary<int, int>();
                replaceIndexMap[index] = index + 1;
                replaceIndexMap[index + 1] = index;
                DataManager.ReplaceMailDetailDataIndex(replaceIndexMap);

                rowList[i] = rowList[i] + 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();

            isChanged = true;

            grdMailSetting.SelectedRows = rowList;
            RedrawButtons();
        }
        /// <summary>
        /// Sends a test mail for one selected row through the connected unit. It first checks the
        /// selection and the required fields, then loops: it opens the connection dialog when
        /// needed, runs the worker behind the modal wait form, and reports the outcome. The loop
        /// repeats only after an invalid user or password when the user chooses to re-enter the
        /// connection settings.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            List<int> rowList = grdMailSetting.SelectedRows;
            grdMailSetting.SelectedRows = rowList;

            CellRange cellRange = grdMailSetting.Selection;
            // An r1 below 0 means no grid row is selected.
            if (cellRange.r1 < 0)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.MailDetailSettingCellNoSelectMessage);
                ctrlError.ShowMessageBox();
                return;
            }
            else if (cellRange.r2 - cellRange.r1 != 0)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.MailDetailSettingCellMultiSelectMessage);
                ctrlError.ShowMessageBox();
                return;
            }
            else if((cellRange.r1 < 0 )&& (16 < cellRange.r2 ))
            {
                // Records an AssertInfo with DataManager and returns without showing a message.
                AssertInfo assertInfo = new AssertInfo("MailSummaryForm", "btnTest_Click", "SelectCellCheck", "Selected cell error");
                DataManager.GetInstance().AddAssertInfo(assertInfo);
                return;
            }

            int index = cellRange.r1;
            // Grid row r1 minus one is the setting index. For example, r1 3 gives settingIndex 2,
            // and the messages below show row 3.
            int settingIndex = index - 1;
            if (CheckRequiredSelectLine() == false)
            {
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            // Starts as true, so the first pass opens ConnectSettingForm only when the stored
            // connection is not enabled. It is set to false after a credential failure, so the
            // next pass always opens the form.
            bool oldBCertify = true;
            while (true)
            {
                if ((dataManager.AttachedData.ConnectSettingData.BEnabled != true) ||
                    (oldBCertify == false))
                {
                    using (ConnectSettingForm form = new ConnectSettingForm())
                    {
                        // Cancelling the connection dialog ends the test without running the
                        // worker.
                        DialogResult ret = form.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // Read after the optional dialog, so settings just entered there are the ones
                // used.
                ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;
                ValidateWorkerInstraction workerInstraction = new ValidateWorkerInstraction();
                // 進捗画面に表示するワーカー開始
                workerInstraction.unitConnectType = connectSettingData.UnitConnectType; ;
                workerInstraction.ipAdress = connectSettingData.IpAddress;
                workerInstraction.bCertify = connectSettingData.BCertify;
                workerInstraction.strUserName = connectSettingData.StrUserName;
                workerInstraction.strPassword = connectSettingData.StrPassword;
                // Snapshot of the current screen values plus the shared detail array, so the test
                // uses edits that have not been committed.
                workerInstraction.mailData = getMailDataFromScreen();
                workerInstraction.selectIndex = settingIndex;

                // The worker is started before the modal ShowDialog. ShowDialog then blocks this
                // handler until RunWorkerCompleted closes the wait form, after which
                // validateWorkerResult holds the new outcome.
                ValidateWorker.RunWorkerAsync(workerInstraction);

                waitForm.lblStatus.Text = Resources.NowMailSendTestPleaseWaitMailSettingMessage;
                waitForm.ShowDialog(this); //非同期処理中はメニューを触らせない

                if (validateWorkerResult.bError == true)
                {
                    UnitManageClientException ex = validateWorkerResult.unitManageClientException;
                    // Only these two credential errors offer to reopen the connection settings.
                    // Every other error ends the test with a mapped message.
                    if ((ex.ErrorCode == UnitManageClientError.INVALID_USER) ||
                        (ex.ErrorCode == UnitManageClientError.INVALID_PASSWORD))
                    {
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format("{0}\r\n{1}\r\n{2}", Resources.UmceInvalidUserMessage, Resources.FailToSendMailMessage, Resources.DoYouOpenConnectSettingFormAgainMessage));
                        DialogResult ret = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
                        if (ret == DialogResult.Yes)
                        {
                            // Forces ConnectSettingForm on the next pass even when the stored
                            // connection is enabled.
                            oldBCertify = false;
                            continue;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // UmceErrorCode2ErrorMessage turns the error code into its message, and
                        // the send-failure line is added below it.
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(ex.ErrorCode), Resources.FailToSendMailMessage));
                        ctrlError.ShowMessageBox();
                        return;
                    }
                }
                else
                {
                    // Outcomes are checked in a fixed priority: extended event mode, then model
                    // name, then unit version, and only then the authentication clean-up and the
                    // OK/NG result. Each of the first three ends the test.
                    if (validateWorkerResult.bExEventMode == true)
                    {
                        int row = settingIndex + 1;
                        string wkMsg = string.Format(Resources.MailSettingValidateExEventModeErrorMessage, row);
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, wkMsg);
                        error.ShowMessageBox();
                        return;

                    }
                    if (validateWorkerResult.bModelNameCheckError == true)
                    {
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.OnlineSupportModelErrorMessage);
                        error.ShowMessageBox();
                        return;
                    }

                    if (validateWorkerResult.bVersionCheckError == true)
                    {
                        AppError error = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.UnitSupportVersionErrorMessage);
                        error.ShowMessageBox();
                        return;
                    }
                    // When certify is on but the unit accepted a connection without credentials,
                    // the user is told, and certify and the stored user name and password are
                    // cleared in the attached connection settings.
                    if ((dataManager.AttachedData.ConnectSettingData.BCertify == true) &&
                        (validateWorkerResult.bUnnecessaryAuthentication == true))
                    {
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.UnnecessaryAuthenticationMessage);
                        ctrlError.ShowMessageBox();
                        dataManager.AttachedData.ConnectSettingData.BCertify = false;
                        dataManager.AttachedData.ConnectSettingData.StrUserName = null;
                        dataManager.AttachedData.ConnectSettingData.StrPassword = null;
                    }
                    // Redrawn on every pass that gets this far, so a status bar that reflects the
                    // connection settings picks up the cleared credentials.
                    AppManager.GetInstance().RedrawStatusBar();

                    {
                        string wkMsg;
                        int row = settingIndex + 1;
                        // A return code of 0 from the unit means the test mail passed. Any other
                        // code shows the NG message; both use the information icon.
                        if (validateWorkerResult.retCode == 0)
                        {
                            wkMsg = string.Format(Resources.MailSettingValidateOkMessage, row);
                        }
                        else
                        {
                            wkMsg = string.Format(Resources.MailSettingValidateNgMessage, row);
                        }
                        AppError error = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, wkMsg);
                        error.ShowMessageBox();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a UnitManageClientError to its resource message. Any code not listed falls to the
        /// unknown-error message.
        /// </summary>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            string msg;
            switch (unitManageClientError)
            {
                case UnitManageClientError.TIMEOUT:
                    {
                        msg = Resources.UmceTimeoutMessage;
                        break;
                    }
                case UnitManageClientError.IO_ERROR:
                    {
                        msg = Resources.UmceIoErrorMessage;
                        break;
                    }
                case UnitManageClientError.INVALID_USER:
                    {
                        msg = Resources.UmceInvalidUserMessage;
                        break;
                    }
                case UnitManageClientError.INVALID_PASSWORD:
                    {
                        msg = Resources.UmceInvalidPasswordMessage;
                        break;
                    }
                case UnitManageClientError.CONNECT_OVER:
                    {
                        msg = Resources.UmceConnectOverMessage;
                        break;
                    }
                case UnitManageClientError.UNIT_NOT_FOUND:
                    {
                        msg = Resources.UmceUnitNotFoundMessage;
                        break;
                    }
                case UnitManageClientError.MANY_UNIT_FOUND:
                    {
                        msg = Resources.UmceManyUnitFoundMessage;
                        break;
                    }
                case UnitManageClientError.CONNECT_ALREADY:
                    {
                        msg = Resources.UmceConnectAlreadyMessage;
                        break;
                    }
                case UnitManageClientError.CONNECT_REFUSED:
                    {
                        msg = Resources.UmceConnectRefusedMessage;
                        break;
                    }
                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    {
                        msg = Resources.UmceConnectUnitErrorMessage;
                        break;
                    }
                case UnitManageClientError.DISCONNECTED:
                    {
                        msg = Resources.UmceDisconnectedMessage;
                        break;
                    }
                case UnitManageClientError.ABORTED_BY_PEER:
                    {
                        msg = Resources.UmceAbortedByPeerMessage;
                        break;
                    }
                case UnitManageClientError.INVALID_REQUEST:
                    {
                        msg = Resources.UmceInvalidRequestMessage;
                        break;
                    }
                case UnitManageClientError.INVALID_RESPONSE:
                    {
                        msg = Resources.UmceInvalidResponseMessage;
                        break;
                    }
                default:
                    {
                        msg = Resources.UmceUnknownErrorMessage;
                        break;
                    }
            }
            return msg;
        }

        private void MailSummaryForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the shared wait form that was created with the dialog; it is not part of
            // the components container.
            waitForm.Dispose();
        }

        /// <summary>
        /// Runs on the worker thread. The steps are: read the unit version (probing first without
        /// credentials when certify is on), check the model name, reject versions of 2 or more,
        /// check for extended event mode when that feature is enabled, and finally run the mail
        /// validation. Each stopping point stores its own ValidateWorkerResult in e.Result and
        /// returns.
        /// </summary>
        private void ValidateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not inherit the application's UI culture, so it is set here
            // for any resource text produced during the run.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

            ValidateResult validateResult = null;

            ValidateWorkerInstraction workerInstraction = (ValidateWorkerInstraction)e.Argument;
            UnitConnectType unitConnectType = workerInstraction.unitConnectType;
            IPAddress ipAdress = workerInstraction.ipAdress;
            bool bCertify = workerInstraction.bCertify;
            string strUserName = workerInstraction.strUserName;
            string strPassword = workerInstraction.strPassword;
            MailData mailData = workerInstraction.mailData;
            int selectIndex = workerInstraction.selectIndex;

            // Assumed true and cleared only when the connection without credentials is refused
            // with INVALID_USER.
            bool bUnnecessaryAuthentication = true;
            DataManager dataManager = DataManager.GetInstance();
            // The certify decision below reads the shared connection settings, while the
            // SettingValidate objects use the values copied into the instruction.
            ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;

            SettingValidate settingValidate = new SettingValidate(unitConnectType, ipAdress, bCertify, strUserName, strPassword);
            uint version = 0;
            try
            {
                if (connectSettingData.BCertify)
                {
                    // 従来ファームでは認証要求が常に出るので、正しいパスワードを指定しても
                    // ログイン失敗となってしまう。従って、認証なしで一度接続し直して、
                    // ファームバージョンを確認する。古いファームなら不要な認証とする。
                    // 新しいファームでのログイン失敗は、CheckModelNameで弾かれるので
                    // ここではログインに失敗する可能性があっても問題ない。
                    SettingValidate settingValidateNoCertify = new SettingValidate(unitConnectType, ipAdress, bCertify, null, null);
                    try
                    {
                        // If this call without credentials succeeds, the unit did not need them,
                        // and bUnnecessaryAuthentication stays true.
                        version = settingValidateNoCertify.getUnitVersion();
                    }
                    catch (UnitManageClientException ex)
                    {
                        // INVALID_USER shows the unit requires a login, so the version is read
                        // again with the real credentials. An exception from that second call goes
                        // to the outer catch.
                        if (ex.ErrorCode == UnitManageClientError.INVALID_USER)
                        {
                            bUnnecessaryAuthentication = false;
                            version = settingValidate.getUnitVersion();
                        }
                        else
                        {
                            // Any other error from the probe ends the run as an error result.
                            ValidateWorkerResult result = new ValidateWorkerResult();
                            result.bError = true;
                            result.unitManageClientException = ex;
                            result.bVersionCheckError = false;
                            result.retCode = 0;
                            result.bUnnecessaryAuthentication = false;
                            e.Result = result;
                            return;
                        }
                    }
                }
                else
                {
                    version = settingValidate.getUnitVersion();
                }

                // Called with the same credentials as the main connection. A failure is reported
                // through bModelNameCheckError, with bError left false.
                AppCheckResult appCheckResult = CtrlUtil.CheckModelName(unitConnectType, ipAdress, bCertify, strUserName, strPassword);
                if (appCheckResult.IsError)
                {
                    ValidateWorkerResult result = new ValidateWorkerResult();
                    result.bError = false;
                    result.unitManageClientException = null;
                    result.bModelNameCheckError = true;
                    result.bVersionCheckError = false;
                    result.retCode = 0;
                    result.bUnnecessaryAuthentication = false;
                    e.Result = result;
                    return;
                }

            }
            catch (UnitManageClientException ex)
            {
                ValidateWorkerResult result = new ValidateWorkerResult();
                result.bError = true;
                result.unitManageClientException = ex;
                result.bVersionCheckError = false;
                result.retCode = 0;
                result.bUnnecessaryAuthentication = false;
                e.Result = result;
                return;
            }

            // The threshold is checked after a successful read: version 1 continues, while version
            // 2 and above stop with bVersionCheckError. The authentication flag is still passed
            // back with this result.
            if (version >= 2)
            {
                {
                    ValidateWorkerResult result = new ValidateWorkerResult();
                    result.bError = false;
                    result.unitManageClientException = null;
                    result.bVersionCheckError = true;
                    result.retCode = 0;
                    result.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
                    e.Result = result;
                    return;
                }
            }

            // The mode query is made only when the application has extended events enabled.
            // EX_EVENT mode returns a result that sets only bExEventMode.
            if (AppBaseManager.GetInstance().IsExEventEnabled)
            {
                try
                {
                    ModuleMode mode = settingValidate.GetModuleMode();
                    if (mode == ModuleMode.EX_EVENT)
                    {
                        ValidateWorkerResult result = new ValidateWorkerResult();
                        result.bExEventMode = true;
                        e.Result = result;
                        return;
                    }
                }
                catch (UnitManageClientException ex)
                {
                    ValidateWorkerResult result = new ValidateWorkerResult();
                    result.bError = true;
                    result.unitManageClientException = ex;
                    result.bVersionCheckError = false;
                    result.retCode = 0;
                    result.bUnnecessaryAuthentication = false;
                    e.Result = result;
                    return;
                }
            }

            try
            {
                // Sends the test for the selected slot using the screen MailData. A communication
                // failure becomes an error result, as in the earlier steps.
                validateResult = settingValidate.MailSettingValidate(mailData, selectIndex);
            }
            catch (UnitManageClientException ex)
            {
                ValidateWorkerResult result = new ValidateWorkerResult();
                result.bError = true;
                result.unitManageClientException = ex;
                result.bVersionCheckError = false;
                result.retCode = 0;
                result.bUnnecessaryAuthentication = false;
                e.Result = result;
                return;
            }
            // Success: retCode carries the unit's answer, and the authentication flag comes from
            // the probe above.
            ValidateWorkerResult workerResult = new ValidateWorkerResult();
            workerResult.bError = false;
            workerResult.unitManageClientException = null;
            workerResult.bVersionCheckError = false;
            workerResult.retCode = validateResult.RetCode;
            workerResult.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
            e.Result = workerResult;
        }

        /// <summary>
        /// Raised on the UI thread once DoWork returns. It stores the result before closing the
        /// wait form, so btnTest_Click reads the new value once ShowDialog returns.
        /// </summary>
        private void ValidateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ValidateWorkerResult myValidateWorkerResult = (ValidateWorkerResult)e.Result;
            validateWorkerResult = myValidateWorkerResult;
            waitForm.Close();
        }
        
        /// <summary>
        /// Keyboard shortcuts for the grid. Delete blanks the selected cells through DeleteData,
        /// but only while the Delete button is usable. Ctrl+C and Ctrl+V copy and paste. Modifiers
        /// must equal Control exactly, so Ctrl+Shift+C is not treated as copy.
        /// </summary>
        private void grdMailSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if ((btnDelete.Visible) && (btnDelete.Enabled))
                {
                    DeleteData();
                }
            }
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.C))
            {
                if (IsMenuCopySettingEnabled())
                {
                    MenuCopySetting();
                }
            }
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.V))
            {
                if (IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                }
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Each menu item's state is computed when the menu opens, from the clipboard and the
            // Delete button's state.
            this.contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = ((btnDelete.Visible) && (btnDelete.Enabled));
        }

        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();
                // MenuCopySetting already redraws the toolbar on success, so this is a second
                // redraw made regardless of the clipboard outcome.
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }

        private void contextMenuClear_Click(object sender, EventArgs e)
        {
            // Clear blanks the selected cells, while the Delete item removes whole entries through
            // btnDelete_Click.
            if ((btnDelete.Visible) && (btnDelete.Enabled))
            {
                DeleteData();
            }
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            btnDelete_Click(sender, e);
        }

        private bool IsMenuCopySettingEnabled()
        {
            // Copying is always allowed; an empty selection just copies an empty matrix.
            return true;
        }

        private bool IsMenuPasteSettingEnabled()
        {
            // Paste needs the clipboard to offer Text and to give a non-empty Unicode string.
            IDataObject data = Clipboard.GetDataObject();
            if ((data != null) && (data.GetDataPresent(DataFormats.Text)))
            {
                string textData = (string)data.GetData(DataFormats.UnicodeText);
                if (!string.IsNullOrEmpty(textData))
                {
                    return true;
                }
            }
            return false;
        }

        private void MenuCopySetting()
        {
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }

            // The selected cells become a row-by-column text matrix, which AppUtil turns into one
            // clipboard string.
            string[][] text = GetSelectedCellText();
            string data = AppUtil.GetClipboardDataText(text);

            bool isSucceed = false;
            try
            {
                Clipboard.SetData(DataFormats.Text, data);
                isSucceed = true;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                //ユーザーが別のクリップボード操作を実施した時等は外部例外。
            }

            if (!isSucceed)
            {
                return;
            }

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// Pastes clipboard text into the grid through PasteSetting, which writes cell by cell into
        /// the shared array. The grid is redrawn even when PasteSetting stops early, so cells
        /// written before the failing one keep their new values, and the cursor is then moved to
        /// the failing cell.
        /// </summary>
        private void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            // An open cell editor is ended by refocusing the grid before the data underneath is
            // replaced.
            if (grdMailSetting.Editor != null)
            {
                grdMailSetting.Focus();
            }

            IDataObject data = Clipboard.GetDataObject();
            if ((data == null) || (!data.GetDataPresent(DataFormats.Text)))
            {
                return;
            }

            string textData = (string)data.GetData(DataFormats.UnicodeText);
            // AppUtil splits the text into rows and columns, which PasteSetting maps onto the
            // selection's paste rows and columns.
            string[][] text = AppUtil.GetClipboardDataArray(textData);
            bool isDataChanged = false;
            DataManagerCheckResult checkResult = PasteSetting(text, ref isDataChanged);
            RedrawGrid();
            if (isDataChanged)
            {
                isChanged = true;
            }
            RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
            if (checkResult.IsError)
            {
                // PasteSetting returns only PasteSettingCheckError failures, which carry the grid
                // row and column to select before the message is shown.
                if (checkResult.ErrorList[0] is PasteSettingCheckError)
                {
                    PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResult.ErrorList[0];
                    grdMailSetting.Row = pasteSettingCheckError.Row;
                    grdMailSetting.Col = pasteSettingCheckError.Col;
                    grdMailSetting.RowSel = pasteSettingCheckError.Row;
                    grdMailSetting.ColSel = pasteSettingCheckError.Col;
                    checkResult.ShowMessageBox(CLASS_CODE, 0);
                }
            }
        }

        /// <summary>
        /// Writes a text matrix into the detail array. Cell [i][j] goes to PasteRowList[i] and
        /// PasteColList[j]; extra rows or columns are ignored, and a row outside the array stops
        /// the paste. Each cell passes the same key, length and text checks as the grid editors. An
        /// entry whose two fields both become empty is removed, after DataManager confirms it may
        /// be deleted. The first failure returns a PasteSettingCheckError at that cell, and cells
        /// written before it stay changed.
        /// </summary>
        private DataManagerCheckResult PasteSetting(string[][] textArray, ref bool isDataChanged)
        {
            // These unshown text boxes exist only to run the editors' KeyCheck and CheckText with
            // the same 32 and 128 limits.
            CustomTextBox groupNameTextBox = new CustomTextBox();
            groupNameTextBox.MaxLength = 32;
            CustomTextBox mailAddressTextBox = new CustomGroupMailAddressTextBox();
            mailAddressTextBox.MaxLength = 128;

            DataManager dataManager = DataManager.GetInstance();
            MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;

            FlexGridSelectedInfo selectedInfo = grdMailSetting.GetSelectedCellInfo();
            List<int> rowList = selectedInfo.PasteRowList;
            List<int> colList = selectedInfo.PasteColList;

            for (int i = 0; i < textArray.Length; i++)
            {
                // More clipboard rows than paste target rows: the rest are dropped.
                if (i >= rowList.Count)
                {
                    break;
                }

                int row = rowList[i];
                int settingIndex = row - grdMailSetting.Rows.Fixed;
                // A target row outside the array ends the whole paste, not just that row.
                if ((settingIndex < 0) || (settingIndex >= mailDetailDataArray.Length))
                {
                    break;
                }
                for (int j = 0; j < textArray[i].Length; j++)
                {
                    if (j >= colList.Count)
                    {
                        break;
                    }

                    int col = colList[j];
                    string text = textArray[i][j];
                    MailDetailData mailDetailData = null;
                    // An empty slot is created only by non-blank text; blank text over an empty
                    // slot is skipped.
                    if (mailDetailDataArray[settingIndex] == null)
                    {
                        if (text == string.Empty)
                        {
                            continue;
                        }
                        mailDetailData = new MailDetailData();
                    }
                    else
                    {
                        // Edits go into the object returned by Clone, which is stored back into
                        // the array only after every check for this cell has passed.
                        mailDetailData = (MailDetailData)mailDetailDataArray[settingIndex].Clone();
                    }

                    // Blanking either field of an existing entry runs the deletion check, even if
                    // the other field would keep the entry. For example, blanking only the group
                    // name of index 4 still checks index 4.
                    if ((mailDetailDataArray[settingIndex] != null) && (text == string.Empty))
                    {
                        AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int> { settingIndex });
                        if (checkResult.IsError)
                        {
                            // DataManager's error title is replaced by a more specific resource
                            // for the logging, event or report deletion-check error types.
                            string errorTitle = checkResult.ErrorList[0].ErrorTitle;
                            if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckLoggingError)
                            {
                                errorTitle = Resources.DeleteMailDetailDataCheckLoggingError;
                            }
                            if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckEventError)
                            {
                                errorTitle = Resources.DeleteMailDetailDataCheckEventError;
                            }
                            else if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckReportError)
                            {
                                errorTitle = Resources.DeleteMailDetailDataCheckReportError;
                            }
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }
                    }

                    if (col == 1)
                    {
                        // Blank text over a field that is already empty changes nothing, so the
                        // cell is skipped without setting isDataChanged.
                        if ((mailDetailData.StrGroupName == string.Empty) && (text == string.Empty))
                        {
                            continue;
                        }

                        string colName = Resources.PasteSettingMailSettingGridColGroupNameText;
                        int maxLength = 32;

                        if (!groupNameTextBox.KeyCheck(text))
                        {
                            string errorTitle = string.Format(Resources.PasteSettingKeyCheckErrorFormat, colName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }
                        // The limit applies to the length AppUtil.GetTextBytesLength reports,
                        // which must not exceed 32. The message for this column uses the
                        // multi-byte length format.
                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string errorTitle = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorMultiBytesFormat, colName, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }
                        // Any further rule the group-name editor enforces is applied after the key
                        // and length checks; only its first error is reported.
                        AppCheckResult checkResult = groupNameTextBox.CheckText(text);
                        if (checkResult.IsError)
                        {
                            string errorTitle = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // Every accepted assignment marks the data as changed, even when the text
                        // equals the old value.
                        mailDetailData.StrGroupName = text;
                        isDataChanged = true;
                    }
                    else if (col == 2)
                    {
                        if ((mailDetailData.StrMailAddress == string.Empty) && (text == string.Empty))
                        {
                            continue;
                        }

                        string colName = Resources.PasteSettingMailSettingGridColMailAddressText;
                        int maxLength = 128;

                        if (!mailAddressTextBox.KeyCheck(text))
                        {
                            string errorTitle = string.Format(Resources.PasteSettingKeyCheckErrorFormat, colName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }
                        // The address column allows 128 by the same length measure, and uses the
                        // plain length message format.
                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string errorTitle = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, colName, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }
                        AppCheckResult checkResult = mailAddressTextBox.CheckText(text);
                        if (checkResult.IsError)
                        {
                            string errorTitle = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        mailDetailData.StrMailAddress = text;
                        isDataChanged = true;
                    }

                    // An entry left with no group name and no address is removed. The slot becomes
                    // null, and DataManager is told the index now maps to -1.
                    if (string.IsNullOrEmpty(mailDetailData.StrGroupName) && string.IsNullOrEmpty(mailDetailData.StrMailAddress))
                    {
                        AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int> { settingIndex });
                        if (checkResult.IsError)
                        {
                            string errorTitle = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }
                        mailDetailData = null;

                        Dictionary<int, int> replaceIndexMap = new Dictionary<int, int>();
                        replaceIndexMap[settingIndex] = -1;
                        DataManager.ReplaceMailDetailDataIndex(replaceIndexMap);

                    }
                    // Stores the edited entry, or null after a removal; a blank cell over an empty
                    // slot never reaches this point.
                    mailDetailDataArray[settingIndex] = mailDetailData;
                }
            }
            // A result with no error means the whole matrix was applied.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// Applies one user edit of a grid cell to the shared array; writes made while isGridLocked
        /// is set are ignored. Clearing a cell of an existing entry must pass the deletion check,
        /// or the message is shown and the grid is redrawn to restore the old text. A row whose two
        /// cells are both empty turns into an empty slot; otherwise the entry is created if needed
        /// and the edited column is copied into it.
        /// </summary>
        private void grdMailSetting_CellChanged(object sender, RowColEventArgs e)
        {
            if (isGridLocked)
            {
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;

            // The position comes from the grid's current Row and Col rather than from the event
            // arguments.
            int index = grdMailSetting.Row - grdMailSetting.Rows.Fixed;
            if ((index < 0) || (index >= mailDetailDataArray.Length))
            {
                return;
            }
            int row = grdMailSetting.Row;
            int col = grdMailSetting.Col;

            if (((col == 1) && (string.IsNullOrEmpty((string)grdMailSetting[row, 1]))) ||
                ((col == 2) && (string.IsNullOrEmpty((string)grdMailSetting[row, 2]))))
            {
                if (mailDetailDataArray[index] != null)
                {
                    AppCheckResult appCheckResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int> { index });
                    if (appCheckResult.IsError)
                    {
                        string errorTitle = appCheckResult.ErrorList[0].ErrorTitle;
                        // The same error-title replacement as PasteSetting, so both edit paths
                        // show the same messages.
                        if (appCheckResult.ErrorList[0] is DeleteMailDetailDataIndexCheckLoggingError)
                        {
                            errorTitle = Resources.DeleteMailDetailDataCheckLoggingError;
                        }
                        if (appCheckResult.ErrorList[0] is DeleteMailDetailDataIndexCheckEventError)
                        {
                            errorTitle = Resources.DeleteMailDetailDataCheckEventError;
                        }
                        else if (appCheckResult.ErrorList[0] is DeleteMailDetailDataIndexCheckReportError)
                        {
                            errorTitle = Resources.DeleteMailDetailDataCheckReportError;
                        }
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorTitle);
                        ctrlError.ShowMessageBox();
                        // Rewriting the grid from the unchanged array puts the cleared text back.
                        RedrawGrid();
                        return;
                    }
                }
            }

            // Both cells empty means the entry is removed. This checks deletion again and shows
            // DataManager's own message if that check fails.
            if (((string.IsNullOrEmpty((string)grdMailSetting[row, 1])) && (string.IsNullOrEmpty((string)grdMailSetting[row, 2]))))
            {
                AppCheckResult appCheckResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int> { index });
                if (appCheckResult.IsError)
                {
                    appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
                // Nulls the slot and maps the index to -1 for DataManager, the same removal
                // PasteSetting performs.
                dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray[index] = null;

                Dictionary<int, int> replaceIndexMap = new Dictionary<int, int>();
                replaceIndexMap[index] = -1;
                DataManager.ReplaceMailDetailDataIndex(replaceIndexMap);

                // Returns without a redraw, since the grid row already shows both cells blank.
                return;
            }

            // A non-null entry is changed in place in the array; an empty slot gets a new
            // MailDetailData.
            MailDetailData temp = mailDetailDataArray[index];
            if (temp == null)
            {
                temp = new MailDetailData();
            }

            if (grdMailSetting.Col == 1) // グループ名称
            {
                temp.StrGroupName = (string)grdMailSetting[grdMailSetting.Row, 1];
            }
            else if (grdMailSetting.Col == 2) // メールアドレス
            {
                temp.StrMailAddress = (string)grdMailSetting[grdMailSetting.Row, 2];
            }
            mailDetailDataArray[index] = temp;


            // Redraws so the number column and button states reflect the changed entry.
            RedrawGrid();
        }

        /// <summary>
        /// Blanks the selected group-name and address cells after a confirmation, by passing an
        /// all-empty matrix the size of the selection to PasteSetting. Entries whose two fields
        /// both end up empty are removed there. If every selected cell is already empty, only the
        /// no-data message appears.
        /// </summary>
        public void DeleteData()
        {
            bool isCellExist = false;
            string[][] textArray = GetSelectedCellText();

            FlexGridSelectedInfo selectedInfo = grdMailSetting.GetSelectedCellInfo();
            List<int> selRowList = selectedInfo.SelRowList;
            List<int> selColList = selectedInfo.SelColList;
            for (int i = 0; i < selRowList.Count; i++)
            {
                int row = selRowList[i];
                for (int j = 0; j < selColList.Count; j++)
                {
                    int col = selColList[j];
                    // Any non-empty selected cell is enough for the confirmation to be shown.
                    if (!string.IsNullOrEmpty(textArray[i][j]))
                    {
                        isCellExist = true;
                    }
                    textArray[i][j] = string.Empty;
                }
            }

            if (!isCellExist)
            {
                AppError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();
                return;
            }

            // Nothing changes unless the user confirms with OK.
            CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.ClearConfirmMessage);
            DialogResult ret = ctrlError.ShowMessageBox();
            if (ret != DialogResult.OK)
            {
                return;
            }

            for (int i = 0; i < textArray.Length; i++)
            {
                for (int j = 0; j < textArray[i].Length; j++)
                {
                    textArray[i][j] = string.Empty;
                }
            }
            bool isDataChanged = false;
            // PasteSetting maps the blank matrix onto the selection's paste rows and columns. A
            // failed deletion check stops it at that cell, and cells cleared before it stay
            // cleared.
            DataManagerCheckResult checkResult = PasteSetting(textArray, ref isDataChanged);
            RedrawGrid();
            if (isDataChanged)
            {
                isChanged = true;
            }
            RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
            if (checkResult.IsError)
            {
                if (checkResult.ErrorList[0] is PasteSettingCheckError)
                {
                    PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResult.ErrorList[0];
                    grdMailSetting.Row = pasteSettingCheckError.Row;
                    grdMailSetting.Col = pasteSettingCheckError.Col;
                    grdMailSetting.RowSel = pasteSettingCheckError.Row;
                    grdMailSetting.ColSel = pasteSettingCheckError.Col;
                    checkResult.ShowMessageBox(CLASS_CODE, 0);
                }
            }
        }

        /// <summary>
        /// Removes the selected entries. All the indices are checked for deletion together, then
        /// the entries are counted, and after a confirmation each slot is set to null and mapped to
        /// -1 for DataManager. isGridLocked is held for the whole method and released on every
        /// exit.
        /// </summary>
        public void DeleteRowData()
        {
            isGridLocked = true;

            DataManager dataManager = DataManager.GetInstance();
            List<int> rowList = grdMailSetting.SelectedRows;
            List<int> deleteIndexList = new List<int>();
            for (int i = 0; i < rowList.Count; i++)
            {
                deleteIndexList.Add(rowList[i] - grdMailSetting.Rows.Fixed);
            }
            // One deletion check covers the whole selection, so one blocked index cancels the
            // delete for every selected row.
            AppCheckResult appCheckResult = DataManager.CheckDeleteMailDetailDataIndex(deleteIndexList);
            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                isGridLocked = false;
                return;
            }

            int oldCount = 0;
            for (int i = 0; i < rowList.Count; i++)
            {
                int index = rowList[i] - grdMailSetting.Rows.Fixed;
                MailDetailData oldMailDetailData = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray[index];
                if (oldMailDetailData != null)
                {
                    oldCount++;
                }
            }
            // A selection made only of empty slots shows the no-data message instead of the
            // confirmation.
            if (oldCount == 0)
            {
                AppError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();
                isGridLocked = false;
                return;
            }
            grdMailSetting.SelectedRows = rowList;
            CtrlError error2 = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
            DialogResult ret = error2.ShowMessageBox();
            if (ret != DialogResult.OK)
            {
                isGridLocked = false;
                return;
            }
            for (int i = 0; i < rowList.Count; i++)
            {
                int index = rowList[i] - grdMailSetting.Rows.Fixed;
                // Each slot is nulled and remapped on its own, one DataManager call per index.
                dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray[index] = null;

                Dictionary<int, int> replaceIndexMap = new Dictionary<int, int>();
                replaceIndexMap[index] = -1;
                DataManager.ReplaceMailDetailDataIndex(replaceIndexMap);

            }
            isChanged = true;
            grdMailSetting.SelectedRows = grdMailSetting.SelectedRows;
            RedrawGrid();
            isGridLocked = false;
        }

        /// <summary>
        /// The authentication settings are edited in MailAuthenticationForm. After OK, the
        /// read-only text is refreshed from the shared MailData, which is also where
        /// getMailDataFromScreen takes the authentication fields from.
        /// </summary>
        private void btnAuthentication_Click(object sender, EventArgs e)
        {
            using (MailAuthenticationForm form = new MailAuthenticationForm())
            {
                DialogResult ret = form.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    isChanged = true;
                    RedrawLabels(this.txtAuthentication);
                }
            }
        }

        
        /// <summary>
        /// Refreshes the two read-only labels; a null sender refreshes both. The capacity text is
        /// computed by DataManager from the buffer value while resend is checked, and is blank
        /// otherwise.
        /// </summary>
        private void RedrawLabels(object sender)
        {
            if ((sender == null) || (sender == this.txtAuthentication))
            {
                DataManager dataManager = DataManager.GetInstance();
                MailData mailData = dataManager.SettingData.SystemSettingData.MailData;
                this.txtAuthentication.Text = mailData.StrAuthenticationTypeText;
            }

            if ((sender == null) || (sender == this.txtResendCapacity))
            {
                if (this.chkResend.Checked == true)
                {
                    this.txtResendCapacity.Text = DataManager.GetResendCapacityText(this.txtResendBuffer.IntValue); 
                }
                else
                {
                    this.txtResendCapacity.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the text of the selected cells as a matrix with one row per selected row and one
        /// column per selected column. Only the group-name and address columns contribute text; a
        /// number-column cell or a null cell gives an empty string.
        /// </summary>
        public string[][] GetSelectedCellText()
        {
            FlexGridSelectedInfo selectedInfo = grdMailSetting.GetSelectedCellInfo();
            List<int> selRowList = selectedInfo.SelRowList;
            List<int> selColList = selectedInfo.SelColList;
            string[][] textArray = new string[selRowList.Count][];
            for (int i = 0; i < selRowList.Count; i++)
            {
                int row = selRowList[i];
                textArray[i] = new string[selColList.Count];
                for (int j = 0; j < selColList.Count; j++)
                {
                    int col = selColList[j];
                    textArray[i][j] = string.Empty;
                    string cell = string.Empty;
                    if (grdMailSetting.GetValue(row, col) != null)
                    {
                        cell = grdMailSetting.GetValue(row, col).ToString();
                    }
                    // Column 0 stays empty in the matrix, so copying never includes the row
                    // numbers.
                    if (col == 1)
                    {
                        textArray[i][j] = cell;
                    }
                    else if (col == 2)
                    {
                        textArray[i][j] = cell;
                    }
                }
            }

            return textArray;
        }
        #endregion function

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container before the base form. The wait form is not in
        /// that container and is disposed in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        ///  コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailSummaryForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblSystemMail = new System.Windows.Forms.Label();
            this.grpMailSetting = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.grdMailSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMailSetting = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpMailAccount = new System.Windows.Forms.GroupBox();
            this.txtAuthentication = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.btnAuthentication = new System.Windows.Forms.Button();
            this.grpSmtpPort = new System.Windows.Forms.GroupBox();
            this.lblSmtpPortOtherRange = new System.Windows.Forms.Label();
            this.lblSmtpPortSubmission = new System.Windows.Forms.Label();
            this.rdoSmtpPortTypeOther = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.txtSmtpPortOther = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblSmtpPortNormal = new System.Windows.Forms.Label();
            this.rdoSmtpPortTypeSubmission = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoSmtpPortTypeNormal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.txtMailAddress = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.txtSmtpServerName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblMailAccount = new System.Windows.Forms.Label();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.lblSmtpServerName = new System.Windows.Forms.Label();
            this.ValidateWorker = new System.ComponentModel.BackgroundWorker();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.lblResendBufferTitle = new System.Windows.Forms.Label();
            this.txtResendCapacityUnit = new System.Windows.Forms.Label();
            this.txtResendCapacity = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.txtResendBuffer = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblResendBufferUnit = new System.Windows.Forms.Label();
            this.lblResendBuffer = new System.Windows.Forms.Label();
            this.lblResend = new System.Windows.Forms.Label();
            this.chkResend = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpMailSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMailSetting)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.grpMailAccount.SuspendLayout();
            this.grpSmtpPort.SuspendLayout();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblSystemMail
            // 
            resources.ApplyResources(this.lblSystemMail, "lblSystemMail");
            this.lblSystemMail.Name = "lblSystemMail";
            // 
            // grpMailSetting
            // 
            resources.ApplyResources(this.grpMailSetting, "grpMailSetting");
            this.grpMailSetting.Controls.Add(this.btnDown);
            this.grpMailSetting.Controls.Add(this.btnUp);
            this.grpMailSetting.Controls.Add(this.btnTest);
            this.grpMailSetting.Controls.Add(this.grdMailSetting);
            this.grpMailSetting.Controls.Add(this.lblMailSetting);
            this.grpMailSetting.Controls.Add(this.btnDelete);
            this.grpMailSetting.Name = "grpMailSetting";
            this.grpMailSetting.TabStop = false;
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grdMailSetting
            // 
            //グリッド移動不可
            this.grdMailSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMailSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //グリッドソート不可
            this.grdMailSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdMailSetting, "grdMailSetting");
            this.grdMailSetting.ContextMenuStrip = this.contextMenuStrip;
            this.grdMailSetting.ExtendLastCol = true;
            this.grdMailSetting.ItemName = null;
            this.grdMailSetting.Name = "grdMailSetting";
            //行の数
            this.grdMailSetting.Rows.Count = 17;
            this.grdMailSetting.Rows.DefaultSize = 16;
            //選択された列
            this.grdMailSetting.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdMailSetting.SelectedCols")));
            //選択された行
            this.grdMailSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdMailSetting.SelectedRows")));
            this.grdMailSetting.StyleInfo = resources.GetString("grdMailSetting.StyleInfo");
            this.grdMailSetting.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdMailSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMailSetting_KeyDown);
            this.grdMailSetting.SelChange += new System.EventHandler(this.grdMailSetting_SelChange);
            this.grdMailSetting.Leave += new System.EventHandler(this.grdMailSetting_LeaveCell);
            this.grdMailSetting.LeaveCell += new System.EventHandler(this.grdMailSetting_LeaveCell);
            this.grdMailSetting.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMailSetting_CellChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuClear,
            this.contextMenuDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuClear
            // 
            this.contextMenuClear.Name = "contextMenuClear";
            resources.ApplyResources(this.contextMenuClear, "contextMenuClear");
            this.contextMenuClear.Click += new System.EventHandler(this.contextMenuClear_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // lblMailSetting
            // 
            resources.ApplyResources(this.lblMailSetting, "lblMailSetting");
            this.lblMailSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMailSetting.Name = "lblMailSetting";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpMailAccount
            // 
            this.grpMailAccount.Controls.Add(this.txtAuthentication);
            this.grpMailAccount.Controls.Add(this.btnAuthentication);
            this.grpMailAccount.Controls.Add(this.grpSmtpPort);
            this.grpMailAccount.Controls.Add(this.txtMailAddress);
            this.grpMailAccount.Controls.Add(this.txtSmtpServerName);
            this.grpMailAccount.Controls.Add(this.lblMailAccount);
            this.grpMailAccount.Controls.Add(this.lblMailAddress);
            this.grpMailAccount.Controls.Add(this.lblSmtpServerName);
            resources.ApplyResources(this.grpMailAccount, "grpMailAccount");
            this.grpMailAccount.Name = "grpMailAccount";
            this.grpMailAccount.TabStop = false;
            // 
            // txtAuthentication
            // 
            resources.ApplyResources(this.txtAuthentication, "txtAuthentication");
            this.txtAuthentication.IsRequired = false;
            this.txtAuthentication.ItemName = null;
            this.txtAuthentication.Name = "txtAuthentication";
            this.txtAuthentication.ReadOnly = true;
            this.txtAuthentication.StringValue = "";
            this.txtAuthentication.TabStop = false;
            // 
            // btnAuthentication
            // 
            resources.ApplyResources(this.btnAuthentication, "btnAuthentication");
            this.btnAuthentication.Name = "btnAuthentication";
            this.btnAuthentication.UseVisualStyleBackColor = true;
            this.btnAuthentication.Click += new System.EventHandler(this.btnAuthentication_Click);
            // 
            // grpSmtpPort
            // 
            this.grpSmtpPort.Controls.Add(this.lblSmtpPortOtherRange);
            this.grpSmtpPort.Controls.Add(this.lblSmtpPortSubmission);
            this.grpSmtpPort.Controls.Add(this.rdoSmtpPortTypeOther);
            this.grpSmtpPort.Controls.Add(this.txtSmtpPortOther);
            this.grpSmtpPort.Controls.Add(this.lblSmtpPortNormal);
            this.grpSmtpPort.Controls.Add(this.rdoSmtpPortTypeSubmission);
            this.grpSmtpPort.Controls.Add(this.rdoSmtpPortTypeNormal);
            resources.ApplyResources(this.grpSmtpPort, "grpSmtpPort");
            this.grpSmtpPort.Name = "grpSmtpPort";
            this.grpSmtpPort.TabStop = false;
            // 
            // lblSmtpPortOtherRange
            // 
            resources.ApplyResources(this.lblSmtpPortOtherRange, "lblSmtpPortOtherRange");
            this.lblSmtpPortOtherRange.Name = "lblSmtpPortOtherRange";
            // 
            // lblSmtpPortSubmission
            // 
            resources.ApplyResources(this.lblSmtpPortSubmission, "lblSmtpPortSubmission");
            this.lblSmtpPortSubmission.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSmtpPortSubmission.Name = "lblSmtpPortSubmission";
            // 
            // rdoSmtpPortTypeOther
            // 
            resources.ApplyResources(this.rdoSmtpPortTypeOther, "rdoSmtpPortTypeOther");
            this.rdoSmtpPortTypeOther.BoolValue = false;
            this.rdoSmtpPortTypeOther.Name = "rdoSmtpPortTypeOther";
            this.rdoSmtpPortTypeOther.TabStop = true;
            this.rdoSmtpPortTypeOther.UseVisualStyleBackColor = true;
            this.rdoSmtpPortTypeOther.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSmtpPortOther
            // 
            resources.ApplyResources(this.txtSmtpPortOther, "txtSmtpPortOther");
            this.txtSmtpPortOther.IntValue = 0;
            this.txtSmtpPortOther.IsRequired = true;
            this.txtSmtpPortOther.ItemName = null;
            this.txtSmtpPortOther.Max = 65535;
            this.txtSmtpPortOther.Min = 1;
            this.txtSmtpPortOther.Name = "txtSmtpPortOther";
            this.txtSmtpPortOther.StringValue = "";
            this.txtSmtpPortOther.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSmtpPortNormal
            // 
            resources.ApplyResources(this.lblSmtpPortNormal, "lblSmtpPortNormal");
            this.lblSmtpPortNormal.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSmtpPortNormal.Name = "lblSmtpPortNormal";
            // 
            // rdoSmtpPortTypeSubmission
            // 
            resources.ApplyResources(this.rdoSmtpPortTypeSubmission, "rdoSmtpPortTypeSubmission");
            this.rdoSmtpPortTypeSubmission.BoolValue = false;
            this.rdoSmtpPortTypeSubmission.Name = "rdoSmtpPortTypeSubmission";
            this.rdoSmtpPortTypeSubmission.TabStop = true;
            this.rdoSmtpPortTypeSubmission.UseVisualStyleBackColor = true;
            this.rdoSmtpPortTypeSubmission.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSmtpPortTypeNormal
            // 
            resources.ApplyResources(this.rdoSmtpPortTypeNormal, "rdoSmtpPortTypeNormal");
            this.rdoSmtpPortTypeNormal.BoolValue = false;
            this.rdoSmtpPortTypeNormal.Name = "rdoSmtpPortTypeNormal";
            this.rdoSmtpPortTypeNormal.UseVisualStyleBackColor = true;
            this.rdoSmtpPortTypeNormal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtMailAddress
            // 
            resources.ApplyResources(this.txtMailAddress, "txtMailAddress");
            this.txtMailAddress.IsRequired = false;
            this.txtMailAddress.ItemName = null;
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.StringValue = "";
            this.txtMailAddress.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSmtpServerName
            // 
            resources.ApplyResources(this.txtSmtpServerName, "txtSmtpServerName");
            this.txtSmtpServerName.IsRequired = false;
            this.txtSmtpServerName.ItemName = null;
            this.txtSmtpServerName.Name = "txtSmtpServerName";
            this.txtSmtpServerName.StringValue = "";
            this.txtSmtpServerName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMailAccount
            // 
            resources.ApplyResources(this.lblMailAccount, "lblMailAccount");
            this.lblMailAccount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMailAccount.Name = "lblMailAccount";
            // 
            // lblMailAddress
            // 
            resources.ApplyResources(this.lblMailAddress, "lblMailAddress");
            this.lblMailAddress.Name = "lblMailAddress";
            // 
            // lblSmtpServerName
            // 
            resources.ApplyResources(this.lblSmtpServerName, "lblSmtpServerName");
            this.lblSmtpServerName.Name = "lblSmtpServerName";
            // 
            // ValidateWorker
            // 
            this.ValidateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ValidateWorker_DoWork);
            this.ValidateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ValidateWorker_RunWorkerCompleted);
            // 
            // grpOption
            // 
            resources.ApplyResources(this.grpOption, "grpOption");
            this.grpOption.Controls.Add(this.lblResendBufferTitle);
            this.grpOption.Controls.Add(this.txtResendCapacityUnit);
            this.grpOption.Controls.Add(this.txtResendCapacity);
            this.grpOption.Controls.Add(this.txtResendBuffer);
            this.grpOption.Controls.Add(this.lblResendBufferUnit);
            this.grpOption.Controls.Add(this.lblResendBuffer);
            this.grpOption.Controls.Add(this.lblResend);
            this.grpOption.Controls.Add(this.chkResend);
            this.grpOption.Name = "grpOption";
            this.grpOption.TabStop = false;
            // 
            // lblResendBufferTitle
            // 
            resources.ApplyResources(this.lblResendBufferTitle, "lblResendBufferTitle");
            this.lblResendBufferTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblResendBufferTitle.Name = "lblResendBufferTitle";
            // 
            // txtResendCapacityUnit
            // 
            resources.ApplyResources(this.txtResendCapacityUnit, "txtResendCapacityUnit");
            this.txtResendCapacityUnit.Name = "txtResendCapacityUnit";
            // 
            // txtResendCapacity
            // 
            resources.ApplyResources(this.txtResendCapacity, "txtResendCapacity");
            this.txtResendCapacity.IsRequired = false;
            this.txtResendCapacity.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtResendCapacity.Name = "txtResendCapacity";
            this.txtResendCapacity.ReadOnly = true;
            this.txtResendCapacity.StringValue = "";
            this.txtResendCapacity.TabStop = false;
            // 
            // txtResendBuffer
            // 
            resources.ApplyResources(this.txtResendBuffer, "txtResendBuffer");
            this.txtResendBuffer.IntValue = 0;
            this.txtResendBuffer.IsRequired = true;
            this.txtResendBuffer.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtResendBuffer.Max = 99999;
            this.txtResendBuffer.Min = 100;
            this.txtResendBuffer.Name = "txtResendBuffer";
            this.txtResendBuffer.StringValue = "";
            this.txtResendBuffer.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblResendBufferUnit
            // 
            resources.ApplyResources(this.lblResendBufferUnit, "lblResendBufferUnit");
            this.lblResendBufferUnit.Name = "lblResendBufferUnit";
            // 
            // lblResendBuffer
            // 
            resources.ApplyResources(this.lblResendBuffer, "lblResendBuffer");
            this.lblResendBuffer.Name = "lblResendBuffer";
            // 
            // lblResend
            // 
            resources.ApplyResources(this.lblResend, "lblResend");
            this.lblResend.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblResend.Name = "lblResend";
            // 
            // chkResend
            // 
            resources.ApplyResources(this.chkResend, "chkResend");
            this.chkResend.BoolValue = false;
            this.chkResend.Name = "chkResend";
            this.chkResend.UseVisualStyleBackColor = true;
            this.chkResend.CheckStateChanged += new System.EventHandler(this.DataChanged);
            // 
            // MailSummaryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.lblSystemMail);
            this.Controls.Add(this.grpMailSetting);
            this.Controls.Add(this.grpMailAccount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.Name = "MailSummaryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.MailSummaryForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MailSummaryForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MailSummaryForm_FormClosing);
            this.grpMailSetting.ResumeLayout(false);
            this.grpMailSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMailSetting)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.grpMailAccount.ResumeLayout(false);
            this.grpMailAccount.PerformLayout();
            this.grpSmtpPort.ResumeLayout(false);
            this.grpSmtpPort.PerformLayout();
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
