/*
 * Holds one device description. It covers the full device text and its format, two flags, the
 * number, bit and digit values, a device type, a recommended maximum count, and the same text
 * split into link, digit, number and bit pieces. The class only stores these values and does no
 * parsing or checking itself, so callers keep the string pieces and numeric fields consistent. The
 * constructor gives every string an empty value and every number zero, and Clone copies all
 * thirteen fields into a new instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// デバイス情報クラス
    /// </summary>
    [Serializable]
    public class DeviceInfo : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x110C;

        #region プロパティ

        // デバイス
        private string _strDevice;
        /// <summary>
        /// Each property is a plain get/set pair over the backing field declared just above it,
        /// with no validation.
        /// </summary>
        public string StrDevice
        {
            get { return this._strDevice; }
            set { this._strDevice = value; }
        }
        // デバイスフォーマット
        private string _strDeviceFormat;
        public string StrDeviceFormat
        {
            get { return this._strDeviceFormat; }
            set { this._strDeviceFormat = value; }
        }
        // 標準のみ設定下限値オーバー
        private bool _bNormalOnly;
        public bool BNormalOnly
        {
            get { return this._bNormalOnly; }
            set { this._bNormalOnly = value; }
        }
        // ビット表現
        private bool _bBitExpression;
        public bool BBitExpression
        {
            get { return this._bBitExpression; }
            set { this._bBitExpression = value; }
        }
        // デバイス番号
        private int _iDeviceNo;
        /// <summary>
        /// The numeric device number is independent of StrDevicePartsNo; setting one does not
        /// update the other.
        /// </summary>
        public int IDeviceNo
        {
            get { return this._iDeviceNo; }
            set { this._iDeviceNo = value; }
        }
        // ビット専用デバイス用ビット番号
        private int _iDeviceBit;
        public int IDeviceBit
        {
            get { return this._iDeviceBit; }
            set { this._iDeviceBit = value; }
        }
        // 文字列長
        private int _iDeviceDegit;
        public int IDeviceDegit
        {
            get { return this._iDeviceDegit; }
            set { this._iDeviceDegit = value; }
        }
        // デバイス名称タイプ
        private DeviceType _deviceType;
        public DeviceType DeviceType
        {
            get { return this._deviceType; }
            set { this._deviceType = value; }
        }
        // 推奨最大要素数
        private int _iDeviceMax;
        /// <summary>
        /// This value is zero after construction, so a caller reading it before it is set gets 0
        /// rather than a real limit.
        /// </summary>
        public int IDeviceMax
        {
            get { return this._iDeviceMax; }
            set { this._iDeviceMax = value; }
        }
        // リンクデバイス部分
        private string _strDevicePartsLink;
        public string StrDevicePartsLink
        {
            get { return this._strDevicePartsLink; }
            set { this._strDevicePartsLink = value; }
        }
        // デバイスケタ数部分
        private string _strDevicePartsDegit;
        public string StrDevicePartsDegit
        {
            get { return this._strDevicePartsDegit; }
            set { this._strDevicePartsDegit = value; }
        }
        // デバイス番号部分
        private string _strDevicePartsNo;
        public string StrDevicePartsNo
        {
            get { return this._strDevicePartsNo; }
            set { this._strDevicePartsNo = value; }
        }
        // デバイスビット部分
        private string _strDevicePartsBit;
        public string StrDevicePartsBit
        {
            get { return this._strDevicePartsBit; }
            set { this._strDevicePartsBit = value; }
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public DeviceInfo()
        {
            // Every string starts empty and every number at zero, so no property returns null
            // unless a caller assigns null.
            this._strDevice = "";
            this._strDeviceFormat = "";
            this._bNormalOnly = false;
            this._bBitExpression = false;
            this._iDeviceNo = 0;
            this._iDeviceBit = 0;
            this._iDeviceDegit = 0;
            this._deviceType = DeviceType.None;
            this._iDeviceMax = 0;
            this._strDevicePartsLink = "";
            this._strDevicePartsDegit = "";
            this._strDevicePartsNo = "";
            this._strDevicePartsBit = "";
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Fields are copied one by one through the setters. A field added later needs a line
            // here, or the clone keeps the constructor default.
            DeviceInfo _clone = new DeviceInfo();
            _clone.StrDevice = this._strDevice;
            _clone.StrDeviceFormat = this._strDeviceFormat;
            _clone.BNormalOnly = this._bNormalOnly;
            _clone.BBitExpression = this._bBitExpression;
            _clone.IDeviceNo = this._iDeviceNo;
            _clone.IDeviceBit = this._iDeviceBit;
            _clone.IDeviceDegit = this._iDeviceDegit;
            _clone.DeviceType = this._deviceType;
            _clone.IDeviceMax = this._iDeviceMax;
            _clone.StrDevicePartsLink = this._strDevicePartsLink;
            _clone.StrDevicePartsDegit = this._strDevicePartsDegit;
            _clone.StrDevicePartsNo = this._strDevicePartsNo;
            _clone.StrDevicePartsBit = this._strDevicePartsBit;
            return _clone;
        }

        #endregion
    }
}
