using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// メール内容の確認画面：設定から組み立てた宛先・件名・本文を表示する（DataManager.GetMailContentConfirm*）
    /// </summary>
    public class MailContentConfirmForm : DialogForm
    {
        private SettingType _settingType = SettingType.None;
        private int _settingIndex = -1;
        private MailType _mailType = MailType.EventMail;
        private TextBox txtDestination;
        private TextBox txtSubject;
        private TextBox txtBody;
        private Button btnClose;

        public MailContentConfirmForm()
        {
            this.txtDestination = new TextBox();
            this.txtSubject = new TextBox();
            this.txtBody = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            foreach (TextBox box in new TextBox[] { this.txtDestination, this.txtSubject, this.txtBody })
            {
                box.ReadOnly = true;
                box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.Controls.Add(box);
            }
            this.txtDestination.Location = new Point(8, 8);
            this.txtDestination.Size = new Size(464, 20);
            this.txtSubject.Location = new Point(8, 34);
            this.txtSubject.Size = new Size(464, 20);
            this.txtBody.Location = new Point(8, 60);
            this.txtBody.Size = new Size(464, 240);
            this.txtBody.Multiline = true;
            this.txtBody.ScrollBars = ScrollBars.Both;
            this.txtBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnClose.Text = "OK";
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(397, 308);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(480, 340);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = this.btnClose;
            this.DialogCancelButton = this.btnClose;
            this.ResumeLayout(false);
            this.Load += delegate
            {
                this.txtDestination.Text = DataManager.GetMailContentConfirmDestination(this._settingType, this._settingIndex, this._mailType);
                this.txtSubject.Text = DataManager.GetMailContentConfirmSubject(this._settingType, this._settingIndex, this._mailType);
                this.txtBody.Text = (DataManager.GetMailContentConfirmBody(this._settingType, this._settingIndex, this._mailType) ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            };
        }

        /// <summary>設定種別</summary>
        public SettingType SettingType
        {
            get { return this._settingType; }
            set { this._settingType = value; }
        }

        /// <summary>設定番号</summary>
        public int SettingIndex
        {
            get { return this._settingIndex; }
            set { this._settingIndex = value; }
        }

        /// <summary>メール種別</summary>
        public MailType MailType
        {
            get { return this._mailType; }
            set { this._mailType = value; }
        }
    }
}
