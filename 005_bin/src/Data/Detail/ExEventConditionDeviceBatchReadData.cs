/*
 * Pairs a device description with a point count, and Clone deep-copies the device object.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	[Serializable]
	public class ExEventConditionDeviceBatchReadData : ICloneable
	{
		/// <summary>デバイス情報</summary>
		private ExDeviceInfo _exDeviceInfo;

		/// <summary>点数</summary>
		private int _count;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExEventConditionDeviceBatchReadData()
		{
			this._exDeviceInfo = new ExDeviceInfo();
			this._count = 0;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="exDeviceInfo">デバイス情報</param>
		/// <param name="count">点数</param>
		public ExEventConditionDeviceBatchReadData(ExDeviceInfo exDeviceInfo, int count)
		{
			// The passed device object is stored by reference, so later changes the caller makes
			// to it show through this instance.
			this._exDeviceInfo = exDeviceInfo;
			this._count = count;
		}

		/// <summary>
		/// デバイス情報
		/// </summary>
		public ExDeviceInfo ExDeviceInfo
		{
			get { return _exDeviceInfo; }
			set { _exDeviceInfo = value; }
		}

		/// <summary>
		/// 点数
		/// </summary>
		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		public object Clone()
		{
			// The device field must be non-null because its Clone is called directly; the count is
			// copied as a value.
			return new ExEventConditionDeviceBatchReadData()
						{
							ExDeviceInfo = this._exDeviceInfo.Clone() as ExDeviceInfo,
							Count = this._count
						};
		}
	}
}
