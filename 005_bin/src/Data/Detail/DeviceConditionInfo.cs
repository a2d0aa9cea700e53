/*
 * Records which device condition a piece of data belongs to: the comparison target type, the
 * complex event type, the index of the condition setting, and the index of one condition inside a
 * complex event. All four fields are value types, so Clone's field-by-field copy is fully
 * independent of the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//デバイス条件情報
namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// デバイス条件情報
	/// </summary>
    [Serializable()]
	public class DeviceConditionInfo : ICloneable
	{
        /// <summary>
        /// AppErrorが対象（0）+詳細データ（4000）+DeviceConditionInfoコード(365)
        /// </summary>
        private const UInt16 CLASS_CODE = 4365;

        #region メンバ変数
        /// <summary>
        /// 条件比較対象
        /// </summary>
        private DeviceConditionType _deviceConditionType;       
        /// <summary>
        /// 複合条件イベント種別
        /// </summary>
        private ComplexType _complexType;
        /// <summary>
        /// 条件設定のインデックス
        /// </summary>
        private int _iEventConditionIndex;
        /// <summary>
        /// 複合イベント時の個々の条件のインデックス
        /// </summary>
        private int _iConditionIndex;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceConditionInfo()
        {
            //各データを初期化
            _deviceConditionType = DeviceConditionType.None;
            // Both enums start at None, so a new object names no comparison target and no complex
            // event type.
            _complexType = ComplexType.None;
            // Both indexes start at -1 rather than 0, and -1 is not a valid position in a .NET
            // list or array. A fresh object therefore points at no entry until a caller sets the
            // indexes.
            _iEventConditionIndex = -1;
            _iConditionIndex = -1;
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// 条件比較対象プロパティ
        /// </summary>
        public DeviceConditionType DeviceConditionType
        {
            get { return _deviceConditionType; }
            set { _deviceConditionType = value; }
        }

        /// <summary>
        /// 複合条件イベント種別プロパティ
        /// </summary>
        public ComplexType ComplexType
        {
            get { return _complexType; }
            set { _complexType = value; }
        }

        /// <summary>
        /// 条件設定のインデックスプロパティ
        /// </summary>
        public int IEventConditionIndex
        {
            get { return _iEventConditionIndex; }
            set { _iEventConditionIndex = value; }
        }

        /// <summary>
        /// 複合イベント時の個々の条件のインデックスプロパティ
        /// </summary>
        public int IConditionIndex
        {
            get { return _iConditionIndex; }
            set { _iConditionIndex = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// オブジェクトの複製を返す
        /// </summary>
        /// <returns>オブジェクトの複製</returns>
        public object Clone()
        {
            // The constructor's defaults are all overwritten below, so the copy matches the source
            // exactly, including -1 indexes that were never set.
            DeviceConditionInfo clone = new DeviceConditionInfo();

            clone.DeviceConditionType = this._deviceConditionType;
            clone.ComplexType = this._complexType;
            clone.IEventConditionIndex = this._iEventConditionIndex;
            clone.IConditionIndex = this._iConditionIndex;

            //内部クラスがない場合はココでそのまま返却
            return clone;
        }
        #endregion
	}
}
