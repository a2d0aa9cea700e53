/*
 * Holds mail sending settings. These are an array of detail entries (sixteen empty slots to
 * start), SMTP and POP server names and ports, a sender address, an authentication choice with
 * user name and password, and a resend option with a buffer count. StrAuthenticationTypeText turns
 * the authentication flag and type into one display string for a list view. Clone builds a fresh
 * MailData, clones each non-null detail entry and copies every other field, so edits to the copy's
 * array do not reach the original.
 */
using System.Diagnostics;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// Mailクラス
    /// </summary>
    [Serializable]
    public class MailData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1115;

        #region フィールド

        /// <summary>
        /// Detail entries start as 16 null slots; the setter may replace the array with one of any
        /// length.
        /// </summary>
        private MailDetailData[] _mailDetailDataArray;
        private string _strSmtpServerName;
        /// <summary>
        /// Port type and custom port value are stored separately, and this class never chooses
        /// between them.
        /// </summary>
        private SmtpPortType _iSmtpPortType;
        private int _iSmtpPortOther;
        private string _strMailAddress;
        /// <summary>
        /// The authentication flag gates _authenticationType. The type is kept even while the flag
        /// is off, and only StrAuthenticationTypeText reads it, and only when the flag is on.
        /// </summary>
        private bool _bAuthentication;
        private AuthenticationType _authenticationType;
        private string _strUserName;
        private string _strPassword;
        private string _strPopServerName;
        private PopPortType _iPopPortType;
        private int _iPopPortOther;
        private bool _bResend;
        /// <summary>
        /// Resend buffer count, default 100; no range is enforced here.
        /// </summary>
        private int _iResendBuffer;
        
        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public MailData()
        {
            this._mailDetailDataArray = new MailDetailData[16];
            this._strSmtpServerName = "";
            this._iSmtpPortType = SmtpPortType.Normal;
            // 25 and 110 are the well-known SMTP and POP3 ports.
            this._iSmtpPortOther = 25;
            this._strMailAddress = "";
            this._bAuthentication = false;
            this._authenticationType = AuthenticationType.SmtpAuth;
            this._strUserName = "";
            this._strPassword = "";
            this._strPopServerName = "";
            this._iPopPortType = PopPortType.Normal;
            this._iPopPortOther = 110;
            this._bResend = false;
            this._iResendBuffer = 100;
        }

        #endregion

        #region パブリック メソッド

        #region プロパティ

        /// <summary>
        /// メール詳細
        /// </summary>
        public MailDetailData[] MailDetailDataArray
        {
            get { return this._mailDetailDataArray; }
            set { this._mailDetailDataArray = value; }
        }

        /// <summary>
        /// SMTPサーバ名
        /// </summary>
        public string StrSmtpServerName
        {
            get { return this._strSmtpServerName; }
            set { this._strSmtpServerName = value; }
        }

        /// <summary>
        /// SMTPポート設定
        ///     ON:その他、OFF:通常
        /// </summary>
        public SmtpPortType ISmtpPortType
        {
            get { return this._iSmtpPortType; }
            set { this._iSmtpPortType = value; }
        }

        /// <summary>
        /// SMTPポート設定値
        /// </summary>
        public int ISmtpPortOther
        {
            get { return this._iSmtpPortOther; }
            set { this._iSmtpPortOther = value; }
        }

        /// <summary>
        /// 送信元E-mailアドレス
        /// </summary>
        public string StrMailAddress
        {
            get { return this._strMailAddress; }
            set { this._strMailAddress = value; }
        }

        /// <summary>
        /// 認証の設定
        /// </summary>
        public bool BAuthentication
        {
            get { return this._bAuthentication; }
            set { this._bAuthentication = value; }
        }

        /// <summary>
        /// 認証の種別
        /// </summary>
        public AuthenticationType AuthenticationType
        {
            get { return this._authenticationType; }
            set { this._authenticationType = value; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string StrUserName
        {
            get { return this._strUserName; }
            set { this._strUserName = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string StrPassword
        {
            get { return this._strPassword; }
            set { this._strPassword = value; }
        }

        /// <summary>
        /// POPサーバ名
        /// </summary>
        public string StrPopServerName
        {
            get { return this._strPopServerName; }
            set { this._strPopServerName = value; }
        }

        /// <summary>
        /// POPポート設定
        ///     ON:その他、OFF:通常
        /// </summary>
        public PopPortType IPopPortType
        {
            get { return this._iPopPortType; }
            set { this._iPopPortType = value; }
        }

        /// <summary>
        /// POPポート設定値
        /// </summary>
        public int IPopPortOther
        {
            get { return this._iPopPortOther; }
            set { this._iPopPortOther = value; }
        }

        /// <summary>
        /// 再送信機能
        /// </summary>
        public bool BResend
        {
            get { return this._bResend; }
            set { this._bResend = value; }
        }

        /// <summary>
        /// 再送信保存バッファ件数
        /// </summary>
        public int IResendBuffer
        {
            get { return this._iResendBuffer; }
            set { this._iResendBuffer = value; }
        }

        /// <summary>
        /// 認証文字列取得(ListView用)
        /// </summary>
        public string StrAuthenticationTypeText
        {
            get
            {
                // With authentication off, the result is always the none text, whatever
                // _authenticationType holds.
                if (this._bAuthentication)
                {
                    if (this._authenticationType == AuthenticationType.SmtpAuth)
                    {
                        return Properties.Resources.AuthenticationTypeSmtpAuthText;
                    }
                    else if (this._authenticationType == AuthenticationType.PopBeforSmtp)
                    {
                        return Properties.Resources.AuthenticationTypePopBeforSmtpText;
                    }
                    else
                    {
                        // An unknown type stops in the debugger in debug builds. In release builds
                        // Debug.Assert is removed and the code falls through to the none text
                        // below.
                        Debug.Assert(false, "想定外の認証設定値");
                    }
                }

                return Properties.Resources.AuthenticationTypeNoneText;
            }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MailDetailData配列部はディープコピーを行う。
            MailData mailDataClone = new MailData();
            // The copy array takes the source length, and the source array must not be null here.
            mailDataClone.MailDetailDataArray = new MailDetailData[this._mailDetailDataArray.Length];
            for (int index = 0; index < this._mailDetailDataArray.Length; index++)
            {
                // Null slots stay null. Each filled slot gets the result of its own Clone, cast
                // back to MailDetailData.
                if (this._mailDetailDataArray[index] != null)
                {
                    mailDataClone.MailDetailDataArray[index] = (MailDetailData)this._mailDetailDataArray[index].Clone();
                }
                else
                {
                    mailDataClone.MailDetailDataArray[index] = null;
                }
            }
            // The remaining thirteen values are plain copies, and shared strings are harmless
            // because strings are immutable. A new field must be added here, or the clone keeps
            // the constructor default.
            mailDataClone.StrSmtpServerName = this._strSmtpServerName;
            mailDataClone.ISmtpPortType = this._iSmtpPortType;
            mailDataClone.ISmtpPortOther = this._iSmtpPortOther;
            mailDataClone.StrMailAddress = this._strMailAddress;
            mailDataClone.BAuthentication = this._bAuthentication;
            mailDataClone.AuthenticationType = this._authenticationType;
            mailDataClone.StrUserName = this._strUserName;
            mailDataClone.StrPassword = this._strPassword;
            mailDataClone.StrPopServerName = this._strPopServerName;
            mailDataClone.IPopPortType = this._iPopPortType;
            mailDataClone.IPopPortOther = this._iPopPortOther;
            mailDataClone.BResend = this._bResend;
            mailDataClone.IResendBuffer = this._iResendBuffer;
            return mailDataClone;
        }

        #endregion

        #endregion
    }
}
