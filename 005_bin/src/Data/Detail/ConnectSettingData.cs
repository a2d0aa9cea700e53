/*
 * Holds the connection settings for reaching a unit: connection type, target address, whether
 * authentication is used, the user name and password, and an enabled flag. Besides plain
 * accessors, it derives three views from that state. These are a System.Net.IPAddress built from
 * the packed 32-bit address, the matching connection type of the unit-connection library, and two
 * status-bar strings. Clone returns a copy whose address object is cloned as well, so changing the
 * copy's address does not reach the original.
 */
using System;
using GalleRex.HsDataLoggerUnit;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Net;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 接続設定情報
    /// </summary>
    [Serializable]
    public class ConnectSettingData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4364;
        #region Field

        /// <summary>メンバ変数_接続種別</summary>
        private ConnectType _connectType;
        /// <summary>メンバ変数_接続先IPアドレス</summary>
        private IpAddressData _connectIpAddress;
        /// <summary>メンバ変数_認証可否</summary>
        private bool _bCertify;
        /// <summary>メンバ変数_ユーザー名</summary>
        private String _strUserName;
        /// <summary>メンバ変数_パスワード</summary>
        private String _strPassword;
        /// <summary>メンバ変数_ステーションNo#46017を有効にするかどうか</summary>
        private bool _bEnabled;
        #endregion
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectSettingData()
        {
            // Defaults are an IP connection with a fresh address object, no authentication, empty
            // credentials and the flag off. Clone starts from these defaults and then overwrites
            // every field.
            _connectType = ConnectType.Ip;  // 接続種別
            _connectIpAddress = new IpAddressData();    // 接続先IPアドレス
            _bCertify = false;          // 認証可否
            _strUserName = "";          // ユーザ名
            _strPassword = "";          // パスワード
            _bEnabled = false;          // ステーションNo#46017を有効にするかどうか
        }
        #endregion
        #region Property
        /// <summary>プロパティ_接続種別</summary>
        public ConnectType ConnectType
        {
            get { return this._connectType; }
            set { this._connectType = value; }
        }
        /// <summary>プロパティ_接続先IPアドレス</summary>
        public IpAddressData ConnectIpAddress
        {
            get { return this._connectIpAddress; }
            set { this._connectIpAddress = value; }
        }
        /// <summary>プロパティ_認証可否</summary>
        public bool BCertify
        {
            get { return this._bCertify; }
            set { this._bCertify = value; }
        }
        /// <summary>プロパティ_ユーザー名</summary>
        public String StrUserName
        {
            get { return this._strUserName; }
            set { this._strUserName = value; }
        }
        /// <summary>プロパティ_パスワード</summary>
        public String StrPassword
        {
            get { return this._strPassword; }
            set { this._strPassword = value; }
        }
        /// <summary>プロパティ_ステーションNo#46017を有効にするかどうか</summary>
        public bool BEnabled
        {
            get { return this._bEnabled; }
            set { this._bEnabled = value; }
        }
        /// <summary>プロパティ_IPアドレス(System標準)</summary>
        public IPAddress IpAddress
        {
            get
            {
                IPAddress ret;
                // 複合数値をByte配列にする。
                Byte[] tmp;
                // This reads ConnectIpAddress without a null check, so the address object must be
                // set before the getter is used, even though Clone can carry a null address.
                UInt32 ui = _connectIpAddress.UiIpAddress;
                Byte[] ByteArray = new Byte[4];
                UInt32 maskUInt = 0x000000ff;
                for (int i = 0; i < 4; i++)
                {
                    // The shift is 24, 16, 8 and then 0 bits, and the mask keeps one byte each
                    // time, so the most significant byte comes first. For example, 0xC0A80103
                    // gives {192, 168, 1, 3}, and the four-byte array makes the IPv4 address
                    // 192.168.1.3.
                    ByteArray[i] = (Byte)((ui >> (8 * (4 - i - 1))) & maskUInt);
                }
                tmp = ByteArray;
                ret = new IPAddress(tmp);
                return ret;
            }
        }
        /// <summary>プロパティ_ユニット接続の接続種別(GalleRex.HsDataLoggerUnit.dll)</summary>
        public UnitConnectType UnitConnectType
        {
            get
            {
                // Ip maps to IP_ADDRESS and Direct maps to ETHER_DIRECT. Any other ConnectType
                // value falls back to IP_ADDRESS.
                if (_connectType == ConnectType.Ip)
                    return UnitConnectType.IP_ADDRESS;
                else if (_connectType == ConnectType.Direct)
                    return UnitConnectType.ETHER_DIRECT;
                else
                    return UnitConnectType.IP_ADDRESS;
            }
        }
        /// <summary>プロパティ_ステータスバー接続情報欄表示用の文字列IPアドレス情報</summary>
        public String StrStatusBarIpAddress
        {
            get
            {
                // Only the Ip type shows the address. Every other type, Direct included, shows the
                // fixed direct-connection text and ignores the stored address.
                if (_connectType == ConnectType.Ip)
                    // NOTE：安全のためスペースを除外
                    return String.Format(P.Resources.StatusBarIpAddressFormat, _connectIpAddress.StrIpAddress.Replace(" ", ""));
                else
                    return P.Resources.ConnectTypeDirectText;
            }
        }
        /// <summary>プロパティ_ステータスバー接続情報欄表示用の文字列ユーザー名</summary>
        public String StrStatusBarUserName
        {
            get
            {
                // Both branches use the same format resource. When authentication is off, the
                // "none" text is shown even if a user name is stored.
                if (this.BCertify)
                    return String.Format(P.Resources.StatusBarUserNameFormat, _strUserName);
                else
                    return String.Format(P.Resources.StatusBarUserNameFormat, P.Resources.ConnectSettingDataUserNameNoneText);
            }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 複製します
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            ConnectSettingData ret = new ConnectSettingData();
            ret.ConnectType = this._connectType;
            // A null address stays null in the copy. Strings are copied by reference, which is
            // safe because strings are immutable.
            if (this._connectIpAddress != null)
                ret.ConnectIpAddress = (IpAddressData)this._connectIpAddress.Clone();
            else
                ret.ConnectIpAddress = null;
            ret.BCertify = this._bCertify;
            ret.StrUserName = this._strUserName;
            ret.StrPassword = this._strPassword;
            ret.BEnabled = this._bEnabled;
            return ret;
        }

        #endregion
    }
}
