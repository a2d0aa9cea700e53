/*
 * A WinForms screen that edits one comment string in the shared DataManager setting data and
 * offers buttons that switch to other screens through AppManager. EnterForm starts an edit, copies
 * StrComment into the text box and clears _isChanged. Typing fires DataChanged, which marks the
 * form changed. LeaveForm writes the text back, runs two checks and then calls Commit. A failed
 * check or an AppException sets isCanceled instead of committing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common; //追加
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;//追加
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;//追加
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;//追加

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
	/// <summary>
	/// ProjectControl の概要の説明です。
	/// </summary>
	public class ExProjectControl : FormControl
	{
        //クラスコード
        private const UInt16 CLASS_CODE = 1025;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpComment;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCommentTextBox txtComment;
        private System.Windows.Forms.PictureBox picSystemSetting;
        private System.Windows.Forms.Label lblSystemSetting;
        private System.Windows.Forms.Button btnSystemSetting;
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.Label lblExEvent;
        private System.Windows.Forms.Button btnExEvent;
        private System.Windows.Forms.PictureBox picExEvent;

//---------------------------------------------------------------
//   ファンクション定義
//---------------------------------------------------------------
#region コンストラクタ

	public ExProjectControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

            //各コントロールの初期化
            txtComment.ItemName = Properties.Resources.ProjectControlTxtCommentItemName;
            // These lines run after InitializeComponent, so they replace the ItemName and any
            // length limit applied by the designer or the resource file.
            txtComment.MaxLength = 2048;
		}

#endregion

#region フォームイベントハンドラ
        /// <summary>
        /// ロード時処理
        /// </summary>
        private void ExProjectControl_Load(object sender, System.EventArgs e)
        {
        }		
#endregion

        //*****************************************************************************/
        // 共通
        //*****************************************************************************/
#region 共通メソッド

        public override void EnterForm()
        {
            // The base class handles entry first, before this screen loads its data.
            base.EnterForm();

            // 編集開始
            DataManager dataManager = DataManager.GetInstance();
            // Pairs with the Commit in LeaveForm, so this edit must be started before any values
            // are loaded or changed.
            dataManager.StartChange();

            // 各コントロールの表示名の設定
            txtComment.Text = dataManager.SettingData.StrComment;

            //各コントロールの有効化状態の設定
            RedrawControls(null);

            //フォーム状態の設定
            _isChanged = false;

        }

        /// <summary>
        /// Signals a refusal by setting isCanceled to true and never resets it to false. A true
        /// value left by the base call therefore stays true.
        /// </summary>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);
            if (!CheckRequired())
            {
                isCanceled =true;
                return;
            }

            //各コントロールの値で設定値を更新
            DataManager dataManager = DataManager.GetInstance();
            // The new text is stored before CheckConsistency runs, so that check sees the edited
            // value and not the old one.
            dataManager.SettingData.StrComment = txtComment.Text;
            //整合性チェック
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }
            //設定値更新
            try
            {
                // Commit is reached only when both checks pass. An AppException from it is caught
                // below instead of propagating to the caller.
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                // Passes this class's code 1025 and a zero detail value to the error dialog.
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }
#endregion
#region プライベートメソッド
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力チェック結果（true：完了、false：未完了）</returns>
        private bool CheckRequired()
        {
            // Returns true unconditionally, so LeaveForm always goes on; required-field rules for
            // the comment would go here.
            return true;
        }
        /// <summary>
        ///  整合性チェック
        /// </summary>
        /// <returns>整合性チェック結果（true：エラーなし、false：エラーあり）</returns>
        private bool CheckConsistency()
        {
            // Returns true unconditionally, so any committed value is accepted as consistent.
            return true;
        }


        private void btnSystemSetting_Click(object sender, System.EventArgs e)
        {
            bool isCanceled;
			isCanceled = false;

            // The isCanceled result from ChangeForm is not read here, so a refused change is
            // silently ignored.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.SystemMenu), ref isCanceled);
        }

        private void btnExEvent_Click(object sender, System.EventArgs e)
        {
            bool isCanceled;
			isCanceled = false;

            // As with the system settings button, the isCanceled result from ChangeForm is
            // ignored.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.ExEventSummary), ref isCanceled);
        }

		/// <summary>
		/// 各コントロールの内容を変更した際のイベントハンドラです
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			//関連するコントロールを再描画します
			RedrawControls(sender);

			// フォーム状態を変更済みにする
			_isChanged = true;
		}

		/// <summary>
		/// Contorlの内容を変更した際の各コントロールの再描画を行います。
		/// </summary>
		private void RedrawControls(object sender)
		{
		}

		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose call; base.Dispose still
			// runs in either case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
            }

            base.Dispose(disposing);
        }
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExProjectControl));
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.txtComment = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCommentTextBox();
            this.lblSystemSetting = new System.Windows.Forms.Label();
            this.btnSystemSetting = new System.Windows.Forms.Button();
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.lblExEvent = new System.Windows.Forms.Label();
            this.btnExEvent = new System.Windows.Forms.Button();
            this.picExEvent = new System.Windows.Forms.PictureBox();
            this.picSystemSetting = new System.Windows.Forms.PictureBox();
            this.grpComment.SuspendLayout();
            this.grpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSystemSetting)).BeginInit();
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
            // grpMenu
            // 
            resources.ApplyResources(this.grpMenu, "grpMenu");
            this.grpMenu.Controls.Add(this.lblExEvent);
            this.grpMenu.Controls.Add(this.btnExEvent);
            this.grpMenu.Controls.Add(this.picExEvent);
            this.grpMenu.Controls.Add(this.btnSystemSetting);
            this.grpMenu.Controls.Add(this.lblSystemSetting);
            this.grpMenu.Controls.Add(this.picSystemSetting);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.TabStop = false;
            // 
            // lblExEvent
            // 
            resources.ApplyResources(this.lblExEvent, "lblExEvent");
            this.lblExEvent.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblExEvent.Name = "lblExEvent";
            // 
            // btnExEvent
            // 
            resources.ApplyResources(this.btnExEvent, "btnExEvent");
            this.btnExEvent.Name = "btnExEvent";
            this.btnExEvent.UseVisualStyleBackColor = true;
            this.btnExEvent.Click += new System.EventHandler(this.btnExEvent_Click);
            // 
            // picExEvent
            // 
            resources.ApplyResources(this.picExEvent, "picExEvent");
            this.picExEvent.Name = "picExEvent";
            this.picExEvent.TabStop = false;
            // 
            // picSystemSetting
            // 
            resources.ApplyResources(this.picSystemSetting, "picSystemSetting");
            this.picSystemSetting.Name = "picSystemSetting";
            this.picSystemSetting.TabStop = false;
            // 
            // ExProjectControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMenu);
            this.Controls.Add(this.grpComment);
            resources.ApplyResources(this, "$this");
            this.Name = "ExProjectControl";
            this.Load += new System.EventHandler(this.ExProjectControl_Load);
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.grpMenu.ResumeLayout(false);
            this.grpMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSystemSetting)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
    }
}
