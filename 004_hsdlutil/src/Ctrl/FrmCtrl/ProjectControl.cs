/*
 * Project settings screen with one comment box and four buttons that each switch to another screen
 * through AppManager. EnterForm opens a DataManager change, loads SettingData.StrComment into the
 * box and clears the changed flag. Typing sets the flag again through DataChanged. LeaveForm runs
 * the required and consistency checks, writes the box text back to StrComment and commits the
 * change. A failed check or commit sets isCanceled so the screen switch is stopped. Commit depends
 * on the StartChange that EnterForm made, so the two calls must stay paired.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>プロジェクト設定コントロールクラス
    /// </summary>
    public class ProjectControl : FormControl
    {
        /// <summary>
        /// Passed to ShowMessageBox when a commit fails, so the message identifies this control as
        /// its source.
        /// </summary>
        private const ushort CLASS_CODE = 0x401;

        /// <summary>Disposeメソッド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose (disposing true) and
            // only if the container exists; the base call runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectControl));
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.txtComment = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCommentTextBox();
            this.lblReportSetting = new System.Windows.Forms.Label();
            this.lblLoggingSetting = new System.Windows.Forms.Label();
            this.lblSystemSetting = new System.Windows.Forms.Label();
            this.btnSystemSetting = new System.Windows.Forms.Button();
            this.btnLoggingSetting = new System.Windows.Forms.Button();
            this.btnReportSetting = new System.Windows.Forms.Button();
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.lblEvent = new System.Windows.Forms.Label();
            this.btnEvent = new System.Windows.Forms.Button();
            this.picEvent = new System.Windows.Forms.PictureBox();
            this.picSystemSetting = new System.Windows.Forms.PictureBox();
            this.picReportSetting = new System.Windows.Forms.PictureBox();
            this.picLoggingSetting = new System.Windows.Forms.PictureBox();
            this.grpComment.SuspendLayout();
            this.grpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSystemSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoggingSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // grpComment
            // 
            resources.ApplyResources(this.grpComment, "grpComment");
            this.grpComment.Controls.Add(this.txtComment);
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.IsRequired = false;
            this.txtComment.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtComment.Name = "txtComment";
            this.txtComment.StringValue = "";
            this.txtComment.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblReportSetting
            // 
            resources.ApplyResources(this.lblReportSetting, "lblReportSetting");
            this.lblReportSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblReportSetting.Name = "lblReportSetting";
            // 
            // lblLoggingSetting
            // 
            resources.ApplyResources(this.lblLoggingSetting, "lblLoggingSetting");
            this.lblLoggingSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingSetting.Name = "lblLoggingSetting";
            // 
            // lblSystemSetting
            // 
            resources.ApplyResources(this.lblSystemSetting, "lblSystemSetting");
            this.lblSystemSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSystemSetting.Name = "lblSystemSetting";
            // 
            // btnSystemSetting
            // 
            resources.ApplyResources(this.btnSystemSetting, "btnSystemSetting");
            this.btnSystemSetting.Name = "btnSystemSetting";
            this.btnSystemSetting.UseVisualStyleBackColor = true;
            this.btnSystemSetting.Click += new System.EventHandler(this.btnSystemSetting_Click);
            // 
            // btnLoggingSetting
            // 
            resources.ApplyResources(this.btnLoggingSetting, "btnLoggingSetting");
            this.btnLoggingSetting.Name = "btnLoggingSetting";
            this.btnLoggingSetting.UseVisualStyleBackColor = true;
            this.btnLoggingSetting.Click += new System.EventHandler(this.btnLoggingSetting_Click);
            // 
            // btnReportSetting
            // 
            resources.ApplyResources(this.btnReportSetting, "btnReportSetting");
            this.btnReportSetting.Name = "btnReportSetting";
            this.btnReportSetting.UseVisualStyleBackColor = true;
            this.btnReportSetting.Click += new System.EventHandler(this.btnReportSetting_Click);
            // 
            // grpMenu
            // 
            resources.ApplyResources(this.grpMenu, "grpMenu");
            this.grpMenu.Controls.Add(this.lblEvent);
            this.grpMenu.Controls.Add(this.btnEvent);
            this.grpMenu.Controls.Add(this.picEvent);
            this.grpMenu.Controls.Add(this.btnSystemSetting);
            this.grpMenu.Controls.Add(this.lblReportSetting);
            this.grpMenu.Controls.Add(this.lblSystemSetting);
            this.grpMenu.Controls.Add(this.btnReportSetting);
            this.grpMenu.Controls.Add(this.picSystemSetting);
            this.grpMenu.Controls.Add(this.picReportSetting);
            this.grpMenu.Controls.Add(this.lblLoggingSetting);
            this.grpMenu.Controls.Add(this.btnLoggingSetting);
            this.grpMenu.Controls.Add(this.picLoggingSetting);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.TabStop = false;
            // 
            // lblEvent
            // 
            resources.ApplyResources(this.lblEvent, "lblEvent");
            this.lblEvent.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEvent.Name = "lblEvent";
            // 
            // btnEvent
            // 
            resources.ApplyResources(this.btnEvent, "btnEvent");
            this.btnEvent.Name = "btnEvent";
            this.btnEvent.UseVisualStyleBackColor = true;
            this.btnEvent.Click += new System.EventHandler(this.btnEvent_Click);
            // 
            // picEvent
            // 
            resources.ApplyResources(this.picEvent, "picEvent");
            this.picEvent.Name = "picEvent";
            this.picEvent.TabStop = false;
            // 
            // picSystemSetting
            // 
            resources.ApplyResources(this.picSystemSetting, "picSystemSetting");
            this.picSystemSetting.Name = "picSystemSetting";
            this.picSystemSetting.TabStop = false;
            // 
            // picReportSetting
            // 
            resources.ApplyResources(this.picReportSetting, "picReportSetting");
            this.picReportSetting.Name = "picReportSetting";
            this.picReportSetting.TabStop = false;
            // 
            // picLoggingSetting
            // 
            resources.ApplyResources(this.picLoggingSetting, "picLoggingSetting");
            this.picLoggingSetting.Name = "picLoggingSetting";
            this.picLoggingSetting.TabStop = false;
            // 
            // ProjectControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMenu);
            this.Controls.Add(this.grpComment);
            resources.ApplyResources(this, "$this");
            this.Name = "ProjectControl";
            this.Load += new System.EventHandler(this.CtrlProjectSetting_Load);
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.grpMenu.ResumeLayout(false);
            this.grpMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSystemSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoggingSetting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpComment;
        /// <summary>
        /// The only editable field here; its text is copied from SettingData.StrComment on entry
        /// and back on leave.
        /// </summary>
        private Ctrl.Component.CustomCommentTextBox txtComment;
        private System.Windows.Forms.PictureBox picReportSetting;
        private System.Windows.Forms.PictureBox picLoggingSetting;
        private System.Windows.Forms.PictureBox picSystemSetting;
        private System.Windows.Forms.Label lblReportSetting;
        private System.Windows.Forms.Label lblLoggingSetting;
        private System.Windows.Forms.Label lblSystemSetting;
        private System.Windows.Forms.Button btnReportSetting;
        private System.Windows.Forms.Button btnLoggingSetting;
        private System.Windows.Forms.Button btnSystemSetting;
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Button btnEvent;
        private System.Windows.Forms.PictureBox picEvent;

        /// <summary> コンストラクタ </summary>
        public ProjectControl()
        {
            // 初期化
            InitializeComponent();

            // Overwrites the item name that InitializeComponent assigned, so the resource text set
            // here is the one the box reports.
            txtComment.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ProjectControlTxtCommentItemName;
            // Limits what the user can type to 2048 characters; text assigned in code is not bound
            // by MaxLength.
            txtComment.MaxLength = 2048;
        }

        /// <summary>プロジェクト設定Load イベント
        /// </summary>
        private void CtrlProjectSetting_Load(object sender, EventArgs e)
        {
        }

        #region ノード固有処理

        /// <summary> 画面に入って来た時に呼ばれるメソッド </summary>
        public override void EnterForm()
        {
            // 基本処理を呼び出し
            base.EnterForm();

            // データマネージャのインスタンスを取得
            DataManager dm = DataManager.GetInstance();
            // 変更を開始する。
            dm.StartChange();
            // 表示を初期化
            txtComment.Text = dm.SettingData.StrComment;

            // 画面を更新する。
            RedrawControls(null);

            // 変更フラグをクリアする。
            _isChanged = false;
        }

        /// <summary> 画面から出て行こうとする前に呼ばれるメソッド </summary>
        public override void LeaveForm(ref bool isCanceled)
        {
            // 基本処理を呼び出し
            base.LeaveForm(ref isCanceled);

            // 必須チェック
            if (CheckRequired() == false)
            {
                // 遷移を中止する。
                isCanceled = true;

                // 基本クラスのメソッドを使わずに、戻る必要がある。
                return;
            }

            // データマネージャのインスタンスを取得
            DataManager dm = DataManager.GetInstance();

            // 表示値から変数への反映
            dm.SettingData.StrComment = txtComment.Text;

            // 整合性チェック
            if (CheckConsistency() == false)
            {
                // 遷移を中止する。
                isCanceled = true;

                // 基本クラスのメソッドを使わずに、戻る必要がある。
                return;
            }

            // The comment is already in SettingData before this commit. On an AppException the
            // message is shown with this control's class code and the switch is cancelled, so the
            // user stays on the screen with the text still entered.
            try
            {
                // データマネージャの変更を確定する。
                dm.Commit();
            }
            catch (AppException ex)
            {
                // エラーメッセージを表示
                ex.ShowMessageBox(CLASS_CODE, 0);

                // 遷移を中止する。
                isCanceled = true;
            }
        }

        #region 必須、整合性チェック

        /// <summary> 必須チェック </summary>
        private bool CheckRequired()
        {
            // エラーなし
            return true;
        }

        /// <summary> 整合性チェック </summary>
        private bool CheckConsistency()
        {
            // エラーなし
            return true;
        }

        #endregion

        #endregion

        #region フォームオブジェクトのイベントハンドラ
        /// <summary>
        /// システム設定ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント データ</param>
        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            // ChangeForm may set isCanceled, but this handler does not read it; it only requests
            // the system menu screen.
            bool isCanceled = false;
            // システム設定に遷移
            AppManager.GetInstance().ChangeForm(new Detail.FormTypeData(Common.FormType.SystemMenu), ref isCanceled);
        }
        /// <summary>
        /// ロギング設定ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント データ</param>
        private void btnLoggingSetting_Click(object sender, EventArgs e)
        {
            // Same pattern: the cancel result from the switch to the logging summary is ignored.
            bool isCanceled = false;
            // ロギングサマリ画面に遷移
            AppManager.GetInstance().ChangeForm(new Detail.FormTypeData(Common.FormType.LoggingSummary), ref isCanceled);
        }
        /// <summary>
        /// イベントボタン押下時処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント データ</param>
        private void btnEvent_Click(object sender, EventArgs e)
        {
            // Same pattern for the event summary screen.
            bool isCanceled = false;
            // イベントサマリ画面に遷移
            AppManager.GetInstance().ChangeForm(new Detail.FormTypeData(Common.FormType.EventSummary), ref isCanceled);
        }
        /// <summary>
        /// レポート設定ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント データ</param>
        private void btnReportSetting_Click(object sender, EventArgs e)
        {
            // Same pattern for the report summary screen.
            bool isCanceled = false;
            // レポートサマリ画面に遷移
            AppManager.GetInstance().ChangeForm(new Detail.FormTypeData(Common.FormType.ReportSummary), ref isCanceled);
        }
        /// <summary> 変更があった時に呼ばれるメソッド </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // 画面を更新する。
            RedrawControls(sender);

            // 変更フラグを立てる。
            _isChanged = true;
        }
        /// <summary>
        /// 表示の更新
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        private void RedrawControls(object sender)
        {
        }
        #endregion

    }
}
