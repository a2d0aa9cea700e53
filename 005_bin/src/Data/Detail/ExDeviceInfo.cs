/*
 * Holds the parts of a device name after it has been split up. These are an optional head, a link
 * code and number for station-numbered devices, a digit count, the device code, number and bit,
 * and the device type with its maximum number. The class only stores values and parses or checks
 * nothing, so the rules in the property comments are kept by whoever fills it. Clone returns a
 * member-by-member copy.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 拡張取得したデバイス名情報を保持するクラスです。
    /// </summary>
    [Serializable]
    public class ExDeviceInfo : ICloneable
    {
        /// <summary>
        /// String members start as string.Empty rather than null, so a fresh instance can be read
        /// and compared without null checks. A setter can still store null.
        /// </summary>
        private string _deviceHead;
        /// <summary>
        /// When _isLinkDevice is false, the property comments expect _deviceLinkCode to be empty
        /// and _deviceLinkNo to be 0. Nothing in this class enforces that.
        /// </summary>
        private bool _isLinkDevice;
        private bool _isDegitSpecify;
        /// <summary>
        /// _deviceBitNo is stored whatever _isBitExpression says. Its default of 0 is the same
        /// value as an explicitly set bit 0.
        /// </summary>
        private bool _isBitExpression;
        private string _deviceLinkCode;
        private int _deviceLinkNo;
        /// <summary>
        /// _deviceLinkNoType and _deviceNoType hold the numeric type of the station number and of
        /// the device number respectively. Both start as ExNumberType.None.
        /// </summary>
        private ExNumberType _deviceLinkNoType;
        private int _deviceDegitNo;
        private string _deviceCode;
        private int _deviceNo;
        private ExNumberType _deviceNoType;
        private int _deviceBitNo;
        private DeviceType _deviceType;
        /// <summary>
        /// Per the property comment, 0 marks a device that does not exist. That is also the
        /// constructor default, so a new instance reads as a nonexistent device until this is set.
        /// </summary>
        private int _deviceMaxNo;

        /// <summary>
        /// 拡張取得したデバイス名情報を作成します。
        /// </summary>        
        public ExDeviceInfo()
        {
            _deviceHead = string.Empty;
            _isLinkDevice = false;
            _isDegitSpecify = false;
            _isBitExpression = false;
            _deviceLinkCode = string.Empty;
            _deviceLinkNo = 0;
            _deviceLinkNoType = ExNumberType.None;
            _deviceDegitNo = 0;
            _deviceCode = string.Empty;
            _deviceNo = 0;
            _deviceNoType = ExNumberType.None;
            _deviceBitNo = 0;
            _deviceType = DeviceType.None;
            _deviceMaxNo = 0;
        }

        /// <summary>
        /// デバイス名の先頭部分を取得または設定します。
        /// </summary>
        public string DeviceHead
        {
            get { return _deviceHead; }
            set { _deviceHead = value; }
        }

        /// <summary>
        /// 局番号付きデバイスの場合は「true」、
        /// 通常デバイスの場合は「false」を設定します。
        /// </summary>
        public bool IsLinkDevice
        {
            get { return _isLinkDevice; }
            set { _isLinkDevice = value; }
        }

        /// <summary>
        /// 桁指定かどうかを取得または設定します。
        /// </summary>
        public bool IsDegitSpecify
        {
            get { return _isDegitSpecify; }
            set { _isDegitSpecify = value; }
        }

        /// <summary>
        /// ビット表現かどうかを取得または設定します。
        /// ビット表現の場合は必ず「true」を設定します。
        /// </summary>
        public bool IsBitExpression
        {
            get { return _isBitExpression; }
            set { _isBitExpression = value; }
        }

        /// <summary>
        /// 局番号付きデバイスのコードを取得または設定します。
        /// 通常デバイスの場合は空文字を設定します。
        /// </summary>
        public string DeviceLinkCode
        {
            get { return _deviceLinkCode; }
            set { _deviceLinkCode = value; }
        }

        /// <summary>
        /// 局番号を取得または設定します。
        /// 局番号が設定されない場合は「0」を設定します。
        /// </summary>
        public int DeviceLinkNo
        {
            get { return _deviceLinkNo; }
            set { _deviceLinkNo = value; }
        }

        /// <summary>
        /// 局番号の数値タイプを取得または設定します。
        /// </summary>
        public ExNumberType DeviceLinkNoType
        {
            get { return _deviceLinkNoType; }
            set { _deviceLinkNoType = value; }
        }
        /// <summary>
        /// 桁指定の数値を取得または設定します。
        /// 桁指定以外の場合は「0」を設定します。
        /// </summary>
        public int DeviceDegitNo
        {
            get { return _deviceDegitNo; }
            set { _deviceDegitNo = value; }
        }

        /// <summary>
        /// デバイスコードを取得または設定します。
        /// </summary>
        public string DeviceCode
        {
            get { return _deviceCode; }
            set { _deviceCode = value; }
        }


        /// <summary>
        /// デバイス番号を取得または設定します。
        /// </summary>
        public int DeviceNo
        {
            get { return _deviceNo; }
            set { _deviceNo = value; }
        }


        /// <summary>
        /// デバイスの数値タイプを取得または設定します。
        /// </summary>
        public ExNumberType DeviceNoType
        {
            get { return _deviceNoType; }
            set { _deviceNoType = value; }
        }
        

        /// <summary>
        /// ビット指定の数値を取得または設定します。
        /// </summary>
        public int DeviceBitNo
        {
            get { return _deviceBitNo; }
            set { _deviceBitNo = value; }
        }

        /// <summary>
        /// デバイス名のタイプを取得または設定します。
        /// </summary>
        public DeviceType DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }


        /// <summary>
        /// 指定デバイスの最大値を取得または設定します。
        /// 存在しないデバイスの場合は「0」を設定します。
        /// </summary>
        public int DeviceMaxNo
        {
            get { return _deviceMaxNo; }
            set { _deviceMaxNo = value; }
        }


        /// <summary>
        /// 拡張取得したデバイス名情報のクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            // Copies all fourteen fields by assignment onto a freshly constructed instance. The
            // strings are shared but immutable, so later changes to either object do not show in
            // the other. A new field must be added here too, or the copy will carry the
            // constructor default.
            ExDeviceInfo extDeviceData = new ExDeviceInfo();
            extDeviceData.DeviceHead = _deviceHead;
            extDeviceData.IsLinkDevice = _isLinkDevice;
            extDeviceData.IsDegitSpecify = _isDegitSpecify;
            extDeviceData.IsBitExpression = _isBitExpression;
            extDeviceData.DeviceLinkCode = _deviceLinkCode;
            extDeviceData.DeviceLinkNo = _deviceLinkNo;
            extDeviceData.DeviceLinkNoType = _deviceLinkNoType;

            extDeviceData.DeviceDegitNo = _deviceDegitNo;

            extDeviceData.DeviceCode = _deviceCode;
            extDeviceData.DeviceNo = _deviceNo;
            extDeviceData.DeviceNoType = _deviceNoType;

            extDeviceData.DeviceBitNo = _deviceBitNo;

            extDeviceData.DeviceType = _deviceType;
            extDeviceData.DeviceMaxNo = _deviceMaxNo;
            return extDeviceData;
        }
    }
}
