using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 設定画面（SettingControl）をダイアログで開く（帳票レイアウトの Excel 連携から使う）。
    /// 表示時に EnterForm、OK で LeaveForm（エラーなら閉じない）。
    /// </summary>
    public class SettingDialogForm : DialogForm
    {
        private readonly SettingControl settingControl;
        private bool _isReportLayoutRef = false;

        protected SettingDialogForm(SettingControl settingControl)
        {
            this.settingControl = settingControl;
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SuspendLayout();
            settingControl.Dock = DockStyle.Fill;
            this.Controls.Add(settingControl);
            this.Controls.Add(buttons);
            this.ClientSize = new Size(Math.Max(settingControl.Width, 640), Math.Max(settingControl.Height, 480) + buttons.Height);
            ok.Location = new Point(this.ClientSize.Width - 168, 6);
            cancel.Location = new Point(this.ClientSize.Width - 84, 6);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Resources.MessageBoxCaption;
            this.DialogAcceptButton = ok;
            this.DialogCancelButton = cancel;
            this.ResumeLayout(false);
            this.Shown += delegate { this.settingControl.EnterForm(); };
            this.FormClosing += new FormClosingEventHandler(this.form_FormClosing);
        }

        /// <summary>Excel 連携から開く場合 true：最前面に表示する</summary>
        public bool IsReportLayoutRef
        {
            get { return this._isReportLayoutRef; }
            set
            {
                this._isReportLayoutRef = value;
                this.TopMost = value;
            }
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                bool isCanceled = false;
                this.settingControl.LeaveForm(ref isCanceled);
                e.Cancel = isCanceled;
            }
        }
    }

    /// <summary>ロギング設定のダイアログ</summary>
    public class LoggingForm : SettingDialogForm
    {
        private readonly LoggingControl control;

        public LoggingForm() : this(new LoggingControl())
        {
        }

        private LoggingForm(LoggingControl control) : base(control)
        {
            this.control = control;
        }

        /// <summary>ロギング設定番号</summary>
        public int SettingIndex
        {
            get { return this.control.SettingIndex; }
            set { this.control.SettingIndex = value; }
        }
    }

    /// <summary>イベント設定のダイアログ</summary>
    public class EventForm : SettingDialogForm
    {
        private readonly EventControl control;

        public EventForm() : this(new EventControl())
        {
        }

        private EventForm(EventControl control) : base(control)
        {
            this.control = control;
        }

        /// <summary>イベント設定番号</summary>
        public int SettingIndex
        {
            get { return this.control.SettingIndex; }
            set { this.control.SettingIndex = value; }
        }
    }
}
