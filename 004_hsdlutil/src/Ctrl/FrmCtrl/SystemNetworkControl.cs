/*
 * Provides the settings page for a unit's network configuration: IP address mode, subnet and
 * gateway, DNS servers, host name, and periodic network diagnosis with its interval and target.
 * EnterForm starts a change on the shared DataManager singleton, copies its NetworkData into the
 * controls, and derives which fields are enabled through RedrawControls(null). Each input
 * control's CheckedChanged or TextChanged event goes to DataChanged, which re-derives enabled
 * states from the sender and marks the page changed. LeaveForm validates the entries, builds a
 * fresh NetworkData from the controls, assigns it to the shared settings and commits, cancelling
 * the leave on any failure. Host name edits are the exception: they are pushed to the shared data
 * and the tree root name while typing.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// <para>システム設定画面のネットワークコントロールクラスです。</para>
    /// </summary>
    public class SystemNetworkControl : FormControl
    {
        #region 定数

        /// <summary>
        /// クラス区分です。
        /// </summary>
        private const ushort CLASS_CODE = 0x403;

        #endregion
        #region 画面部品

        /// <summary>
        /// Owns the custom radio buttons and the check box, which are constructed with this
        /// container; Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSystemNetworkTitle;
        private System.Windows.Forms.GroupBox grpNetworkDiagnosis;
        private System.Windows.Forms.Label lblNetworkDiagnosis;
        private System.Windows.Forms.Label lblTargetType;
        private System.Windows.Forms.Label lblIntervalUnit;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.GroupBox grpHostSetting;
        private System.Windows.Forms.Label lblHostSetting;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.GroupBox grpDns;
        private System.Windows.Forms.Label lblDnsServerSpecify;
        private System.Windows.Forms.Label lblDnsServerAuto;
        private System.Windows.Forms.Label lblDns;
        private System.Windows.Forms.Label lblSecondaryServer;
        private System.Windows.Forms.Label lblPrimaryServer;
        private System.Windows.Forms.GroupBox grpIpAddressSetting;
        private System.Windows.Forms.Label lblIpAddressSpecify;
        private System.Windows.Forms.Label lblIpAddressAuto;
        private System.Windows.Forms.Label lblIpAddressSetting;
        private System.Windows.Forms.Label lblDefaultGateway;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lblIpAddress;
        private CustomIpAddressTextBox txtDefaultGateway;
        private CustomIpAddressTextBox txtSubnetMask;
        private CustomIpAddressTextBox txtIpAddress;
        private CustomIpAddressTextBox txtSecondaryServer;
        private CustomIpAddressTextBox txtPrimaryServer;
        /// <summary>
        /// Its Min and Max are set to 10 and 3600 in InitializeComponent; CheckRequired itself only
        /// tests for emptiness.
        /// </summary>
        private CustomIntegerTextBox txtInterval;
        private CustomHostNameTextBox txtHostName;
        private CustomCharTextBox txtTargetUnit;
        private CustomCheckBox chkNetworkDiagnosis;
        private CustomRadioButton rdoTargetTypeSpecify;
        private CustomRadioButton rdoTargetTypeAuto;
        private CustomRadioButton rdoDnsServerSpecify;
        private CustomRadioButton rdoDnsServerAuto;
        private CustomRadioButton rdoIpAddressSpecify;
        private CustomRadioButton rdoIpAddressAuto;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// オブジェクトの初期化を行います。
        /// </summary>
        public SystemNetworkControl()
            : base()
        {
            // Must run first, because it creates every control the following lines touch; the
            // designer also gives each text box a placeholder ItemName that the assignments below
            // overwrite.
            InitializeComponent();

            //画面部品に項目名を設定する。
            this.txtTargetUnit.ItemName = Resources.SystemNetworkControlTxtTargetUnitItemName;
            this.txtInterval.ItemName = Resources.SystemNetworkControlTxtIntervalItemName;
            this.txtHostName.ItemName = Resources.SystemNetworkControlTxtHostNameItemName;
            this.txtSecondaryServer.ItemName = Resources.SystemNetworkControlTxtSecondaryServerItemName;
            this.txtPrimaryServer.ItemName = Resources.SystemNetworkControlTxtPrimaryServerItemName;
            this.txtDefaultGateway.ItemName = Resources.SystemNetworkControlTxtDefaultGatewayItemName;
            this.txtSubnetMask.ItemName = Resources.SystemNetworkControlTxtSubnetMaskItemName;
            this.txtIpAddress.ItemName = Resources.SystemNetworkControlTxtIpAddressItemName;
            //上限文字数を設定して文字数制限を行う
            this.txtHostName.MaxLength = 32;
            // TextBox.MaxLength limits only what the user types or pastes, so a longer stored
            // value assigned in EnterForm is still shown in full.
            this.txtTargetUnit.MaxLength = 32;
        }

        #endregion
        #region EnterForm, LeaveFormメソッド

        /// <summary>
        /// このフォームに入るときの処理を行います。
        /// </summary>
        public override void EnterForm()
        {
            // The base handling runs before any data is read.
            base.EnterForm();

            //変更開始
            DataManager dm = DataManager.GetInstance();
            // Opens the edit that LeaveForm finishes with dataMan.Commit().
            dm.StartChange();

            //ネットワーク情報を取得
            NetworkData data = dm.SettingData.SystemSettingData.NetworkData;

            //IPアドレス自動取得・指定ラジオを初期化
            rdoIpAddressAuto.BoolValue = (data.IpAddressType == IpAddressType.Auto);
            // If the stored type matches neither enum value, both radios stay unchecked and
            // RedrawControls treats the page as not Specify, disabling the address fields.
            rdoIpAddressSpecify.BoolValue = (data.IpAddressType == IpAddressType.Specify);

            //IPアドレスを表示
            this.txtIpAddress.StringValue = data.IpAddress.StrIpAddress;

            //サブネットマスクを表示
            this.txtSubnetMask.StringValue = data.SubnetMask.StrSubnetMask;

            //デフォルトゲートウェイ
            this.txtDefaultGateway.StringValue = data.DefaultGateway.StrGateway;

            //DNSサーバ自動取得・指定ラジオを初期化
            this.rdoDnsServerAuto.BoolValue = (data.DnsServerType == DnsServerType.Auto);
            // As with the IP radios, each radio is set by its own comparison, so one checked radio
            // depends on a recognised stored value.
            this.rdoDnsServerSpecify.BoolValue = (data.DnsServerType == DnsServerType.Specify);

            // プライマリサーバを表示
            this.txtPrimaryServer.StringValue = data.PrimaryServer.StrIpAddress;

            //セカンダリサーバを表示
            this.txtSecondaryServer.StringValue = data.SecondaryServer.StrIpAddress;

            //ホスト名を表示
            this.txtHostName.StringValue = data.StrHostName;

            //ネットワーク診断チェックボックスを表示
            this.chkNetworkDiagnosis.BoolValue = data.BNetworkDiagnosis;

            //インターバル時間を表示
            this.txtInterval.IntValue = data.IInterval;

            //対象先指定を表示
            this.rdoTargetTypeAuto.BoolValue = (data.TargetType == TargetType.Gateway);
            // TargetType.Gateway is shown on the Auto radio and OtherUnit on the Specify radio;
            // LeaveForm maps them back the same way.
            this.rdoTargetTypeSpecify.BoolValue = (data.TargetType == TargetType.OtherUnit);

            //対象先ユニット番号を表示
            this.txtTargetUnit.StringValue = data.StrTargetUnit;

            // A null sender makes RedrawControls cascade through the IP, DNS and diagnosis
            // branches, so enabled states match the values just loaded.
            RedrawControls(null);

            // RedrawControls always sets the flag, so it is cleared here to leave a freshly
            // entered page unmodified.
            this._isChanged = false;
        }

        /// <summary>
        /// このフォームから出て行くときの処理を行います。
        /// </summary>
        /// <param name="isCanceled"></param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // 必須項目に未入力があったとき
            if (!CheckRequired())
            {
                // CheckRequired has already shown its message box; cancelling keeps the user on
                // this page with nothing written.
                isCanceled = true; return;
            }

            //IPアドレスとサブネットマスクの整合性を確認
            if (txtIpAddress.Enabled && txtSubnetMask.Enabled)
            {
                AppCheckResult cr;
                // Both fields are enabled only in IP Specify mode. The raw Text of each box is
                // checked, not StringValue.
                cr = DataManager.CheckIpAddressAndSubnetMask(txtIpAddress.Text, txtSubnetMask.Text);
                if (cr.IsError)
                {
                    // Returns before the shared NetworkData is touched, so a mismatch leaves the
                    // settings unchanged.
                    cr.ShowMessageBox(CLASS_CODE, 0); isCanceled = true; return;
                }
            }

            // Every field below is copied whether or not its control is enabled, so values hidden
            // by Auto modes are kept as they were loaded.
            DataManager dataMan = DataManager.GetInstance();

            //画面上の値をネットワーク情報オブジェクトに保存
            NetworkData data = new NetworkData();

            // IPアドレス設定
            if (this.rdoIpAddressAuto.BoolValue)
                data.IpAddressType = IpAddressType.Auto;
            // Two separate ifs rather than if/else: when neither radio is checked, the type keeps
            // whatever default a new NetworkData has.
            if (this.rdoIpAddressSpecify.BoolValue)
                data.IpAddressType = IpAddressType.Specify;
            // IPアドレス
            data.IpAddress.StrIpAddress = this.txtIpAddress.StringValue;
            // サブネットマスク
            data.SubnetMask.StrSubnetMask = this.txtSubnetMask.StringValue;
            // デフォルトゲートウェイ
            data.DefaultGateway.StrGateway = this.txtDefaultGateway.StringValue;


            // DNSサーバ設定
            if (this.rdoDnsServerAuto.BoolValue)
                data.DnsServerType = DnsServerType.Auto;
            // The same two-if pattern applies to the DNS type.
            if (this.rdoDnsServerSpecify.BoolValue)
                data.DnsServerType = DnsServerType.Specify;
            // プライマリサーバ
            data.PrimaryServer.StrIpAddress = this.txtPrimaryServer.StringValue;
            // セカンダリサーバ
            data.SecondaryServer.StrIpAddress = this.txtSecondaryServer.StringValue;
            // ホスト名
            data.StrHostName = this.txtHostName.StringValue;
            // ネットワーク診断チェックボックス
            data.BNetworkDiagnosis = this.chkNetworkDiagnosis.BoolValue;
            // インターバル時間
            data.IInterval = this.txtInterval.IntValue;

            // 対象先指定
            if (this.rdoTargetTypeAuto.BoolValue)
                data.TargetType = TargetType.Gateway;
            // The same two-if pattern applies to the target type.
            if (this.rdoTargetTypeSpecify.BoolValue)
                data.TargetType = TargetType.OtherUnit;
            // 対象先ユニット番号
            data.StrTargetUnit = this.txtTargetUnit.StringValue;

            //データをアプリに通知
            dataMan.SettingData.SystemSettingData.NetworkData = data;

            // 整合性チェックのメソッド 
            if (!CheckConsistency())
            {
                isCanceled = true; return;
            }

            try
            {
                dataMan.Commit();
            }
            catch (AppException ex)
            {
                // Only AppException is caught and shown; any other exception thrown by Commit
                // propagates to the caller.
                ex.ShowMessageBox(CLASS_CODE, 0); isCanceled = true;
            }
        }

        #endregion
        #region 更新処理

        /// <summary>
        /// 必須チェックを行います。
        /// </summary>
        /// <returns></returns>
        private bool CheckRequired()
        {
            // Errors are collected rather than returned on the first one, so all missing items
            // appear together in a single message box.
            List<AppError> errorList = new List<AppError>();

            // Only enabled fields are required. In IP Auto mode the address fields are disabled,
            // so leaving them empty passes.
            if (this.txtIpAddress.Enabled && string.IsNullOrEmpty(this.txtIpAddress.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtIpAddress.ItemName));
            }

            if (this.txtSubnetMask.Enabled && string.IsNullOrEmpty(this.txtSubnetMask.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSubnetMask.ItemName));
            }

            // The gateway is needed only when diagnosis is on, the target is the gateway, and the
            // field is editable. For example, diagnosis checked, target Auto, IP Specify and an
            // empty gateway adds an error; the same entries in IP Auto mode add none.
            if (this.chkNetworkDiagnosis.Checked && this.rdoTargetTypeAuto.Checked && this.txtDefaultGateway.Enabled && 
                string.IsNullOrEmpty(this.txtDefaultGateway.Text))
            {
                // Uses a CtrlError with a dedicated message instead of DataRequiredError, because
                // the gateway is optional unless diagnosis targets it.
                errorList.Add(new Common.CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.SystemNetworkDefaultGatewayErrorMessage));
            }

            if (this.txtHostName.Enabled && string.IsNullOrEmpty(this.txtHostName.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtHostName.ItemName));
            }

            // The interval box is enabled only while the diagnosis check box is checked.
            if (this.txtInterval.Enabled && string.IsNullOrEmpty(this.txtInterval.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtInterval.ItemName));
            }

            // This box's enabled state follows only the target Specify radio, not the diagnosis
            // check box. With diagnosis off but Specify still checked, an empty target unit is
            // still reported.
            if (this.txtTargetUnit.Enabled && string.IsNullOrEmpty(this.txtTargetUnit.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtTargetUnit.ItemName));
            }

            AppCheckResult cr = new AppCheckResult(errorList);

            //エラーが存在する時はメッセージボックスを出力しfalseを戻す。
            if (cr.IsError)
            {
                // One message box covers every collected error.
                cr.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェックを行います。
        /// </summary>
        /// <returns>True: 成功、False:失敗</returns>
        private bool CheckConsistency()
        {
            return true;
        }

        #endregion
        #region イベント

        /// <summary>
        /// 子コントロール変更時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            //IPアドレス自動取得になるときは、IPアドレス自動取得を監視可能かチェック
            if (sender == this.rdoIpAddressAuto && this.rdoIpAddressAuto.Checked)
            {
                // Runs only for the event in which the IP Auto radio becomes checked, not when it
                // is unchecked.
                AppCheckResult cr;

                //IPアドレス自動取得を監視できるかチェック
                cr = DataManager.CheckChangeIpAddressAutoAccessCpu();
                if (cr.IsError)
                {
                    //自動取得に出来ないので指定に戻す
                    this.rdoIpAddressSpecify.Checked = true;
                    // Setting Checked raises the Specify radio's own CheckedChanged, which
                    // re-enters DataChanged, redraws and sets _isChanged. The return below
                    // therefore skips only a second redraw.
                    this.rdoIpAddressSpecify.Select();
                    //エラーメッセージ表示してChangedがTrueのままになるのでリターン
                    cr.ShowMessageBox(CLASS_CODE, 0); return;
                }
            }

            this.RedrawControls(sender);
            // Every input event marks the page changed, including the TextChanged events raised
            // when EnterForm loads values.
            this._isChanged = true;
        }

        /// <summary>
        /// 画面の状態を再描画する。
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {
            // Null means full redraw. Each recursive call re-enters this method, and the sender
            // checks below match none of them on the outer call.
            if (sender == null)
            {
                this.RedrawControls(this.rdoIpAddressSpecify);
                this.RedrawControls(this.rdoDnsServerSpecify);
                this.RedrawControls(this.chkNetworkDiagnosis);
            }

             // Only the Specify radios and the diagnosis check box drive branches. Clicking an
             // Auto radio still reaches the right branch, because the Specify radio in the same
             // group raises CheckedChanged as it is unchecked.
             if (sender == this.rdoIpAddressSpecify)
            {
                if (this.rdoIpAddressSpecify.Checked)
                {
                    this.txtIpAddress.Enabled = true;
                    this.txtSubnetMask.Enabled = true;
                    this.txtDefaultGateway.Enabled = true;

                    //IPアドレス指定と、DNSサーバ自動設定を同時に設定できない
                    this.rdoDnsServerAuto.Enabled = false;
                    // A specified IP address forces DNS to Specify. The Auto radio is disabled and
                    // unchecked, and the recursion enables the server boxes. Switching IP back to
                    // Auto re-enables the DNS Auto radio but leaves DNS on Specify.
                    this.rdoDnsServerAuto.BoolValue = false;
                    this.rdoDnsServerSpecify.BoolValue = true;
                    this.RedrawControls(this.rdoDnsServerSpecify);
                }
                else
                {
                    this.txtIpAddress.Enabled = false;
                    this.txtSubnetMask.Enabled = false;
                    this.txtDefaultGateway.Enabled = false;
                    this.rdoDnsServerAuto.Enabled = true;
                }
            }

            // This branch is reached directly from the DNS radio events and indirectly from the IP
            // branch and the null cascade.
            if (sender == this.rdoDnsServerSpecify)
            {
                if (this.rdoDnsServerSpecify.Checked)
                {
                    this.txtPrimaryServer.Enabled = true;
                    this.txtSecondaryServer.Enabled = true;
                }
                else
                {
                    this.txtPrimaryServer.Enabled = false;
                    this.txtSecondaryServer.Enabled = false;
                }
            }
            
             if (sender == this.chkNetworkDiagnosis)
            {
                if (this.chkNetworkDiagnosis.Checked)
                {
                    this.txtInterval.Enabled = true;
                    this.rdoTargetTypeAuto.Enabled = true;
                    this.rdoTargetTypeSpecify.Enabled = true;
                }
                else
                {
                    this.txtInterval.Enabled = false;
                    this.rdoTargetTypeAuto.Enabled = false;
                    this.rdoTargetTypeSpecify.Enabled = false;
                }
                // Re-evaluates the target unit box whenever diagnosis is toggled, using only the
                // Specify radio's checked state.
                this.RedrawControls(this.rdoTargetTypeSpecify);
            }

            if (sender == this.rdoTargetTypeSpecify)
            {
                if (this.rdoTargetTypeSpecify.Checked)
                {
                    this.txtTargetUnit.Enabled = true;
                }
                else
                {
                    this.txtTargetUnit.Enabled = false;
                }
            }

            // ホスト名はすぐ変更するため、イベント中で処理する
            if (sender == txtHostName)
            {
                // The tree root label is updated on every keystroke, not only on leave.
                AppManager.GetInstance().RedrawTreeRootName(txtHostName.Text);
                DataManager dataMan = DataManager.GetInstance();
                // Writes into the NetworkData object the settings hold now. LeaveForm later
                // replaces that object with a new one carrying the same host name, and this write
                // already happened even if the leave is cancelled.
                dataMan.SettingData.SystemSettingData.NetworkData.StrHostName = txtHostName.Text;
            }

            // Also reached through the null cascade from EnterForm, which is why EnterForm clears
            // the flag afterwards.
            this._isChanged = true;
        }

        #endregion
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases the custom controls that were registered with the container in
                // InitializeComponent.
                components.Dispose();
            }
            // The base class then disposes the child controls and its own resources.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemNetworkControl));
            this.lblSystemNetworkTitle = new System.Windows.Forms.Label();
            this.grpNetworkDiagnosis = new System.Windows.Forms.GroupBox();
            this.rdoTargetTypeSpecify = new CustomRadioButton(this.components);
            this.rdoTargetTypeAuto = new CustomRadioButton(this.components);
            this.chkNetworkDiagnosis = new CustomCheckBox(this.components);
            this.txtTargetUnit = new CustomCharTextBox();
            this.txtInterval = new CustomIntegerTextBox();
            this.lblNetworkDiagnosis = new System.Windows.Forms.Label();
            this.lblTargetType = new System.Windows.Forms.Label();
            this.lblIntervalUnit = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.grpHostSetting = new System.Windows.Forms.GroupBox();
            this.txtHostName = new CustomHostNameTextBox();
            this.lblHostSetting = new System.Windows.Forms.Label();
            this.lblHostName = new System.Windows.Forms.Label();
            this.grpDns = new System.Windows.Forms.GroupBox();
            this.rdoDnsServerSpecify = new CustomRadioButton(this.components);
            this.rdoDnsServerAuto = new CustomRadioButton(this.components);
            this.txtSecondaryServer = new CustomIpAddressTextBox();
            this.txtPrimaryServer = new CustomIpAddressTextBox();
            this.lblDnsServerSpecify = new System.Windows.Forms.Label();
            this.lblDnsServerAuto = new System.Windows.Forms.Label();
            this.lblDns = new System.Windows.Forms.Label();
            this.lblSecondaryServer = new System.Windows.Forms.Label();
            this.lblPrimaryServer = new System.Windows.Forms.Label();
            this.grpIpAddressSetting = new System.Windows.Forms.GroupBox();
            this.rdoIpAddressSpecify = new CustomRadioButton(this.components);
            this.rdoIpAddressAuto = new CustomRadioButton(this.components);
            this.txtDefaultGateway = new CustomIpAddressTextBox();
            this.txtSubnetMask = new CustomIpAddressTextBox();
            this.txtIpAddress = new CustomIpAddressTextBox();
            this.lblIpAddressSpecify = new System.Windows.Forms.Label();
            this.lblIpAddressAuto = new System.Windows.Forms.Label();
            this.lblIpAddressSetting = new System.Windows.Forms.Label();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.grpNetworkDiagnosis.SuspendLayout();
            this.grpHostSetting.SuspendLayout();
            this.grpDns.SuspendLayout();
            this.grpIpAddressSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSystemNetworkTitle
            // 
            resources.ApplyResources(this.lblSystemNetworkTitle, "lblSystemNetworkTitle");
            this.lblSystemNetworkTitle.Name = "lblSystemNetworkTitle";
            // 
            // grpNetworkDiagnosis
            // 
            this.grpNetworkDiagnosis.Controls.Add(this.rdoTargetTypeSpecify);
            this.grpNetworkDiagnosis.Controls.Add(this.rdoTargetTypeAuto);
            this.grpNetworkDiagnosis.Controls.Add(this.chkNetworkDiagnosis);
            this.grpNetworkDiagnosis.Controls.Add(this.txtTargetUnit);
            this.grpNetworkDiagnosis.Controls.Add(this.txtInterval);
            this.grpNetworkDiagnosis.Controls.Add(this.lblNetworkDiagnosis);
            this.grpNetworkDiagnosis.Controls.Add(this.lblTargetType);
            this.grpNetworkDiagnosis.Controls.Add(this.lblIntervalUnit);
            this.grpNetworkDiagnosis.Controls.Add(this.lblInterval);
            resources.ApplyResources(this.grpNetworkDiagnosis, "grpNetworkDiagnosis");
            this.grpNetworkDiagnosis.Name = "grpNetworkDiagnosis";
            this.grpNetworkDiagnosis.TabStop = false;
            // 
            // rdoTargetTypeSpecify
            // 
            resources.ApplyResources(this.rdoTargetTypeSpecify, "rdoTargetTypeSpecify");
            this.rdoTargetTypeSpecify.BoolValue = false;
            this.rdoTargetTypeSpecify.Name = "rdoTargetTypeSpecify";
            this.rdoTargetTypeSpecify.TabStop = true;
            this.rdoTargetTypeSpecify.UseVisualStyleBackColor = true;
            this.rdoTargetTypeSpecify.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTargetTypeAuto
            // 
            resources.ApplyResources(this.rdoTargetTypeAuto, "rdoTargetTypeAuto");
            this.rdoTargetTypeAuto.BoolValue = false;
            this.rdoTargetTypeAuto.Name = "rdoTargetTypeAuto";
            this.rdoTargetTypeAuto.TabStop = true;
            this.rdoTargetTypeAuto.UseVisualStyleBackColor = true;
            this.rdoTargetTypeAuto.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkNetworkDiagnosis
            // 
            resources.ApplyResources(this.chkNetworkDiagnosis, "chkNetworkDiagnosis");
            this.chkNetworkDiagnosis.BoolValue = false;
            this.chkNetworkDiagnosis.Name = "chkNetworkDiagnosis";
            this.chkNetworkDiagnosis.UseVisualStyleBackColor = true;
            this.chkNetworkDiagnosis.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtTargetUnit
            // 
            resources.ApplyResources(this.txtTargetUnit, "txtTargetUnit");
            this.txtTargetUnit.IsRequired = false;
            this.txtTargetUnit.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTargetUnit.Name = "txtTargetUnit";
            this.txtTargetUnit.StringValue = "";
            this.txtTargetUnit.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtInterval
            // 
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.IntValue = 0;
            this.txtInterval.IsRequired = true;
            this.txtInterval.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtInterval.Max = 3600;
            this.txtInterval.Min = 10;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.StringValue = "";
            this.txtInterval.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblNetworkDiagnosis
            // 
            resources.ApplyResources(this.lblNetworkDiagnosis, "lblNetworkDiagnosis");
            this.lblNetworkDiagnosis.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblNetworkDiagnosis.Name = "lblNetworkDiagnosis";
            // 
            // lblTargetType
            // 
            resources.ApplyResources(this.lblTargetType, "lblTargetType");
            this.lblTargetType.Name = "lblTargetType";
            // 
            // lblIntervalUnit
            // 
            resources.ApplyResources(this.lblIntervalUnit, "lblIntervalUnit");
            this.lblIntervalUnit.Name = "lblIntervalUnit";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // grpHostSetting
            // 
            this.grpHostSetting.Controls.Add(this.txtHostName);
            this.grpHostSetting.Controls.Add(this.lblHostSetting);
            this.grpHostSetting.Controls.Add(this.lblHostName);
            resources.ApplyResources(this.grpHostSetting, "grpHostSetting");
            this.grpHostSetting.Name = "grpHostSetting";
            this.grpHostSetting.TabStop = false;
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.txtHostName.IsRequired = true;
            this.txtHostName.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.StringValue = "";
            this.txtHostName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblHostSetting
            // 
            resources.ApplyResources(this.lblHostSetting, "lblHostSetting");
            this.lblHostSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblHostSetting.Name = "lblHostSetting";
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Name = "lblHostName";
            // 
            // grpDns
            // 
            this.grpDns.Controls.Add(this.rdoDnsServerSpecify);
            this.grpDns.Controls.Add(this.rdoDnsServerAuto);
            this.grpDns.Controls.Add(this.txtSecondaryServer);
            this.grpDns.Controls.Add(this.txtPrimaryServer);
            this.grpDns.Controls.Add(this.lblDnsServerSpecify);
            this.grpDns.Controls.Add(this.lblDnsServerAuto);
            this.grpDns.Controls.Add(this.lblDns);
            this.grpDns.Controls.Add(this.lblSecondaryServer);
            this.grpDns.Controls.Add(this.lblPrimaryServer);
            resources.ApplyResources(this.grpDns, "grpDns");
            this.grpDns.Name = "grpDns";
            this.grpDns.TabStop = false;
            // 
            // rdoDnsServerSpecify
            // 
            resources.ApplyResources(this.rdoDnsServerSpecify, "rdoDnsServerSpecify");
            this.rdoDnsServerSpecify.BoolValue = false;
            this.rdoDnsServerSpecify.Name = "rdoDnsServerSpecify";
            this.rdoDnsServerSpecify.TabStop = true;
            this.rdoDnsServerSpecify.UseVisualStyleBackColor = true;
            this.rdoDnsServerSpecify.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoDnsServerAuto
            // 
            resources.ApplyResources(this.rdoDnsServerAuto, "rdoDnsServerAuto");
            this.rdoDnsServerAuto.BoolValue = false;
            this.rdoDnsServerAuto.Name = "rdoDnsServerAuto";
            this.rdoDnsServerAuto.TabStop = true;
            this.rdoDnsServerAuto.UseVisualStyleBackColor = true;
            this.rdoDnsServerAuto.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSecondaryServer
            // 
            resources.ApplyResources(this.txtSecondaryServer, "txtSecondaryServer");
            this.txtSecondaryServer.IsRequired = false;
            this.txtSecondaryServer.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSecondaryServer.Name = "txtSecondaryServer";
            this.txtSecondaryServer.StringValue = "";
            this.txtSecondaryServer.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtPrimaryServer
            // 
            resources.ApplyResources(this.txtPrimaryServer, "txtPrimaryServer");
            this.txtPrimaryServer.IsRequired = false;
            this.txtPrimaryServer.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtPrimaryServer.Name = "txtPrimaryServer";
            this.txtPrimaryServer.StringValue = "";
            this.txtPrimaryServer.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDnsServerSpecify
            // 
            resources.ApplyResources(this.lblDnsServerSpecify, "lblDnsServerSpecify");
            this.lblDnsServerSpecify.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDnsServerSpecify.Name = "lblDnsServerSpecify";
            // 
            // lblDnsServerAuto
            // 
            resources.ApplyResources(this.lblDnsServerAuto, "lblDnsServerAuto");
            this.lblDnsServerAuto.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDnsServerAuto.Name = "lblDnsServerAuto";
            // 
            // lblDns
            // 
            resources.ApplyResources(this.lblDns, "lblDns");
            this.lblDns.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDns.Name = "lblDns";
            // 
            // lblSecondaryServer
            // 
            resources.ApplyResources(this.lblSecondaryServer, "lblSecondaryServer");
            this.lblSecondaryServer.Name = "lblSecondaryServer";
            // 
            // lblPrimaryServer
            // 
            resources.ApplyResources(this.lblPrimaryServer, "lblPrimaryServer");
            this.lblPrimaryServer.Name = "lblPrimaryServer";
            // 
            // grpIpAddressSetting
            // 
            this.grpIpAddressSetting.Controls.Add(this.rdoIpAddressSpecify);
            this.grpIpAddressSetting.Controls.Add(this.rdoIpAddressAuto);
            this.grpIpAddressSetting.Controls.Add(this.txtDefaultGateway);
            this.grpIpAddressSetting.Controls.Add(this.txtSubnetMask);
            this.grpIpAddressSetting.Controls.Add(this.txtIpAddress);
            this.grpIpAddressSetting.Controls.Add(this.lblIpAddressSpecify);
            this.grpIpAddressSetting.Controls.Add(this.lblIpAddressAuto);
            this.grpIpAddressSetting.Controls.Add(this.lblIpAddressSetting);
            this.grpIpAddressSetting.Controls.Add(this.lblDefaultGateway);
            this.grpIpAddressSetting.Controls.Add(this.lblSubnetMask);
            this.grpIpAddressSetting.Controls.Add(this.lblIpAddress);
            resources.ApplyResources(this.grpIpAddressSetting, "grpIpAddressSetting");
            this.grpIpAddressSetting.Name = "grpIpAddressSetting";
            this.grpIpAddressSetting.TabStop = false;
            // 
            // rdoIpAddressSpecify
            // 
            resources.ApplyResources(this.rdoIpAddressSpecify, "rdoIpAddressSpecify");
            this.rdoIpAddressSpecify.BoolValue = false;
            this.rdoIpAddressSpecify.Name = "rdoIpAddressSpecify";
            this.rdoIpAddressSpecify.TabStop = true;
            this.rdoIpAddressSpecify.UseVisualStyleBackColor = true;
            this.rdoIpAddressSpecify.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoIpAddressAuto
            // 
            resources.ApplyResources(this.rdoIpAddressAuto, "rdoIpAddressAuto");
            this.rdoIpAddressAuto.BoolValue = false;
            this.rdoIpAddressAuto.Name = "rdoIpAddressAuto";
            this.rdoIpAddressAuto.TabStop = true;
            this.rdoIpAddressAuto.UseVisualStyleBackColor = true;
            this.rdoIpAddressAuto.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDefaultGateway
            // 
            resources.ApplyResources(this.txtDefaultGateway, "txtDefaultGateway");
            this.txtDefaultGateway.IsRequired = false;
            this.txtDefaultGateway.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            this.txtDefaultGateway.StringValue = "";
            this.txtDefaultGateway.Tag = "gateway";
            this.txtDefaultGateway.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSubnetMask
            // 
            resources.ApplyResources(this.txtSubnetMask, "txtSubnetMask");
            this.txtSubnetMask.IsRequired = true;
            this.txtSubnetMask.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.StringValue = "";
            this.txtSubnetMask.Tag = "subnet";
            this.txtSubnetMask.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtIpAddress
            // 
            resources.ApplyResources(this.txtIpAddress, "txtIpAddress");
            this.txtIpAddress.IsRequired = true;
            this.txtIpAddress.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.StringValue = "";
            this.txtIpAddress.Tag = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtIpAddress.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIpAddressSpecify
            // 
            resources.ApplyResources(this.lblIpAddressSpecify, "lblIpAddressSpecify");
            this.lblIpAddressSpecify.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIpAddressSpecify.Name = "lblIpAddressSpecify";
            // 
            // lblIpAddressAuto
            // 
            resources.ApplyResources(this.lblIpAddressAuto, "lblIpAddressAuto");
            this.lblIpAddressAuto.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIpAddressAuto.Name = "lblIpAddressAuto";
            // 
            // lblIpAddressSetting
            // 
            resources.ApplyResources(this.lblIpAddressSetting, "lblIpAddressSetting");
            this.lblIpAddressSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIpAddressSetting.Name = "lblIpAddressSetting";
            // 
            // lblDefaultGateway
            // 
            resources.ApplyResources(this.lblDefaultGateway, "lblDefaultGateway");
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            // 
            // lblSubnetMask
            // 
            resources.ApplyResources(this.lblSubnetMask, "lblSubnetMask");
            this.lblSubnetMask.Name = "lblSubnetMask";
            // 
            // lblIpAddress
            // 
            resources.ApplyResources(this.lblIpAddress, "lblIpAddress");
            this.lblIpAddress.Name = "lblIpAddress";
            // 
            // SystemNetworkControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSystemNetworkTitle);
            this.Controls.Add(this.grpNetworkDiagnosis);
            this.Controls.Add(this.grpHostSetting);
            this.Controls.Add(this.grpDns);
            this.Controls.Add(this.grpIpAddressSetting);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemNetworkControl";
            this.grpNetworkDiagnosis.ResumeLayout(false);
            this.grpNetworkDiagnosis.PerformLayout();
            this.grpHostSetting.ResumeLayout(false);
            this.grpHostSetting.PerformLayout();
            this.grpDns.ResumeLayout(false);
            this.grpDns.PerformLayout();
            this.grpIpAddressSetting.ResumeLayout(false);
            this.grpIpAddressSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
