/*
 * Read-only dialog that shows the destination, subject and body DataManager builds for a setting
 * type, a setting index and a mail type. All three properties must be set before the form loads.
 */
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// メール内容の確認画面：設定から組み立てた宛先・件名・本文を表示する（DataManager.GetMailContentConfirm*）
    /// </summary>
    public partial class MailContentConfirmForm : DialogForm
    {
        /// <summary>
        /// If the caller sets nothing, the defaults None and -1 are passed to DataManager
        /// unchanged.
        /// </summary>
        private SettingType _settingType = SettingType.None;
        private int _settingIndex = -1;
        private MailType _mailType = MailType.EventMail;
        public MailContentConfirmForm()
        {
            InitializeComponent();
            this.Text = Resources.MessageBoxCaption;
            // The single close button handles both Enter and Escape.
            this.DialogAcceptButton = this.btnClose;
            this.DialogCancelButton = this.btnClose;
            // The text is fetched on Load rather than in the constructor, so property values set
            // after construction are used.
            this.Load += delegate
            {
                this.txtDestination.Text = DataManager.GetMailContentConfirmDestination(this._settingType, this._settingIndex, this._mailType);
                this.txtSubject.Text = DataManager.GetMailContentConfirmSubject(this._settingType, this._settingIndex, this._mailType);
                // A null body shows as empty. Line endings are normalized in two steps so mixed
                // input ends as CRLF without doubling; for example "a\r\nb\nc" becomes
                // "a\r\nb\r\nc".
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
