/*
 * Maps grid rows to recipe blocks and block rows, keeps the block, row and record arrays sized,
 * checks device values against their data types, converts value text between decimal and
 * hexadecimal, and reads and writes the recipe CSV file. The row arithmetic in GetBlockRowIndex
 * and GetRowIndex underlies selection, cell enabling, value conversion and error positions, so
 * block row lists must match their data counts, as OptimizeRecipe leaves them. Stored device
 * values are decimal text; hexadecimal text is only written to the grid. The check methods return
 * the first error they find, while OpenRecipe collects every format error and still returns the
 * data it read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// レシピ編集 (RecipeForm) の共通処理。
    /// グリッドの行はブロック先頭から IDataCount 行ずつ並ぶ (ブロック番号 = blockDataIndex、ブロック内の行 = blockIndex)。
    /// レシピファイル (CSV): 1行目 "RECORD_COMMENT",,,,,レコードコメント…; 2行目 "RECORD_ATTRIBUTE",,,,,属性 (0:通常 1:未設定 2:上書き不可)…;
    /// 3行目以降 ブロック番号,デバイス先頭,データ型,データ数,デバイスコメント,デバイス値… (ブロック2行目以降はデバイス先頭/データ型/データ数が空)。
    /// </summary>
    public static class RecipeUtil
    {
        /// <summary>
        /// Passed as the first argument of every error built in this class.
        /// </summary>
        private const ushort CLASS_CODE = 0x0301;
        private const string RECORD_COMMENT_KEY = "RECORD_COMMENT";
        private const string RECORD_ATTRIBUTE_KEY = "RECORD_ATTRIBUTE";
        /// <summary>
        /// A longer device comment is reported on load but is still kept.
        /// </summary>
        private const int MAX_DEVICE_COMMENT_LENGTH = 32;
        /// <summary>
        /// The same size cap is passed to both the CSV reader and the CSV writer.
        /// </summary>
        private const int MAX_RECIPE_FILE_SIZE = 10 * 1024 * 1024;

        /// <summary>グリッド行からブロック番号とブロック内の行を求めます。ブロックの行でなければ false。</summary>
        public static bool GetBlockRowIndex(CustomFlexGrid grid, RecipeData recipeData, int gridRow, out int blockDataIndex, out int blockIndex)
        {
            // Counts from the first non-fixed row and subtracts each block's row count in turn.
            // Example: Fixed 1 and blocks of 3 and 2 rows; grid row 5 gives row 4, which is 1
            // after block 0, so block 1, row 1. Rows above the fixed area or below the last block
            // return false with both outputs -1.
            int row = gridRow - grid.Rows.Fixed;
            for (blockDataIndex = 0; blockDataIndex < recipeData.IBlockCount && row >= 0; blockDataIndex++)
            {
                int count = recipeData.RecipeBlockDataArray[blockDataIndex].RecipeBlockRowDataList.Count;
                if (row < count)
                {
                    blockIndex = row;
                    return true;
                }
                row -= count;
            }
            blockDataIndex = -1;
            blockIndex = -1;
            return false;
        }

        /// <summary>ブロック番号とブロック内の行からグリッド行を求めます。</summary>
        public static int GetRowIndex(CustomFlexGrid grid, RecipeData recipeData, int blockDataIndex, int blockIndex)
        {
            // Inverse of GetBlockRowIndex: adds the row counts of the blocks before
            // blockDataIndex. With Fixed 1 and blocks of 3 and 2 rows, block 1 row 1 gives 1 + 3 +
            // 1 = 5. blockIndex is not checked against the block's size.
            int row = grid.Rows.Fixed;
            for (int i = 0; i < blockDataIndex && i < recipeData.IBlockCount; i++)
            {
                row += recipeData.RecipeBlockDataArray[i].RecipeBlockRowDataList.Count;
            }
            return row + blockIndex;
        }

        /// <summary>選択行を含むブロック番号の一覧。</summary>
        public static List<int> GetSelectedBlockList(CustomFlexGrid grid, RecipeData recipeData)
        {
            // Each block appears once, sorted ascending, whatever the order or repetition of the
            // selected rows.
            List<int> list = new List<int>();
            foreach (int row in grid.SelectedRows)
            {
                int blockDataIndex, blockIndex;
                if (GetBlockRowIndex(grid, recipeData, row, out blockDataIndex, out blockIndex) && !list.Contains(blockDataIndex))
                {
                    list.Add(blockDataIndex);
                }
            }
            list.Sort();
            return list;
        }

        /// <summary>選択をブロック単位の行に広げます。</summary>
        public static void SelectBlockRows(CustomFlexGrid grid, RecipeData recipeData)
        {
            // Collects every row of each selected block, so a partial selection is widened to
            // whole blocks.
            List<int> rows = new List<int>();
            foreach (int blockDataIndex in GetSelectedBlockList(grid, recipeData))
            {
                int top = GetRowIndex(grid, recipeData, blockDataIndex, 0);
                for (int i = 0; i < recipeData.RecipeBlockDataArray[blockDataIndex].RecipeBlockRowDataList.Count; i++)
                {
                    rows.Add(top + i);
                }
            }
            // When no selected row lies in a block, the selection is left as it is.
            if (rows.Count > 0)
            {
                grid.SelectedRows = rows;
            }
        }

        /// <summary>ブロック・行・値配列の数をデータ数とレコード数に合わせます。</summary>
        public static void OptimizeRecipe(RecipeData recipeData)
        {
            // Walks the whole array capacity, not just IBlockCount, so unused blocks are created
            // and sized as well. Each block gets at least one data, and its row list is padded or
            // trimmed to IDataCount; for example, 5 rows with IDataCount 3 lose the last 2.
            for (int i = 0; i < RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT; i++)
            {
                if (recipeData.RecipeBlockDataArray[i] == null)
                {
                    recipeData.RecipeBlockDataArray[i] = new RecipeBlockData();
                }
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[i];
                if (rbd.IDataCount < 1)
                {
                    rbd.IDataCount = 1;
                }
                while (rbd.RecipeBlockRowDataList.Count < rbd.IDataCount)
                {
                    rbd.RecipeBlockRowDataList.Add(new RecipeBlockRowData());
                }
                if (rbd.RecipeBlockRowDataList.Count > rbd.IDataCount)
                {
                    rbd.RecipeBlockRowDataList.RemoveRange(rbd.IDataCount, rbd.RecipeBlockRowDataList.Count - rbd.IDataCount);
                }
            }
            // Fills empty record slots; the value arrays inside rows are not resized here.
            for (int i = 0; i < RecipeData.MAX_RECIPE_RECORD_DATA_COUNT; i++)
            {
                if (recipeData.RecipeRecordDataArray[i] == null)
                {
                    recipeData.RecipeRecordDataArray[i] = new RecipeRecordData();
                }
            }
        }

        /// <summary>データ数の合計が上限を超えないよう、後ろのブロックのデータ数を減らします。</summary>
        public static void OptimizeRecipeDataCount(RecipeData recipeData)
        {
            // Walks active blocks in order with a running total, capping each block at what
            // remains of MAX_RECIPE_BLOCK_DATA_COUNT. Example: if earlier blocks use all but 2, a
            // block of 5 is cut to 2. Once nothing remains, Math.Max keeps each later block at 1,
            // so the total can exceed the limit by one per such block.
            int total = 0;
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[i];
                int rest = Math.Max(1, RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT - total);
                if (rbd.IDataCount > rest)
                {
                    rbd.IDataCount = rest;
                }
                total += rbd.IDataCount;
            }
            // Trims the row lists to the reduced counts.
            OptimizeRecipe(recipeData);
        }

        /// <summary>ブロック数を blockCount に減らすと消えるデータがあれば true。</summary>
        public static bool IsChangeRecipeBlockDataExisted(RecipeData recipeData, int blockCount)
        {
            // A removed block counts as holding data when it has a device start or any comment or
            // value in any of its rows.
            for (int i = blockCount; i < recipeData.IBlockCount; i++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[i];
                if (!string.IsNullOrEmpty(rbd.StrDeviceStart) || IsChangeRecipeBlockRowDataExisted(recipeData, i, 0, 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>レコード数を recordCount に減らすと消えるデータがあれば true。</summary>
        public static bool IsChangeRecipeRecordDataExisted(RecipeData recipeData, int recordCount)
        {
            // Checks the comments of the records that would go, then those record columns in every
            // active block's rows.
            for (int i = recordCount; i < recipeData.IRecordCount; i++)
            {
                if (!string.IsNullOrEmpty(recipeData.RecipeRecordDataArray[i].StrRecordComment))
                {
                    return true;
                }
            }
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                foreach (RecipeBlockRowData row in recipeData.RecipeBlockDataArray[i].RecipeBlockRowDataList)
                {
                    for (int j = recordCount; j < recipeData.IRecordCount; j++)
                    {
                        if (!string.IsNullOrEmpty(row.StrDeviceValueArray[j])) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>ブロックの rowStart 行目以降 (レコード recordStart 以降) にデータがあれば true。</summary>
        public static bool IsChangeRecipeBlockRowDataExisted(RecipeData recipeData, int blockDataIndex, int rowStart, int recordStart)
        {
            // With recordStart 0 a device comment also counts as data; otherwise only values from
            // recordStart up to IRecordCount are looked at.
            List<RecipeBlockRowData> rows = recipeData.RecipeBlockDataArray[blockDataIndex].RecipeBlockRowDataList;
            for (int i = rowStart; i < rows.Count; i++)
            {
                if (recordStart == 0 && !string.IsNullOrEmpty(rows[i].StrDeviceComment)) return true;
                for (int j = recordStart; j < recipeData.IRecordCount; j++)
                {
                    if (!string.IsNullOrEmpty(rows[i].StrDeviceValueArray[j])) return true;
                }
            }
            return false;
        }

        /// <summary>属性「未設定」のレコードのデバイス値を消します。</summary>
        public static void InitializeRecipeRecordDataAttributeNotSet(RecipeData recipeData)
        {
            // For each record marked not-set, clears that column in every block of the array,
            // including inactive ones, so every entry must be non-null, as OptimizeRecipe leaves
            // them.
            for (int j = 0; j < recipeData.IRecordCount; j++)
            {
                if (!recipeData.RecipeRecordDataArray[j].BAttributeNotSet) continue;
                foreach (RecipeBlockData rbd in recipeData.RecipeBlockDataArray)
                {
                    foreach (RecipeBlockRowData row in rbd.RecipeBlockRowDataList) row.StrDeviceValueArray[j] = string.Empty;
                }
            }
        }

        /// <summary>ブロックのデバイス値を消します (16進で表せないデータ型へ変わるとき)。</summary>
        public static void InitializeDeviceValueHexadecimalDisabled(RecipeData recipeData, int blockDataIndex)
        {
            // Clears every slot of each value array, including slots past IRecordCount.
            foreach (RecipeBlockRowData row in recipeData.RecipeBlockDataArray[blockDataIndex].RecipeBlockRowDataList)
            {
                for (int j = 0; j < row.StrDeviceValueArray.Length; j++) row.StrDeviceValueArray[j] = string.Empty;
            }
        }

        /// <summary>16進で表せないデータ型のブロックに値があれば true。</summary>
        public static bool IsRecipeDisabledeDeviceValueNoneInputType(RecipeData recipeData)
        {
            // True when an active block whose type cannot be shown in hexadecimal holds a
            // non-empty value in any slot of its value arrays.
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                if (!IsDeviceValueHexadecimalEnabled(recipeData.RecipeBlockDataArray[i].DataType) && IsChangeRecipeBlockRowDataExisted(recipeData, i, 0, 0))
                {
                    foreach (RecipeBlockRowData row in recipeData.RecipeBlockDataArray[i].RecipeBlockRowDataList)
                    {
                        foreach (string value in row.StrDeviceValueArray) if (!string.IsNullOrEmpty(value)) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>16進で表せないデータ型のブロックの値を消します。</summary>
        public static void InitializeDeviceValueNoneInputType(RecipeData recipeData)
        {
            // Clears only active blocks whose data type has no hexadecimal form.
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                if (!IsDeviceValueHexadecimalEnabled(recipeData.RecipeBlockDataArray[i].DataType))
                {
                    InitializeDeviceValueHexadecimalDisabled(recipeData, i);
                }
            }
        }

        /// <summary>16進入力ができるデータ型か。</summary>
        public static bool IsDeviceValueHexadecimalEnabled(DataType dataType)
        {
            // Only the four integer types and the two BCD types have a hexadecimal form; Bit,
            // Real, DReal and any other type return false.
            switch (dataType)
            {
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The three 32-bit types take 4 bytes; every other type is treated as 2.
        /// </summary>
        private static int GetByteSize(DataType dataType)
        {
            return (dataType == DataType.DInt || dataType == DataType.DWord || dataType == DataType.Bcd32) ? 4 : 2;
        }

        /// <summary>10進の値の文字列を16進に変えます (変えられなければそのまま、false)。</summary>
        public static bool ConvertTextDecimalToHexadecimal(string decimalText, DataType dataType, out string hexadecimalText)
        {
            // On failure the output keeps the input text. BCD digits read the same in both bases,
            // so "1234" stays "1234".
            hexadecimalText = decimalText;
            long value;
            if (string.IsNullOrEmpty(decimalText) || !long.TryParse(decimalText, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return false;
            if (dataType == DataType.Bcd16 || dataType == DataType.Bcd32)
            {
                hexadecimalText = value.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            int size = GetByteSize(dataType);
            // Masking gives two's-complement digits at the type's width: Int -1 becomes "FFFF",
            // DInt -1 becomes "FFFFFFFF", Word 300 becomes "012C".
            ulong mask = size == 4 ? 0xFFFFFFFFUL : 0xFFFFUL;
            hexadecimalText = ((ulong)value & mask).ToString(size == 4 ? "X8" : "X4", CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>16進の値の文字列を10進に変えます (変えられなければそのまま、false)。</summary>
        public static bool ConvertTextHexadecimalToDecimal(string hexadecimalText, DataType dataType, out string decimalText)
        {
            // On failure the output keeps the hex text.
            decimalText = hexadecimalText;
            ulong value;
            if (string.IsNullOrEmpty(hexadecimalText) || !ulong.TryParse(hexadecimalText, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value)) return false;
            switch (dataType)
            {
                // Signed types cast to their width: Int "FFFF" gives -1 and DInt "80000000" gives
                // -2147483648; a value wider than the type, such as "10000" for Int, fails. Word
                // and DWord print the unsigned number.
                case DataType.Int: if (value > 0xFFFF) return false; decimalText = ((short)value).ToString(CultureInfo.InvariantCulture); break;
                case DataType.Word: if (value > 0xFFFF) return false; decimalText = value.ToString(CultureInfo.InvariantCulture); break;
                case DataType.DInt: if (value > 0xFFFFFFFF) return false; decimalText = ((int)value).ToString(CultureInfo.InvariantCulture); break;
                case DataType.DWord: if (value > 0xFFFFFFFF) return false; decimalText = value.ToString(CultureInfo.InvariantCulture); break;
                case DataType.Bcd16:
                // BCD only strips leading zeros: "0012" gives "12" and "0000" gives "0".
                case DataType.Bcd32: decimalText = hexadecimalText.TrimStart('0'); if (decimalText.Length == 0) decimalText = "0"; break;
                default: return false;
            }
            return true;
        }

        /// <summary>入力されたデバイス値の文字列 (前後の空白を除く)。</summary>
        public static string GetRecipeDeviceValueText(string text)
        {
            // Null becomes an empty string.
            return text == null ? string.Empty : text.Trim();
        }

        /// <summary>デバイスに使えるデータ型 (キー0は空欄)。</summary>
        public static SortedList<int, string> GetDataTypeMap(string device)
        {
            // Always holds the None entry with empty text. An empty or invalid device gets nothing
            // else.
            SortedList<int, string> map = new SortedList<int, string>();
            map.Add((int)DataType.None, string.Empty);
            if (string.IsNullOrEmpty(device) || DataManager.CheckDevice(device).IsError) return map;
            DeviceInfo deviceInfo;
            DataManager.GetDeviceInfo(device, out deviceInfo);
            List<DataType> types = new List<DataType>();
            // Bit devices allow only Bit; IDeviceDegit 4 to 16 allows the 16-bit types, 20 to 32
            // the 32-bit types including Real, and any other value allows every non-bit type.
            if (deviceInfo.DeviceType == DeviceType.Bit)
            {
                types.Add(DataType.Bit);
            }
            else if (deviceInfo.IDeviceDegit >= 4 && deviceInfo.IDeviceDegit <= 16)
            {
                types.AddRange(new DataType[] { DataType.Int, DataType.Word, DataType.Bcd16 });
            }
            else if (deviceInfo.IDeviceDegit >= 20 && deviceInfo.IDeviceDegit <= 32)
            {
                types.AddRange(new DataType[] { DataType.DInt, DataType.DWord, DataType.Real, DataType.Bcd32 });
            }
            else
            {
                types.AddRange(new DataType[] { DataType.Int, DataType.DInt, DataType.Word, DataType.DWord, DataType.Real, DataType.DReal, DataType.Bcd16, DataType.Bcd32 });
            }
            // Entry text is the enum name, the same text SaveRecipe writes and OpenRecipe parses
            // back.
            foreach (DataType t in types) map.Add((int)t, t.ToString());
            return map;
        }

        /// <summary>データ型を変えたとき、ブロックの値を新しい型で表せるもの以外消し、グリッドに入れ直します。</summary>
        public static void SetConvertDeviceValue(CustomFlexGrid grid, RecipeData recipeData, int blockDataIndex, DataType dataType)
        {
            // Stored values stay decimal. A value is cleared when the new type has no hexadecimal
            // form, fails the range check, or cannot be converted; otherwise its hexadecimal text
            // goes to the grid. Empty values are skipped and their cells are not written.
            RecipeBlockData rbd = recipeData.RecipeBlockDataArray[blockDataIndex];
            for (int b = 0; b < rbd.RecipeBlockRowDataList.Count; b++)
            {
                string[] values = rbd.RecipeBlockRowDataList[b].StrDeviceValueArray;
                int gridRow = GetRowIndex(grid, recipeData, blockDataIndex, b);
                for (int j = 0; j < recipeData.IRecordCount; j++)
                {
                    if (string.IsNullOrEmpty(values[j])) continue;
                    string hex;
                    if (!IsDeviceValueHexadecimalEnabled(dataType) || CheckValue(values[j], dataType) != null || !ConvertTextDecimalToHexadecimal(values[j], dataType, out hex))
                    {
                        values[j] = string.Empty;
                        hex = string.Empty;
                    }
                    grid.SetValue(gridRow, RecipeData.COLUMN_RECORD_START_INDEX + j, hex);
                }
            }
        }

        /// <summary>セルが入力できるか。</summary>
        public static bool GetGridDataEnabled(CustomFlexGrid grid, RecipeData recipeData, InputNumberFormatType inputNumberFormatType, int row, int col)
        {
            // Cells outside any block are read-only.
            int blockDataIndex, blockIndex;
            if (!GetBlockRowIndex(grid, recipeData, row, out blockDataIndex, out blockIndex)) return false;
            RecipeBlockData rbd = recipeData.RecipeBlockDataArray[blockDataIndex];
            // Device start and data type can be edited only on a block's first row; data count
            // also needs a type other than None or Bit.
            if (col == RecipeData.COLUMN_DEVICE_START_INDEX || col == RecipeData.COLUMN_DATA_TYPE_INDEX) return blockIndex == 0;
            if (col == RecipeData.COLUMN_DATA_COUNT_INDEX) return blockIndex == 0 && rbd.DataType != DataType.None && rbd.DataType != DataType.Bit;
            if (col == RecipeData.COLUMN_DEVICE_COMMENT_INDEX) return true;
            // Columns before the record columns that are not matched above give a negative record
            // and are read-only, as are not-set records and columns past IRecordCount.
            int record = col - RecipeData.COLUMN_RECORD_START_INDEX;
            if (record < 0 || record >= recipeData.IRecordCount || recipeData.RecipeRecordDataArray[record].BAttributeNotSet) return false;
            // In hexadecimal mode only types with a hexadecimal form accept input.
            return inputNumberFormatType != InputNumberFormatType.Hexadecimal || IsDeviceValueHexadecimalEnabled(rbd.DataType);
        }

        /// <summary>値がデータ型の範囲にあるか調べ、外れていればエラー種別を返します (範囲内なら null)。</summary>
        private static Type CheckValue(string text, DataType dataType)
        {
            // Returns the error type, not an instance, so callers build it with their own row and
            // column. Integer types take only decimal text, so hexadecimal text fails here.
            long l; double d;
            bool isLong = long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l);
            switch (dataType)
            {
                // Bit accepts exactly "0" or "1".
                case DataType.Bit: return (text == "0" || text == "1") ? null : typeof(RecipeDataCheckDeviceValueBitError);
                case DataType.Int: return isLong && l >= short.MinValue && l <= short.MaxValue ? null : typeof(RecipeDataCheckDeviceValueIntError);
                case DataType.DInt: return isLong && l >= int.MinValue && l <= int.MaxValue ? null : typeof(RecipeDataCheckDeviceValueDIntError);
                case DataType.Word: return isLong && l >= 0 && l <= ushort.MaxValue ? null : typeof(RecipeDataCheckDeviceValueWordError);
                case DataType.DWord: return isLong && l >= 0 && l <= uint.MaxValue ? null : typeof(RecipeDataCheckDeviceValueDWordError);
                // BCD ranges are the decimal values that fit 4 and 8 digits.
                case DataType.Bcd16: return isLong && l >= 0 && l <= 9999 ? null : typeof(RecipeDataCheckDeviceValueBcd16Error);
                case DataType.Bcd32: return isLong && l >= 0 && l <= 99999999 ? null : typeof(RecipeDataCheckDeviceValueBcd32Error);
                case DataType.Real:
                    // Real is parsed as double and only its magnitude is limited to the float
                    // range; DReal accepts any finite double.
                    return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && Math.Abs(d) <= float.MaxValue ? null : typeof(RecipeDataCheckDeviceValueRealError);
                case DataType.DReal:
                    return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && !double.IsInfinity(d) ? null : typeof(RecipeDataCheckDeviceValueDRealError);
                // None or any unlisted type is reported as a missing data type.
                default: return typeof(RecipeDataCheckDataTypeNoneError);
            }
        }

        /// <summary>レシピ全体の整合性チェック (デバイス先頭、データ型、デバイス範囲、値の範囲)。</summary>
        public static AppCheckResult CheckRecipeData(CustomFlexGrid grid, RecipeData recipeData, InputNumberFormatType inputNumberFormatType)
        {
            // Checks active blocks in order and stops at the first error, placed on the block's
            // first grid row with its 1-based number.
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[i];
                int row = GetRowIndex(grid, recipeData, i, 0);
                string no = (i + 1).ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(rbd.StrDeviceStart) || DataManager.CheckDevice(rbd.StrDeviceStart).IsError)
                    return new AppCheckResult(new RecipeDataCheckDeviceStartNoneError(CLASS_CODE, 0, row, RecipeData.COLUMN_DEVICE_START_INDEX, no));
                if (rbd.DataType == DataType.None)
                    return new AppCheckResult(new RecipeDataCheckDataTypeNoneError(CLASS_CODE, 0, row, RecipeData.COLUMN_DATA_TYPE_INDEX, no));
                // The device at offset points × IDataCount − 1 from the start must exist; for
                // example, with 2 points and 3 data it is offset 5, and a null result fails.
                int points = DataManager.GetDeviceDataPoints(rbd.StrDeviceStart, rbd.DataType, 1);
                if (DataManager.GetNextDevice(rbd.StrDeviceStart, points * rbd.IDataCount - 1) == null)
                    return new AppCheckResult(new RecipeDataCheckDeviceEndError(CLASS_CODE, 0, row, RecipeData.COLUMN_DEVICE_START_INDEX, no));
                AppCheckResult valueResult = CheckBlockValues(grid, recipeData, i);
                if (valueResult.IsError) return valueResult;
            }
            return new AppCheckResult();
        }

        /// <summary>
        /// Not-set records are skipped; every other record needs a non-empty value that passes
        /// CheckValue.
        /// </summary>
        private static AppCheckResult CheckBlockValues(CustomFlexGrid grid, RecipeData recipeData, int blockDataIndex)
        {
            RecipeBlockData rbd = recipeData.RecipeBlockDataArray[blockDataIndex];
            for (int b = 0; b < rbd.RecipeBlockRowDataList.Count; b++)
            {
                int row = GetRowIndex(grid, recipeData, blockDataIndex, b);
                for (int j = 0; j < recipeData.IRecordCount; j++)
                {
                    if (recipeData.RecipeRecordDataArray[j].BAttributeNotSet) continue;
                    int col = RecipeData.COLUMN_RECORD_START_INDEX + j;
                    string value = rbd.RecipeBlockRowDataList[b].StrDeviceValueArray[j];
                    string record = (j + 1).ToString(CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(value))
                        return new AppCheckResult(new RecipeDataCheckDeviceValueNoneError(CLASS_CODE, 0, row, col, record));
                    Type error = CheckValue(value, rbd.DataType);
                    if (error != null)
                        return new AppCheckResult((AppError)Activator.CreateInstance(error, CLASS_CODE, (ushort)0, row, col, record));
                }
            }
            return new AppCheckResult();
        }

        /// <summary>表示形式を変える前に、今の形式で入力された値が正しいか調べます。</summary>
        public static AppCheckResult CheckRecipeDataInputType(CustomFlexGrid grid, RecipeData recipeData, InputNumberFormatType inputNumberFormatType)
        {
            // Reports the first non-empty value that fails CheckValue for its block's type.
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[i];
                for (int b = 0; b < rbd.RecipeBlockRowDataList.Count; b++)
                {
                    for (int j = 0; j < recipeData.IRecordCount; j++)
                    {
                        string value = rbd.RecipeBlockRowDataList[b].StrDeviceValueArray[j];
                        if (string.IsNullOrEmpty(value) || CheckValue(value, rbd.DataType) == null) continue;
                        int row = GetRowIndex(grid, recipeData, i, b);
                        int col = RecipeData.COLUMN_RECORD_START_INDEX + j;
                        string record = (j + 1).ToString(CultureInfo.InvariantCulture);
                        if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                        {
                            // In hexadecimal mode the error is chosen by type: Int and DInt share
                            // one, BCD types have their own, and every other type gets the Word
                            // error.
                            switch (rbd.DataType)
                            {
                                case DataType.Int: case DataType.DInt: return new AppCheckResult(new RecipeDataCheckDeviceValueIntHexadecimalError(CLASS_CODE, 0, row, col, record));
                                case DataType.Bcd16: return new AppCheckResult(new RecipeDataCheckDeviceValueBcd16HexadecimalError(CLASS_CODE, 0, row, col, record));
                                case DataType.Bcd32: return new AppCheckResult(new RecipeDataCheckDeviceValueBcd32HexadecimalError(CLASS_CODE, 0, row, col, record));
                                default: return new AppCheckResult(new RecipeDataCheckDeviceValueWordHexadecimalError(CLASS_CODE, 0, row, col, record));
                            }
                        }
                        // In decimal mode the range error type from CheckValue is used.
                        return new AppCheckResult((AppError)Activator.CreateInstance(CheckValue(value, rbd.DataType), CLASS_CODE, (ushort)0, row, col, record));
                    }
                }
            }
            return new AppCheckResult();
        }

        /// <summary>貼り付け前に、データ型が初期化されるか (デバイス先頭列へ貼る) と16進で表せなくなる値が消えるかを調べます。</summary>
        public static void CheckBeforePasteRecipeData(CustomFlexGrid grid, RecipeData recipeData, InputNumberFormatType inputNumberFormatType,
            List<int> pasteRowList, List<int> pasteColList, string[][] textArray, out bool isDataTypeInitialize, out bool isHexadecimalDisabled)
        {
            // Only the first row of each block is checked, since only it holds device start and
            // data type.
            isDataTypeInitialize = false;
            isHexadecimalDisabled = false;
            for (int r = 0; r < pasteRowList.Count; r++)
            {
                int blockDataIndex, blockIndex;
                if (!GetBlockRowIndex(grid, recipeData, pasteRowList[r], out blockDataIndex, out blockIndex) || blockIndex != 0) continue;
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[blockDataIndex];
                // The clipboard text repeats over the paste area: row r uses text row r modulo its
                // count, and column c likewise, so a single cell fills the whole area.
                string[] line = textArray[r % textArray.Length];
                for (int c = 0; c < pasteColList.Count; c++)
                {
                    string text = line[c % line.Length];
                    if (pasteColList[c] == RecipeData.COLUMN_DEVICE_START_INDEX && text != rbd.StrDeviceStart)
                    {
                        // Flagged when a changed device start is a bit device while the block has
                        // more than one data and rows after the first hold data.
                        if (rbd.IDataCount > 1 && DataManager.GetDeviceType(text) == DeviceType.Bit && IsChangeRecipeBlockRowDataExisted(recipeData, blockDataIndex, 1, 0))
                            isDataTypeInitialize = true;
                    }
                    else if (pasteColList[c] == RecipeData.COLUMN_DATA_TYPE_INDEX && inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                    {
                        DataType dataType;
                        // Flagged in hexadecimal mode when a hexadecimal-capable type would be
                        // replaced by a parsable type without a hexadecimal form; Enum.TryParse
                        // also accepts numeric text.
                        if (IsDeviceValueHexadecimalEnabled(rbd.DataType) && Enum.TryParse(text, out dataType) && !IsDeviceValueHexadecimalEnabled(dataType))
                            isHexadecimalDisabled = true;
                    }
                }
            }
        }

        /// <summary>レシピファイルを読みます。書式の誤りは OpenRecipeFileFormatCheck*Error の一覧で返します。</summary>
        public static AppCheckResult OpenRecipe(string filePath, out RecipeData recipeData)
        {
            // recipeData stays null only when the file can't be read or has fewer than three
            // lines; otherwise the data read is returned with any errors.
            recipeData = null;
            string[][] lines;
            AppCheckResult result = CtrlUtil.OpenCsvFile(filePath, AppBaseManager.GetInstance().CodePage, MAX_RECIPE_FILE_SIZE, out lines);
            if (result.IsError) return result;
            if (lines.Length < 3) return new AppCheckResult(new OpenRecipeFileError(CLASS_CODE, 0));

            RecipeData data = new RecipeData();
            List<AppError> errors = new List<AppError>();
            // A wrong key is reported, but reading goes on.
            if (lines[0][0] != RECORD_COMMENT_KEY) errors.Add(new OpenRecipeFileFormatCheckRecordCommentKeyError(CLASS_CODE, 0, 0, 0, lines[0][0]));
            // The record count is the number of first-line cells past COLUMN_RECORD_START_INDEX; a
            // count of 0 or over the limit is reported and clamped into 1 to the maximum.
            int recordCount = lines[0].Length - RecipeData.COLUMN_RECORD_START_INDEX;
            if (recordCount < 1 || recordCount > RecipeData.MAX_RECIPE_RECORD_DATA_COUNT)
            {
                errors.Add(new OpenRecipeFileFormatCheckRecordNumberError(CLASS_CODE, 0, 0, lines[0].Length - 1, recordCount.ToString(CultureInfo.InvariantCulture)));
                recordCount = Math.Max(1, Math.Min(recordCount, RecipeData.MAX_RECIPE_RECORD_DATA_COUNT));
            }
            data.IRecordCount = recordCount;
            for (int j = 0; j < recordCount; j++)
            {
                RecipeRecordData record = data.RecipeRecordDataArray[j];
                record.StrRecordComment = Cell(lines[0], RecipeData.COLUMN_RECORD_START_INDEX + j);
                // Attribute "1" means not set and "2" means not overwritten. Any other text is
                // reported, as is "0" on a line whose first cell is not the attribute key.
                string attribute = Cell(lines[1], RecipeData.COLUMN_RECORD_START_INDEX + j);
                if (attribute == "1") record.BAttributeNotSet = true;
                else if (attribute == "2") record.BAttributeNotOverwritten = true;
                else if (attribute != "0" || lines[1][0] != RECORD_ATTRIBUTE_KEY)
                    errors.Add(new OpenRecipeFileFormatCheckRecordAttributeError(CLASS_CODE, 0, 1, RecipeData.COLUMN_RECORD_START_INDEX + j, (j + 1).ToString(CultureInfo.InvariantCulture), attribute));
            }

            int blockCount = 0, total = 0;
            RecipeBlockData rbd = null;
            // Data lines start at the third line, and a line with a single empty cell is skipped.
            for (int l = 2; l < lines.Length; l++)
            {
                string[] line = lines[l];
                if (line.Length == 1 && line[0].Length == 0) continue;
                // The zero-based file line index is used as the error row.
                int lineNo = l;
                string device = Cell(line, RecipeData.COLUMN_DEVICE_START_INDEX);
                // A non-empty device cell starts a new block; the first data line always starts
                // one, even with an empty device, which is then reported.
                if (device.Length > 0 || rbd == null)
                {
                    // Reading stops once more blocks appear than the array holds.
                    if (blockCount >= RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                    {
                        errors.Add(new OpenRecipeFileFormatCheckBlockNumberError(CLASS_CODE, 0, lineNo, 0, (blockCount + 1).ToString(CultureInfo.InvariantCulture)));
                        break;
                    }
                    rbd = data.RecipeBlockDataArray[blockCount++];
                    // The block keeps only the rows read from the file.
                    rbd.RecipeBlockRowDataList.Clear();
                    rbd.StrDeviceStart = device;
                    if (device.Length == 0 || DataManager.CheckDevice(device).IsError)
                        errors.Add(new OpenRecipeFileFormatCheckDeviceError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_DEVICE_START_INDEX, device, blockCount.ToString(CultureInfo.InvariantCulture)));
                    string typeText = Cell(line, RecipeData.COLUMN_DATA_TYPE_INDEX);
                    DataType dataType;
                    // A type is accepted only when its name parses and appears in GetDataTypeMap
                    // for the device; otherwise the block keeps its existing type and an error is
                    // added.
                    if (Enum.TryParse(typeText, out dataType) && GetDataTypeMap(device).ContainsKey((int)dataType)) rbd.DataType = dataType;
                    else errors.Add(new OpenRecipeFileFormatCheckDataTypeError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_DATA_TYPE_INDEX, typeText, device));
                    int count;
                    // A count outside 1 to MAX_RECIPE_BLOCK_DATA_COUNT, or other than 1 for a Bit
                    // block, is reported and replaced by 1.
                    if (!int.TryParse(Cell(line, RecipeData.COLUMN_DATA_COUNT_INDEX), out count) || count < 1 || count > RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                    {
                        errors.Add(new OpenRecipeFileFormatCheckDataCountError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_DATA_COUNT_INDEX, Cell(line, RecipeData.COLUMN_DATA_COUNT_INDEX)));
                        count = 1;
                    }
                    else if (rbd.DataType == DataType.Bit && count != 1)
                    {
                        errors.Add(new OpenRecipeFileFormatCheckDataCountBitError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_DATA_COUNT_INDEX, count.ToString(CultureInfo.InvariantCulture)));
                        count = 1;
                    }
                    rbd.IDataCount = count;
                }
                else if (rbd.RecipeBlockRowDataList.Count >= rbd.IDataCount)
                {
                    // Lines past a block's data count are reported and skipped.
                    errors.Add(new OpenRecipeFileFormatCheckBlockDataGreaterError(CLASS_CODE, 0, lineNo, 0, blockCount.ToString(CultureInfo.InvariantCulture), rbd.IDataCount.ToString(CultureInfo.InvariantCulture)));
                    continue;
                }
                // total counts the stored rows across all blocks; reading stops once it passes the
                // limit.
                if (++total > RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                {
                    errors.Add(new OpenRecipeFileFormatCheckDataCountMaxError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_DATA_COUNT_INDEX));
                    break;
                }
                RecipeBlockRowData row = new RecipeBlockRowData();
                row.StrDeviceComment = Cell(line, RecipeData.COLUMN_DEVICE_COMMENT_INDEX);
                if (row.StrDeviceComment.Length > MAX_DEVICE_COMMENT_LENGTH)
                    errors.Add(new OpenRecipeFileFormatCheckDeviceCommentMaxLengthError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_DEVICE_COMMENT_INDEX, row.StrDeviceComment));
                for (int j = 0; j < recordCount; j++)
                {
                    string value = Cell(line, RecipeData.COLUMN_RECORD_START_INDEX + j);
                    // A value that fails its type check is reported and left empty. When the type
                    // is None, values are kept unchecked.
                    if (value.Length > 0 && rbd.DataType != DataType.None && CheckValue(value, rbd.DataType) != null)
                        errors.Add(new OpenRecipeFileFormatCheckDeviceValueError(CLASS_CODE, 0, lineNo, RecipeData.COLUMN_RECORD_START_INDEX + j, value, rbd.DataType.ToString()));
                    else row.StrDeviceValueArray[j] = value;
                }
                rbd.RecipeBlockRowDataList.Add(row);
            }
            // With no block, an error is placed on the third line; IBlockCount is at least
            // MIN_RECIPE_BLOCK_DATA_COUNT.
            if (blockCount == 0) errors.Add(new OpenRecipeFileFormatCheckFirstBlockError(CLASS_CODE, 0, 2, 0, string.Empty));
            data.IBlockCount = Math.Max(blockCount, RecipeData.MIN_RECIPE_BLOCK_DATA_COUNT);
            // Pads blocks that had fewer file lines than their count with empty rows, and fills
            // the unused slots.
            OptimizeRecipe(data);
            recipeData = data;
            return errors.Count == 0 ? new AppCheckResult() : new AppCheckResult(errors);
        }

        /// <summary>
        /// A missing or null cell reads as empty, so short lines act as blank trailing cells.
        /// </summary>
        private static string Cell(string[] line, int index)
        {
            return index < line.Length && line[index] != null ? line[index] : string.Empty;
        }

        /// <summary>レシピファイルを書きます (OpenRecipe の書式)。</summary>
        public static AppCheckResult SaveRecipe(string filePath, RecipeData recipeData)
        {
            // Writes the layout OpenRecipe reads: the comment line, the attribute line, then one
            // line per row of each active block. Cells not set here stay null.
            List<string[]> lines = new List<string[]>();
            string[] comments = new string[RecipeData.COLUMN_RECORD_START_INDEX + recipeData.IRecordCount];
            string[] attributes = new string[comments.Length];
            comments[0] = RECORD_COMMENT_KEY;
            attributes[0] = RECORD_ATTRIBUTE_KEY;
            for (int j = 0; j < recipeData.IRecordCount; j++)
            {
                RecipeRecordData record = recipeData.RecipeRecordDataArray[j];
                comments[RecipeData.COLUMN_RECORD_START_INDEX + j] = record.StrRecordComment;
                // Not-set takes precedence over not-overwritten, matching the single attribute
                // value the reader accepts.
                attributes[RecipeData.COLUMN_RECORD_START_INDEX + j] = record.BAttributeNotSet ? "1" : record.BAttributeNotOverwritten ? "2" : "0";
            }
            lines.Add(comments);
            lines.Add(attributes);
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[i];
                for (int b = 0; b < rbd.RecipeBlockRowDataList.Count; b++)
                {
                    string[] line = new string[comments.Length];
                    // Every row carries its 1-based block number; device start, type and count
                    // appear only on a block's first row, which the reader uses to start a block.
                    line[RecipeData.COLUMN_RECIPE_NO_INDEX] = (i + 1).ToString(CultureInfo.InvariantCulture);
                    if (b == 0)
                    {
                        line[RecipeData.COLUMN_DEVICE_START_INDEX] = rbd.StrDeviceStart;
                        line[RecipeData.COLUMN_DATA_TYPE_INDEX] = rbd.DataType.ToString();
                        line[RecipeData.COLUMN_DATA_COUNT_INDEX] = rbd.IDataCount.ToString(CultureInfo.InvariantCulture);
                    }
                    line[RecipeData.COLUMN_DEVICE_COMMENT_INDEX] = rbd.RecipeBlockRowDataList[b].StrDeviceComment;
                    for (int j = 0; j < recipeData.IRecordCount; j++)
                    {
                        line[RecipeData.COLUMN_RECORD_START_INDEX + j] = rbd.RecipeBlockRowDataList[b].StrDeviceValueArray[j];
                    }
                    lines.Add(line);
                }
            }
            // Uses the same code page and size cap as loading.
            return CtrlUtil.SaveCsvFile(filePath, AppBaseManager.GetInstance().CodePage, MAX_RECIPE_FILE_SIZE, lines.ToArray());
        }
    }
}
