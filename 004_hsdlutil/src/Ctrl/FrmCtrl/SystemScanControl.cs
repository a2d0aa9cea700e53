namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

    /// <summary>
    /// \~English
    /// System setting screen
    /// \~Japanese
    /// システム設定情報のスキャンタイム設定部品（システム設定情報画面）
    /// </summary>
    public class SystemScanControl : FormControl
    {
        #region Member Declaration

        /// <summary>\~English Class Code  \~Japanese クラスコード</summary>
        private const ushort CLASS_CODE = 0x0409;

        private IContainer components;
        private Label lblSystemScanTitle;
        private Label lblScanTypeAll;
        private Label lblScanTypeOne;
        private CustomRadioButton rdoScanTypeAll;
        private CustomRadioButton rdoScanTypeOne;

        #endregion Member Declaration

        #region Consturctor


        /// <summary>
        /// Initializes a new instance of the <see cref="SystemScanControl"/> class.
        /// </summary>
        public SystemScanControl()
        {
            this.InitializeComponent();
        }

        #endregion Consturctor

        #region Method Declaration

        /// <summary>
        /// \~Japanese	共通設定情報画面へ遷移した際に実行されます。
        /// \~English	Runs when moving to a common setting window.
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // ステート管理の開始
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            ScanData scanData = dataManager.SettingData.SystemSettingData.ScanData;
            
            // If ScanType is neither One nor All, both buttons stay false. Setting BoolValue can
            // raise CheckedChanged, which stores ScanData through RedrawControls.
            this.rdoScanTypeOne.BoolValue = (scanData.ScanType == ScanType.One);
            this.rdoScanTypeAll.BoolValue = (scanData.ScanType == ScanType.All);

            this.RedrawLabels();

            // With a null sender this runs the handling for rdoScanTypeOne. ScanData is rewritten
            // and the group count recalculated only when One is checked; with All checked nothing
            // is stored.
            this.RedrawControls(null);

            // Reset after loading, since a CheckedChanged raised while loading sets it through
            // DataChanged.
            this._isChanged = false;
        }

        /// <summary>
        /// \~Japanese	本画面から別の画面に遷移する際に実行されます。
        /// \~English	Runs when moving to the other window from common setting screen.
        /// </summary>
        /// <param name="isCanceled">
        /// \~Japanese 画面遷移が取り消された場合はtrue。
        /// \~Japanese 画面遷移が取り消されなかった場合はfalse。
        /// \~English true if the screen transition is canceled.
        /// \~English false if the screen transition is not canceled.
        /// </param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // 入力エラーがあった際、画面遷移を制限する
            if (!this.CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // データを設定
            DataManager dataManager = DataManager.GetInstance();

            // A new ScanData keeps its default ScanType if neither button is set. All is applied
            // after One, so All wins if both are true.
            ScanData scanData = new ScanData();

            if (this.rdoScanTypeOne.BoolValue)
            {
                scanData.ScanType = ScanType.One;
            }

            if (this.rdoScanTypeAll.BoolValue)
            {
                scanData.ScanType = ScanType.All;
            }

            // Written before CheckConsistency so the check sees the screen values. If the check
            // fails, the screen is not left.
            dataManager.SettingData.SystemSettingData.ScanData = scanData;

            // エラーがあった場合は遷移を停止
            if (!this.CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // コミット失敗時の処理（共通ダイアログを表示して遷移を停止）
            try
            {
                // Commit closes the change started by StartChange in EnterForm.
                dataManager.Commit();
            }
            catch (AppException excep)
            {
                excep.ShowMessageBox(CLASS_CODE, 0x0000);
                isCanceled = true;
            }
        }

#pragma warning disable CC0091
        /// <summary>
        /// \~Japanese	必須入力エラーチェックを行います。
        /// \~English	Required input error check is performed.
        /// </summary>
        /// <returns>
        /// \~Japanese エラーがあった場合は false 。
        /// \~Japanese エラーがなかった場合は true 。
        /// \~English If there is an error, false.
        /// \~English If there is no error, true.
        /// </returns>
        private bool CheckRequired()
        {
            return true;
        }
#pragma warning restore CC0091

#pragma warning disable CC0091
        /// <summary>
        /// \~Japanese	設定条件のエラーチェックを行います。
        /// \~English	Configuration condition error check is performed.
        /// </summary>
        /// <returns>
        /// \~Japanese エラーがあった場合は false 。
        /// \~Japanese エラーがなかった場合は true 。
        /// \~English If there is an error, false.
        /// \~English If there is no error, true.
        /// </returns>
        private bool CheckConsistency()
        {
            return true;
        }
#pragma warning restore CC0091

        #endregion Method Declaration

        #region Interrupt Process

        /// <summary>
        /// \~Japanese	入力フィールド操作時のイベント処理
        /// \~English	Event processing when input field is changed.
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(
            object sender,
            EventArgs e)
        {
            this.RedrawControls(sender);

            this._isChanged = true;
        }

        /// <summary>
        /// DataChanged event processing
        /// </summary>
        /// <param name="sender">コントロール</param>
        private void RedrawControls(object sender)
        {
            // A null sender comes only from EnterForm, and it runs the handling for
            // rdoScanTypeOne.
            if (sender == null)
            {
                this.RedrawControls(this.rdoScanTypeOne);
            }

            // Switching buttons raises CheckedChanged on both of them. Only the newly checked one
            // passes, so ScanData is stored once per switch.
            if ((sender == this.rdoScanTypeOne && this.rdoScanTypeOne.Checked) ||
                (sender == this.rdoScanTypeAll && this.rdoScanTypeAll.Checked))
            {
                // 変更を保存する
                DataManager dataManager = DataManager.GetInstance();

                ScanData scanData = new ScanData();

                if (this.rdoScanTypeOne.BoolValue)
                {
                    scanData.ScanType = ScanType.One;
                }

                if (this.rdoScanTypeAll.BoolValue)
                {
                    scanData.ScanType = ScanType.All;
                }

                // Stored before SynchroSendGroupNumberCalc, so the recalculation for the scan type
                // sees the newly selected value.
                dataManager.SettingData.SystemSettingData.ScanData = scanData;

                // スキャン種別に応じて送信要求群の数を再計算する
                try
                {
                    SettingFileBinOut.GetInstance().SynchroSendGroupNumberCalc();
                }
                catch (Exception)
                {
                }

                // スキャンタイムの選択により変わる項目の表示反映を行う
                this.RedrawLabels();
            }
        }

        #endregion Interrupt Process

        #region Other Methods

        /// <summary>
        /// \~Japanese	調整時間ラベルの表示を行います。
        /// \~English	Displays the adjustment time label.
        /// </summary>
        private void RedrawLabels()
        {
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls of this screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemScanControl));
            this.lblSystemScanTitle = new Label();
            this.lblScanTypeAll = new Label();
            this.lblScanTypeOne = new Label();
            this.rdoScanTypeAll = new CustomRadioButton(this.components);
            this.rdoScanTypeOne = new CustomRadioButton(this.components);
            this.SuspendLayout();
            // 
            // lblSystemScanTitle
            // 
            resources.ApplyResources(this.lblSystemScanTitle, "lblSystemScanTitle");
            this.lblSystemScanTitle.Name = "lblSystemScanTitle";
            // 
            // lblScanTypeAll
            // 
            resources.ApplyResources(this.lblScanTypeAll, "lblScanTypeAll");
            this.lblScanTypeAll.ForeColor = Color.CadetBlue;
            this.lblScanTypeAll.Name = "lblScanTypeAll";
            // 
            // lblScanTypeOne
            // 
            resources.ApplyResources(this.lblScanTypeOne, "lblScanTypeOne");
            this.lblScanTypeOne.ForeColor = Color.CadetBlue;
            this.lblScanTypeOne.Name = "lblScanTypeOne";
            // 
            // rdoScanTypeAll
            // 
            resources.ApplyResources(this.rdoScanTypeAll, "rdoScanTypeAll");
            this.rdoScanTypeAll.BoolValue = false;
            this.rdoScanTypeAll.Name = "rdoScanTypeAll";
            this.rdoScanTypeAll.UseVisualStyleBackColor = true;
            this.rdoScanTypeAll.CheckedChanged += new EventHandler(this.DataChanged);
            // 
            // rdoScanTypeOne
            // 
            resources.ApplyResources(this.rdoScanTypeOne, "rdoScanTypeOne");
            this.rdoScanTypeOne.BoolValue = false;
            this.rdoScanTypeOne.Name = "rdoScanTypeOne";
            this.rdoScanTypeOne.UseVisualStyleBackColor = true;
            this.rdoScanTypeOne.CheckedChanged += new EventHandler(this.DataChanged);
            // 
            // SystemScanControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblScanTypeAll);
            this.Controls.Add(this.lblSystemScanTitle);
            this.Controls.Add(this.lblScanTypeOne);
            this.Controls.Add(this.rdoScanTypeAll);
            this.Controls.Add(this.rdoScanTypeOne);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemScanControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Other Methods
    }
}
