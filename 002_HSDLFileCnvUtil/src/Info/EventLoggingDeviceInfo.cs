/*
 * Holds one event-logging device entry made of a ushort identifier, a name and a string value, all
 * freely settable. Clone builds a separate instance by copying the three fields through the
 * property setters, so changing one object's properties never affects the other.
 */
using System;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// イベントロギングデバイス情報クラスのＣＬＳ
    /// </summary>
    public class EventLoggingDeviceInfo : ICloneable
    {
        #region 変数の宣言

        private ushort _dataNumber;
        private string _dataName = string.Empty;
        /// <summary>
        /// Value starts as the text "0" rather than empty, so an entry that was never assigned
        /// still reads as a zero value; DataName starts empty, and neither is null unless a caller
        /// assigns null.
        /// </summary>
        private string _value = "0";

        #endregion

        #region プロパティ

        /// <summary>
        /// データ識別番号の取得と設定を行うプロパティ
        /// </summary>
        public ushort DataNumber
        {
            get { return _dataNumber; }
            set { _dataNumber = value; }
        }

        /// <summary>
        /// データ名の取得と設定を行うプロパティ
        /// </summary>
        public string DataName
        {
            get { return _dataName; }
            set { _dataName = value; }
        }

        /// <summary>
        /// 値の取得と設定を行うプロパティ
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        #region パブリック関数

        /// <summary>
        /// イベントロギングデバイス情報クラスのクローンのインスタンス
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // The copy is returned as object, so callers must cast it back to
            // EventLoggingDeviceInfo.
            var tInfo = new EventLoggingDeviceInfo
            {
                DataNumber = this._dataNumber,
                DataName = this._dataName,
                Value = this._value
            };
 
            return tInfo;
        }

        #endregion
    }
}
