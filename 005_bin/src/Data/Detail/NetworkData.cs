/*
 * Holds the unit's network settings: how the IP address is assigned, the address, subnet mask and
 * gateway, the DNS server mode and two DNS servers, the host name, and network diagnosis with its
 * send interval, target type and target unit. The constructor fills in usable defaults for address
 * and mask. Clone deep-copies each of the five address objects, keeping nulls as nulls, and copies
 * the other members by value. The copy therefore shares no address object with the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ネットワーク
    /// </summary>
    [Serializable]
    public class NetworkData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4369;
        #region Field

        /// <summary>メンバ変数_IPアドレス種別</summary>
        private IpAddressType _ipAddressType;
        /// <summary>メンバ変数_IPアドレス</summary>
        private IpAddressData _ipAddress;
        /// <summary>メンバ変数_サブネットマスク</summary>
        private IpAddressData _subnetMask;
        /// <summary>メンバ変数_デフォルトゲートウェイ</summary>
        private IpAddressData _defaultGateway;
        /// <summary>メンバ変数_DNSサーバ種別</summary>
        private DnsServerType _dnsServerType;
        /// <summary>メンバ変数_プライマリサーバ</summary>
        private IpAddressData _primaryServer;
        /// <summary>メンバ変数_セカンダリサーバ</summary>
        private IpAddressData _secondaryServer;
        /// <summary>メンバ変数_ホスト名</summary>
        private String _strHostName;
        /// <summary>メンバ変数_ネットワーク診断</summary>
        private bool _bNetworkDiagnosis;
        /// <summary>メンバ変数_送信間隔[秒]</summary>
        private int _iInterval;
        /// <summary>メンバ変数_送信設定</summary>
        private TargetType _targetType;
        /// <summary>メンバ変数_送信先</summary>
        private String _strTargetUnit;
        #endregion 

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkData()
        {
            // Address and DNS are both set to the Specify mode by default.
            _ipAddressType = IpAddressType.Specify;    // IPアドレス種別
            _ipAddress = new IpAddressData();           // IPアドレス
            _subnetMask = new IpAddressData();          // サブネットマスク
            _defaultGateway = new IpAddressData();      // デフォルトゲートウェイ
            _dnsServerType = DnsServerType.Specify;     // DNSサーバ種別
            _primaryServer = new IpAddressData();       // プライマリサーバ
            _secondaryServer = new IpAddressData();     // セカンダリサーバ
            // The host name has a fixed non-empty default. The send target starts empty, with
            // Gateway as the target type.
            _strHostName = "QD81DL96";                  // ホスト名
            _bNetworkDiagnosis = false;                 // ネットワーク診断
            // The send interval is in seconds, so 10 means one send every ten seconds.
            _iInterval = 10;                            // 送信間隔[秒]
            _targetType = TargetType.Gateway;           // 送信設定
            _strTargetUnit = "";                        // 送信先
            // Only the address and subnet mask are enabled here. The gateway and the DNS servers
            // keep whatever state a new IpAddressData has.
            this._ipAddress.BEnabled = true;
            // IPアドレス初期値：(192 : 168 : 1 : 3:0xC0A80103)
            this._ipAddress.UiIpAddress = 192u * 16777216 + 168 * 65536 + 1 * 256 + 3;
            this._subnetMask.BEnabled = true;
            // サブネットマスク初期値：(255 : 255 : 255 : 0:0xFFFFFF00)
            this._subnetMask.UiIpAddress = 255u * 16777216 + 255 * 65536 + 255 * 256 + 0;
        }

        #endregion

        #region Property

        /// <summary>プロパティ_IPアドレス種別</summary>
        public IpAddressType IpAddressType
        {
            get { return this._ipAddressType; }
            set { this._ipAddressType = value; }
        }
        /// <summary>プロパティ_IPアドレス</summary>
        public IpAddressData IpAddress
        {
            get { return this._ipAddress; }
            set { this._ipAddress = value; }
        }
        /// <summary>プロパティ_サブネットマスク</summary>
        public IpAddressData SubnetMask
        {
            get { return this._subnetMask; }
            set { this._subnetMask = value; }
        }
        /// <summary>プロパティ_デフォルトゲートウェイ</summary>
        public IpAddressData DefaultGateway
        {
            get { return this._defaultGateway; }
            set { this._defaultGateway = value; }
        }
        /// <summary>プロパティ_DNSサーバ種別</summary>
        public DnsServerType DnsServerType
        {
            get { return this._dnsServerType; }
            set { this._dnsServerType = value; }
        }
        /// <summary>プロパティ_プライマリサーバ</summary>
        public IpAddressData PrimaryServer
        {
            get { return this._primaryServer; }
            set { this._primaryServer = value; }
        }
        /// <summary>プロパティ_セカンダリサーバ</summary>
        public IpAddressData SecondaryServer
        {
            get { return this._secondaryServer; }
            set { this._secondaryServer = value; }
        }
        /// <summary>プロパティ_ホスト名</summary>
        public String StrHostName
        {
            get { return this._strHostName; }
            set { this._strHostName = value; }
        }
        /// <summary>プロパティ_ネットワーク診断</summary>
        public bool BNetworkDiagnosis
        {
            get { return this._bNetworkDiagnosis; }
            set { this._bNetworkDiagnosis = value; }
        }
        /// <summary>プロパティ_送信間隔[秒]</summary>
        public int IInterval
        {
            get { return this._iInterval; }
            set { this._iInterval = value; }
        }
        /// <summary>プロパティ_送信設定</summary>
        public TargetType TargetType
        {
            get { return this._targetType; }
            set { this._targetType = value; }
        }
        /// <summary>プロパティ_送信先</summary>
        public String StrTargetUnit
        {
            get { return this._strTargetUnit; }
            set { this._strTargetUnit = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 複製します
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            NetworkData ret = new NetworkData();
            ret.IpAddressType = this._ipAddressType;
            // The same null-or-clone pattern repeats for all five address objects, so a null
            // address in the source gives null in the copy instead of throwing.
            if (this._ipAddress != null)
                ret.IpAddress = (IpAddressData)this._ipAddress.Clone();
            else
                ret.IpAddress = null;
            if (this._subnetMask != null)
                ret.SubnetMask = (IpAddressData)this._subnetMask.Clone();
            else
                ret.SubnetMask = null;
            if (this._defaultGateway != null)
                ret.DefaultGateway = (IpAddressData)this._defaultGateway.Clone();
            else
                ret.DefaultGateway = null;
            ret.DnsServerType = this._dnsServerType;
            if (this._primaryServer != null)
                ret.PrimaryServer = (IpAddressData)this._primaryServer.Clone();
            else
                ret.PrimaryServer = null;
            if (this._secondaryServer != null)
                ret.SecondaryServer = (IpAddressData)this._secondaryServer.Clone();
            else
                ret.SecondaryServer = null;
            // The remaining members are strings, bools, ints and enums, so plain assignment
            // already makes them independent.
            ret.StrHostName = this._strHostName;
            ret.BNetworkDiagnosis = this._bNetworkDiagnosis;
            ret.IInterval = this._iInterval;
            ret.TargetType = this._targetType;
            ret.StrTargetUnit = this._strTargetUnit;
            return ret;
        }
        #endregion
    }
}
