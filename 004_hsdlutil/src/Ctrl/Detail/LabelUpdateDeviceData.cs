/*
 * Holds one label-update entry: a LabelRelatedInfo, an update type, and the device start and data
 * type values. The device start and the data type each come as a display string plus a Boolean
 * flag that records whether the value changed. The constructor sets defaults, and Clone copies
 * every field into a new object. The LabelRelatedInfo is copied through its own Clone, so the
 * original and the copy do not share that object.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    /// <summary>
    /// 
    ///	ファイル名　:LabelUpdateDeviceData.cs
    ///
    /// [クラスの概要説明]
    /// ラベル更新指定 データの情報を一時的に保持する場所
    /// </summary>
    [Serializable]
    public class LabelUpdateDeviceData : ICloneable
    {
        /// <summary>クラスコード(LabelUpdateDeviceData.cs)</summary>
        private const UInt16 CLASS_CODE = 0x1113;
        /// <summary>ラベル連携設定情報</summary>
        private LabelRelatedInfo _labelRelatedInfo;
        /// <summary>データ更新指定</summary>
        private LabelRelationDeviceDataUpdateType _deviceDataUpdateType;
        /// <summary>デバイス開始(GUI表示文字列)</summary>
        private String _strDeviceStart;
        /// <summary>デバイス開始値(変更判断用)</summary>
        private Boolean _bDeviceStartChanged;
        /// <summary>データ型</summary>
        private DataType _dataType;
        /// <summary>データ型名(GUI表示文字列)</summary>
        private String _strDataTypeName;
        /// <summary>データ型値(変更判断用)</summary>
        private Boolean _bDataTypeChanged;
        /// <summary>データ数</summary>
        private Int32 _iSize;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LabelUpdateDeviceData()
        {
            // Defaults for a new entry are: update type None, empty display strings, both changed
            // flags false, data type Bit and a size of 1.
            this._labelRelatedInfo = new LabelRelatedInfo();
            this._deviceDataUpdateType = LabelRelationDeviceDataUpdateType.None;
            this._strDeviceStart = "";
            this._bDeviceStartChanged = false;
            this._dataType = DataType.Bit;
            this._strDataTypeName = "";
            this._bDataTypeChanged = false;
            this._iSize = 1;
        }

        /// <summary>ラベル連携設定情報プロパティ</summary>
        public LabelRelatedInfo LabelRelatedInfo
        {
            get { return this._labelRelatedInfo; }
            set { this._labelRelatedInfo = value; }
        }

        /// <summary>データ更新指定プロパティ</summary>
        public LabelRelationDeviceDataUpdateType DeviceDataUpdateType
        {
            get { return this._deviceDataUpdateType; }
            set { this._deviceDataUpdateType = value; }
        }

        /// <summary>デバイス開始(GUI)プロパティ</summary>
        public String StrDeviceStart
        {
            get { return this._strDeviceStart; }
            set { this._strDeviceStart = value; }
        }

        /// <summary>デバイス開始(値)プロパティ</summary>
        public Boolean BDeviceStartChanged
        {
            get { return this._bDeviceStartChanged; }
            set { this._bDeviceStartChanged = value; }
        }

        /// <summary>データ型プロパティ</summary>
        public DataType DataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        /// <summary>データ型(GUI)プロパティ</summary>
        public String StrDataTypeName
        {
            get { return this._strDataTypeName; }
            set { this._strDataTypeName = value; }
        }

        /// <summary>データ型(値)プロパティ</summary>
        public Boolean BDataTypeChanged
        {
            get { return this._bDataTypeChanged; }
            set { this._bDataTypeChanged = value; }
        }

        /// <summary>データ数プロパティ</summary>
        public Int32 ISize
        {
            get { return this._iSize; }
            set { this._iSize = value; }
        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns>本オブジェクトのコピーを返す</returns>
        public Object Clone()
        {
            // The copy starts from a default instance, and every field is then overwritten, so no
            // constructor default survives into the result.
            LabelUpdateDeviceData obj = new LabelUpdateDeviceData();
            if (null != this._labelRelatedInfo)
            {
                // LabelRelatedInfo goes through its own Clone, so editing the copy's related info
                // leaves the original's untouched.
                obj.LabelRelatedInfo = (LabelRelatedInfo)this._labelRelatedInfo.Clone();
            }
            else
            {
                // The constructor has already created a non-null LabelRelatedInfo, so this
                // explicit null is what keeps a null source as null in the copy, instead of
                // becoming a fresh default object.
                obj.LabelRelatedInfo = null;
            }
            obj.DeviceDataUpdateType = this._deviceDataUpdateType;
            // Strings are immutable, so assigning the reference is enough and the two objects
            // cannot affect each other through it.
            obj.StrDeviceStart = this._strDeviceStart;
            obj.BDeviceStartChanged = this._bDeviceStartChanged;
            obj.DataType = this._dataType;
            obj.StrDataTypeName = this._strDataTypeName;
            obj.BDataTypeChanged = this._bDataTypeChanged;
            obj.ISize = this._iSize;
            return obj;
        }
    }
}
