/*
 * Holds the settings for an FTP transfer: server name, login user and password, target directory,
 * and FTP mode. All members are strings or an enum, so Clone's member-wise copy gives an object
 * that shares nothing mutable with the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// FTP情報
    /// </summary>
    [Serializable]
    public class FtpData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4372;

        #region Field

        /// <summary>メンバ変数_FTPサーバ名</summary>
        private String _strFtpServerName;
        /// <summary>メンバ変数_ログインユーザー名</summary>
        private String _strLoginUserName;
        /// <summary>メンバ変数_ログインパスワード</summary>
        private String _strLoginPassword;
        /// <summary>メンバ変数_ディレクトリ</summary>
        private String _strDirectry;
        /// <summary>メンバ変数_FTPモード情報</summary>
        private FtpModeType _ftpModeType;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FtpData()
        {
            // Server and credentials start empty, so a new object holds no usable connection until
            // they are set.
            _strFtpServerName = "";     // FTPサーバ名
            _strLoginUserName = "";     // ログインユーザー名
            _strLoginPassword = "";     // ログインパスワード
            // The directory starts as "/" rather than empty, so a fresh object already has a path
            // beginning with a slash.
            _strDirectry = "/";
            // Port mode is the default transfer mode.
            _ftpModeType = FtpModeType.Port;    // FTPモード情報
        }
        #endregion

        #region Property

        /// <summary>プロパティ_FTPサーバ名</summary>
        public String StrFtpServerName
        {
            get { return this._strFtpServerName; }
            set { this._strFtpServerName = value; }
        }
        /// <summary>プロパティ_ログインユーザー名</summary>
        public String StrLoginUserName
        {
            get { return this._strLoginUserName; }
            set { this._strLoginUserName = value; }
        }
        /// <summary>プロパティ_ログインパスワード</summary>
        public String StrLoginPassword
        {
            get { return this._strLoginPassword; }
            set { this._strLoginPassword = value; }
        }
        /// <summary>プロパティ_ディレクトリ</summary>
        public String StrDirectry
        {
            get { return this._strDirectry; }
            set { this._strDirectry = value; }
        }
        /// <summary>プロパティ_FTPモード情報</summary>
        public FtpModeType FtpModeType
        {
            get { return this._ftpModeType; }
            set { this._ftpModeType = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// オブジェクトの複製
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            // Strings are shared by reference, which is safe because strings are immutable.
            return new FtpData()
            {
                StrFtpServerName = _strFtpServerName,
                StrLoginUserName = _strLoginUserName,
                StrLoginPassword = _strLoginPassword,
                StrDirectry = _strDirectry,
                FtpModeType = _ftpModeType
            };
        }
        #endregion
    }
}
