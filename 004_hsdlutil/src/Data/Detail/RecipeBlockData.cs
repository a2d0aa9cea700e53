using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// レシピのブロックデータ（先頭デバイス、データ型、設定数と行データ）
    /// </summary>
    [Serializable]
    public class RecipeBlockData : ICloneable
    {
        private string _strDeviceStart;
        private DataType _dataType;
        private int _iDataCount;
        private DeviceType _deviceTypeBk;
        private DataType _dataTypeBk;
        private List<RecipeBlockRowData> _recipeBlockRowDataList;

        public RecipeBlockData()
        {
            this._strDeviceStart = "";
            this._dataType = DataType.None;
            this._iDataCount = 0;
            this._deviceTypeBk = DeviceType.None;
            this._dataTypeBk = DataType.None;
            // The row list starts empty, not null, so a new block can be enumerated and cloned
            // straight away.
            this._recipeBlockRowDataList = new List<RecipeBlockRowData>();
        }

        /// <summary>先頭デバイス</summary>
        public string StrDeviceStart
        {
            get { return this._strDeviceStart; }
            set { this._strDeviceStart = value; }
        }

        /// <summary>データ型</summary>
        public DataType DataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        /// <summary>レシピ設定数</summary>
        public int IDataCount
        {
            get { return this._iDataCount; }
            set { this._iDataCount = value; }
        }

        /// <summary>変更前のデバイス種別</summary>
        public DeviceType DeviceTypeBk
        {
            get { return this._deviceTypeBk; }
            set { this._deviceTypeBk = value; }
        }

        /// <summary>変更前のデータ型</summary>
        public DataType DataTypeBk
        {
            get { return this._dataTypeBk; }
            set { this._dataTypeBk = value; }
        }

        /// <summary>行データ（レシピ設定数分）</summary>
        public List<RecipeBlockRowData> RecipeBlockRowDataList
        {
            get { return this._recipeBlockRowDataList; }
            set { this._recipeBlockRowDataList = value; }
        }

        public object Clone()
        {
            // MemberwiseClone copies the start device, counts and types by value but would leave
            // both objects sharing one row list.
            RecipeBlockData data = (RecipeBlockData)this.MemberwiseClone();
            // A new list of cloned rows keeps edits to the copy's rows out of the original. A null
            // row list, which the setter allows, makes the loop throw.
            data._recipeBlockRowDataList = new List<RecipeBlockRowData>();
            foreach (RecipeBlockRowData row in this._recipeBlockRowDataList)
            {
                data._recipeBlockRowDataList.Add((RecipeBlockRowData)row.Clone());
            }
            return data;
        }
    }
}
