/*
 * Records where a label-linked device data entry sits (its setting type, setting index and device
 * data index) and can clone itself.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    /// <summary>
    /// ラベル関連付けされたデバイスデータの所在（設定種別・設定番号・デバイスデータ番号）
    /// </summary>
    public class LabelRelatedInfo : ICloneable
    {
        private SettingType _settingType;
        private int _iSettingIndex;
        private int _iDeviceDataIndex;

        public SettingType SettingType
        {
            get { return this._settingType; }
            set { this._settingType = value; }
        }

        public int ISettingIndex
        {
            get { return this._iSettingIndex; }
            set { this._iSettingIndex = value; }
        }

        public int IDeviceDataIndex
        {
            get { return this._iDeviceDataIndex; }
            set { this._iDeviceDataIndex = value; }
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone, so the two int indexes in the clone can change without
        /// touching the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
