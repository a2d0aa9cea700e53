/*
 * Holds one label's device entry as a serializable, cloneable value: the label list and label
 * names, a structure flag, node depth, starting device, data type with its display name, and a
 * size. Each field is read and written through a get/set property pair that does no validation, so
 * callers may store null strings, negative depths or a zero size. Clone builds a fresh instance
 * and copies every field into it, giving a copy that can be changed without touching the original.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    /// <summary>
    /// ラベルデバイス値構造体
    /// </summary>
    [Serializable]
    public class LabelDeviceData : ICloneable
    {
        /// <summary>
        /// エラー発生部署により付与する識別コード（上位）
        /// </summary>
        private const ushort CLASS_CODE = 0x1112;
        /// <summary>
        /// ラベルリスト名
        /// </summary>
        private string _strLabelListName;
        /// <summary>
        /// ラベル名
        /// </summary>
        private string _strLabelName;
        /// <summary>
        /// 構造体要素有無フラグ
        /// </summary>
        private LabelRelationStructDataType _structDataType;
        /// <summary>
        /// ノードの深さ
        /// </summary>
        private int _iNodeDepth;
        /// <summary>
        /// デバイス開始
        /// </summary>
        private string _strDeviceStart;
        /// <summary>
        /// データ型
        /// </summary>
        private DataType _dataType;
        /// <summary>
        /// データ型名称
        /// </summary>
        private string _strDataTypeName;
        /// <summary>
        /// サイズ
        /// </summary>
        private int _iSize;

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ（ノードの深さ：0、サイズ：1）
        /// </summary>
        public LabelDeviceData()
        {
            // String fields start empty rather than null, so a new instance can be read and
            // concatenated without null checks until a caller assigns null.
            _strLabelListName = "";
            _strLabelName = "";
            // A new entry starts as a Normal element at root depth 0, typed as Bit with size 1;
            // Clone overwrites all of these defaults.
            _structDataType = LabelRelationStructDataType.Normal;
            _iNodeDepth = 0;
            _strDeviceStart = "";
            _dataType = DataType.Bit;
            _strDataTypeName = "";
            _iSize = 1;
        }
        #endregion

        #region フィールド操作

        /// <summary>
        /// ラベルリスト名ゲッター・セッター
        /// </summary>
        /// <value>ラベルリスト名</value>
        public string StrLabelListName
        {
            // Setters store the value exactly as given, with no range or null check, so any
            // validation has to happen before assignment.
            set
            {
                this._strLabelListName = value;
            }
            get
            {
                return this._strLabelListName;
            }
        }
        /// <summary>
        /// ラベル名ゲッター・セッター
        /// </summary>
        /// <value>ラベル名</value>
        public string StrLabelName
        {
            set
            {
                this._strLabelName = value;
            }
            get
            {
                return this._strLabelName;
            }
        }
        /// <summary>
        /// 構造体要素有無フラグゲッター・セッター
        /// </summary>
        /// <value>構造体要素有無フラグ</value>
        public LabelRelationStructDataType StructDataType
        {
            set
            {
                this._structDataType = value;
            }
            get
            {
                return this._structDataType;
            }
        }
        /// <summary>
        /// ノードの深さゲッター・セッター
        /// </summary>
        /// <value>ノードの深さ</value>
        public int INodeDepth
        {
            set
            {
                this._iNodeDepth = value;
            }
            get
            {
                return this._iNodeDepth;
            }
        }
        /// <summary>
        /// デバイス開始ゲッター・セッター
        /// </summary>
        /// <value>デバイス開始</value>
        public string StrDeviceStart
        {
            set
            {
                this._strDeviceStart = value;
            }
            get
            {
                return this._strDeviceStart;
            }
        }
        /// <summary>
        /// データ型ゲッター・セッター
        /// </summary>
        /// <value>データ型</value>
        public DataType DataType
        {
            set
            {
                this._dataType = value;
            }
            get
            {
                return this._dataType;
            }
        }
        /// <summary>
        /// データ型名称ゲッター・セッター
        /// </summary>
        /// <value>データ型名称</value>
        public string StrDataTypeName
        {
            set
            {
                this._strDataTypeName = value;
            }
            get
            {
                return this._strDataTypeName;
            }
        }
        /// <summary>
        /// サイズゲッター・セッター
        /// </summary>
        /// <value>サイズ</value>
        public int ISize
        {
            set
            {
                this._iSize = value;
            }
            get
            {
                return this._iSize;
            }
        }
        #endregion

        #region 汎用メソッド

        /// <summary>
        /// Clone
        /// </summary>
        public object Clone()
        {
            // The copy starts from the default constructor and then has all eight fields
            // overwritten, so no default survives; any new field must also be copied here, or the
            // clone will keep its default value.
            LabelDeviceData deviceData = new LabelDeviceData();

            // Strings are immutable, so sharing the references is enough, and the enums and ints
            // are value types, so the clone shares no mutable state with the source.
            deviceData.StrLabelListName = this._strLabelListName;
            deviceData.StrLabelName = this._strLabelName;
            deviceData.StructDataType = this._structDataType;
            deviceData.INodeDepth = this._iNodeDepth;
            deviceData.StrDeviceStart = this._strDeviceStart;
            deviceData.DataType = this._dataType;
            deviceData.StrDataTypeName = this._strDataTypeName;
            deviceData.ISize = this._iSize;
            // Returned as object to satisfy ICloneable, so callers cast it back to
            // LabelDeviceData.
            return deviceData;
        }

        #endregion
    }
}
