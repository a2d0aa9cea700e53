/*
 * Holds one application error as a code plus title, detail and measure texts, and shows it to the
 * user in a message box. The title always leads the message; the detail and measure parts, each
 * prefixed by a resource label, are added only when they are non-empty. The error code's GuiIconId
 * picks the icon and, in the overloads that take no buttons argument, also the button set. The
 * overloads with and without an owner window build the same text and differ only in which
 * CustomMessageBox.Show overload receives it.
 */
using System;
using System.Text;
using GalleRex.QD81DL96.HSDLUtilBase.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil
{
    /// <summary>
    /// エラークラス。
    /// </summary>
    public class AppError
    {
        /// <summary>
        /// CLASS_CODE：クラス(AppError)コード(1byte)
        /// </summary>
        private  const UInt16 CLASS_CODE = 3;

        /// <summary>
        /// エラーコード(int)
        /// </summary>
        protected AppErrorCode _errorCode;

        /// <summary>
        /// エラーメッセージ(タイトル用文字列)(string)
        /// </summary>
        protected string _errorTitle;

        /// <summary>
        /// エラーメッセージ(詳細用文字列)(string)
        /// </summary>
        protected string _errorDetail;

        /// <summary>
        /// エラーメッセージ(措置用文字列)(string)
        /// </summary>
        protected string _errorMeasure;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorTitle">エラーメッセージ(タイトル用文字列)</param>
        public AppError(AppErrorCode errorCode, string errorTitle)
        {
            // Only the code and title are set here. Detail and measure stay null, so
            // ShowMessageBox shows the title alone followed by the closing CRLF.
            _errorCode = errorCode;
            _errorTitle = errorTitle;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorTitle">エラーメッセージ(タイトル用文字列)</param>
        /// <param name="errorDetail">エラーメッセージ(詳細用文字列)</param>
        /// <param name="errorMeasure">エラーメッセージ(措置用文字列)</param>
        public AppError(AppErrorCode errorCode, string errorTitle, string errorDetail, string errorMeasure)
        {
            // Any of the three texts may be null or empty. ShowMessageBox tests detail and measure
            // with IsNullOrEmpty and leaves out each one that is.
            _errorCode = errorCode;
            _errorTitle = errorTitle;
            _errorDetail = errorDetail;
            _errorMeasure = errorMeasure;
        }

        /// <summary>
        /// エラーコードを取得する
        /// </summary>
        public AppErrorCode ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// エラーメッセージ(タイトル用文字列)を取得する
        /// </summary>
        public string ErrorTitle
        {
            get { return _errorTitle; }
        }

        /// <summary>
        /// エラーメッセージ(詳細用文字列)を取得する
        /// </summary>
        public string ErrorDetail
        {
            get { return _errorDetail; }
        }

        /// <summary>
        /// エラーメッセージ(措置用文字列)を取得する
        /// </summary>
        public string ErrorMeasure
        {
            get { return _errorMeasure; }
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        /// <returns>選択したボタンの結果を返す</returns>
        public System.Windows.Forms.DialogResult ShowMessageBox()
        {
            System.Windows.Forms.MessageBoxButtons buttons;
            // GuiIconId is cast to GuiIconIdType. Question gets OK and Cancel, so the caller can
            // read a choice from the returned DialogResult. Every other value gets OK alone,
            // including values outside the enum.
            switch ((GuiIconIdType)ErrorCode.GuiIconId)
            {
                case GuiIconIdType.Question:
                    buttons = System.Windows.Forms.MessageBoxButtons.OKCancel;
                    break;

                default:
                    buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    break;
            }

            // Delegates to the buttons overload, which builds the text and picks the icon from the
            // same GuiIconId.
            return ShowMessageBox(buttons);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        /// <param name="buttons">メッセージボックスに表示するボタンを指定します。</param>
        /// <returns>選択したボタンの結果を返す</returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(System.Windows.Forms.MessageBoxButtons buttons)
        {
            // The message is built in a fixed order: title, one separator if any extra part
            // follows, the detail block, the measure block, then CRLF.
            System.Text.StringBuilder sbErrorMessage = new System.Text.StringBuilder();
            sbErrorMessage.Append(ErrorTitle);
            // The leading separator is added once when either detail or measure is present, so a
            // title-only error gets none. Example: title T, detail D, no measure gives T, the
            // separator, then the formatted detail block, then CRLF.
            if (!String.IsNullOrEmpty(ErrorDetail) || !String.IsNullOrEmpty(ErrorMeasure))
            {
                sbErrorMessage.Append("\\r");
            }
            if (!String.IsNullOrEmpty(ErrorDetail))
            {
                // Detail is prefixed by the MessageDetailText resource label and measure by
                // MessageMeasureText, and detail always comes before measure.
                sbErrorMessage.Append(string.Format("\\r{0}\\t{1}", Properties.Resources.MessageDetailText, ErrorDetail));
            }
            if (!String.IsNullOrEmpty(ErrorMeasure))
            {
                sbErrorMessage.Append(string.Format("\\r{0}\\t{1}", Properties.Resources.MessageMeasureText, ErrorMeasure));
            }
            // A CRLF closes every message, whether or not detail and measure were added.
            sbErrorMessage.Append("\r\n");
            // The icon follows GuiIconId: Error maps to Hand, Warning to Exclamation, Information
            // to Asterisk and Question to Question, and any other value shows no icon. The buttons
            // argument is passed through unchanged, so a caller can pair any icon with any button
            // set.
            switch ((GuiIconIdType)ErrorCode.GuiIconId)
            {
                case GuiIconIdType.Error:
                    return CustomMessageBox.Show(sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Hand);
                case GuiIconIdType.Warning:
                    return CustomMessageBox.Show(sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Exclamation);
                case GuiIconIdType.Information:
                    return CustomMessageBox.Show(sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Asterisk);
                case GuiIconIdType.Question:
                    return CustomMessageBox.Show(sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Question);
                default:
                    return CustomMessageBox.Show(sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.None);
                
            }
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        /// <param name="owner">ダイアログを表示する所有者を表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <returns>選択したボタンの結果を返す</returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(System.Windows.Forms.IWin32Window owner)
        {
            System.Windows.Forms.MessageBoxButtons buttons;
            switch ((GuiIconIdType)ErrorCode.GuiIconId)
            {
                case GuiIconIdType.Question:
                    buttons = System.Windows.Forms.MessageBoxButtons.OKCancel;
                    break;

                default:
                    buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    break;
            }

            // Chooses buttons the same way as the overload without an owner, then passes the owner
            // on so the dialog belongs to that window.
            return ShowMessageBox(owner, buttons);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        /// <param name="owner">ダイアログを表示する所有者を表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="buttons">メッセージボックスに表示するボタンを指定します。</param>
        /// <returns>選択したボタンの結果を返す</returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.MessageBoxButtons buttons)
        {
            // Builds the text exactly as the buttons overload without an owner does. Change both
            // together, or the same error will read differently depending on which overload is
            // used.
            System.Text.StringBuilder sbErrorMessage = new System.Text.StringBuilder();
            sbErrorMessage.Append(ErrorTitle);
            if (!String.IsNullOrEmpty(ErrorDetail) || !String.IsNullOrEmpty(ErrorMeasure))
            {
                sbErrorMessage.Append("\\r");
            }
            if (!String.IsNullOrEmpty(ErrorDetail))
            {
                sbErrorMessage.Append(string.Format("\\r{0}\\t{1}", Properties.Resources.MessageDetailText, ErrorDetail));
            }
            if (!String.IsNullOrEmpty(ErrorMeasure))
            {
                sbErrorMessage.Append(string.Format("\\r{0}\\t{1}", Properties.Resources.MessageMeasureText, ErrorMeasure));
            }
            sbErrorMessage.Append("\r\n");
            switch ((GuiIconIdType)ErrorCode.GuiIconId)
            {
                case GuiIconIdType.Error:
                    // Each branch differs from the overload without an owner only in passing owner
                    // as the first argument.
                    return CustomMessageBox.Show(owner, sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Hand);
                case GuiIconIdType.Warning:
                    return CustomMessageBox.Show(owner, sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Exclamation);
                case GuiIconIdType.Information:
                    return CustomMessageBox.Show(owner, sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Asterisk);
                case GuiIconIdType.Question:
                    return CustomMessageBox.Show(owner, sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.Question);
                default:
                    return CustomMessageBox.Show(owner, sbErrorMessage.ToString(), Properties.Resources.MessageBoxCaption, buttons, System.Windows.Forms.MessageBoxIcon.None);


            }
        }
    }
}
