/*
 * Holds a recipe as two 256-slot tables, one of blocks and one of records, plus counts of how many
 * of each are in use. The index constants describe the recipe grid layout. The class is
 * serializable. Clone copies into a fresh instance by cloning each non-null slot and copying both
 * counts.
 */
using System;
using System.Xml.Serialization;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    using HSDLUtil.Data.Error;
    using HSDLUtil.Ctrl.Common;
    using HSDLUtil.Ctrl.Component;

    /// <summary>
    /// RECIPEブロック／レコードデータを操作するクラスの定義
    /// </summary>
    [Serializable()]
    public class RecipeData : ICloneable
    {
        /// <summary>
        /// CLASS画面番号
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1000;

        /// <summary>レシピ画面の表：列（No.、先頭デバイス、データ型、設定数、コメント、レコード1～）と見出し行</summary>
        public const int COLUMN_RECIPE_NO_INDEX = 0;
        public const int COLUMN_DEVICE_START_INDEX = 1;
        public const int COLUMN_DATA_TYPE_INDEX = 2;
        public const int COLUMN_DATA_COUNT_INDEX = 3;
        public const int COLUMN_DEVICE_COMMENT_INDEX = 4;
        /// <summary>
        /// Columns 0 to 4 are fixed, so record n (from 1) sits at grid column 5 + n - 1; for
        /// example, record 3 is column 7.
        /// </summary>
        public const int COLUMN_RECORD_START_INDEX = 5;
        /// <summary>
        /// Two header rows, number then comment, sit above the data rows.
        /// </summary>
        public const int ROW_HEADER_NO_INDEX = 0;
        public const int ROW_HEADER_COMMENT_INDEX = 1;

        /// <summary>ブロック行数（全ブロックの設定数の合計）とレコード数の上限（配列は256件）</summary>
        public const int MIN_RECIPE_BLOCK_DATA_COUNT = 1;
        /// <summary>
        /// The constructor allocates 256 slots with a literal, so that literal must stay equal to
        /// these maxima if either changes.
        /// </summary>
        public const int MAX_RECIPE_BLOCK_DATA_COUNT = 256;
        public const int MAX_RECIPE_RECORD_DATA_COUNT = 256;

        private RecipeBlockData[] _recipeBlockDataArray;
        private RecipeRecordData[] _recipeRecordDataArray;
        private int _iBlockCount;
        private int _iRecordCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecipeData()
        {
            this._recipeBlockDataArray = new RecipeBlockData[256];
            this._recipeRecordDataArray = new RecipeRecordData[256];
            
            // Counts start at the minimum of 1, so a new recipe has one block and one record in
            // use even though every slot already holds an object.
            this._iBlockCount = 1;
            this._iRecordCount = 1;

            // Every slot gets a fresh object, so any index up to 255 can be read without a null
            // check. Arrays installed through the setters may still contain nulls, and Clone
            // handles those.
            for (int blockCount = 0; blockCount < this._recipeBlockDataArray.Length; blockCount++)
            {
                this._recipeBlockDataArray[blockCount] = new RecipeBlockData();
            }

            for (int recordCount = 0; recordCount < this._recipeRecordDataArray.Length; recordCount++)
            {
                this._recipeRecordDataArray[recordCount] = new RecipeRecordData();
            }

        }

        /// <summary>
        /// レシピブロックデータプロパティ
        /// </summary>
        public RecipeBlockData[] RecipeBlockDataArray
        {
            set
            {
                this._recipeBlockDataArray = value;
            }
            get
            {
                return this._recipeBlockDataArray;
            }
        }

        /// <summary>
        /// レシピレコードデータプロパティ
        /// </summary>
        public RecipeRecordData[] RecipeRecordDataArray
        {
            set
            {
                this._recipeRecordDataArray = value;
            }
            get
            {
                return this._recipeRecordDataArray;
            }
        }

        /// <summary>
        /// ブロックカウントプロパティ
        /// </summary>
        public int IBlockCount
        {
            set
            {
                this._iBlockCount = value;
            }
            get
            {
                return this._iBlockCount;
            }
        }

        
        /// <summary>
        /// レコードカウントプロパティ
        /// </summary>
        public int IRecordCount
        {
            set
            {
                this._iRecordCount = value;
            }
            get
            {
                return this._iRecordCount;
            }
        }
        
        /// <summary>
        /// クローンデータ作成
        /// </summary>
        /// <returns>オブジェクト</returns>
        public System.Object Clone()
        {
            // The default constructor builds 512 objects here that are discarded when both arrays
            // are replaced below.
            RecipeData recipeData = new RecipeData();
            // The copy takes the source length, so an array of another length set through the
            // setter is cloned at that length.
            recipeData.RecipeBlockDataArray = new RecipeBlockData[this._recipeBlockDataArray.Length];
            for (int blockCount = 0; blockCount < this._recipeBlockDataArray.Length; blockCount++)
            {
                // Null slots stay null in the copy instead of being refilled with defaults.
                if (this._recipeBlockDataArray[blockCount] != null)
                {
                    recipeData.RecipeBlockDataArray[blockCount] = (RecipeBlockData)this._recipeBlockDataArray[blockCount].Clone();
                }
                else
                {
                    recipeData.RecipeBlockDataArray[blockCount] = null;
                }
            }

            recipeData.RecipeRecordDataArray = new RecipeRecordData[this._recipeRecordDataArray.Length];
            for (int recordCount = 0; recordCount < this._recipeRecordDataArray.Length; recordCount++)
            {
                if (this._recipeRecordDataArray[recordCount] != null)
                {
                    recipeData.RecipeRecordDataArray[recordCount] = (RecipeRecordData)this._recipeRecordDataArray[recordCount].Clone();
                }
                else
                {
                    recipeData.RecipeRecordDataArray[recordCount] = null;
                }
            }

            // Counts are copied as plain values and are not checked against the array lengths.
            recipeData.IBlockCount = this._iBlockCount;
            recipeData.IRecordCount = this._iRecordCount;

            return recipeData;
        }
    }
}
