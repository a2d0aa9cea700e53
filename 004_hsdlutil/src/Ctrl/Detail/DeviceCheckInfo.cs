/*
 * Holds the limits used to check one device: its code, minimum and maximum number, whether numbers
 * are decimal or hexadecimal, its type and expression flag, plus a second code with its own
 * minimum, maximum and radix for the device parameter name. Instances come from one of two public
 * constructors and can then be changed through read/write properties. Clone builds a new instance
 * through the private constructor and copies every field through the setters. No member checks
 * that a minimum is below its maximum or that a code is non-empty.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail {
    /// <summary>
    /// デバイスチェック情報クラス
    /// </summary>
    public class DeviceCheckInfo : ICloneable {

        // デバイス最小値初期値
        private const int DeviceMinNoInitValue = 0;

        // デバイス最大値初期値
        private const int DeviceMaxNoInitValue = 0;

		// デバイスパラメータ名最小値初期値
		private const int DeviceLinkMinNoInitValue = 0;

		// デバイスパラメータ名最大値初期値
		private const int DeviceLinkMaxNoInitValue = 0;

        #region 変数宣言

        // デバイス名
        private string _deviceCode;

        // デバイス番号MIN値
        private int _deviceMinNo;

        // デバイス番号MAX値
        private int _deviceMaxNo;

        // デバイス番号10/16進判定
        private NumberType _deviceNumberType;

        // デバイス型
        private DeviceType _deviceType;

        // デバイス型フラグ
        private DeviceExpressionType _deviceExpressionType;

        // デバイスパラメータ名
        private string _deviceLinkCode;

        // デバイスパラメータ名MIN値
        private int _deviceLinkMinNo;

        // デバイスパラメータ名MAX値
        private int _deviceLinkMaxNo;

        // デバイスパラメータ名10/16進判定
        private NumberType _deviceLinkNumberType;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DeviceCheckInfo() {
            // Being private, this constructor can only be reached from inside the class. Clone
            // uses it, and Clone's initializer then overwrites every default set here.
            _deviceCode = string.Empty;
            _deviceMinNo = DeviceMinNoInitValue;
            _deviceMaxNo = DeviceMaxNoInitValue;
            _deviceNumberType = NumberType.None;
            _deviceType = DeviceType.None;
            _deviceExpressionType = DeviceExpressionType.Normal;
            _deviceLinkCode = string.Empty;
            _deviceLinkMinNo = DeviceLinkMinNoInitValue;
            _deviceLinkMaxNo = DeviceLinkMaxNoInitValue;
            _deviceLinkNumberType = NumberType.None;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceCode">デバイス名</param>
        /// <param name="deviceMaxNo">デバイス番号MAX値</param>
        /// <param name="deviceNumberType">デバイス番号10/16進判定</param>
        /// <param name="deviceExpressionType">デバイス型フラグ</param>
        /// <param name="deviceType">デバイス型</param>
        public DeviceCheckInfo(string deviceCode, int deviceMaxNo, NumberType deviceNumberType, 
                               DeviceExpressionType deviceExpressionType, DeviceType deviceType) {
           // This constructor does not chain to the private one. The fields it skips keep C#
           // defaults: both minimums and the link maximum are 0, _deviceLinkCode is null rather
           // than string.Empty, and _deviceLinkNumberType is the enum's zero value, not
           // necessarily None.
           _deviceCode = deviceCode;
           _deviceMaxNo = deviceMaxNo;
           _deviceNumberType = deviceNumberType;
           _deviceExpressionType = deviceExpressionType;
           _deviceType = deviceType;
        }

		/// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceCode">デバイス名</param>
        /// <param name="deviceMaxNo">デバイス番号MAX値</param>
        /// <param name="deviceNumberType">デバイス番号10/16進判定</param>
        /// <param name="deviceExpressionType">デバイス型フラグ</param>
        /// <param name="deviceType">デバイス型</param>
		/// <param name="deviceLinkCode">デバイスパラメータ名</param>
		/// <param name="deviceLinkMaxNo">デバイスパラメータ名MAX値</param>
		/// <param name="deviceLinkNumberType">デバイスパラメータ名10/16進判定</param>
		public DeviceCheckInfo(string deviceCode, int deviceMaxNo, NumberType deviceNumberType, 
			                   DeviceExpressionType deviceExpressionType, DeviceType deviceType,
						       string deviceLinkCode, int deviceLinkMaxNo, NumberType deviceLinkNumberType) {
			// Neither minimum is set here, so _deviceMinNo and _deviceLinkMinNo stay 0 until their
			// setters are called.
			_deviceCode = deviceCode;
			_deviceMaxNo = deviceMaxNo;
			_deviceType = deviceType;
			_deviceNumberType = deviceNumberType;
            _deviceExpressionType = deviceExpressionType;
			_deviceLinkCode = deviceLinkCode;
			_deviceLinkMaxNo = deviceLinkMaxNo;
			_deviceLinkNumberType = deviceLinkNumberType;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// デバイス名取得・設定
        /// </summary>
        /// <returns>デバイス名</returns>
        public string DeviceCode {
            get { return _deviceCode; }
            set { _deviceCode = value; }
        }

        /// <summary>
        /// デバイス番号MIN値取得・設定
        /// </summary>
        /// <returns>デバイス番号MIN値</returns>
        public int DeviceMinNo {
            // No constructor takes this value, so after construction it is 0 unless set here or
            // copied by Clone.
            get { return _deviceMinNo; }
            set { _deviceMinNo = value; }
        }

        /// <summary>
        /// デバイス番号MAX値取得・設定
        /// </summary>
        /// <returns>デバイス番号MAX値</returns>
        public int DeviceMaxNo {
            get { return _deviceMaxNo; }
            set { _deviceMaxNo = value; }
        }

		/// <summary>
		/// デバイス番号10/16進判定取得・設定
		/// </summary>
		/// <returns>デバイス番号10/16進判定</returns>
        public NumberType DeviceNumberType
        {
            get { return _deviceNumberType; }
            set { _deviceNumberType = value; }
        }

        /// <summary>
        /// デバイス型取得・設定
        /// </summary>
        /// <returns>デバイス型</returns>
        public DeviceType DeviceType {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

		/// <summary>
		/// デバイス型フラグ取得・設定
		/// </summary>
		/// <returns>デバイス型フラグ</returns>
        public DeviceExpressionType DeviceExpressionType
        {
            get { return _deviceExpressionType; }
            set { _deviceExpressionType = value; }
        }

		/// <summary>
		/// デバイスパラメータ名取得・設定
		/// </summary>
		/// <returns>デバイスパラメータ名</returns>
		public string DeviceLinkCode {
			// This property returns null for instances built with the five-argument constructor
			// and not set since.
			get { return _deviceLinkCode; }
			set { _deviceLinkCode = value; }
		}

		/// <summary>
		/// デバイスパラメータ名MIN値取得・設定
		/// </summary>
		/// <returns>デバイスパラメータ名MIN値</returns>
		public int DeviceLinkMinNo {
			get { return _deviceLinkMinNo; }
			set { _deviceLinkMinNo = value; }
		}

		/// <summary>
		/// デバイスパラメータ名MAX値取得・設定
		/// </summary>
		/// <returns>デバイスパラメータ名MAX値</returns>
		public int DeviceLinkMaxNo {
			get { return _deviceLinkMaxNo; }
			set { _deviceLinkMaxNo = value; }
		}

		/// <summary>
		/// デバイスパラメータ名10/16進判定取得・設定
		/// </summary>
		/// <returns>デバイスパラメータ名10/16進判定</returns>
		public NumberType DeviceLinkNumberType {
			get { return _deviceLinkNumberType; }
			set { _deviceLinkNumberType = value; }
		}

		#endregion

		#region ICloneableインタフェースの実装
		/// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製結果</returns>
        public object Clone()
        {
            // Strings are immutable, so the clone and the original share no changeable state
            // through the two code fields. Setting an int or string property on one afterwards
            // leaves the other unchanged.
            return new DeviceCheckInfo
            {
                DeviceCode = _deviceCode,
                DeviceMinNo = _deviceMinNo,
                DeviceMaxNo = _deviceMaxNo,
                DeviceNumberType = _deviceNumberType,
                DeviceType = _deviceType,
                DeviceExpressionType = _deviceExpressionType,
                DeviceLinkCode = _deviceLinkCode,
                DeviceLinkMinNo = _deviceLinkMinNo,
                DeviceLinkMaxNo = _deviceLinkMaxNo,
                DeviceLinkNumberType = _deviceLinkNumberType
			};
        }
		#endregion
	}

}
