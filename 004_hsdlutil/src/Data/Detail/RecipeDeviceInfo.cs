/// @file RecipeDeviceInfo.cs
/// @brief RecipeDeviceInfoNX̒`t@CłB
/// @date 2018/09/20

using System;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// @brief foCXicfoCX쐧j\
	public class RecipeDeviceInfo : ICloneable
	{ 
		// @brief foCXNԏ[l
		private const int DeviceLinkNoInitValue = 0;

		// @brief foCXڍ]ԏ[l
		private const int DeviceDegitNoInitValue = 0;

		// @brief foCXԏ[l
		private const int DeviceNoInitValue = 0;

		// @brief foCX.r^^bbggԏ[l
		private const int DeviceBitNoInitValue = 0;

		// @brief foCXŌl
		private const int DeviceMaxNoInitValue = 0;


		/// @brief foCXwb_
		private string _deviceHead;

		
		/// @brief NNXfR[h@true:NfoCX@false:NfoCX
		private bool _isLinkDevice;
		
		/// @brief ڍ]wとo͂elUpYrWfula\tbgtgt@^bebuo͂ȊO@true:@false:g
		private bool _isDegitSpecify;

		/// @brief bbgw₠i.r^^bbggj@true:bbgw肠@false:bbgw薳
		private bool _isBitExpression;


		/// @brief Nܖt@CNfoCXR[h(ALJA)
		private string _deviceLinkCode;

		/// @brief Nܖt@CNfoCXԍ
		private int _deviceLinkNo;

		/// @brief NŃfoCXԍ̐l^\(10i/16i/kǁ[h)
		private NumberType _deviceLinkNoType;


        /// @brief ڍ]ԍgݒthHJηnڂԍߵ
        private int _deviceDegitNo;

		
		/// @brief foCXR[h(ALJA)
		private string _deviceCode;

		/// @brief foCXԍ
		private int _deviceNo;

		/// @brief ŃfoCXԍ̐l^\(10i/16i/kǁ[h)
		private NumberType _deviceNoType;

        /// @brief foCX.r^^bbggɂbbgϐ
        private int _deviceBitNo;
		
		
		/// @brief foCX(DeviceTypeX^e
		private DeviceType _deviceType;
		
		/// @brief f[^XgbÑfoCX(szŏIfoCXԍ
		private int _deviceMaxNo;
		
		
		/// @brief foCXNX̏[l
		public RecipeDeviceInfo()
		{
			// Codes start as empty strings, numbers as 0 and number types as NumberType.None, so
			// an unset device never holds a null string.
			this._deviceHead = string.Empty;
			
			this._isLinkDevice = false;
			this._isDegitSpecify = false;


            this._isBitExpression = false;
			
			this._deviceLinkCode = string.Empty;
			this._deviceLinkNo = RecipeDeviceInfo.DeviceLinkNoInitValue;
            this._deviceLinkNoType = NumberType.None;

			this._deviceDegitNo = RecipeDeviceInfo.DeviceDegitNoInitValue;
			
			this._deviceCode = string.Empty;
			this._deviceNo = RecipeDeviceInfo.DeviceNoInitValue;
			this._deviceNoType = NumberType.None;
			
			this._deviceBitNo = RecipeDeviceInfo.DeviceBitNoInitValue;
			
			// This is the enum's underlying value 0, not a named DeviceType member chosen here.
			this._deviceType = 0;

			this._deviceMaxNo = RecipeDeviceInfo.DeviceMaxNoInitValue;
		}

		/// @brief foCXwb_GbT
		/// @return foCXwb_̃nh
		public string DeviceHead
		{
			get { return this._deviceHead; }
			set { this._deviceHead = value; }
		}
		
		
		/// @brief NNXfR[hGbT
		/// @return NNXfR[hnh(true:NfoCX@false:NfoCX)
		public bool IsLinkDevice
		{
			get { return this._isLinkDevice; }
			set { this._isLinkDevice = value; }
		}
		
		/// @brief ڍ]wGbT
		/// @return ڍ]wnh(true:@false:g)
		public bool IsDegitSpecify
		{
			get { return this._isDegitSpecify; }
			set { this._isDegitSpecify = value; }
		}


		/// @brief bbgw₠GbT
		/// @return bbgw₠nh(true:bbgw肠@false:bbgw薳)
		public bool IsBitExpression
		{
			get { return this._isBitExpression; }
			set { this._isBitExpression = value; }
		}


		/// @brief Nܖt@CNfoCXR[hGbT
		/// @return Nܖt@CNfoCXR[h
		public string DeviceLinkCode
		{
			get { return this._deviceLinkCode; }
			set { this._deviceLinkCode = value; }
		}
		
		/// @brief Nܖt@CNfoCXԍGbT
		/// @return Nܖt@CNfoCXԍ
		public int DeviceLinkNo
		{
			get { return this._deviceLinkNo; }
			set { this._deviceLinkNo = value; }
		}

        /// @brief NŃfoCXԍ̐l^\GbT
        /// @return NŃfoCXԍ̐l^
        public NumberType DeviceLinkNoType {
            get { return this._deviceLinkNoType; }
            set { this._deviceLinkNoType = value; }
        }
		

		/// @brief ڍ]ԍGbTgݒthHJηnڂԍ
		/// @return ڍ]ԍgݒthHJηnڂԍ
        public int DeviceDegitNo
        {
            get { return this._deviceDegitNo; }
            set { this._deviceDegitNo = value; }
        }
		
		
		/// @brief foCXR[hGbT
		/// @return foCXR[h
		public string DeviceCode
		{
			get { return this._deviceCode; }
			set { this._deviceCode = value; }
		}
		
		/// @brief foCXԍGbT
		/// @return foCXԍ
		public int DeviceNo
		{
			get { return this._deviceNo; }
			set { this._deviceNo = value; }
		}

		/// @brief ŃfoCXԍ̐l^\GbT
		/// @return ŃfoCXԍ̐l^
		public NumberType DeviceNoType 
		{
			get { return this._deviceNoType; }
			set { this._deviceNoType = value; }
		}

        /// @brief foCX.r^^bbggɂbbgϐGbT
        /// @return bbg
        public int DeviceBitNo
        {
            get { return this._deviceBitNo; }
            set { this._deviceBitNo = value; }
        }

		
		/// @brief foCXGbT
		/// @return foCX
		public DeviceType DeviceType
		{
			get { return this._deviceType; }
			set { this._deviceType = value; }
		}
		
		/// @brief f[^XgbÑfoCX(szŏIfoCXԍGbT
		/// @return f[^XgbÑfoCX(szŏIfoCXԍ
		public int DeviceMaxNo
		{
			get { return this._deviceMaxNo; }
			set { this._deviceMaxNo = value; }
		}
		
		/// @brief foCX.01,0C254,0Cffeőւ
		/// @param not used
		/// @return o[hffffL[Hł
		public object Clone()
		{
			// Clone copies each field by hand. A field added to this class keeps its constructor
			// default in every clone unless it is also copied here.
			RecipeDeviceInfo info = new RecipeDeviceInfo();
			// The strings are shared with the source, which is harmless because strings are
			// immutable. The int and bool fields are copied by value.
			info.DeviceHead = this._deviceHead;
			
			info.IsLinkDevice = this._isLinkDevice;
			info.IsDegitSpecify = this._isDegitSpecify;
					
				
            info.IsBitExpression = this._isBitExpression;
			
			info.DeviceLinkCode = this._deviceLinkCode;
			info.DeviceLinkNo = this._deviceLinkNo;
            info.DeviceLinkNoType = this._deviceLinkNoType;

            info.DeviceDegitNo = this._deviceDegitNo;
			
            info.DeviceCode = this._deviceCode;
            info.DeviceNo = this._deviceNo;
            info.DeviceNoType = this._deviceNoType;
			
            info.DeviceBitNo = this._deviceBitNo;
				
				
			info.DeviceType = this._deviceType;
			
			info.DeviceMaxNo = this._deviceMaxNo;
			
			return info;
		}
	}
}
