/*
 * A text box for one number: keystrokes are limited to digits, a dot and backspace, and whole
 * entries are validated by DataManager.CheckNumberExNormalLogging. IntValue converts between the
 * text and an int through DataManager, and reads and writes backupEnabled instead of Text while
 * the control is disabled. A successful Check writes IntValue back to itself, so the entry is
 * reformatted through the setter.
 */
using System;

using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    //一般データ（ロギング・ズーム）用テキストボックス
    public class CustomExNormalLoggingTextBox : CustomCharTextBox
    {
        //クラスコード
        private const ushort CLASS_CODE = 512;

        private System.ComponentModel.IContainer components;

        //一般データ（ロギング・ズーム）用テキストボックスRクラスコンストラクタ
        public CustomExNormalLoggingTextBox()
        {
            InitializeComponent();
        }

        // - 派生ボックスメソッド -
        // 文字描画
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        // キー入力チェック
        protected override bool KeyCheck(char c)
        {
            // Each typed character is matched on its own, so a '-', a letter or a space is refused
            // while digits, '.' and backspace pass.
            return System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), "[0-9.\b]");

        }

        //入力値チェック
        protected override AppCheckResult Check(string text)
        {
            int bits = 0;

            DataManagerCheckResult result = DataManager.CheckNumberExNormalLogging(text, out bits);

            //エラーが無かったら値変更イベントを発行
            if (!result.IsError)
            {
                // Self-assignment is a round trip: the getter parses the current text and the
                // setter formats that number again and stores it.
                IntValue = IntValue;
            }

            return result;
        }

        #region 値プロパティ
        /// <summary>
        /// 整数型で指定された値を返します。
        /// </summary>
        /// <value>整数型で指定された値</value>
        public int IntValue
        {
            get
            {
                String text;

                // While disabled, the value is kept in backupEnabled rather than Text, so both
                // getter and setter switch on Enabled.
                if (Enabled)
                    text = Text;
                else
                    text = backupEnabled;

                return DataManager.GetExNormalLoggingValue(text);
            }
            set
            {
                String text = DataManager.GetExNormalLoggingValueText(value);

                int bits;
                // The formatted text is checked again, and if it fails the box is cleared instead
                // of keeping an invalid value.
                AppCheckResult result
                    = DataManager.CheckNumberExNormalLogging(text, out bits);

                //エラー値は全消去してセットし直し
                if (result.IsError)
                    text = "";

                if (Enabled)
                    Text = text;
                else
                    backupEnabled = text;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomExNormalLoggingTextBox));
            this.SuspendLayout();
            // 
            // CustomExNormalLoggingTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

    }
}
