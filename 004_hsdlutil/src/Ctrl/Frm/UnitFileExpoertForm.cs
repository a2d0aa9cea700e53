/*
 * A dialog that writes the unit setting files to the root of a drive the user picks, using a
 * background worker. On load it starts a DataManager change session, fills the drive combo box and
 * preselects a drive. The export button checks the drive, asks for confirmation and warns before
 * overwriting, then disables the controls and starts the worker. The completion handler reports
 * the result and re-enables the controls. nowSettingDataCreateFlg is true while the worker runs:
 * it blocks closing and switches the cursor through a timer, and closing the form calls Rollback
 * on the session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	public partial class UnitFileExpoertForm : DialogForm
	{
		/// <summary>
		/// Passed to every CtrlError and SettingFileBinOutException message this form shows.
		/// </summary>
		private const UInt16 CLASS_CODE = 1023;
		/// <summary>
		/// Must be set through DriveList before the form loads, because Load reads Count without a
		/// null check.
		/// </summary>
		private List<string> driveList;
		/// <summary>
		/// Set right after the worker starts and cleared in the completion handler's finally block;
		/// the FormClosing and timer handlers read it.
		/// </summary>
		public bool nowSettingDataCreateFlg = false;
		/// <summary>
		/// Set by the caller and passed unchanged to UnitSettingFileSave on the worker thread.
		/// </summary>
		public SettingVersionInformation settingVersionInformation = null;
		
		public List<String> DriveList
		{
			get { return driveList; }
			set { driveList = value; }
		}
		
		public UnitFileExpoertForm()
		{
			InitializeComponent();
		}
		private void UnitFileExpoertForm_Load(object sender, EventArgs e)
		{
			// Paired with the Rollback call in FormClosed.
			DataManager.GetInstance().StartChange();
			// Keys are list positions, so combo index i corresponds to driveList[i].
			SortedList<Int32, string> dataMap = new SortedList<Int32, string>();
			for (Int32 i = 0; i < driveList.Count; i++)
			{
				dataMap.Add(i, driveList[i]);
			}
			this.cmbExportDrive.DataMap = dataMap;
			// Drives are chosen by priority: the first entry containing "QD81DL96", then
			// "MELVIRIX", then the first removable drive, else index 0. For ["C:\\", "E:
			// MELVIRIX", "F: QD81DL96"] index 2 is chosen, because the first loop returns before
			// the second runs.
			for (Int32 i = 0; i < driveList.Count; i++)
			{
				if (Regex.IsMatch(driveList[i], "QD81DL96"))
				{
					this.cmbExportDrive.SelectedIndex = i;
					return;
				}
			}
			for (Int32 i = 0; i < driveList.Count; i++)
			{
				if (Regex.IsMatch(driveList[i], "MELVIRIX"))
				{
					this.cmbExportDrive.SelectedIndex = i;
					return;
				}
			}
			for (Int32 i = 0; i < driveList.Count; i++)
			{
				// The first character of the entry is used as the drive letter.
				DriveInfo driveInfo = new DriveInfo(driveList[i].Substring(0, 1));
				if (driveInfo.DriveType == DriveType.Removable)
				{
					this.cmbExportDrive.SelectedIndex = i;
					return;
				}
			}
			this.cmbExportDrive.SelectedIndex = 0;
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			using (WaitCursol wc = new WaitCursol(this))
			{
				// Remove(1) keeps only the first character, so an entry such as "E: Label" gives
				// the drive "E" and the root "E:\\".
				string unitExportDriveDrive = this.cmbExportDrive.SelectedItem.ToString().Remove(1);
				string unitExportDriveRoot = unitExportDriveDrive + ":\\";
				if (Path.DirectorySeparatorChar == '/')
				{
					// Mono on Unix: the drive is a mount point (or folder), listed by its path
					unitExportDriveDrive = this.cmbExportDrive.SelectedItem.ToString();
					unitExportDriveRoot = unitExportDriveDrive + "/";
				}
				DirectoryInfo unitExportDriveDirectoryInfo = new DirectoryInfo(unitExportDriveRoot);
				// The root is checked before the confirmation prompt; the drive's readiness is
				// checked only after the user presses OK.
				if (!unitExportDriveDirectoryInfo.Exists)
				{
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.UnitFileExportDriveNotFountMessage, null, Resources.UnitFileExportDriveNotFountMessageMeasure);
					ctrlError.ShowMessageBox();
					return;
				}

				CtrlError ctrlError2 = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, string.Format(Resources.ConfirmingExportMessage, this.cmbExportDrive.SelectedItem.ToString()));
				DialogResult dialogResult = ctrlError2.ShowMessageBox((IWin32Window)this, MessageBoxButtons.OKCancel);
				if (dialogResult == DialogResult.OK)
				{
					// On Unix this receives the full entry text rather than a single letter.
					DriveInfo unitExportDriveDriveInfo = new DriveInfo(unitExportDriveDrive);
					if (!unitExportDriveDriveInfo.IsReady)
					{
						CtrlError ctrlError3 = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.UnitFileExportFailedInDriveMessage, null, null);
						ctrlError3.ShowMessageBox();
						return;
					}
					try
					{
						// Asks about overwriting only when the unit setting directory exists at
						// the root and at least one of the two unit paths also exists. Answering
						// No cancels the export; answering Yes continues without removing anything
						// here.
						if (unitExportDriveDirectoryInfo.GetDirectories(Resources.SettingDirectoryUnit, SearchOption.TopDirectoryOnly).Length > 0)
						{
							bool unitFolderUnitNameSubFolder_exist = unitExportDriveDirectoryInfo.GetDirectories(Resources.SettingFilePathUnit_Unit, SearchOption.TopDirectoryOnly).Length > 0;
							bool unitFolder_exist = unitExportDriveDirectoryInfo.GetDirectories(Resources.SettingFilePathUnit, SearchOption.TopDirectoryOnly).Length > 0;
							if (unitFolderUnitNameSubFolder_exist || unitFolder_exist)
							{
								CtrlError ctrlError4 = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, string.Format(Resources.UnitFileExportConfirmOverwriteMessage), null, null);
								DialogResult dialogResult2 = ctrlError4.ShowMessageBox((IWin32Window)this, MessageBoxButtons.YesNo);
								if (dialogResult2 == DialogResult.No)
								{
									return;
								}
							}
						}
					}
					catch (Win32Exception)
					{
						// Failures while listing directories show the same message as a drive that
						// is not ready.
						CtrlError ctrlError5 = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.UnitFileExportFailedInDriveMessage, null, null);
						ctrlError5.ShowMessageBox();
						return;
					}
					catch (IOException)
					{
						CtrlError ctrlError5 = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.UnitFileExportFailedInDriveMessage, null, null);
						ctrlError5.ShowMessageBox();
						return;
					}

					// The controls stay disabled until the finally block of the completion handler
					// re-enables them.
					this.cmbExportDrive.Enabled = false;
					this.btnClose.Enabled = false;
					this.btnExport.Enabled = false;
					SettingDataCreateInstraction arg = default(SettingDataCreateInstraction);
					arg.strFilePath = unitExportDriveRoot;
					this.backgroundWorkerSettingDataCreate.RunWorkerAsync(arg);
					// The 500 ms timer reads this flag to show the wait cursor.
					nowSettingDataCreateFlg = true;
				}
			}
		}
		
		private void btnClose_Click(object sender, EventArgs e)
		{
		}

		private void backgroundWorkerSettingDataCreate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            // Worker threads do not take the form's UI culture, so it is set here to match the
            // application's setting.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);
			SettingDataCreateInstraction arg = (SettingDataCreateInstraction)e.Argument;
			SettingFileBinOut settingFileOut = SettingFileBinOut.GetInstance();
			string strFilePath = arg.strFilePath;
			// Any exception thrown here reaches RunWorkerCompleted as e.Error.
			settingFileOut.UnitSettingFileSave(strFilePath, settingVersionInformation);
		}

		private void backgroundWorkerSettingDataCreate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null)
				{
					// The error is rethrown so the catch blocks below can handle it by type. The
					// finally block runs on every path, and the success message is reached only
					// when there was no error.
					throw e.Error;
				}
			}
			catch (SettingFileBinOutException ex)
			{
				ex.ShowMessageBox(this, CLASS_CODE, 0);
				return;
			}
			catch (Exception ex)
			{
				// The failure is logged under "btnExport_Click", the handler that started the
				// export.
				AssertInfo assertInfo = new AssertInfo(this.Name, "btnExport_Click", ex.Source, ex.Message);
				DataManager.GetInstance().AddAssertInfo(assertInfo);
				CtrlError failedError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.UnitFileExportFailedInDriveMessage, null, null);
				failedError.ShowMessageBox((IWin32Window)this);
				return;
			}
			finally
			{
				this.cmbExportDrive.Enabled = true;
				this.btnClose.Enabled = true;
				this.btnExport.Enabled = true;
				nowSettingDataCreateFlg = false;
			}

			CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.UnitFileExportSuccessMessage);
			ctrlError.ShowMessageBox((IWin32Window)this);
		}

		private void UnitFileExpoertForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (nowSettingDataCreateFlg)
			{
				// Blocks any close, including the Cancel-result Close button, while the worker is
				// still running.
				e.Cancel = true;
			}
		}

		private void UnitFileExpoertForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs however the dialog closes, ending the session opened in Load.
			DataManager.GetInstance().Rollback();
		}

		private void timUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The timer's SynchronizingObject is this form, so the handler runs on the UI thread
			// and can set Cursor.
			if (nowSettingDataCreateFlg)
			{
				Cursor = Cursors.WaitCursor;
			}
			else
			{
				Cursor = Cursors.Default;
			}

		}
		
		#region Windowsフォーム デザイナで生成されたコード
		
		private System.ComponentModel.IContainer components;
		
		#region Windows フォームデザイナによって生成されたコード
		
		/// <summary>
		/// 破棄する
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the components container only when called from Dispose(), not from a
			// finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// 初期化する
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitFileExpoertForm));
			this.lblComment1 = new System.Windows.Forms.Label();
			this.lblExportDrive = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.cmbExportDrive = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.backgroundWorkerSettingDataCreate = new System.ComponentModel.BackgroundWorker();
			this.timUpdate = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.timUpdate)).BeginInit();
			this.SuspendLayout();
			// 
			// lblComment1
			// 
			resources.ApplyResources(this.lblComment1, "lblComment1");
			this.lblComment1.Name = "lblComment1";
			// 
			// lblExportDrive
			// 
			resources.ApplyResources(this.lblExportDrive, "lblExportDrive");
			this.lblExportDrive.Name = "lblExportDrive";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnExport
			// 
			resources.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.Name = "btnExport";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// cmbExportDrive
			// 
			this.cmbExportDrive.BackColor = System.Drawing.SystemColors.Window;
			this.cmbExportDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbExportDrive, "cmbExportDrive");
			this.cmbExportDrive.FormattingEnabled = true;
			this.cmbExportDrive.IntValue = 0;
			this.cmbExportDrive.ItemName = null;
			this.cmbExportDrive.Name = "cmbExportDrive";
			this.cmbExportDrive.ReadOnly = false;
			// 
			// backgroundWorkerSettingDataCreate
			// 
			this.backgroundWorkerSettingDataCreate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSettingDataCreate_DoWork);
			this.backgroundWorkerSettingDataCreate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSettingDataCreate_RunWorkerCompleted);
			// 
			// timUpdate
			// 
			this.timUpdate.Enabled = true;
			this.timUpdate.Interval = 500D;
			this.timUpdate.SynchronizingObject = this;
			this.timUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.timUpdate_Elapsed);
			// 
			// UnitFileExpoertForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.cmbExportDrive);
			this.Controls.Add(this.lblExportDrive);
			this.Controls.Add(this.lblComment1);
			this.DialogCancelButton = this.btnClose;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnitFileExpoertForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.UnitFileExpoertForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UnitFileExpoertForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnitFileExpoertForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.timUpdate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Label lblComment1;
		private System.Windows.Forms.Label lblExportDrive;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnExport;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbExportDrive;
		private System.ComponentModel.BackgroundWorker backgroundWorkerSettingDataCreate;
		#endregion
		private System.Timers.Timer timUpdate;
		#endregion
	}
}
