/*
 * Holds one device replacement entry: the old device, the new device, and a point count. The count
 * is kept as text together with a flag saying whether it is decimal or hex. IPoint turns that text
 * into a number using the flag, and Clone copies all four fields into a new instance.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// デバイス置き換えダイアログのデータをデバイス単位で保持するクラスです。
    /// </summary>
	[Serializable]
    public class DeviceReplaceDetailInfo : ICloneable
    {
        const ushort CLASS_CODE = 0x110A;

        #region Private Member

        /// <summary>
        /// 変更前デバイスの値を保持する変数です。
        /// </summary>
        private String _strDeviceOld;

        /// <summary>
        /// 変更後デバイスの値を保持する変数です。
        /// </summary>
        private String _strDeviceNew;

        /// <summary>
        /// 点数の値を保持する変数です。
        /// </summary>
        private String _strPoint;

        /// <summary>
        /// 点数の値を10進数か16進数かで保持する変数です。
        /// </summary>
        private PointType _pointType;

        #endregion

        #region Public Method

        #region Constructor
        /// <summary>
        /// DeviceReplaceDetailInfoのインスタンスを初期化します。
        /// </summary>
        public DeviceReplaceDetailInfo()
        {
            // By default the count is "1" in decimal, so IPoint on a new instance returns 1.
            StrDeviceOld = "";
            StrDeviceNew = "";
            StrPoint = "1";
            PointType = PointType.Dec;
        }
        #endregion

        #region Property
        /// <summary>
        /// _strDeviceOldの値を返します。
        /// </summary>
        public String StrDeviceOld
        {
            get { return this._strDeviceOld; }
            set { this._strDeviceOld = value; }
        }

        /// <summary>
        /// _strDeviceNewの値を返します。
        /// </summary>
        public String StrDeviceNew
        {
            get { return this._strDeviceNew; }
            set { this._strDeviceNew = value; }
        }

        /// <summary>
        /// 点数の値を数値に変換して返します。
        /// </summary>
        public int IPoint
        {
            get
            {
                // The value stays 0 when parsing throws, such as on non-digit text or an
                // out-of-range value, and also when the type is neither Dec nor Hex. Callers
                // therefore cannot tell bad text apart from "0".
                int iPoint = 0;

                try
                {
                    if (_pointType == PointType.Dec)
                    {
                        iPoint = Convert.ToInt32(this._strPoint, 10);
                    }
                    else if (_pointType == PointType.Hex)
                    {
                        // The same text reads differently by type: "10" gives 10 as Dec and 16 as
                        // Hex. An eight-digit hex string with its top bit set comes back negative,
                        // so "FFFFFFFF" gives -1.
                        iPoint = Convert.ToInt32(this._strPoint, 16);
                    }
                }
                catch (Exception)
                {
                }

                return iPoint;
            }
        }

        /// <summary>
        /// _strPointの値を返します。
        /// </summary>
        public String StrPoint
        {
            get { return this._strPoint; }
            set { this._strPoint = value; }
        }

        /// <summary>
        /// _pointTypeの値を返します。
        /// </summary>
        public PointType PointType
        {
            get { return this._pointType; }
            set { this._pointType = value; }
        }

        #endregion

        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// 現在のインスタンスを複製します。
        /// </summary>
        /// <returns>複製したインスタンスを返します。</returns>
        public object Clone()
        {
            // All four fields are immutable strings or enum values, so copying them through the
            // setters gives a fully independent entry.
            DeviceReplaceDetailInfo cloneData = new DeviceReplaceDetailInfo();

            cloneData.StrDeviceOld = this._strDeviceOld;
            cloneData.StrDeviceNew = this._strDeviceNew;
            cloneData.StrPoint = this._strPoint;
            cloneData.PointType = this._pointType;

            return cloneData;
        }

        #endregion
    }
}
