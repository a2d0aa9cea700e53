using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.Principal;

using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;


namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// The base frame to be displayed when this application is started.
    public partial class BaseForm : DialogForm
    {
        /// Process when the [UnitFile Output] menu is selected.
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void menuExportUnitFile_Click(object sender, EventArgs e)
        {
            // Pending edits in the active control must be confirmed before any menu action.
            if (!CheckActiveControl())
            {
                return;
            }

            // Save the management type temporarily
            FormTypeData formData = AppManager.GetInstance().ActiveFormTypeData;

            // Clear the display frame
            bool isChange = false;

            // Validation and clearing share one try. An AppException here shows its message and
            // abandons the export before any drive is listed.
            try
            {
                // Adjust component to the state before input (Sales ronpoi : ABT_MES_UMCEUTIL_TD_003)
                if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                {
                    CustomTextBox cTBox = (CustomTextBox)activeForm.ActiveControl;
                    // Invalid text box input aborts before the frame is cleared, so the current
                    // screen stays as it is.
                    if (!cTBox.TextBoxValidating())
                    {
                        return;
                    }
                }

                // Form replacement processing
                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isChange);

                // Suspend if form change cannot be made
                if (isChange)
                {
                    // isChange set means the form change could not be made. Nothing was cleared,
                    // so there is nothing to restore before returning.
                    return;
                }
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            // data of product
            DataManager data = DataManager.GetInstance();

            // Defaults to OK so the export goes ahead when no version warning is needed.
            var dialogResult = DialogResult.OK;
            var settingVersionJudgment = new SettingVersionInformation(data.SettingData, data.ProjectFileHeaderData.ICodePage);
            // Setting version above 1 asks the user to confirm. Any result other than OK skips the
            // export but still restores the form at the end.
            if (settingVersionJudgment.GetSettingVersionOfAllOfCfg() > 1)
            {
                using (var dialog = new UnsupportedFunctionExportForm())
                {
                    dialog.SettingVersionInformation = settingVersionJudgment;
                    dialogResult = dialog.ShowDialog(this);
                }
            }

            // Output unit information file
            if (dialogResult == DialogResult.OK)
            {
                // Drive list
                List<string> drive_stringKeyList = new List<string>();

                // The cursor is saved so it can be put back before the export dialog opens.
                Cursor tmpCu = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get drive list
                foreach (System.IO.DriveInfo d in System.IO.DriveInfo.GetDrives())
                {
                    // VolumeLabel throws IOException on a drive that is not ready (for example an
                    // empty card reader), so such drives are skipped.
                    if (d.IsReady == true)
                    {
                        string volumeName = d.VolumeLabel;
                        string driveName = d.Name;

                        // When no volume label (Mono gives a mount point as its own label)
                        if (volumeName == "" || volumeName == driveName)
                        {
                            // A root like "C:\" becomes "C:". A mount point with no trailing
                            // backslash is kept as is.
                            drive_stringKeyList.Add(driveName.TrimEnd('\\'));
                        }
                        else
                        {
                            // "D:\" with label DATA becomes "D:" plus the separator text plus
                            // "DATA".
                            drive_stringKeyList.Add(driveName.TrimEnd('\\') + Resources.WhitespaceBetweenDriveAndVolumeMessage + volumeName);
                        }
                    }
                }

                {
                    // With no ready drive an information message replaces the export dialog.
                    if (drive_stringKeyList.Count == 0)
                    {
                        CtrlError error = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.CanWriteDriveNotFoundMessage, Resources.CanWriteDriveNotFoundMessageDetail, Resources.CanWriteDriveNotFoundMessageMeasure);
                        error.ShowMessageBox();
                    }
                    else
                    {
                        // Display UnitFile output screen
                        Cursor.Current = tmpCu;
                        // The drive list and version information must be set before ShowDialog,
                        // since the dialog is modal.
                        using (UnitFileExpoertForm form = new UnitFileExpoertForm())
                        {
                            form.DriveList = drive_stringKeyList;
                            form.settingVersionInformation = settingVersionJudgment;
                            form.ShowDialog();
                        }
                    }
                }
            }

            // Get the screen state before moving
            AppManager.GetInstance().ChangeForm(formData, ref isChange);
        }

        /// Read the registry and get recent file information
        private void ReadIniFile()
        {
            // The key path is the user data root followed by the recent-file subkey.
            string keyName = Resources.UserDataRegistry + Resources.UserDataRecentFileListRegistryKey;
            RegistryKey regKey = null;
            try
            {
                // Registry key resolution
                regKey = Registry.CurrentUser.CreateSubKey(keyName);

                // Exactly five slots, indices 0 to 4. Value names are the prefix followed by the
                // index, and RecentFiles must hold at least five entries.
                for (int i = 0; i < 5; i++)
                {
                    // Value name at the time of registration
                    string name = string.Format("{0}{1}", Resources.UserDataRecentFileListRegistryKey_Value, i);

                    // retrieve value
                    AppManager.GetInstance().RecentFiles[i] = (string)regKey.GetValue(name);
                }
            }
            finally
            {
                // resolution
                regKey.Close();
            }
        }

        /// Writes the recent file information to the registry.
        private void WriteIniFile()
        {
            string keyName = Resources.UserDataRegistry + Resources.UserDataRecentFileListRegistryKey;
            RegistryKey regKey = null;
            try
            {
                // Registry key resolution
                regKey = Registry.CurrentUser.CreateSubKey(keyName);
                for (int i = 0; i < 5; i++)
                {
                    // Value name at the time of registration
                    string name = string.Format("{0}{1}", Resources.UserDataRecentFileListRegistryKey_Value, i);
                    // Null slots are written as empty strings so all five names always exist in
                    // the key. Reading back gives "" rather than null, and RedrawRecentFileList
                    // treats both alike.
                    string value = AppManager.GetInstance().RecentFiles[i];

                    // NULL check
                    if (value == null)
                    {
                        value = "";
                    }

                    // write value
                    regKey.SetValue(name, value);
                }
            }
            catch (Exception)
            {
                // It is not processing
            }
            finally
            {
                // resolution
                if (regKey != null)
                {
                    // regKey is still null if CreateSubKey threw before assignment.
                    regKey.Close();
                }
            }
        }

        /// Redraw the list of recent files.
        private void RedrawRecentFileList()
        {
            // initialization
            menuRecentFile.Enabled = false;
            // Cleared first so repeated redraws do not add duplicate items.
            menuRecentFile.DropDownItems.Clear();

            // The list is taken as packed from slot 0. The first null or empty slot ends it, and
            // entries after a gap are never shown.
            for (int i = 0; i < 5; ++i)
            {
                string path = AppManager.GetInstance().RecentFiles[i];
                if (path == null || path.Length <= 0)
                    break;

                // Path conversion
                menuRecentFile.DropDownItems.Add(path.Replace("&", "&&"), null, recentFile_Click);
                // The menu stays disabled unless at least one path was added.
                menuRecentFile.Enabled = true;
            }
        }

        /// Redraw the form title.
        private void RedrawBaseFormTitle()
        {
            // File path
            string fileName = AppManager.GetInstance().ProjectPath;

            // Edit already
            if (fileName != null)
            {
                // Only the file name goes into the title, e.g. "C:\work\a.prj" gives "a.prj". A
                // null ProjectPath means a new, unsaved project.
                string name = System.IO.Path.GetFileName(fileName);
                this.Text = string.Format(Resources.BaseFormTitleFileFormat, name);
            }
            // Edit from scratch
            else
            {
                this.Text = Resources.BaseFormTitleNewText;
            }
        }

        /// Form change processing
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void menuConnection_Click(object sender, EventArgs e)
        {
            if (!CheckActiveControl())
            {
                return;
            }

            using (ConnectSettingForm dialog = new ConnectSettingForm())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Save status
                    AppManager.GetInstance().IsChanged = true;

                    ShowStatusBar();
                }
            }
        }

        /// Form change processing
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void menuExitApplication_Click(object sender, EventArgs e)
        {
            if (!CheckActiveControl())
            {
                return;
            }

            // Adjust component to the state before input (Sales ronpoi : ABT_MES_UMCEUTIL_TD_003)
            if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
            {
                CustomTextBox cTBox = (CustomTextBox)activeForm.ActiveControl;
                // Invalid text box input blocks closing, the same as for the other menu actions.
                if (!cTBox.TextBoxValidating())
                {
                    return;
                }
            }

            // close
            this.Close();
        }

        /// Monitoring read processing
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void btnOnlineRead_Click(object sender, EventArgs e)
        {
            // Buttons reuse the menu handlers so the same checks and prompts apply.
            this.menuOnlineRead_Click(sender, e);
        }

        /// The process of writing the setting file to UnitFile
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void btnOnlineWrite_Click(object sender, EventArgs e)
        {
            this.menuOnlineWrite_Click(sender, e);
        }

        /// The process of diagnosing UnitFile
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void btnOnlineDiagnosis_Click(object sender, EventArgs e)
        {
            // The diagnosis button shares the management tool menu's handler.
            this.menuManagementTool_Click(sender, e);
        }

        /// Preview processing
        /// <param name="sender"> It is sender </ param>
        /// <param name="e"> event argument. </ param>
        private void btnFileBrowser_Click(object sender, EventArgs e)
        {
            this.menuFileBrowser_Click(sender, e);
        }

        /// <summary>
        /// Monitoring read processing
        /// When there is no setting in ConnectSetting, 
        /// do ConnectSetting first.
        /// </summary>
        /// <param name="sender">It is sender</param>
        /// <param name="e">event argument.</param>
        /// 
        // Switching to online monitoring functions
        private void menuOnlineRead_Click(object sender, EventArgs e)
        {
            if (!CheckActiveControl())
            {
                return;
            }

            // Adjust component to the state before input (Sales ronpoi : ABT_MES_UMCEUTIL_TD_003)
            if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
            {
                CustomTextBox cTBox = (CustomTextBox)activeForm.ActiveControl;
                if (!cTBox.TextBoxValidating())
                {
                    return;
                }
            }

            // When editing has been performed
            if (AppManager.GetInstance().IsChanged)
            {
                // Confirm destroyed check the state you are editing
                CtrlError error = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.PresentProjectOverwritedConfirmationMessage);
                // Asked only when there are unsaved edits, because a successful read replaces the
                // project. Cancel leaves everything as it was.
                DialogResult dialogResult = error.ShowMessageBox(System.Windows.Forms.MessageBoxButtons.OKCancel);
                // cancel
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    // data of product
                    DataManager data = DataManager.GetInstance();
                    SettingFileBinOut settingFileBinOut = SettingFileBinOut.GetInstance();

                    //Determine whether control of ConnectSetting form is required.
                    // If already setting and communication is possible, do not show ConnectSetting form.
                    bool bShowConnectSettingForm = false;
                    // Repeats ConnectSetting then read until the read succeeds, the user declines
                    // a retry, or the dialog fails in another way. It is left only by break,
                    // return or an exception.
                    while (true)
                    {
                        // bShowConnectSettingForm is never set back to false, so once a retry is
                        // chosen every later pass shows ConnectSetting again, even when BEnabled
                        // is true.
                        if (data.AttachedData.ConnectSettingData.BEnabled == false || bShowConnectSettingForm == true)
                        {
                            //ConnectSetting form
                            using (ConnectSettingForm connectSettingForm = new ConnectSettingForm())
                            {
                                // cancel
                                if (connectSettingForm.ShowDialog() != DialogResult.OK)
                                {
                                    // A cancelled ConnectSetting ends the read with the current
                                    // project untouched.
                                    return;
                                }
                            }
                        }

                        //Redisplay
                        using (OnlineReadProgressForm dialog = new OnlineReadProgressForm())
                        {
                            dialog.OnlineReadPurposeType = OnlineReadPurposeType.OnlineRead;
                            DialogResult dialogResult = dialog.ShowDialog();

                            // When success
                            if (dialogResult == DialogResult.OK)
                            {
                                // Determine ex mode device setting
                                if (!AppBaseManager.GetInstance().IsExEventEnabled
                                 && DataManager.IsExEventModeSetting(dialog.ProjectFileData.SettingData))
                                {
                                    // This check runs before ProjectFileDataOpen, so throwing here
                                    // leaves the current project as it was. The connection
                                    // settings in use are copied into the read data below so that
                                    // opening it keeps them.
                                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Resources.OnlineReadExEventModeErrorMessage));
                                    throw new DataManagerException(error);
                                }

                                // At the time of editing overwrite
                                bool isChange = false;

                                //Save the setting for follow-up
                                ConnectSettingData connectSettingData = data.AttachedData.ConnectSettingData;

                                // setting data
                                dialog.ProjectFileData.AttachedData.ConnectSettingData = connectSettingData;

                                // Development of data
                                settingFileBinOut.ProjectFileDataOpen(dialog.ProjectFileData);

                                // reset
                                AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);

                                // Tree display control
                                ShowTreePanel();
                                // Runs after the read data is opened, with the active type reset
                                // to None just above. The project is then marked changed because
                                // the read data exists only in memory.
                                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isChange);

                                // Save status
                                AppManager.GetInstance().IsChanged = true;

                                // Draw a tree
                                rootNode.Collapse(false);
                                // Only the root is collapsed, then re-expanded and selected, so
                                // the tree shows the newly read project from the top.
                                rootNode.Expand();
                                treeView.SelectedNode = rootNode;

                                // 0 means success, 1 and 2 show their error messages, and any
                                // other value shows nothing. In every case the read data stays
                                // open and the loop ends.
                                int check = excelCheck();

                                if (check == 0)
                                {
                                    CtrlError error = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.OnlineReadSuccessMessage);
                                    error.ShowMessageBox();
                                }
                                else if (check == 1)
                                {
                                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.OnlineReadNoExcelMessage);
                                    error.ShowMessageBox();
                                }
                                else if (check == 2)
                                {
                                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.OnlineReadNoMacroMessage);
                                    error.ShowMessageBox();

                                }
                                break;
                            }
                            // When failed because the user ID is not correct
                            // -- Judged to show ConnectSetting again even through when canceled
                            else if (dialogResult == DialogResult.Cancel && dialog.bShowConnectSettingFormAgain == true)
                            {
                                // The three messages are joined into three lines with CRLF.
                                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                                string.Format("{0}\r\n{1}\r\n{2}", Resources.UmceInvalidUserMessage
                                                                 , Resources.FailToOnlineReadMessage
                                                                 , Resources.DoYouOpenConnectSettingFormAgainMessage));
                                DialogResult result = error.ShowMessageBox(this, System.Windows.Forms.MessageBoxButtons.YesNo);

                                // ConnectSetting display from processing transition to Yes
                                if (result == DialogResult.Yes)
                                {
                                    // The next pass shows ConnectSetting before reading again.
                                    bShowConnectSettingForm = true;
                                }
                                // cancel
                                else
                                {
                                    return;
                                }
                            }
                            // failure
                            else
                            {
                                // Any other dialog result ends the read without touching the
                                // project.
                                return;
                            }
                        }
                    }
                }
                catch (AppException ex)
                {
                    // Various exception handling
                    ex.ShowMessageBox(CLASS_CODE, 0);
                }
            }
        }

        /// <summary>
        /// UnitFileWrite processing
        /// When there is no setting in ConnectSetting, 
        /// do ConnectSetting first.
        /// </summary>
        /// <param name="sender">It is sender</param>
        /// <param name="e">event argument.</param>
        private void menuOnlineWrite_Click(object sender, EventArgs e)
        {
            // Confirm end of editing
            if (!CheckActiveControl())
            {
                return;
            }

            // data of product
            DataManager data = DataManager.GetInstance();

            // Active Form Type
            FormTypeData formData = null;

            // formData is captured before the frame is cleared, so every later exit can restore
            // the screen the user was on.
            try
            {
                // Adjust component to the state before input (Sales ronpoi : ABT_MES_UMCEUTIL_TD_003)
                if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                {
                    CustomTextBox cTBox = (CustomTextBox)activeForm.ActiveControl;
                    if (!cTBox.TextBoxValidating())
                    {
                        return;
                    }
                }

                // Save the current form type
                formData = AppManager.GetInstance().ActiveFormTypeData;

                // Clear the display frame
                bool isChange = false;
                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isChange);

                // Suspend if form change cannot be made
                if (isChange)
                {
                    // The frame was not cleared, so no restore is needed on this return.
                    return;
                }
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                return;
            }

            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    //Determine whether control of ConnectSetting form is required.
                    // If already setting and communication is possible, do not show ConnectSetting form.
                    bool bShowConnectSettingForm = false;
                    while (true)
                    {
                        if (data.AttachedData.ConnectSettingData.BEnabled == false || bShowConnectSettingForm == true)
                        {
                            //ConnectSetting form
                            using (ConnectSettingForm connectSettingForm = new ConnectSettingForm())
                            {
                                // cancel
                                if (connectSettingForm.ShowDialog() != DialogResult.OK)
                                {
                                    // Get the screen state before moving
                                    bool isChange = false;
                                    // The frame was cleared to None before this loop, so a
                                    // cancelled ConnectSetting must put back the saved form type
                                    // here. The return skips the restore at the end of the method.
                                    AppManager.GetInstance().ChangeForm(formData, ref isChange);
                                    return;
                                }
                            }
                        }

                        //Re-display of OnlineWrite form
                        using (OnlineWriteProgressForm dialog = new OnlineWriteProgressForm())
                        {

                            CtrlError ctrlError = null;
                            DialogResult dResult = DialogResult.None;

                            // Open the form (OnlineWriteProgressForm).
                            DialogResult dialogResult = dialog.ShowDialog();

                            // When success
                            if (dialogResult == DialogResult.OK)
                            {
                                //When writing unit setting is complete.
                                ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.OnlineWriteCompleatedMessage);
                                // Yes applies the written settings with an Update. No only reports
                                // that the update was not run.
                                dResult = ctrlError.ShowMessageBox(System.Windows.Forms.MessageBoxButtons.YesNo);
                                if (dResult == DialogResult.Yes)
                                {
                                    //When update the unit
                                    UnitControlInstraction updatePcInstraction = new UnitControlInstraction();
                                    updatePcInstraction.unitControlEnum = UnitControlEnum.Update;
                                    // The worker runs in the background while wf is shown modally,
                                    // so control_result is read only after that modal loop
                                    // returns.
                                    unitControlWorker.RunWorkerAsync(updatePcInstraction);

                                    // Open the WaitForm(WaitCursol) until background process is finished.
                                    wf.lblStatus.Text = Resources.NowUpdatingUnitPleaseWaitMessage;
                                    wf.ShowDialog(this);

                                    //When UnitFile write processing is error.
                                    if (control_result.bModelNameCheckError)
                                    {
                                        CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.OnlineSupportModelErrorMessage);
                                        error.ShowMessageBox();
                                        return;
                                    }
                                    //When UnitFile write processing is success
                                    else
                                    {
                                        ShowUnitControlResultMessageBox(control_result);
                                    }

                                }
                                else
                                {
                                    ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.OnlineWriteSettingUpdateCancelMessage);
                                    ctrlError.ShowMessageBox();
                                }
                                break;
                            }
                            else if (dialogResult == DialogResult.No)
                            {
                                //When writing unit setting is complete and error.
                                ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.OnlineWriteCompleatedErrorClearExecuteMessage);
                                dResult = ctrlError.ShowMessageBox(System.Windows.Forms.MessageBoxButtons.YesNo);
                                if (dResult == DialogResult.Yes)
                                {
                                    //When doing ClearNowError.
                                    UnitControlInstraction clearNowErrorInstraction = new UnitControlInstraction();
                                    clearNowErrorInstraction.unitControlEnum = UnitControlEnum.ClearNowError;
                                    unitControlWorker.RunWorkerAsync(clearNowErrorInstraction);

                                    // Open the WaitForm(WaitCursol) until background process is finished.
                                    wf.lblStatus.Text = Resources.NowUpdatingUnitPleaseWaitMessage;
                                    wf.ShowDialog(this);

                                    //When UnitFile write processing is error.
                                    if (control_result.bModelNameCheckError)
                                    {
                                        CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.OnlineSupportModelErrorMessage);
                                        error.ShowMessageBox();
                                        return;
                                    }

                                    ShowUnitControlResultMessageBox(control_result);

                                    // Only update Unit when doing ClearNowError is complete.
                                    if (control_result.communication.RetEnum == OnlineDiagnosisReturnEnum.None
                                        && control_result.usRequestReturnCode == 0)
                                    {
                                        //When update the unit
                                        UnitControlInstraction updatePcInstraction = new UnitControlInstraction();
                                        updatePcInstraction.unitControlEnum = UnitControlEnum.Update;
                                        unitControlWorker.RunWorkerAsync(updatePcInstraction);

                                        // Open the WaitForm(WaitCursol) until background process is finished.
                                        wf.ShowDialog(this);

                                        //When UnitFile write processing is error.
                                        if (control_result.bModelNameCheckError)
                                        {
                                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.OnlineSupportModelErrorMessage);
                                            error.ShowMessageBox();
                                            return;
                                        }
                                        ShowUnitControlResultMessageBox(control_result);
                                    }
                                }
                                else
                                {
                                    ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.OnlineWriteSettingUpdateCancelMessage);
                                    ctrlError.ShowMessageBox();
                                }
                                break;
                            }
                            // When failed because the user ID is not correct
                            // -- Judged to show ConnectSetting again even through when canceled
                            else if (dialogResult == DialogResult.Cancel && dialog.bShowConnectSettingFormAgain == true)
                            {
                                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                                string.Format("{0}\r\n{1}\r\n{2}", Resources.UmceInvalidUserMessage
                                                                , Resources.FailToOnlineWriteMessage
                                                                , Resources.DoYouOpenConnectSettingFormAgainMessage));
                                DialogResult result = error.ShowMessageBox(this, System.Windows.Forms.MessageBoxButtons.YesNo);

                                // ConnectSetting display from processing transition to Yes
                                if (result == DialogResult.Yes)
                                {
                                    bShowConnectSettingForm = true;
                                }
                                // cancel
                                else
                                {
                                    // Unlike online read, declining a retry breaks instead of
                                    // returning, so the restore at the end of the method still
                                    // runs.
                                    break;
                                }
                            }
                            // failure
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                catch (AppException ex)
                {
                    // Various exception handling
                    ex.ShowMessageBox(CLASS_CODE, 0);

                    // Get the screen state before moving
                    bool isChange = false;
                    // Execution goes on past this catch to the restore at the end, so ChangeForm
                    // is called with formData a second time.
                    AppManager.GetInstance().ChangeForm(formData, ref isChange);
                }
            }

            // Get the screen state before moving
            bool isChange2 = false;
            AppManager.GetInstance().ChangeForm(formData, ref isChange2);
        }
    }
}
