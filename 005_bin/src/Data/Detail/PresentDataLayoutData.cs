/*
 * Describes how one device data entry is laid out for presentation: which device data it refers to
 * by index, the output direction, and how many values are output. Clone copies all three value
 * fields, so the copy shares nothing with the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//提示用データレイアウト情報
namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 提示用データレイアウト情報
    /// </summary>
    [Serializable()]
    public class PresentDataLayoutData : ICloneable
    {
        /// <summary>
        /// AppErrorが対象（0）+詳細データ（4000）+PresentDataLayoutDataコード(417)
        /// </summary>
        private const UInt16 CLASS_CODE = 4417;

        #region メンバ変数
        /// <summary>
        /// デバイスデータインデックス
        /// </summary>
        private int _iDeviceDataIndex;
        /// <summary>
        /// 出力方向
        /// </summary>
        private OutputDirectionType _outputDirectionType;
        /// <summary>
        /// デバイスデータの出力数
        /// </summary>
        private int _iOutputCount;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PresentDataLayoutData()
        {
            //各データを初期化
            _iDeviceDataIndex = -1;
            // The index starts at -1, which is not a valid position in a .NET list or array, so a
            // new layout refers to no device data. The direction starts as Landscape and the
            // output count as 0.
            _outputDirectionType = OutputDirectionType.Landscape;
            _iOutputCount = 0;
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// デバイスデータインデックスプロパティ
        /// </summary>
        public int IDeviceDataIndex
        {
            get { return _iDeviceDataIndex; }
            set { _iDeviceDataIndex = value; }
        }

        /// <summary>
        /// 出力方向プロパティ
        /// </summary>
        public OutputDirectionType OutputDirectionType
        {
            get { return _outputDirectionType; }
            set { _outputDirectionType = value; }
        }

        /// <summary>
        /// デバイスデータの出力数プロパティ
        /// </summary>
        public int IOutputCount
        {
            get { return _iOutputCount; }
            set { _iOutputCount = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// オブジェクトの複製を返す
        /// </summary>
        /// <returns>オブジェクトの複製</returns>
        public object Clone()
        {
            // Every field is a value type or an enum, so copying the fields one by one is enough
            // for an independent copy. The constructor's defaults are all overwritten.
            PresentDataLayoutData clone = new PresentDataLayoutData();

            clone.IDeviceDataIndex = _iDeviceDataIndex;
            clone.OutputDirectionType = _outputDirectionType;
            clone.IOutputCount = _iOutputCount;

            //内部クラスがない場合はココでそのまま返却
            return clone;
        }

        #endregion
    }
}
