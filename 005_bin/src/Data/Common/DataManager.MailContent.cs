/*
 * Validates user-entered settings and returns a DataManagerCheckResult for each: an instance built
 * without an error means the input passed, and a failure wraps an error object built with
 * DataManagerErrorCode(4097, 0). CheckOutputTypeData works in two passes over the data type. The
 * first pass only picks which error to report, and the second parses the text into an
 * OutputTypeData. CheckIntervalTime accepts only intervals that evenly divide the hour, minute or
 * second cycle, and it builds an example text of the start points. Both mail checks go through
 * DataManager.GetConvertTagList, and the count check leaves out the "<<" and ">>" entries found by
 * IsEscapteTag.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Data.Error;
    using GalleRex.QD81DL96.HSDLUtil.Properties;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// データ管理(出力タイプ)の処理内容を提供します。
    /// </summary>
    public partial class DataManager
    {
        //--------------------------------------------------
        // 公開(静的)メソッド
        //--------------------------------------------------
        #region 公開(静的)メソッド
        #region 出力タイプデータを検証する。
        /// <summary>
        /// 出力タイプデータを検証します。
        /// </summary>
        /// <param name="text">出力タイプ・文字列</param>
        /// <param name="dataType">データ型</param>
        /// <param name="fileTypeData">ファイルタイプ・データ</param>
        /// <param name="isScaleTransform">スケール変換有りか否か。
        /// true：スケール変換有り
        /// false：スケール変換無し
        ///</param>
        /// <param name="outputTypeData">出力タイプ・データ</param>
        public static DataManagerCheckResult CheckOutputTypeData(string text, DataType dataType , FileTypeData fileTypeData, bool isScaleTransform,
            out OutputTypeData outputTypeData)
        {
            // On every failing path this stays a freshly constructed instance, because each field
            // is assigned only after all checks for that branch have passed.
            outputTypeData = new OutputTypeData();
            // This generic error is the fallback. It is returned for data types outside both
            // switches, for Bit without CSV, and for numeric types that are neither CSV nor
            // binary.
            DataManagerCheckResult dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckError(new DataManagerErrorCode(4097, 0)));

            // This first switch never looks at the text. It only chooses which error result later
            // failures will return, so the message can describe the formats that are valid for
            // this data type and file kind.
            switch (dataType)
            {
                case DataType.Bit:
                    if (fileTypeData.BCsv)
                    {
                        dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckBitError(new DataManagerErrorCode(4097, 0)));
                    }
                    break;
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Real:
                case DataType.DReal:
                case DataType.Bcd16:
                case DataType.Bcd32:
					if (fileTypeData.BCsv) 
					{
						// This uses the same condition that later allows the hex format (scale
						// transform off and Word, DWord, Bcd16 or Bcd32), so the error variant
						// matches the formats that are actually accepted.
						if (!isScaleTransform && (dataType == DataType.Word || dataType == DataType.DWord ||
							dataType == DataType.Bcd16 || dataType == DataType.Bcd32))
						{
							dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckNumberCsvHexError(new DataManagerErrorCode(4097, 0)));
						}
						else
						{
							dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckNumberCsvError(new DataManagerErrorCode(4097, 0)));
						}
					}
					else if (fileTypeData.BBinary)
					{
						// The BCD-specific binary errors are chosen under the same conditions that
						// later accept the Bcd16 or Bcd32 binary text: scale transform off and a
						// matching data type.
						if (!isScaleTransform && dataType == DataType.Bcd16)
						{
							dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckNumberBinaryBcd16Error(new DataManagerErrorCode(4097, 0)));
						}
						else if (!isScaleTransform && dataType == DataType.Bcd32)
						{
							dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckNumberBinaryBcd32Error(new DataManagerErrorCode(4097, 0)));
						}
						else
						{
							dataManagerCheckResult = new DataManagerCheckResult(new OutputTypeDataCheckNumberBinaryError(new DataManagerErrorCode(4097, 0)));
						}
					}
					break;
            }

            // This second switch parses the text. Any rejection returns the error chosen above,
            // except identical ON/OFF texts, which get their own error.
            switch (dataType)
            {
                case DataType.Bit:
                    if (fileTypeData.BCsv)
                    {
                        // As used below, group 1 of the pattern is the ON text and group 2 is the
                        // OFF text.
                        Match matchBit = Regex.Match(text, Resources.OutputTypeBitRegexMatchPattern);
                        if (matchBit.Success)
                        {
                            string strOn = matchBit.Groups[1].Value;
                            foreach (char code in strOn.ToCharArray())
                            {
                                // A single character that fails the IsKeyEnabled check rejects the
                                // whole setting before the length is examined.
                                if (!IsKeyEnabled(code))
                                {
                                    return dataManagerCheckResult;
                                }
                            }
                            // 文字列長
                            if(16 < AppUtil.GetTextBytesLength(strOn))
                            {
                                // The length is measured in bytes by AppUtil.GetTextBytesLength
                                // rather than in characters, so 16 bytes is allowed and 17 is
                                // rejected.
                                return dataManagerCheckResult;
                            }
                            string strOff = matchBit.Groups[2].Value;
                            foreach (char code in strOff.ToCharArray())
                            {
                                if (!IsKeyEnabled(code))
                                {
                                    return dataManagerCheckResult;
                                }
                            }
                            // 文字列長
                            if(16 < AppUtil.GetTextBytesLength(strOff))
                            {
                                // The OFF text gets the same byte limit of 16 as the ON text.
                                return dataManagerCheckResult;
                            }
                            // Identical texts such as "ON" and "ON" could not be told apart in the
                            // output, so this case gets a dedicated error.
                            if (strOn == strOff)
                            {
                                return new DataManagerCheckResult(new OutputTypeDataCheckBitSameTextError(new DataManagerErrorCode(4097, 0)));
                            }

                            outputTypeData.BitOutputType = BitOutputType.Specify;
                            outputTypeData.StrOn = strOn;
                            outputTypeData.StrOff = strOff;

                            // The exact pair "1"/"0" is not stored as a Specify entry. The out
                            // value is replaced by a fresh default OutputTypeData.
                            if (outputTypeData.StrOn == "1" && outputTypeData.StrOff == "0")
                            {
                                outputTypeData = new OutputTypeData();
                            }
                        }
                        else
                        {
                            return dataManagerCheckResult;
                        }
                    }
                    else
                    {
                        return dataManagerCheckResult;
                    }
                    break;
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Real:
                case DataType.DReal:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    if (fileTypeData.BCsv)
                    {
                        Match matchDecimal = Regex.Match(text, Resources.OutputTypeDecimalRegexMatchPattern);
                        // Both patterns are matched up front, but the decimal match is tested
                        // first, so it wins if the text fits both.
                        Match matchIndex = Regex.Match(text, Resources.OutputTypeIndexRegexMatchPattern);
                        if (matchDecimal.Success)
                        {
                            int iDigit;
                            // TryParse fails on a digit string too large for an int, for example
                            // "99999999999", and that is reported as the generic output type
                            // error.
                            if (!int.TryParse(matchDecimal.Groups[1].Value, out iDigit))
                            {
                                return dataManagerCheckResult;
                            }

                            // Digit counts from 0 to 14 inclusive are accepted; for example, 14 is
                            // stored and 15 is rejected.
                            if ((0 <= iDigit) && (iDigit <= 14))
                            {
                                outputTypeData.NumberCsvOutputType = NumberCsvOutputType.Decimal;
                                outputTypeData.IDigit = iDigit;
                            }
                            else
                            {
                                return dataManagerCheckResult;
                            }
                        }
                        else if (matchIndex.Success)
                        {
                            int iDigit;
                            if (!int.TryParse(matchIndex.Groups[1].Value, out iDigit))
                            {
                                return dataManagerCheckResult;
                            }

                            // The index format uses the same 0 to 14 range as the decimal format.
                            if ((0 <= iDigit) && (iDigit <= 14))
                            {
                                outputTypeData.NumberCsvOutputType = NumberCsvOutputType.Index;
                                outputTypeData.IDigit = iDigit;
                            }
                            else
                            {
                                return dataManagerCheckResult;
                            }
                        }
                        else if (text == Resources.OutputTypeHexFormat)
                        {
                            // Hex is allowed only without scale transform and only for Word,
                            // DWord, Bcd16 or Bcd32. For example, Int with hex is rejected, and
                            // Word with scale transform is rejected too.
                            if (isScaleTransform || ((dataType != DataType.Word) && (dataType != DataType.DWord) &&
                                (dataType != DataType.Bcd16) && (dataType != DataType.Bcd32)))
                            {
                                return dataManagerCheckResult;
                            }

                            outputTypeData.NumberCsvOutputType = NumberCsvOutputType.Hex;
                        }
                        else
                        {
                            return dataManagerCheckResult;
                        }
                    }
                    else if (fileTypeData.BBinary)
                    {
                        // Any of the six plain binary texts (Int through DReal) is accepted for
                        // any numeric data type; only the BCD texts are tied to the data type.
                        if (text == Resources.NumberBinaryOutputTypeIntText)
                        {
                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Int;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeDIntText)
                        {
                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DInt;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeWordText)
                        {
                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Word;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeDWordText)
                        {
                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DWord;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeRealText)
                        {
                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Real;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeDRealText)
                        {
                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.DReal;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeBcd16Text)
                        {
                            // For example, a Bcd32 data type given the Bcd16 text is rejected, and
                            // so is Bcd16 with scale transform on.
                            if (isScaleTransform || (dataType != DataType.Bcd16))
                            {
                                return dataManagerCheckResult;
                            }

                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Bcd16;
                        }
                        else if (text == Resources.NumberBinaryOutputTypeBcd32Text)
                        {
                            if (isScaleTransform || (dataType != DataType.Bcd32))
                            {
                                return dataManagerCheckResult;
                            }

                            outputTypeData.NumberBinaryOutputType = NumberBinaryOutputType.Bcd32;
                        }
                        else
                        {
                            return dataManagerCheckResult;
                        }
                    }
                    else
                    {
                        // A numeric type with neither CSV nor binary reaches here with the generic
                        // error, because the first switch left the fallback in place.
                        return dataManagerCheckResult;
                    }
                    break;
                default:
                    return dataManagerCheckResult;
            }

            // A result built without an error object signals success; outputTypeData carries the
            // parsed setting.
            return new DataManagerCheckResult();
        }
        #endregion
        #region デバイス保存ファイルの出力項目に設定しているデバイスを検証する。
        /// <summary>
        /// デバイス保存ファイルの出力項目に設定しているデバイスを検証します。
        /// </summary>
        /// <param name="device">デバイス・文字列</param>
        public static DataManagerCheckResult CheckDeviceSaveFileName(string device)
        {
            DataManagerCheckResult dataManagerCheckResult = new DataManagerCheckResult();

            string normalizeText;
            DeviceInfo deviceInfo;
            // When the registry PC-series flag is off, the device is checked as QCpuQ; otherwise
            // PcSeriesType.None is passed.
            if (!AppUtil.GetRegistryPcSeriesTypeEnabled())
            {
                dataManagerCheckResult = CheckDevice(device, 1,
                    PcSeriesType.QCpuQ, out normalizeText, out deviceInfo);
            }
            else
            {
                dataManagerCheckResult = CheckDevice(device, 1,
                    PcSeriesType.None, out normalizeText, out deviceInfo);
            }
            // deviceInfo is read only after CheckDevice has succeeded. A valid bit device is still
            // rejected, because a save file name needs a non-bit device.
            if (!dataManagerCheckResult.IsError)
            {
                if (deviceInfo.DeviceType == DeviceType.Bit)
                {
                    dataManagerCheckResult = new DataManagerCheckResult(new DeviceCheckSaveFileNameBitError(new DataManagerErrorCode(4097, 0)));
                }
            }

            return dataManagerCheckResult;
        }
        #endregion
        #region インターバルタイムを検証する。
        /// <summary>
        /// インターバルタイムを検証します。
        /// </summary>
        /// <param name="intervalTime">インターバル時間</param>
        /// <param name="timeUnitType">時間単位タイプ</param>
        /// <param name="exampleText">設定例文字列</param>
        public static DataManagerCheckResult CheckIntervalTime(int intervalTime, TimeUnitType timeUnitType, out string exampleText)
        {
            exampleText = string.Empty;

            // Returning here also keeps the modulo checks below from dividing by zero when
            // intervalTime is 0.
            if ((intervalTime == 0) || (timeUnitType == TimeUnitType.None))
            {
                // インターバル時間 or 時間単位タイプが未指定(「0」or「未指定」)の場合は検証しない。
                return new DataManagerCheckResult();
            }
            else
            {
                if (timeUnitType == TimeUnitType.Hour)
                {
                    #region 入力したインターバル時間の桁を検証する。
                    // The interval must divide 24 evenly. For example, 5 gives 24 % 5 = 4 and
                    // fails, while 6 gives 0 and passes. On failure the fixed example text from
                    // resources is returned instead of a generated one.
                    if (24 % intervalTime != 0)
                    {
                        // 設定例文字列
                        exampleText = Resources.IntervalTimeExampleHourErrorText;

                        // 1〜24では24の約数が正しい入力値になります。
                        return new DataManagerCheckResult(new IntervalTimeCheckHourError(new DataManagerErrorCode(4097, 0)));
                    }
                    #endregion
                }
                else if (timeUnitType == TimeUnitType.Minute)
                {
                    #region 入力したインターバル時間の桁を検証する。
                    // The interval must divide 60 evenly. For example, 7 gives 60 % 7 = 4 and is
                    // rejected, while 15 is accepted.
                    if (60 % intervalTime != 0)
                    {
                        // 設定例文字列
                        exampleText = Resources.IntervalTimeExampleMinuteErrorText;

                        // 1〜60では60の約数が正しい入力値になります。
                        return new DataManagerCheckResult(new IntervalTimeCheckMinuteError(new DataManagerErrorCode(4097, 0)));
                    }
                    #endregion
                }
                else if (timeUnitType == TimeUnitType.Second)
                {
                    #region 入力したインターバル時間の桁を検証する。
                    // Seconds use the same 60-based divisor rule as minutes, but with their own
                    // example text and error type.
                    if (60 % intervalTime != 0)
                    {
                        // 設定例文字列
                        exampleText = Resources.IntervalTimeExampleSecondErrorText;

                        // 1〜60では60の約数が正しい入力値になります。
                        return new DataManagerCheckResult(new IntervalTimeCheckSecondError(new DataManagerErrorCode(4097, 0)));
                    }
                    #endregion
                }
            }

            // This is the length of the cycle that the interval must repeat within: 24 for hours
            // and 60 for minutes and seconds.
            int two4Count = 0;
            string timeFormat = string.Empty;
            string exampleFormat = string.Empty;
            string exampleMaxFormat = string.Empty;
            if (timeUnitType == TimeUnitType.Hour)
            {
                two4Count = 24;
                timeFormat = Resources.IntervalTimeExampleUnitHourFormat;
                exampleFormat = Resources.IntervalTimeExampleHourFormat;
                exampleMaxFormat = Resources.IntervalTimeExampleMaxHourFormat;
            }
            else if (timeUnitType == TimeUnitType.Minute)
            {
                two4Count = 60;
                timeFormat = Resources.IntervalTimeExampleUnitMinuteFormat;
                exampleFormat = Resources.IntervalTimeExampleMinuteFormat;
                exampleMaxFormat = Resources.IntervalTimeExampleMaxMinuteFormat;
            }
            else if (timeUnitType == TimeUnitType.Second)
            {
                two4Count = 60;
                timeFormat = Resources.IntervalTimeExampleUnitSecondFormat;
                exampleFormat = Resources.IntervalTimeExampleSecondFormat;
                exampleMaxFormat = Resources.IntervalTimeExampleMaxSecondFormat;
            }
            #region 設定例を作成する。

            /*
             * 入力インターバル時間の情報からインターバル時間の設定例を作成する。
             * 
             * ※インターバルの設定値の考え方
             *   インターバル時間の設定値は、指定単位タイプ内(時、分、秒)で24[h]、
             *   60[min]、60[sec]を周る設定値となる。
             *   1[min]なら1から60の整数値を設定すれば毎分毎の記録となるが、
             *   4[min]を設定した場合、24[h]を周れないため、8時/12時/16時/20時は記録
             *   されないことになる。これでは分析が大変であるため、インターバル時間
             *   の設定は24[h]を等分割できる設定値としている。
             * 
             * 例えば次の設定値が考えられる。
             * インターバル時間(時)　：1,2,3,4,6,8,12
             * インターバル時間(分、秒)　1,2,3,4,5,6,10,12,15,20,30
             */

            // インターバル時間のリスト
            List<int> intervalTimeList = new List<int>();
            // The list collects every start point within one cycle. For example, 6 hours gives 0,
            // 6, 12, 18, and 15 minutes gives 0, 15, 30, 45.
            for (int iIndex = 0; iIndex < two4Count; iIndex += intervalTime)
            {
                intervalTimeList.Add(iIndex);
            }

            // Up to five start points are all listed, each formatted with the unit format and
            // separated by commas. A longer list is shortened to the first three entries and the
            // last one.
            if(intervalTimeList.Count <= 5)
            {
                // 単位付インターバル時間
                StringBuilder unitIntervalTimes = new StringBuilder();
                for (int iIndex = 0; iIndex < intervalTimeList.Count; iIndex++)
                {
                    if (iIndex != 0)
                    {
                        unitIntervalTimes.Append(",");
                    }
                    // For example, with 6 hours the four values 0, 6, 12 and 18 are each passed
                    // through timeFormat and joined.
                    unitIntervalTimes.Append(string.Format(timeFormat, intervalTimeList[iIndex]));
                }

                // インターバル時間
                exampleText = string.Format(exampleFormat, unitIntervalTimes.ToString());
            }
            else
            {
                // インターバル時間
                string first = string.Format(timeFormat, intervalTimeList[0]);
                string two = string.Format(timeFormat, intervalTimeList[1]);
                string third = string.Format(timeFormat, intervalTimeList[2]);
                // This branch has at least six entries, so indices 1 and 2 exist. For example, 10
                // minutes gives 0, 10, 20 and the last entry 50; 4 hours gives 0, 4, 8 and 20.
                string end = string.Format(timeFormat, intervalTimeList[intervalTimeList.Count - 1]);
                exampleText = string.Format(exampleMaxFormat, first, two, third, end);
            }
            #endregion

            // Success still leaves the generated example in exampleText for the caller to display.
            return new DataManagerCheckResult();
        }
        #endregion
        #region メール本文を検証する。
        /// <summary>
        /// メール本文を検証します。
        /// </summary>
        /// <param name="tagText">タグ</param>
        /// <param name="mailType">メールのタグタイプ</param>
        /// <param name="arg1">引数1</param>
        public static DataManagerCheckResult CheckMailContentTagFormat(string tagText, MailType mailType, string arg1)
        {
            List<string> escTagList;
            // Only the success flag of the tag conversion matters here. The converted list is
            // ignored, and a failure becomes a format error that carries arg1.
            if (!DataManager.GetConvertTagList(tagText, mailType, out escTagList))
            {
                return new DataManagerCheckResult(new MailContentTagFormatCheckError(new DataManagerErrorCode(4097, 0), arg1));
            }

            return new DataManagerCheckResult();
        }
        /// <summary>
        /// メール本文を検証します。
        /// </summary>
        /// <param name="tagTextList">メール本文のタグリスト</param>
        /// <param name="mailType">メールのタグタイプ</param>
        public static DataManagerCheckResult CheckMailContentTagCount(List<string> tagTextList, MailType mailType)
        {
            /* メール全体の置き換え対象数を校正する。
             * ※ただし下記は除く。<<, >>
             */
            int tagCount = 0;
            // The tags are counted across all texts. A text whose conversion fails adds nothing
            // and raises no error here, because format errors are reported by
            // CheckMailContentTagFormat.
            List<string> escTagList;
            foreach(string tagText in tagTextList)
            {
                if (DataManager.GetConvertTagList(tagText, mailType, out escTagList))
                {
                    // The escape entries are removed before counting, so a text whose converted
                    // list holds "<<" and two other tags adds 2.
                    escTagList.RemoveAll(new Predicate<string>(DataManager.IsEscapteTag));
                    tagCount += escTagList.Count;
                }
            }
            // At most 16 tags are allowed in total; for example, three texts with 6 tags each give
            // 18 and fail.
            if (16 < tagCount)
            {
                return new DataManagerCheckResult(new MailContentTagCountCheckError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult();
        }
        /// <summary>
        /// メール本文のタグリストがエスケープタグか判定します。
        /// </summary>
        /// <param name="tagName">タグ名</param>
        /// <returns>エスケープタグの場合、True。</returns>
        static bool IsEscapteTag(string tagName)
        {
            // Only an exact match counts, so a string such as "<<<" is not treated as an escape
            // tag.
            if (tagName == "<<") return true;
            if (tagName == ">>") return true;
            return false;
        }

        #endregion
        #endregion
    }
}
