/*
 * A page control that edits the event name of one extended event setting and shows whether that
 * setting is complete. EnterPage opens a change session on the shared DataManager, loads the name
 * for the current setting index and redraws the completion title. Text edits write straight into
 * the same setting entry through DataChanged. LeavePage checks, stores the name, optimizes the
 * device data and commits the session opened in EnterPage, cancelling navigation on any error.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	public class ExEventCompleteControl : PageControl
	{
		private const ushort CLASS_CODE = 0x503;

		private System.ComponentModel.IContainer components = null;
        private Label lblEventCompleteTitle;
        private Label lblEventName;
        private Label lblEventComplete;
        private Component.CustomTextBox txtEventName;

		public ExEventCompleteControl() : base()
		{
			InitializeComponent();
            
            // Replaces the item name that InitializeComponent assigned just before.
            this.txtEventName.ItemName = Properties.Resources.ExEventCompleteControlTxtEventNameItemName;
            this.txtEventName.MaxLength = 32;

		}

        public override void EnterPage()
        {
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();

            dataManager.StartChange();

            int settingIndex = _settingControl.SettingIndex;

            this.txtEventName.StringValue = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.StrEventName;

            this.RedrawCompleteTitle();

            // Loading the text fires TextChanged, which runs DataChanged and sets _isChanged to
            // true, so the flag is cleared here and a freshly entered page counts as unchanged.
            _isChanged = false;
        }

		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			AppCheckResult checkResult = this.CheckRequired();

			// When isRequiredCheck is false, required errors are ignored and the page still saves.
			if (isRequiredCheck && checkResult.IsError)
			{
				checkResult.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
				return;
			}

			DataManager dataManager = DataManager.GetInstance();

            int settingIndex = _settingControl.SettingIndex;
            // Stores the box's current text so the consistency check and commit see it, whether or
            // not DataChanged has already written it.
            dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.StrEventName =
                this.txtEventName.StringValue;

			if (!this.CheckConsistency())
			{
				isCanceled = true;
				return;
			}

            // Runs only after the consistency check passes and before Commit, so the commit
            // includes the optimized data.
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

			try
			{
				dataManager.Commit();
			}
			catch (AppException ex)
			{
				ex.ShowMessageBox(CLASS_CODE, 0);
				// A failed commit keeps the user on this page.
				isCanceled = true;
			}
		}

		private AppCheckResult CheckRequired()
		{
			AppCheckResult checkResult = new AppCheckResult();

			return checkResult;
		}

		private bool CheckConsistency()
		{
			return true;
		}

		private void DataChanged(object sender, EventArgs e)
		{
			this.RedrawControls(sender);

			this._isChanged = true;

			// Only the name box writes through to the setting data; any other sender just marks
			// the page as changed.
			if (sender == this.txtEventName)
			{
				DataManager dataManager = DataManager.GetInstance();

                int settingIndex = _settingControl.SettingIndex;
                dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.StrEventName =
                    this.txtEventName.StringValue;
			}
		}

		private void RedrawControls(object sender)
		{
            //do nothing
		}

		public override AppCheckResult CheckPageRequired()
		{
			return this.CheckRequired();
		}

        public void RedrawCompleteTitle()
        {
            // An incomplete setting shows the not-completed title in red, and a completed one
            // shows it in the normal text color.
            if (_settingControl.IsSettingComplete())
            {
                this.lblEventCompleteTitle.Text = Properties.Resources.ExEventCompleteTitleCompletedText;
                this.lblEventCompleteTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                this.lblEventCompleteTitle.Text = Properties.Resources.ExEventCompleteTitleNotCompletedText;
                this.lblEventCompleteTitle.ForeColor = System.Drawing.Color.Red;
            }
        }

		    protected override void Dispose( bool disposing )
		    {
			    if( disposing && (components != null) )
			    {
				    components.Dispose();
			    }
			    base.Dispose( disposing );
		    }

		/// <summary>
		/// The TextChanged to DataChanged wiring is made here, so the handler is already attached
		/// when the constructor and EnterPage set the text.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExEventCompleteControl));
            this.lblEventCompleteTitle = new System.Windows.Forms.Label();
            this.lblEventName = new System.Windows.Forms.Label();
            this.lblEventComplete = new System.Windows.Forms.Label();
            this.txtEventName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.SuspendLayout();
            // 
            // lblEventCompleteTitle
            // 
            resources.ApplyResources(this.lblEventCompleteTitle, "lblEventCompleteTitle");
            this.lblEventCompleteTitle.Name = "lblEventCompleteTitle";
            // 
            // lblEventName
            // 
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.Name = "lblEventName";
            // 
            // lblEventComplete
            // 
            resources.ApplyResources(this.lblEventComplete, "lblEventComplete");
            this.lblEventComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventComplete.Name = "lblEventComplete";
            // 
            // txtEventName
            // 
            resources.ApplyResources(this.txtEventName, "txtEventName");
            this.txtEventName.IsRequired = true;
            this.txtEventName.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtEventName.Name = "txtEventName";
            this.txtEventName.StringValue = "";
            this.txtEventName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // ExEventCompleteControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtEventName);
            this.Controls.Add(this.lblEventName);
            this.Controls.Add(this.lblEventComplete);
            this.Controls.Add(this.lblEventCompleteTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "ExEvtCompleteControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
