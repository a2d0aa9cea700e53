/*
 * Compares two settings, a source and a target, and collects every difference as a
 * CompareErrorItem whose text is a path of labels joined with Resources.PartString. The abstract
 * class keeps both sides' device-data arrays, file-type flags and the setting type from its
 * constructor, and its protected methods use that shared state to resolve device-data indices and
 * to decide which output options matter. Array-level methods walk a fixed number of slots. They
 * skip slots that are empty on both sides, report a slot filled on only one side as a single item,
 * and otherwise call the single-item comparer with a longer name. Each method returns a new list,
 * and callers append it to their own list, so the result is a flat list in the order the settings
 * were visited.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Properties;
    using System;
    using System.Collections.Generic;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;

    /// <summary>
    /// 比較共通設定
    /// </summary>
    public abstract class CompareCommonSettingData
    {
        /// <summary>
        /// Lookup table for every source-side device-data index. The index overload of
        /// CompareDeviceData and CompareConditionDataCompare read from it, so each index coming
        /// from a source setting must be a valid position in this array.
        /// </summary>
        private DeviceData[] sourceDeviceDataArray; //将元設定のﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列
        /// <summary>
        /// Target-side counterpart of the source array. Target indices are resolved only against
        /// this array and never against the source one, so the same number can name different
        /// devices on the two sides.
        /// </summary>
        private DeviceData[] targetDeviceDataArray; //将先設定のﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列
        /// <summary>
        /// Read only in the Normal branch of CompareOutputTypeData. When it equals
        /// SettingType.Report, the bit and numeric output-format checks in that branch are skipped
        /// completely.
        /// </summary>
        private SettingType settingType; //設定ﾌｧｲﾙ型式(通常型(従来形式)、一体型(HSD形式)、共通型(HSD形式))
        /// <summary>
        /// BCsv and BBinary on this object, together with the target's flags, decide whether the
        /// Normal branch compares the CSV or the binary output options. A check runs only when the
        /// flag is true on both sides.
        /// </summary>
        private FileTypeData sourceFileTypeData; //将元設定のﾌｧｲﾙ型式データ
        /// <summary>
        /// Target-side file-type flags. A difference in these flags is not reported here;
        /// CompareFileTypeData reports it when a caller passes the two FileTypeData objects in.
        /// </summary>
        private FileTypeData targetFileTypeData; //将先設定のﾌｧｲﾙ型式データ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_sourceDeviceDataArray" >比較する将元のﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列</param>
        /// <param name="_sourceFileTypeData"    >比較する将元のﾌｧｲﾙ型式データ</param>
        /// <param name="_targetDeviceDataArray" >比較する将先のﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列</param>
        /// <param name="_targetFileTypeData"    >比較する将先のﾌｧｲﾙ型式データ</param>
        /// <param name="setType"                >設定ﾌｧｲﾙ型式(通常型(従来形式)、一体型(HSD形式)、共通型(HSD形式))</param>
        public CompareCommonSettingData(DeviceData[] _sourceDeviceDataArray, FileTypeData _sourceFileTypeData, DeviceData[] _targetDeviceDataArray, FileTypeData _targetFileTypeData, SettingType setType)
        {
            #region CompareCommonSettingData01
            //比較する将元のﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列をﾒﾝﾊﾞ変数に設定
            this.sourceDeviceDataArray = _sourceDeviceDataArray;

            //比較する将先のﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列をﾒﾝﾊﾞ変数に設定
            this.targetDeviceDataArray = _targetDeviceDataArray;
            #endregion
            #region CompareCommonSettingData02
            //設定ﾌｧｲﾙ型式(通常型(従来形式)、一体型(HSD形式)、共通型(HSD形式))をﾒﾝﾊﾞ変数に設定
            this.settingType = setType;

            //比較する将元のﾌｧｲﾙ型式ﾃﾞｰﾀをﾒﾝﾊﾞ変数に設定
            this.sourceFileTypeData = _sourceFileTypeData;

            //比較する将先のﾌｧｲﾙ型式ﾃﾞｰﾀをﾒﾝﾊﾞ変数に設定
            this.targetFileTypeData = _targetFileTypeData;
            #endregion
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ配列の比較
        /// </summary>
        /// <param name="source">比較する将元のｲﾝﾃﾞｯｸｽ配列</param>
        /// <param name="target">比較する将先のｲﾝﾃﾞｯｸｽ配列</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareIDeviceDataIndexArray(int[] source, int[] target, string parentSettingName)
        {
            #region CompareIDeviceDataIndexArray01
            // Each slot's item name starts from the parent name. The loop reads positions 0 to 255
            // of both index arrays, so both arrays must hold at least 256 entries, or an
            // IndexOutOfRangeException is thrown. The value -1 marks an empty slot.
            string thisSettingName = parentSettingName;

            //差分定義を保持するﾘｽﾄ
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            //結果格納用のﾘｽﾄ
            List<CompareErrorItem> resultCompareErrorItemList = null;

            //ﾃﾞﾊﾞｲｽﾃﾞｰﾀ配列数分繰り返して比較
            for (int i = 0; i < 256; i++)
            {
                #region CompareIDeviceDataIndexArray02
                //ﾃﾞﾊﾞｲｽﾃﾞｰﾀのｲﾝﾃﾞｯｸｽ番号がどちらの設定にも設定されていない時はスキップ
                if ((source[i] == -1) && (target[i] == -1))
                {
                    //処理なし
                }
                else
                {
                    #region CompareIDeviceDataIndexArray03
                    // The name is built before the presence check, so the same label is used
                    // whether the slot differs by presence or by content.
                    string spcifyDataName = null;

                    //ﾃﾞﾊﾞｲｽﾃﾞｰﾀのｲﾝﾃﾞｯｸｽ番号が将元の設定に設定されている時はそのﾃﾞﾊﾞｲｽﾃﾞｰﾀ名を取得
                    if ((source[i] != -1) && (string.IsNullOrEmpty(this.sourceDeviceDataArray[source[i]].StrDataName) == false))
                    {
                        // Worked example: a parent name P, slot i = 4 and a source device named D
                        // give P + PartString + "05" + CompareText_colon + D. The "{0:D2}" format
                        // turns the one-based number into two digits. Only the source device name
                        // is shown, even when the target's differs.
                        spcifyDataName = thisSettingName + Resources.PartString + string.Format("{0:D2}", i + 1) + Resources.CompareText_colon + this.sourceDeviceDataArray[source[i]].StrDataName;
                    }
                    else  //将元に設定されていない、またはﾃﾞﾊﾞｲｽﾃﾞｰﾀ名が空の場合はﾃﾞﾊﾞｲｽﾃﾞｰﾀ名なし
                    {
                        // Used when the source slot is -1 or the source device has a null or empty
                        // name. Because of this, a slot that exists only on the target side is
                        // labeled by its number alone, even if the target device has a name.
                        spcifyDataName = thisSettingName + Resources.PartString + string.Format("{0:D2}", i + 1); 
                    }

                    //ﾃﾞﾊﾞｲｽﾃﾞｰﾀのｲﾝﾃﾞｯｸｽ番号の比較で設定の有無が異なっている場合
                    if ((source[i] == -1) || (target[i] == -1))
                    {
                        //差分定義を保持するﾘｽﾄに差分定義を追加
                        compareErrorItemList.Add(new CompareErrorItem(spcifyDataName));
                    }
                    else  //両方に設定されている場合はﾍﾟｱになる設定の比較
                    {
                        //ﾃﾞﾊﾞｲｽﾃﾞｰﾀのｲﾝﾃﾞｯｸｽ番号に該当する設定間の比較処理を呼び出し
                        resultCompareErrorItemList = CompareDeviceData(source[i], target[i], spcifyDataName);
                        //差分定義を保持するﾘｽﾄに結果格納用のﾘｽﾄを結合する
                        compareErrorItemList.AddRange(resultCompareErrorItemList);
                    }
                    #endregion
                }
                #endregion
            }

            //差分定義を保持するﾘｽﾄを返す
            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ1個の比較
        /// </summary>
        /// <param name="sourceIndex">比較する将元のﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="targetIndex">比較する将先のﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="parentSettingName">親の設定項目名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareDeviceData(int sourceIndex, int targetIndex, string parentSettingName)
        {
            #region CompareDeviceData01
            // Convenience overload that applies the Normal output-format rules. Those rules depend
            // on settingType and on the BCsv/BBinary flags given to the constructor. Condition
            // comparisons and the slot loop above reach device data through this overload.
            List<CompareErrorItem> resultList = this.CompareDeviceData(sourceIndex, targetIndex, parentSettingName, CompareDeviceDataType.Normal);

            return resultList;
            #endregion
        }

        #region CompareDeviceDataType
        /// <summary>
        /// Chooses which rule set CompareOutputTypeData uses for output-format options. Callers
        /// pick it according to where the device data is referenced: the file name, the mail
        /// content, or ordinary logging.
        /// </summary>
        protected enum CompareDeviceDataType
        {
            /// <summary>
            /// Compares bit output and numeric CSV/binary output. This rule set is switched off by
            /// SettingType.Report, and each part needs the matching file-type flag to be true on
            /// both sides.
            /// </summary>
            Normal,
            /// <summary>
            /// Compares only the save-file output type and the zero-padding options, and only when
            /// both data types are DInt, DWord, Real or DReal. Other data types produce no
            /// output-format items.
            /// </summary>
            SaveFileNameData,
            /// <summary>
            /// Shares one branch with MailNotice. It compares bit and numeric output without
            /// consulting settingType or the file-type flags.
            /// </summary>
            MailTransferData,
            /// <summary>
            /// Handled by the same branch as MailTransferData, so its output-format checks match
            /// that mode item for item.
            /// </summary>
            MailNotice,
        }
        #endregion

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ1個の比較
        /// </summary>
        /// <param name="sourceIndex">比較する将元のﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="targetIndex">比較する将先のﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="parentSettingName">親の設定項目名</param>
        /// <param name="compareDeviceDataType"></param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareDeviceData(int sourceIndex, int targetIndex, string parentSettingName, CompareDeviceDataType compareDeviceDataType)
        {
            #region CompareDeviceData01
            // Resolves two indices into DeviceData and compares them. Sentinel cases are handled
            // before any array access, so -1 never reaches the indexers below.
            List<CompareErrorItem> thisCompareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;

            // Both sides unused: there is nothing to compare, so the method returns an empty list.
            if ((sourceIndex == -1) && (targetIndex == -1))
            {
                return thisCompareErrorItemList;
            }

            // Only one side is set: one item carrying the parent name is enough, and no
            // field-level comparison is possible because one of the objects does not exist.
            if ((sourceIndex == -1) || (targetIndex == -1))
            {
                thisCompareErrorItemList.Add(new CompareErrorItem(parentSettingName));
                return thisCompareErrorItemList;
            }

            //将元・将先のﾃﾞﾊﾞｲｽﾃﾞｰﾀへのｲﾝﾃﾞｯｸｽからﾃﾞﾊﾞｲｽﾃﾞｰﾀを取得
            DeviceData sourceDeviceData = sourceDeviceDataArray[sourceIndex];
            // Both indices must be valid for their own arrays; a value outside the array throws
            // IndexOutOfRangeException instead of being reported as a difference.
            DeviceData targetDeviceData = targetDeviceDataArray[targetIndex];

            //ﾃﾞﾊﾞｲｽﾃﾞｰﾀの比較処理を呼び出し
            resultCompareErrorItemList = this.CompareDeviceData(sourceDeviceData, targetDeviceData, parentSettingName, compareDeviceDataType);

            //差分定義を保持するﾘｽﾄに結果格納用のﾘｽﾄを結合する
            thisCompareErrorItemList.AddRange(resultCompareErrorItemList);

            // Holds the field-level items produced by the DeviceData overload, in the order that
            // overload checks the fields.
            return thisCompareErrorItemList;
            #endregion
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1個の比較
        /// </summary>
        /// <param name="source">比較する将元のﾃﾞﾊﾞｲｽﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先のﾃﾞﾊﾞｲｽﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親の設定項目名</param>
        /// <param name="compareDeviceDataType"></param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareDeviceData(DeviceData source, DeviceData target, string parentSettingName, CompareDeviceDataType compareDeviceDataType)
        {
            #region CompareDeviceData02
            // Each check stands on its own, so a single device pair can yield several items. A
            // DataType mismatch is reported and does not stop the checks that follow; the
            // type-group checks further down only look at whether each side falls into the group.
            string thisSettingName = parentSettingName;

            //差分定義を保持するﾘｽﾄ
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            //結果格納用のﾘｽﾄ
            List<CompareErrorItem> resultCompareErrorItemList = null;

            //ﾃﾞﾊﾞｲｽﾃﾞｰﾀ名を比較する
            if (source.StrDataName != target.StrDataName)
            {
                // Names are compared with the string inequality operator, which is an ordinal,
                // case-sensitive value comparison. A null name and an empty name count as
                // different.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_StrDataName));
            }

            //ﾃﾞﾊﾞｲｽ開始番号を比較する
            if (source.StrDeviceStart != target.StrDeviceStart)
            {
                // The start device is compared as text, so two spellings of the same address would
                // be reported as a difference.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_StrDeviceStart));
            }

            //ｱｸｾｽ先CPU情報を比較する
            if (source.IAccessCpuIndex != target.IAccessCpuIndex)
            {
                // Compared as a raw index, without resolving what the index refers to.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_IAccessCpuIndex));
            }

            //ﾃﾞｰﾀ型を比較する
            if (source.DataType != target.DataType)
            {
                // Reported on its own; later checks may report further items for the same pair
                // whose type groups overlap.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_DataType));
            }

            //ﾃﾞｰﾀ型が文字列で他方も文字列だった場合のﾃﾞｰﾀ長の比較
            if ((source.DataType == DataType.String) || (source.DataType == DataType.String))
            {
                // The string length is compared only when the target is also String. A
                // String-versus-numeric pair therefore gets only the DataType item and no size
                // item.
                if ((target.DataType == DataType.String) || (target.DataType == DataType.String))
                {
                    if (source.ISize != target.ISize)
                    {
                        compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_ISize));
                    }
                }
            }

            //ﾃﾞｰﾀ型が整数・実数のいずれか且つ他方も整数・実数のいずれかだった場合の倍力演算を比較する
            if ((source.DataType == DataType.Int) || (source.DataType == DataType.DInt) || (source.DataType == DataType.Int64) || (source.DataType == DataType.Word) || (source.DataType == DataType.DWord) || (source.DataType == DataType.UInt64) || (source.DataType == DataType.Real) || (source.DataType == DataType.DReal))
            {
                // The numeric group has eight types, and Bit and String are not in it. Because the
                // test is on group membership, an Int-versus-Real pair still has its scale
                // transform compared, besides the DataType item reported above.
                if ((target.DataType == DataType.Int) || (target.DataType == DataType.DInt) || (target.DataType == DataType.Int64) || (target.DataType == DataType.Word) || (target.DataType == DataType.DWord) || (target.DataType == DataType.UInt64) || (target.DataType == DataType.Real) || (target.DataType == DataType.DReal))
                {
                    // The scale transform is compared as a string, with the same ordinal rule as
                    // the data name.
                    if (source.StrScaleTransform != target.StrScaleTransform)
                    {
                        compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_ScaleTransform));
                    }
                }
            }

            //ﾃﾞｰﾀ型が整数・実数・ﾋﾞｯﾄのいずれか且つ他方も整数・実数・ﾋﾞｯﾄのいずれかだった場合の出力型の詳細を比較する
            if ((source.DataType == DataType.Bit) || (source.DataType == DataType.Int) || (source.DataType == DataType.DInt) || (source.DataType == DataType.Int64) || (source.DataType == DataType.Word) || (source.DataType == DataType.DWord) || (source.DataType == DataType.UInt64) || (source.DataType == DataType.Real) || (source.DataType == DataType.DReal))
            {
                // This group is the numeric group plus Bit. Both data types are passed on because
                // CompareOutputTypeData narrows the check further. For example, Bit against Int
                // passes this test, but neither the bit check nor the numeric check inside
                // matches, so it adds nothing.
                if ((target.DataType == DataType.Bit) || (target.DataType == DataType.Int) || (target.DataType == DataType.DInt) || (target.DataType == DataType.Int64) || (target.DataType == DataType.Word) || (target.DataType == DataType.DWord) || (target.DataType == DataType.UInt64) || (target.DataType == DataType.Real) || (target.DataType == DataType.DReal))
                {
                    // compareDeviceDataType is passed through unchanged, so the caller's choice of
                    // mode decides which output options are checked for this device.
                    resultCompareErrorItemList = this.CompareOutputTypeData(source.OutputTypeData, source.DataType, target.OutputTypeData, target.DataType, thisSettingName, compareDeviceDataType);

                    // The nested items already carry the OutputTypeData label added by the callee.
                    compareErrorItemList.AddRange(resultCompareErrorItemList);
                }
            }

            //ﾗﾍﾞﾙ関連情報の比較
            if (source.LabelRelationData.LabelRelationType != target.LabelRelationData.LabelRelationType)
            {
                // When the relation types differ, only this item is added and the label names are
                // not compared, because the else-if is skipped.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_RelationEnable));
            }
            else if ((source.LabelRelationData.LabelRelationType == LabelRelationType.Comment) && (target.LabelRelationData.LabelRelationType == LabelRelationType.Comment))
            { 
                // The label name is compared only when both sides use the Comment relation type.
                // Other matching relation types add nothing.
                if (source.LabelRelationData.StrLabelName != target.LabelRelationData.StrLabelName)
                {
                    compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_LabelName));
                }
            }

            // An empty list means every checked field matched. Fields outside the checked groups
            // are not looked at.
            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ1個の比較
        /// </summary>
        /// <param name="sourceOutputTypeData">比較する将元の出力型詳細設定ﾃﾞｰﾀ</param>
        /// <param name="sourceDataType">ﾃﾞｰﾀ型</param>
        /// <param name="targetOutputTypeData">比較する将先の出力型詳細設定ﾃﾞｰﾀ</param>
        /// <param name="targetDataType">ﾃﾞｰﾀ型</param>
        /// <param name="parentSettingName">親の設定項目名</param>
        /// <param name="compareDeviceDataType"></param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareOutputTypeData(OutputTypeData sourceOutputTypeData, DataType sourceDataType, OutputTypeData targetOutputTypeData, DataType targetDataType, string parentSettingName, CompareDeviceDataType compareDeviceDataType)
        {
            #region CompareOutputTypeData01
            // Every item from this method carries the CompareText_OutputTypeData segment after the
            // parent name.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_OutputTypeData;

            List<CompareErrorItem> returnList = new List<CompareErrorItem>();
            #endregion
            #region CompareOutputTypeData02
            // The three branches are exclusive. A mode not listed among them would produce an
            // empty list.
            if (CompareDeviceDataType.Normal == compareDeviceDataType)
            {
                #region CompareOutputTypeData03
                //当処理でﾋﾞｯﾄ型の比較
                if ((sourceDataType == DataType.Bit) && (targetDataType == DataType.Bit) && (this.settingType != SettingType.Report) && (this.sourceFileTypeData.BCsv) && (this.targetFileTypeData.BCsv))
                {
                    //ﾋﾞｯﾄ型の出力設定を比較
                    if (sourceOutputTypeData.BitOutputType != targetOutputTypeData.BitOutputType)
                    {
                        // Reported instead of the On/Off text checks: StrOn and StrOff are
                        // compared only when the bit output types are equal.
                        returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_BitOutput));
                    }
                    else
                    {
                        if (sourceOutputTypeData.StrOn != targetOutputTypeData.StrOn)
                        {
                            // The path adds three segments under the OutputTypeData label to point
                            // at the ON text.
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_BitOutput + Resources.PartString + Resources.CompareText_BitOutputSpecfiy + Resources.PartString + Resources.CompareText_BitOutputTypeOn));
                        }

                        if (sourceOutputTypeData.StrOff != targetOutputTypeData.StrOff)
                        {
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_BitOutput + Resources.PartString + Resources.CompareText_BitOutputSpecfiy + Resources.PartString + Resources.CompareText_BitOutputTypeOff));
                        }
                    }
                }
                #endregion
                #region CompareOutputTypeData04
                //当処理で整数、実数の比較
                if (((sourceDataType == DataType.Int) || (sourceDataType == DataType.DInt) || (sourceDataType == DataType.Int64) || (sourceDataType == DataType.Word) || (sourceDataType == DataType.DWord) || (sourceDataType == DataType.UInt64) || (sourceDataType == DataType.Real) || (sourceDataType == DataType.DReal)) && ((targetDataType == DataType.Int) || (targetDataType == DataType.DInt) || (targetDataType == DataType.Int64) || (targetDataType == DataType.Word) || (targetDataType == DataType.DWord) || (targetDataType == DataType.UInt64) || (targetDataType == DataType.Real) || (targetDataType == DataType.DReal)) && (this.settingType != SettingType.Report))
                {
                    // The CSV options are checked only when both sides have BCsv set. The binary
                    // check below is independent, so either block can run alone or both can run.
                    if ((this.sourceFileTypeData.BCsv) && (this.targetFileTypeData.BCsv))
                    {
                        //数値型のCSV出力設定を比較
                        if (sourceOutputTypeData.NumberCsvOutputType != targetOutputTypeData.NumberCsvOutputType)
                        {
                            // The CSV output type is reported with a three-level path. The Mail
                            // branch uses a shorter path for the same field.
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_NumberOutputType + Resources.PartString + Resources.CompareText_NumberCSVOutputType + Resources.PartString + Resources.CompareText_NumberCSVOutputTypeDetail));
                        }

                        //共通部再編
                        NumberCsvOutputType sourceNC = sourceOutputTypeData.NumberCsvOutputType;
                        NumberCsvOutputType targetNC = targetOutputTypeData.NumberCsvOutputType;
                        // The digit count is compared only when both sides use the same format and
                        // that format is Decimal or PacketFix. For example, Decimal against
                        // PacketFix yields only the output-type item above and no digit item.
                        if ((sourceNC == NumberCsvOutputType.Decimal && targetNC == NumberCsvOutputType.Decimal) || (sourceNC == NumberCsvOutputType.PacketFix && targetNC == NumberCsvOutputType.PacketFix))
                        {
                            if (sourceOutputTypeData.IDigit != targetOutputTypeData.IDigit)
                            {
                                returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_NumberOutputType + Resources.PartString + Resources.CompareText_NumberCSVOutputType + Resources.PartString + Resources.CompareText_IDigit));
                            }
                        }
                    }

                    //ﾊﾞｲﾅﾘの出力設定を比較
                    if (this.sourceFileTypeData.BBinary & this.targetFileTypeData.BBinary)
                    {
                        //数値型のﾊﾞｲﾅﾘ出力設定を比較
                        if (sourceOutputTypeData.NumberBinaryOutputType != targetOutputTypeData.NumberBinaryOutputType)
                        {
                            // The binary output type is compared without any follow-on detail
                            // fields.
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_NumberOutputType + Resources.PartString + Resources.CompareText_NumberBinaryOutputType));
                        }
                    }
                }
                #endregion
            }
            else if ((CompareDeviceDataType.MailTransferData == compareDeviceDataType) || (CompareDeviceDataType.MailNotice == compareDeviceDataType))
            {
                #region CompareOutputTypeData05
                //当処理でﾋﾞｯﾄ型の比較
                if ((sourceDataType == DataType.Bit) && (targetDataType == DataType.Bit))
                {
                    //ﾋﾞｯﾄ型の出力設定を比較
                    if (sourceOutputTypeData.BitOutputType != targetOutputTypeData.BitOutputType)
                    {
                        // Same bit rules as the Normal branch, but no file-type flags or
                        // setting-type guard apply in mail modes.
                        returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_BitOutput));
                    }
                    else
                    {
                        if (sourceOutputTypeData.StrOn != targetOutputTypeData.StrOn)
                        {
                            // The path matches the Normal-branch ON item, so a reader cannot tell
                            // the two modes apart from this text.
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_BitOutput + Resources.PartString + Resources.CompareText_BitOutputSpecfiy + Resources.PartString + Resources.CompareText_BitOutputTypeOn));
                        }

                        if (sourceOutputTypeData.StrOff != targetOutputTypeData.StrOff)
                        {
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_BitOutput + Resources.PartString + Resources.CompareText_BitOutputSpecfiy + Resources.PartString + Resources.CompareText_BitOutputTypeOff));
                        }
                    }
                }
                #endregion
                #region CompareOutputTypeData06
                //当処理で整数、実数の比較
                if (((sourceDataType == DataType.Int) || (sourceDataType == DataType.DInt) || (sourceDataType == DataType.Int64) || (sourceDataType == DataType.Word) || (sourceDataType == DataType.DWord) || (sourceDataType == DataType.UInt64) || (sourceDataType == DataType.Real) || (sourceDataType == DataType.DReal)) && ((targetDataType == DataType.Int) || (targetDataType == DataType.DInt) || (targetDataType == DataType.Int64) || (targetDataType == DataType.Word) || (targetDataType == DataType.DWord) || (targetDataType == DataType.UInt64) || (targetDataType == DataType.Real) || (targetDataType == DataType.DReal)))
                {
                    //数値型の出力設定を比較
                    if (sourceOutputTypeData.NumberCsvOutputType != targetOutputTypeData.NumberCsvOutputType)
                    {
                        // Unlike the Normal branch, this path leaves out the
                        // CompareText_NumberCSVOutputType segment, so mail-mode numeric items are
                        // one level shallower.
                        returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_NumberOutputType + Resources.PartString + Resources.CompareText_NumberCSVOutputTypeDetail));
                    }

                    //共通部再編
                    NumberCsvOutputType sourceNC = sourceOutputTypeData.NumberCsvOutputType;
                    NumberCsvOutputType targetNC = targetOutputTypeData.NumberCsvOutputType;
                    if ((sourceNC == NumberCsvOutputType.Decimal && targetNC == NumberCsvOutputType.Decimal) || (sourceNC == NumberCsvOutputType.PacketFix && targetNC == NumberCsvOutputType.PacketFix))
                    {
                        if (sourceOutputTypeData.IDigit != targetOutputTypeData.IDigit)
                        {
                            // The digit count is compared under the same matching-format rule as
                            // in the Normal branch, with the shorter path.
                            returnList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_NumberOutputType + Resources.PartString + Resources.CompareText_IDigit));
                        }
                    }
                }
                #endregion
            }
            else if (CompareDeviceDataType.SaveFileNameData == compareDeviceDataType)
            {
                // Only the 32-bit and real types qualify here. Int, Word, Int64, UInt64 and Bit on
                // either side produce no items in this mode.
                if ((sourceDataType == DataType.DInt) || (sourceDataType == DataType.DWord) || (sourceDataType == DataType.Real) || (sourceDataType == DataType.DReal))
                {
                    if ((targetDataType == DataType.DInt) || (targetDataType == DataType.DWord) || (targetDataType == DataType.Real) || (targetDataType == DataType.DReal))
                    {
                        if (sourceOutputTypeData.SaveFileOutputType != targetOutputTypeData.SaveFileOutputType)
                        {
                            // The save-file output type is reported with a single segment after
                            // the OutputTypeData label.
                            CompareErrorItem compareErrorItem = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_saveFileOutputType);
                            returnList.Add(compareErrorItem);
                        }

                        #region CompareOutputTypeData11

                        // A difference in the zero-padding flag is reported alone. The digit count
                        // below is compared only when both sides have padding on; this else-if
                        // checks the source flag, and the target flag equals it at that point.
                        if (sourceOutputTypeData.BZeroPadding != targetOutputTypeData.BZeroPadding)
                        {
                            CompareErrorItem compareErrorItem = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_bZeroPadding);
                            returnList.Add(compareErrorItem);
                        }
                        else if (sourceOutputTypeData.BZeroPadding)
                        {
                            if (sourceOutputTypeData.IZeroPaddingDigit != targetOutputTypeData.IZeroPaddingDigit)
                            {
                                // The digit count is nested under the zero-padding label in the
                                // item path.
                                CompareErrorItem compareErrorItem = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_bZeroPadding + Resources.PartString + Resources.CompareText_iZeroPaddingDigit);
                                returnList.Add(compareErrorItem);
                            }
                        }
                        #endregion
                    }
                }
            }

            return returnList;
            #endregion
        }

        /// <summary>
        /// ﾌｧｲﾙ設定情報1件の比較
        /// </summary>
        /// <param name="source">比較する将元のﾌｧｲﾙ設定情報</param>
        /// <param name="target">比較する将先のﾌｧｲﾙ設定情報</param>
        /// <param name="parentSettingName">親の設定項目名</param>
        /// <param name="fileType">ﾌｧｲﾙ種別</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareFileTypeData(FileTypeData source, FileTypeData target, string parentSettingName, string fileType)
        {
            #region CompareFileTypeData01
            // One item per pair of file-type objects. For example, a source with CSV only and a
            // target with CSV and binary give a single item named parent + PartString + fileType,
            // with no separate items for each flag.
            string thisSettingName = parentSettingName + Resources.PartString + fileType;

            List<CompareErrorItem> returnList = new List<CompareErrorItem>();
            #endregion
            #region CompareFileTypeData02
            if ((source.BCsv != target.BCsv) || (source.BBinary != target.BBinary))
            {
                returnList.Add(new CompareErrorItem(thisSettingName));
            }

            return returnList;
            #endregion
        }

        /// <summary>
        /// ﾌｨﾙﾀ詳細設定ﾃﾞｰﾀ配列の比較
        /// </summary>
        /// <param name="source">比較する将元のﾌｨﾙﾀ詳細設定ﾃﾞｰﾀ配列</param>
        /// <param name="target">比較する将先のﾌｨﾙﾀ詳細設定ﾃﾞｰﾀ配列</param>
        /// <param name="parentSettingName">親の設定項目名</param>
        /// <param name="filterData">ﾌｨﾙﾀﾃﾞｰﾀ</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareFilterDetailDataArray(FilterDetailData[] source, FilterDetailData[] target, string parentSettingName, string filterData)
        {
            #region CompareFilterDetailDataArray01
            // Filter slots are labeled by number under the parent name, without an extra array
            // label.
            string thisSettingName = parentSettingName;

            List<CompareErrorItem> returnList = new List<CompareErrorItem>();
            List<CompareErrorItem> resultList = null;
            #endregion
            #region CompareFilterDetailDataArray02
            // Eight slots are read from both arrays, so each array must hold at least eight
            // entries. A null entry marks an unused filter.
            for (int i = 0; i < 8; i++)
            {
                if ((null == source[i]) && (null == target[i]))
                {
                    continue;
                }

                // The one-based slot number is formatted with the CompareText_NumberFormat
                // resource, so slot index 0 is shown as number 1.
                string numberString = string.Format(Resources.CompareText_NumberFormat, i + 1);
                string filterSpecifyName = thisSettingName + Resources.PartString + numberString;

                if ((null == source[i]) || (null == target[i]))
                {
                    // A filter present on one side only gets a single item, and continue skips
                    // every field comparison for that slot.
                    returnList.Add(new CompareErrorItem(filterSpecifyName));
                    continue;
                }

                if (source[i].FilterType != target[i].FilterType)
                {
                    // Reported on its own. Each type-specific block below needs both sides to have
                    // the same filter type, so none of them runs after a mismatch.
                    returnList.Add(new CompareErrorItem(filterSpecifyName + Resources.PartString + Resources.CompareText_FilterTypeOfCondition));
                }

                if ((FilterType.Device == source[i].FilterType) && (FilterType.Device == target[i].FilterType))
                {
                    // The name is overwritten for this iteration. Week, Date and Time need a
                    // different filter type on both sides than Device, so the longer name never
                    // leaks into them, and the next iteration rebuilds it.
                    filterSpecifyName = filterSpecifyName + Resources.PartString + Resources.CompareText_FilterTypeDevice;
                    // Device filters are compared through the condition-comparison path, which
                    // also resolves both device indices against the stored arrays.
                    resultList = this.CompareConditionDataCompare(source[i].ConditionData, target[i].ConditionData, filterSpecifyName);

                    returnList.AddRange(resultList);
                }

                if ((FilterType.Week == source[i].FilterType) && (FilterType.Week == target[i].FilterType))
                {
                    FilterDetailData sourceWeek = source[i];
                    FilterDetailData targetWeek = target[i];

                    // The weekday and week-number items below all hang under this Week segment.
                    string weekSpecifyName = filterSpecifyName + Resources.PartString + Resources.CompareText_FilterTypeWeek;

                    // Each weekday is checked separately, so flipping three days gives three
                    // items.
                    if (sourceWeek.BMonday != targetWeek.BMonday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterMonday));
                    }

                    if (sourceWeek.BTuesday != targetWeek.BTuesday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterTuesday));
                    }

                    if (sourceWeek.BWednesday != targetWeek.BWednesday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWednesday));
                    }

                    if (sourceWeek.BThursday != targetWeek.BThursday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterThursday));
                    }

                    if (sourceWeek.BFriday != targetWeek.BFriday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterFriday));
                    }

                    if (sourceWeek.BSaturday != targetWeek.BSaturday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterSaturday));
                    }

                    if (sourceWeek.BSunday != targetWeek.BSunday)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterSunday));
                    }

                    // Shows whether the week-of-month selection is switched on. The five
                    // week-number flags are compared only when both sides have it on.
                    if (sourceWeek.BWeek != targetWeek.BWeek)
                    {
                        returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWeek));
                    }

                    if ((sourceWeek.BWeek == true) && (targetWeek.BWeek == true))
                    {
                        if (sourceWeek.BWeek1 != targetWeek.BWeek1)
                        {
                            // Week-number items carry both the Week filter label and the
                            // BFilterWeek label in their path.
                            returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWeek + Resources.PartString + Resources.CompareText_BWeek1));
                        }

                        if (sourceWeek.BWeek2 != targetWeek.BWeek2)
                        {
                            returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWeek + Resources.PartString + Resources.CompareText_BWeek2));
                        }

                        if (sourceWeek.BWeek3 != targetWeek.BWeek3)
                        {
                            returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWeek + Resources.PartString + Resources.CompareText_BWeek3));
                        }

                        if (sourceWeek.BWeek4 != targetWeek.BWeek4)
                        {
                            returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWeek + Resources.PartString + Resources.CompareText_BWeek4));
                        }

                        if (sourceWeek.BWeek5 != targetWeek.BWeek5)
                        {
                            returnList.Add(new CompareErrorItem(weekSpecifyName + Resources.PartString + Resources.CompareText_BFilterWeek + Resources.PartString + Resources.CompareText_BWeek5));
                        }
                    }
                }

                if ((FilterType.Date == source[i].FilterType) && (FilterType.Date == target[i].FilterType))
                {
                    // The callee adds the date-range label itself, so only the slot name is passed
                    // in here.
                    resultList = this.CompareDateRangeDataArray(source[i].DateRangeDataArray, target[i].DateRangeDataArray, filterSpecifyName);

                    returnList.AddRange(resultList);
                }

                if ((FilterType.Time == source[i].FilterType) && (FilterType.Time == target[i].FilterType))
                {
                    // Same pattern as the date filter: the callee appends its own time-range
                    // segment.
                    resultList = this.CompareTimeRangeDataArray(source[i].TimeRangeDataArray, target[i].TimeRangeDataArray, filterSpecifyName);

                    returnList.AddRange(resultList);
                }
            }

            return returnList;
            #endregion
        }

        /// <summary>
        /// ﾄﾘｶﾞ条件(単体条件)の比較処理
        /// </summary>
        /// <param name="source">比較する将元のﾄﾘｶﾞ条件比較設定ﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先のﾄﾘｶﾞ条件比較設定ﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <param name="thisSettingName">比較する対象の設定に付与する識別名</param>
        /// <param name="strTypeName">ﾄﾘｶﾞ条件型</param>
        /// <param name="strConditionTypeName">条件型</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareSimpleConditionData(TriggerConditionCompareData source, TriggerConditionCompareData target, string parentSettingName, string thisSettingName, string strTypeName, string strConditionTypeName)
        {
            #region CompareSimpleConditionData01
            // Forwards to CompareTriggerConditionCompareData with the same arguments and copies
            // its result into a new list. The names given decide the item labels.
            string currentSettingName = parentSettingName;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareSimpleConditionData02
            // The names are passed through as given, so an empty thisSettingName makes the callee
            // label items with the parent name only.
            resultCompareErrorItemList = this.CompareTriggerConditionCompareData(source, target, currentSettingName, thisSettingName, strTypeName, strConditionTypeName);

            compareErrorItemList.AddRange(resultCompareErrorItemList);
            #endregion

            return compareErrorItemList;
        }

        /// <summary>
        /// 条件ﾃﾞｰﾀ配列の比較
        /// </summary>
        /// <param name="source">比較する将元の条件ﾃﾞｰﾀ配列</param>
        /// <param name="sourceComplexType">複合ﾄﾘｶﾞ型式(複合比較型)</param>
        /// <param name="target">比較する将先の条件ﾃﾞｰﾀ配列</param>
        /// <param name="targetComplexType">複合ﾄﾘｶﾞ型式(複合比較型)</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <param name="strConditionTypeName">条件型</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareConditionDataArray(ConditionData[] source, ComplexType sourceComplexType, ConditionData[] target, ComplexType targetComplexType, string parentSettingName, string strConditionTypeName)
        {
            #region CompareConditionDataArray01
            // Every slot name sits under the CompareText_ConditionCountDataArray segment.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_ConditionCountDataArray;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareConditionDataArray02
            // Three fixed slots are read from each array, so both need at least three entries. A
            // null entry means the slot is unused.
            for (int i = 0; i < 3; i++)
            {
                if ((source[i] != null) || (target[i] != null))
                {
                    string numberString = null;
                    // Slot 0 is the start count, slot 1 the end count and slot 2 the count. The
                    // default case cannot be reached while the loop stops at 3.
                    switch (i)
                    {
                        case 0:
                            numberString = Resources.CompareText_CountStart;
                            break;
                        case 1:
                            numberString = Resources.CompareText_CountEnd;
                            break;
                        case 2:
                            numberString = Resources.CompareText_Count;
                            break;
                        default:
                            break;
                    }

                    //ﾃﾞｰﾀ数の条件ﾃﾞｰﾀ情報を比較
                    if ((source[i] == null) || (target[i] == null))
                    {
                        // A one-sided slot is reported with the TriggerConditionData segment
                        // appended, and no inner fields are compared.
                        compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + numberString + Resources.PartString + Resources.CompareText_TriggerConditionData));
                    }
                    else
                    {
                        // strConditionTypeName is handed on so that a compare-type mismatch inside
                        // is labeled with it.
                        resultCompareErrorItemList = this.CompareConditionData(source[i], target[i], thisSettingName + Resources.PartString + numberString, strConditionTypeName);

                        compareErrorItemList.AddRange(resultCompareErrorItemList);
                    }
                }
            }

            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// ﾄﾘｶﾞ条件比較ﾃﾞｰﾀ配列の比較
        /// </summary>
        /// <param name="source">比較する将元のﾄﾘｶﾞ条件比較ﾃﾞｰﾀ配列</param>
        /// <param name="sourceComplexType">複合ﾄﾘｶﾞ型式(比較設定型)</param>
        /// <param name="target">比較する将先のﾄﾘｶﾞ条件比較ﾃﾞｰﾀ配列</param>
        /// <param name="targetComplexType">複合ﾄﾘｶﾞ型式(比較設定型)</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <param name="strTypeName">ﾄﾘｶﾞ条件型</param>
        /// <param name="strConditionTypeName">条件型</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareTrigerConditionCompareDataArray(TriggerConditionCompareData[] source, ComplexType sourceComplexType, TriggerConditionCompareData[] target, ComplexType targetComplexType, string parentSettingName, string strTypeName, string strConditionTypeName)
        {
            #region CompareTrigerConditionCompareDataArray01
            // Eight trigger-comparison slots are read from each array, each labeled by its
            // one-based number under this segment.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_TriggerComditionCompareDataArray;
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareTrigerConditionCompareDataArray02
            for (int i = 0; i < 8; i++)
            {
                if ((source[i] != null) || (target[i] != null))
                {
                    string numberString = string.Format(Resources.CompareText_NumberFormat, i + 1);
                    string specifyName = thisSettingName + Resources.PartString + numberString;

                    if ((source[i] == null) || (target[i] == null))
                    {
                        // A slot present on one side only is reported by its numbered name alone.
                        compareErrorItemList.Add(new CompareErrorItem(specifyName));
                    }
                    else
                    {
                        // string.Empty makes the callee use specifyName as its current name
                        // without adding another segment.
                        resultCompareErrorItemList = this.CompareTriggerConditionCompareData(source[i], target[i], specifyName, string.Empty, strTypeName, strConditionTypeName);

                        compareErrorItemList.AddRange(resultCompareErrorItemList);
                    }
                }
            }

            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// 条件順序ﾃﾞｰﾀ配列の比較
        /// </summary>
        /// <param name="source">比較する将元の条件順序ﾃﾞｰﾀ配列</param>
        /// <param name="sourceComplexType">複合ﾄﾘｶﾞ型式(OR 順次型)</param>
        /// <param name="target">比較する将先の条件順序ﾃﾞｰﾀ配列</param>
        /// <param name="targetComplexType">複合ﾄﾘｶﾞ型式(OR 順次型)</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <param name="strConditionTypeName">条件型</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareConditionOrderDataArray(ConditionOrderData[] source, ComplexType sourceComplexType, ConditionOrderData[] target, ComplexType targetComplexType, string parentSettingName, string strConditionTypeName)
        {
            #region CompareConditionOrderDataArray01
            // Four slots: start, then the first, second and third order conditions. Both arrays
            // need at least four entries.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_TriggerConditionCompareData;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareConditionOrderDataArray02
            for (int i = 0; i < 4; i++)
            {
                if ((source[i] != null) || (target[i] != null))
                {
                    string numberString = null;

                    switch (i)
                    {
                        case 0:
                            // The switch gives each position its order label; index 0 is the start
                            // condition.
                            numberString = Resources.CompareText_OrderStart;
                            break;
                        case 1:
                            numberString = Resources.CompareText_OrderFisrt;
                            break;
                        case 2:
                            numberString = Resources.CompareText_OrderSecond;
                            break;
                        case 3:
                            numberString = Resources.CompareText_OrderThird;
                            break;
                        default:
                            break;
                    }

                    if ((source[i] == null) || (target[i] == null))
                    {
                        // One-sided order slots are reported with the TriggerConditionData
                        // segment, as in the count array.
                        compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + numberString + Resources.PartString + Resources.CompareText_TriggerConditionData));
                    }
                    else
                    {
                        // Only the inner ConditionData of each order entry is compared here. The
                        // timeout is checked separately below.
                        resultCompareErrorItemList = this.CompareConditionData(source[i].ConditionData, target[i].ConditionData, thisSettingName + Resources.PartString + numberString, strConditionTypeName);

                        compareErrorItemList.AddRange(resultCompareErrorItemList);

                        //スタート条件を除くすべての順序条件で比較
                        if (i != 0)
                        {
                            // Slot 0, the start condition, has no timeout comparison. For example,
                            // a change of ITimeout in slot 0 is never reported, while the same
                            // change in slot 2 yields an item under the second-order label.
                            if (source[i].ITimeout != target[i].ITimeout)
                            {
                                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + numberString + Resources.PartString + Resources.CompareText_BCompareTimeout));
                            }
                        }
                    }
                }
            }

            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// 条件ﾃﾞｰﾀの比較処理
        /// </summary>
        /// <param name="source">比較する将元の条件ﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先の条件ﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareConditionDataCompare(ConditionData source, ConditionData target, string parentSettingName)
        {
            #region CompareConditionDataCompare01
            // Compares a monitored-device condition: which device, the comparison operator, and
            // what the device is compared against.
            string currentSettingName = parentSettingName;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareConditionDataCompare02
            //ﾃﾞﾊﾞｲｽﾃﾞｰﾀの比較
            string thisSettingName = currentSettingName + Resources.PartString + Resources.CompareText_DeviceDataName;
            // Goes through the index overload, so a -1 on one side gives one item, and the Normal
            // output rules apply to the nested device fields.
            resultCompareErrorItemList = this.CompareDeviceData(source.IDeviceDataIndex, target.IDeviceDataIndex, thisSettingName);

            compareErrorItemList.AddRange(resultCompareErrorItemList);
            #endregion
            #region CompareConditionDataCompare03
            //監視条件型の比較
            if (source.CompareConditionType != target.CompareConditionType)
            {
                // The operator is compared as an enum value, with no mapping between equivalent
                // forms.
                compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_ConditionCompareDataCompareConditionType));
            }

            //監視値設定型の比較
            if (source.CompareTargetType != target.CompareTargetType)
            {
                compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_ConditionCompareDataCompareTargetType));
            }

            //監視値設定型がﾃﾞﾊﾞｲｽﾃﾞｰﾀ名の場合の監視値設定ﾃﾞﾊﾞｲｽ名称を比較
            if ((source.CompareTargetType == CompareTargetType.DeviceData) && (target.CompareTargetType == CompareTargetType.DeviceData))
            {
                string deviceDataNameValueString = currentSettingName + Resources.PartString + Resources.CompareText_DeviceDataNameValue;
                // When both sides compare against another device, that second device is resolved
                // and compared under the DeviceDataNameValue label.
                resultCompareErrorItemList = this.CompareDeviceData(source.IDeviceDataTargetIndex, target.IDeviceDataTargetIndex, deviceDataNameValueString);

                compareErrorItemList.AddRange(resultCompareErrorItemList);
            }

            //監視値設定型が設定値の場合の監視値設定値を比較
            if ((source.CompareTargetType == CompareTargetType.Constant) && (target.CompareTargetType == CompareTargetType.Constant))
            {
                string deviceDataNameValueString = currentSettingName + Resources.PartString + Resources.CompareText_DeviceDataNameValue;
                // The data types are read from the monitored device indices, not the target-value
                // indices, so both IDeviceDataIndex values must be valid positions in the stored
                // arrays.
                DataType currentDataType = sourceDeviceDataArray[source.IDeviceDataIndex].DataType;
                DataType targetDataType = targetDeviceDataArray[target.IDeviceDataIndex].DataType;

                // When both monitored devices are Bit, only BitValueType is compared. When neither
                // is Bit, the text value is compared. When exactly one is Bit, nothing is added
                // here; the type difference already appears through the device comparison above.
                if ((currentDataType == DataType.Bit) && (targetDataType == DataType.Bit))
                {
                    if (source.BitValueType != target.BitValueType)
                    {
                        compareErrorItemList.Add(new CompareErrorItem(deviceDataNameValueString + Resources.PartString + Resources.CompareText_BitValueType));
                    }
                }
                else if ((currentDataType != DataType.Bit) && (targetDataType != DataType.Bit))
                {
                    if (source.StrValue != target.StrValue)
                    {
                        compareErrorItemList.Add(new CompareErrorItem(deviceDataNameValueString + Resources.PartString + Resources.CompareText_ConditionCompareDataStrValue));
                    }
                }
            }
            #endregion

            // Items appear in the order device, operator, target type, then target device or
            // value.
            return compareErrorItemList;
        }

        /// <summary>
        /// 条件ﾃﾞｰﾀの比較
        /// </summary>
        /// <param name="source">比較する将元の条件ﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先の条件ﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <param name="strCompareType">比較型を比較した時に設定を識別する文字列</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareConditionData(ConditionData source, ConditionData target, string parentSettingName, string strCompareType)
        {
            #region CompareConditionData01
            // Checks which compare type a condition uses and then the details that belong to that
            // type.
            string thisSettingName = parentSettingName;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareConditionData02
            //監視対象ﾃﾞﾊﾞｲｽの比較
            if (source.CompareType != target.CompareType)
            {
                // Callers that pass an empty or null strCompareType get the mismatch item under
                // the plain parent name.
                if (string.IsNullOrEmpty(strCompareType) == false)
                {
                    compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + strCompareType));
                }
                else
                {
                    compareErrorItemList.Add(new CompareErrorItem(thisSettingName));
                }
            }

            //比較型がﾃﾞﾊﾞｲｽﾃﾞｰﾀ比較の時の比較設定情報の比較
            if ((source.CompareType == CompareType.Compare) && (target.CompareType == CompareType.Compare))
            {
                string specifyName = thisSettingName + Resources.PartString + Resources.CompareText_ConditionDataCompareType;
                // The Compare type is delegated with the ConditionDataCompareType segment added,
                // so every nested item is labeled under it.
                resultCompareErrorItemList = this.CompareConditionDataCompare(source, target, specifyName);

                compareErrorItemList.AddRange(resultCompareErrorItemList);
            }

            //比較型がﾃﾞｰﾀ変化の時の監視対象ﾃﾞﾊﾞｲｽﾃﾞｰﾀを比較
            if ((source.CompareType == CompareType.ValueChanged) && (target.CompareType == CompareType.ValueChanged))
            {
                string specifyName = thisSettingName + Resources.PartString + Resources.CompareText_ConditionDataChangeType + Resources.PartString + Resources.CompareText_DeviceDataName;
                // For ValueChanged, only the watched device is compared, through the index
                // overload with Normal rules.
                resultCompareErrorItemList = this.CompareDeviceData(source.IDeviceDataValueChangedIndex, target.IDeviceDataValueChangedIndex, specifyName);

                compareErrorItemList.AddRange(resultCompareErrorItemList);
            }
            #endregion

            return compareErrorItemList;
        }

        /// <summary>
        /// 時刻範囲ﾃﾞｰﾀ配列の比較
        /// </summary>
        /// <param name="source">比較する将元の時刻範囲ﾃﾞｰﾀ配列</param>
        /// <param name="target">比較する将先の時刻範囲ﾃﾞｰﾀ配列</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareTimeRangeDataArray(TimeRangeData[] source, TimeRangeData[] target, string parentSettingName)
        {
            #region CompareTimeRangeDataArray01
            // Index 0 is the start time and index 1 the end time. Both arrays need at least two
            // non-null entries, because no null or length check is made.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_TimeRangeDataArray;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            #endregion
            #region CompareTimeRangeDataArray02
            //開始値
            if (source[0].HourType != target[0].HourType)
            {
                // The hour, minute and second types are compared one by one, so each differing
                // part gets its own item.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_TimeRangeStartHourType));
            }

            if (source[0].MinuteType != target[0].MinuteType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_TimeRangeStartMinuteType));
            }

            if (source[0].SecondType != target[0].SecondType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_TimeRangeStartSecondType));
            }

            //終了値
            if (source[1].HourType != target[1].HourType)
            {
                // The end-time checks repeat the start checks on element 1, each with its own end
                // label.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_TimeRangeEndHourType));
            }

            if (source[1].MinuteType != target[1].MinuteType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_TimeRangeEndMinuteType));
            }

            if (source[1].SecondType != target[1].SecondType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_TimeRangeEndSecondType));
            }

            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// 年月日範囲配列の比較
        /// </summary>
        /// <param name="source">比較する将元の年月日範囲ﾃﾞｰﾀ配列</param>
        /// <param name="target">比較する将先の年月日範囲ﾃﾞｰﾀ配列</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareDateRangeDataArray(DateRangeData[] source, DateRangeData[] target, string parentSettingName)
        {
            #region CompareDateRangeDataArray01
            // Index 0 is the start date and index 1 the end date. Both arrays need at least two
            // non-null entries.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_DateRangeDataArray;

            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            #endregion
            #region CompareDateRangeDataArray02
            //開始値
            if (source[0].MonthType != target[0].MonthType)
            {
                // Month and day are compared separately, so a change in both yields two items for
                // that end of the range.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_DateRangeStartMonthType));
            }

            if (source[0].DayType != target[0].DayType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_DateRangeStartDayType));
            }

            //終了値
            if (source[1].MonthType != target[1].MonthType)
            {
                // The end-date checks mirror the start checks on element 1.
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_DateRangeEndMonthType));
            }

            if (source[1].DayType != target[1].DayType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_DateRangeEndDayType));
            }

            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// ﾄﾘｶﾞ条件比較ﾃﾞｰﾀの比較
        /// </summary>
        /// <param name="source">比較する将元のﾄﾘｶﾞ条件比較ﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先のﾄﾘｶﾞ条件比較ﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <param name="thisSettingName">この設定</param>
        /// <param name="strTypeName">ﾄﾘｶﾞ条件型</param>
        /// <param name="strConditionTypeName">条件型</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareTriggerConditionCompareData(TriggerConditionCompareData source, TriggerConditionCompareData target, string parentSettingName, string thisSettingName, string strTypeName, string strConditionTypeName)
        {
            #region CompareTriggerConditionCompareData01
            // Builds the label once for every item below. For example, parent P with
            // thisSettingName T gives P + PartString + T, while an empty or null T gives just P.
            string currentSettingName;
            if (string.IsNullOrEmpty(thisSettingName))
            {
                currentSettingName = parentSettingName;
            }
            else
            {
                currentSettingName = parentSettingName + Resources.PartString + thisSettingName;
            }
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            List<CompareErrorItem> resultCompareErrorItemList = null;
            #endregion
            #region CompareTriggerConditionCompareData02
            //ﾄﾘｶﾞ条件型の比較
            if (source.TriggerConditionType != target.TriggerConditionType)
            {
                // With no type label given, the mismatch item falls back to the bare current name.
                if (string.IsNullOrEmpty(strTypeName) == false)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + strTypeName));
                }
                else
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName));
                }
            }
            #endregion
            #region CompareTriggerConditionCompareData03
            //ﾄﾘｶﾞ条件型が条件比較の場合の条件比較項目情報
            if ((source.TriggerConditionType == TriggerConditionType.Device) && (target.TriggerConditionType == TriggerConditionType.Device))
            {
                // Device triggers are compared through CompareConditionData, which checks the
                // compare type and then the matching details.
                resultCompareErrorItemList = this.CompareConditionData(source.ConditionData, target.ConditionData, currentSettingName, strConditionTypeName);

                compareErrorItemList.AddRange(resultCompareErrorItemList);
            }
            #endregion
            #region CompareTriggerConditionCompareData04
            //ﾄﾘｶﾞ条件型が定時間隔の場合の定時間隔の比較
            if ((source.TriggerConditionType == TriggerConditionType.Interval) && (target.TriggerConditionType == TriggerConditionType.Interval))
            {
                // The constant interval and the interval time are reported as separate items, so
                // an interval trigger can yield two.
                if (source.IConstantInterval != target.IConstantInterval)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_ICompareConstantInterval));
                }
            }

            if ((source.TriggerConditionType == TriggerConditionType.Interval) && (target.TriggerConditionType == TriggerConditionType.Interval))
            {
                // The time value and its unit are judged together. For example, 60 seconds against
                // 1 minute counts as a difference because the unit differs, and it gives one item
                // whichever field changed.
                if ((source.IIntervalTime != target.IIntervalTime) || (source.IntervalTimeUnitType != target.IntervalTimeUnitType))
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_TimeIntervalSpecification));
                }
            }
            #endregion
            #region CompareTriggerConditionCompareData05
            //ﾄﾘｶﾞ条件型が特定時刻の場合の比較時刻
            if ((source.TriggerConditionType == TriggerConditionType.Time) && (target.TriggerConditionType == TriggerConditionType.Time))
            {
                // The time-trigger fields are compared one by one, each under the CompareTime
                // segment.
                if (source.MonthType != target.MonthType)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_CompareTime + Resources.PartString + Resources.CompareText_CompareMonthType));
                }

                if (source.DayType != target.DayType)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_CompareTime + Resources.PartString + Resources.CompareText_CompareDayType));
                }

                if (source.HourType != target.HourType)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_CompareTime + Resources.PartString + Resources.CompareText_CompareHourType));
                }

                if (source.MinuteType != target.MinuteType)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_CompareTime + Resources.PartString + Resources.CompareText_CompareMinuteType));
                }

                if (source.SecondType != target.SecondType)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_CompareTime + Resources.PartString + Resources.CompareText_CompareSecondType));
                }
            }

            if ((source.TriggerConditionType == TriggerConditionType.Logging) && (target.TriggerConditionType == TriggerConditionType.Logging))
            {
                // The logging setting index is compared as a raw number and is not resolved into
                // the setting it points to.
                if (source.ILoggingSettingDataIndex != target.ILoggingSettingDataIndex)
                {
                    compareErrorItemList.Add(new CompareErrorItem(currentSettingName + Resources.PartString + Resources.CompareText_TriggerConditionTypeLogging + Resources.PartString + Resources.CompareText_ILoggingSettingDataIndex));
                }
            }
            #endregion
            // The type-specific blocks need matching types on both sides, so at most one of them
            // adds items for a pair.
            return compareErrorItemList;
        }

        /// <summary>
        /// ﾌｧｲﾙ名を指定する定義の比較
        /// </summary>
        /// <param name="source">比較する将元のﾌｧｲﾙ名を指定する定義ﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先のﾌｧｲﾙ名を指定する定義ﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareSaveFileNameData(SaveFileNameData source, SaveFileNameData target, string parentSettingName)
        {
            #region CompareSaveFileNameData01
            // All items here carry the CompareText_SaveFileNameData segment under the parent name.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_SaveFileNameData;
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();

            CompareErrorItem saveFileNameTypeEditError, saveFileNameDateTypeError, simpleAddDateError, simpleAddNameError, simpleAddTimeError, detailFormatError, detailDeviceDataError1, detailDeviceDataError2;
            #endregion
            #region CompareSaveFileNameData02
            //簡易指定時のﾌｧｲﾙ名編集更新型の比較
            if (source.SaveFileNameType != target.SaveFileNameType)
            {
                // A type mismatch gives one item and skips the Simple and Detail checks, which
                // form an else-if chain. The date-type check at the end still runs.
                saveFileNameTypeEditError = new CompareErrorItem(thisSettingName);
                compareErrorItemList.Add(saveFileNameTypeEditError);
            }
            #endregion
            #region CompareSaveFileNameData03
            //簡易指定時の比較
            else if (source.SaveFileNameType == SaveFileNameType.Simple)
            {
                // For Simple naming, the three add-name, add-date and add-time flags are compared
                // separately.
                if (source.BAddName != target.BAddName)
                {
                    simpleAddNameError = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeSimple + Resources.PartString + Resources.CompareText_bAddName);
                    compareErrorItemList.Add(simpleAddNameError);
                }

                if (source.BAddDate != target.BAddDate)
                {
                    simpleAddDateError = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeSimple + Resources.PartString + Resources.CompareText_bAddDate);
                    compareErrorItemList.Add(simpleAddDateError);
                }

                if (source.BAddTime != target.BAddTime)
                {
                    simpleAddTimeError = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeSimple + Resources.PartString + Resources.CompareText_bAddTime);
                    compareErrorItemList.Add(simpleAddTimeError);
                }
            }
            #endregion
            #region CompareSaveFileNameData04
            //詳細指定時の比較
            else if (source.SaveFileNameType == SaveFileNameType.Detail)
            {
                // The format string is compared with ordinal string inequality.
                if (source.StrSaveFileNameFormat != target.StrSaveFileNameFormat)
                {
                    detailFormatError = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeDetail + Resources.PartString + Resources.CompareText_strSaveFileNameFormat);
                    compareErrorItemList.Add(detailFormatError);
                }

                // Detail slot 0 is read without checks, so both SaveFileNameDetailDataArray arrays
                // need at least two non-null entries.
                if (source.SaveFileNameDetailDataArray[0].BAttached != target.SaveFileNameDetailDataArray[0].BAttached)
                {
                    detailDeviceDataError1 = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeDetail + Resources.PartString + Resources.CompareText_SaveFileNameDetailData + Resources.PartString + Resources.CompareText_SaveFileNameDetailDataDATA1);
                    compareErrorItemList.Add(detailDeviceDataError1);
                }
                else if (source.SaveFileNameDetailDataArray[0].BAttached == true)
                {
                    string saveFileNameDetailDataStr = thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeDetail + Resources.PartString + Resources.CompareText_SaveFileNameDetailData + Resources.PartString + Resources.CompareText_SaveFileNameDetailDataDATA1;
                    // SaveFileNameData mode limits the output-format checks to the save-file
                    // output type and zero padding.
                    List<CompareErrorItem> resultCompareErrorItemList = this.CompareDeviceData(source.SaveFileNameDetailDataArray[0].IDeviceDataIndex, target.SaveFileNameDetailDataArray[0].IDeviceDataIndex, saveFileNameDetailDataStr, CompareDeviceDataType.SaveFileNameData);
                    compareErrorItemList.AddRange(resultCompareErrorItemList);
                }

                if (source.SaveFileNameDetailDataArray[1].BAttached != target.SaveFileNameDetailDataArray[1].BAttached)
                {
                    detailDeviceDataError2 = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeDetail + Resources.PartString + Resources.CompareText_SaveFileNameDetailData + Resources.PartString + Resources.CompareText_SaveFileNameDetailDataDATA2);
                    compareErrorItemList.Add(detailDeviceDataError2);
                }
                else if (source.SaveFileNameDetailDataArray[1].BAttached == true)
                {
                    string saveFileNameDetailDataStr = thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameTypeDetail + Resources.PartString + Resources.CompareText_SaveFileNameDetailData + Resources.PartString + Resources.CompareText_SaveFileNameDetailDataDATA2;
                    // Slot 1 follows the same rules as slot 0 under the DATA2 label.
                    List<CompareErrorItem> resultCompareErrorItemList = this.CompareDeviceData(source.SaveFileNameDetailDataArray[1].IDeviceDataIndex, target.SaveFileNameDetailDataArray[1].IDeviceDataIndex, saveFileNameDetailDataStr, CompareDeviceDataType.SaveFileNameData);
                    compareErrorItemList.AddRange(resultCompareErrorItemList);
                }
            }
            #endregion
            #region CompareSaveFileNameData05
            // Whether the date type counts for each side is decided by
            // DataManager.GetSaveFileNameDateTypeEnabled, not by this class.
            bool sourceSaveFileNameDateTypeEnabled = DataManager.GetSaveFileNameDateTypeEnabled(source);
            bool targetSaveFileNameDateTypeEnabled = DataManager.GetSaveFileNameDateTypeEnabled(target);

            if (sourceSaveFileNameDateTypeEnabled == true)
            {
                // The date type is compared only when it is enabled on both sides. If it is
                // enabled on one side only, no item is added here.
                if ((targetSaveFileNameDateTypeEnabled == true) && (source.SaveFileNameDateType != target.SaveFileNameDateType))
                {
                    saveFileNameDateTypeError = new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SaveFileNameDateType);
                    compareErrorItemList.Add(saveFileNameDateTypeError);
                }
            }
            return compareErrorItemList;
            #endregion
        }

        /// <summary>
        /// Emailﾒｯｾｰｼﾞ設定情報の比較
        /// </summary>
        /// <param name="source">比較する将元のEmailﾒｯｾｰｼﾞ設定情報ﾃﾞｰﾀ</param>
        /// <param name="target">比較する将先のEmailﾒｯｾｰｼﾞ設定情報ﾃﾞｰﾀ</param>
        /// <param name="parentSettingName">親定義のﾗﾍﾞﾙﾃﾞｰﾀ名</param>
        /// <returns></returns>
        protected List<CompareErrorItem> CompareMailContentData(MailContentData source, MailContentData target, string parentSettingName)
        {
            #region CompareMailContentData01
            // All mail items carry the EmailContentSetting segment.
            string thisSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EmailContentSetting;
            List<CompareErrorItem> compareErrorItemList = new List<CompareErrorItem>();
            #endregion
            #region CompareMailContentData02
            // A content-type mismatch gives one item. The detail checks run only when both sides
            // use Detail, so two Simple contents add nothing.
            if (source.MailContentType != target.MailContentType)
            {
                compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_SimpleOrDetailed));
            }
            #endregion
            #region CompareMailContentData03
            else if ((source.MailContentType == MailContentType.Detail) && (target.MailContentType == MailContentType.Detail))
            {
                // The subject and the body are compared as whole strings.
                if (source.StrTitle != target.StrTitle)
                {
                    compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_Subject));
                }

                if (source.StrBody != target.StrBody)
                {
                    compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_Text));
                }

                if (source.BTag != target.BTag)
                {
                    compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_UseTags));
                }

                // The two tag slots are compared only when tags are on for both sides.
                // MailContentDetailDataArray must then hold at least two non-null entries on each
                // side.
                if ((source.BTag == true) && (target.BTag == true))
                {
                    //ﾃﾞｰﾀﾀｸﾞ情報1,2の比較
                    if (source.MailContentDetailDataArray[0].BAttached != target.MailContentDetailDataArray[0].BAttached)
                    {
                        compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA1));
                    }
                    else if ((source.MailContentDetailDataArray[0].BAttached == true) && (target.MailContentDetailDataArray[0].BAttached == true))
                    {
                        string stringDetails = thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA1;

                        // MailTransferData mode compares bit and numeric output without the
                        // file-type guard.
                        List<CompareErrorItem> resultCompareErrorItemList = this.CompareDeviceData(source.MailContentDetailDataArray[0].IDeviceDataIndex, target.MailContentDetailDataArray[0].IDeviceDataIndex, stringDetails, CompareDeviceDataType.MailTransferData);

                        compareErrorItemList.AddRange(resultCompareErrorItemList);
                    }

                    if (source.MailContentDetailDataArray[1].BAttached != target.MailContentDetailDataArray[1].BAttached)
                    {
                        compareErrorItemList.Add(new CompareErrorItem(thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA2));
                    }
                    else if ((source.MailContentDetailDataArray[1].BAttached == true) && (target.MailContentDetailDataArray[1].BAttached == true))
                    {
                        string stringDetails = thisSettingName + Resources.PartString + Resources.CompareText_Detailed + Resources.PartString + Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA2;

                        List<CompareErrorItem> resultCompareErrorItemList = this.CompareDeviceData(source.MailContentDetailDataArray[1].IDeviceDataIndex, target.MailContentDetailDataArray[1].IDeviceDataIndex, stringDetails, CompareDeviceDataType.MailTransferData);

                        compareErrorItemList.AddRange(resultCompareErrorItemList);
                    }
                }
            }
            #endregion

            // An empty list means every checked mail field matched.
            return compareErrorItemList;
        }

    }
}
