/*
 * Runs input checks on device names, scale transform expressions, and the counts and uniqueness of
 * items held in the shared DataManager instance. Each check returns a DataManagerCheckResult that
 * is empty on success or carries one or more AppError objects. Several also output a parsed value
 * or the first free array slot, so the caller can insert a new item there. The add-count checks
 * scan fixed arrays in which null, or -1 for logging device indexes, marks an empty slot, and
 * refuse once the limit is already reached. The duplicate checks walk one array, optionally seeded
 * with a candidate name, and stop at the first repeat. CheckDeviceEnd chains the data-type and
 * device checks to produce the last device address.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    public partial class DataManager
    {
        #region プロパティ
        #endregion

        #region 入力チェック

        /// <summary>
        /// Rejects device name and extension pairs that the given PC series does not accept; an
        /// empty extension means none, comparisons are exact and case-sensitive, and series outside
        /// the two groups pass unchecked.
        /// </summary>
        private static DataManagerCheckResult CheckDevicePcSeriesType(string deviceNameEx, string deviceName, PcSeriesType pcSeriesType)
        {
            // 機種（Q/QnA）の場合
            if (pcSeriesType == PcSeriesType.QCpuQ || pcSeriesType == PcSeriesType.QnaCpu)
            {
                // デバイス種類入力不正チェック
                if ((deviceNameEx == "" && deviceName == "S") ||
                    (deviceNameEx == "ER" && deviceName == "R"))
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }
            }
            // 機種（A/ACPU）の場合
            else if (pcSeriesType == PcSeriesType.QCpuA || pcSeriesType == PcSeriesType.ACpu)
            {
                // デバイス種類入力不正チェック
                if ((deviceNameEx == "" && deviceName == "SM") ||
                    (deviceNameEx == "" && deviceName == "SD") ||
                    (deviceNameEx == "" && deviceName == "V") ||
                    (deviceNameEx == "" && deviceName == "SS") ||
                    (deviceNameEx == "" && deviceName == "SC") ||
                    (deviceNameEx == "" && deviceName == "ST") ||
                    (deviceNameEx == "" && deviceName == "SN") ||
                    (deviceNameEx == "" && deviceName == "SB") ||
                    (deviceNameEx == "" && deviceName == "SW") ||
                    (deviceNameEx == "" && deviceName == "Z") ||
                    (deviceNameEx == "" && deviceName == "ZR") ||
                    (deviceNameEx == "J" && deviceName == "X") ||
                    (deviceNameEx == "J" && deviceName == "Y") ||
                    (deviceNameEx == "J" && deviceName == "B") ||
                    (deviceNameEx == "J" && deviceName == "SB") ||
                    (deviceNameEx == "J" && deviceName == "W") ||
                    (deviceNameEx == "J" && deviceName == "SW") ||
                    (deviceNameEx == "U" && deviceName == "G"))
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }
            }

            // Any pair not listed for its series, and every other series type, is accepted.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// Parses a scale value into a long fixed-point number with 8 decimal places.
        /// </summary>
        public static DataManagerCheckResult CheckScaleTransformValue(string text, out long value)
        {
            decimal decimalScaleTransformValue = 0;
            value = 0;

            // Empty input is valid and yields 0.
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            // At most 10 characters, counting any minus sign and decimal point.
            if (text.Length > (9 + 1)) // ★９以内＋小数点
            {
                return new DataManagerCheckResult(new ScaleTransformValueCheckError(new DataManagerErrorCode(4097, 0)));
            }

            // Optional minus, digits, then an optional point followed by at least one digit, so
            // "1.", ".5" and "+1" all fail.
            if (!Regex.IsMatch(text, @"^(-?[0-9]+(\.[0-9]+)?)$"))
            {
                return new DataManagerCheckResult(new ScaleTransformValueCheckError(new DataManagerErrorCode(4097, 0)));
            }

            // Any parse exception is reported as the same value error.
            try
            {
                decimalScaleTransformValue = decimal.Parse(text);
            }
            catch (Exception)
            {
                return new DataManagerCheckResult(new ScaleTransformValueCheckError(new DataManagerErrorCode(4097, 0)));
            }

            // Scales by 100000000 and truncates toward zero: "1.5" gives 150000000, a ninth
            // decimal place is dropped, and 999999999 scaled still fits in a long.
            value = (long)(decimalScaleTransformValue * 100000000);

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// Overload for callers that need only the verdict and not the parsed transform.
        /// </summary>
        public static DataManagerCheckResult CheckScaleTransform(string expression)
        {
            ScaleTransform scaleTransform;
            return CheckScaleTransform(expression, out scaleTransform);
        }

        /// <summary>
        /// Parses an expression with an optional * or / term followed by an optional + or - term,
        /// such as "*2+10"; scaleTransform is null after a format or length error.
        /// </summary>
        public static DataManagerCheckResult CheckScaleTransform(string expression, out ScaleTransform scaleTransform)
        {
            OperatorType Operator1 = OperatorType.None;
            OperatorType Operator2 = OperatorType.None;
            scaleTransform = new ScaleTransform();

            // Empty input is valid and leaves scaleTransform as a new default object rather than
            // null.
            if (string.IsNullOrEmpty(expression))
            {
                return new DataManagerCheckResult();
            }

            // Each term is an operator, an optional minus and a number; since both terms are
            // optional, order is fixed with the multiplicative term first.
            if (!Regex.IsMatch(expression, @"^([*/][-]?[0-9]+(\.[0-9]+)?)?([+\-][-]?[0-9]+(\.[0-9]+)?)?$"))
            {
                scaleTransform = null;
                return new DataManagerCheckResult(new ScaleTransformCheckError(new DataManagerErrorCode(4097, 0)));
            }

            // The first character decides which term the expression starts with.
            switch (expression.ToCharArray()[0])
            {
                case '*':
                    Operator1 = OperatorType.Multiplication;
                    break;
                case '/':
                    Operator1 = OperatorType.Division;
                    break;
                case '%':
                    Operator1 = OperatorType.Remainder;
                    break;
                case '+':
                    Operator2 = OperatorType.Plus;
                    break;
                case '-':
                    Operator2 = OperatorType.Minus;
                    break;
            }

            if (Operator1 != OperatorType.None)
            {
                // The search starts at index 2 to skip the leading operator and a minus directly
                // after it; in "*1.5+-3" it finds the + at index 4, so left is "1.5" and right is
                // "-3".
                int i = expression.IndexOfAny(new char[] { '+', '-' }, 2);
                if (i != -1)
                {
                    // 両方
                    string left = expression.Substring(1, i - 1);
                    string right = expression.Substring(i + 1);

                    // Each operand is limited separately to 10 characters including sign and
                    // point.
                    if (left.Length > (9 + 1) || right.Length > (9 + 1)) // ★９以内＋小数点
                    {
                        scaleTransform = null;
                        return new DataManagerCheckResult(new ScaleTransformCheckValueMaxLengthError(new DataManagerErrorCode(4097, 0)));
                    }

                    // The operator found at i sets the second term.
                    switch (expression.Substring(i, 1).ToCharArray()[0])
                    {
                        case '+':
                            Operator2 = OperatorType.Plus;
                            break;
                        case '-':
                            Operator2 = OperatorType.Minus;
                            break;
                    }

                    scaleTransform.Operator1 = Operator1;
                    scaleTransform.LValue1 = GetScaleTransformValue(left);
                    scaleTransform.Operator2 = Operator2;
                    scaleTransform.LValue2 = GetScaleTransformValue(right);
                }
                else
                {
                    // With no second term, everything after the operator is the first operand.
                    string left = expression.Substring(1);

                    if (left.Length > (9 + 1)) // ★９以内＋小数点
                    {
                        scaleTransform = null;
                        return new DataManagerCheckResult(new ScaleTransformCheckValueMaxLengthError(new DataManagerErrorCode(4097, 0)));
                    }

                    scaleTransform.Operator1 = Operator1;
                    scaleTransform.LValue1 = GetScaleTransformValue(left);
                }
            }
            else if (Operator2 != OperatorType.None)
            {
                // The expression starts with + or -, so only the second term is present and
                // Operator1 stays None; "--5" gives Minus with operand "-5".
                string right = expression.Substring(1);

                if (right.Length > (9 + 1)) // ★９以内＋小数点
                {
                    scaleTransform = null;
                    return new DataManagerCheckResult(new ScaleTransformCheckValueMaxLengthError(new DataManagerErrorCode(4097, 0)));
                }

                scaleTransform.Operator2 = Operator2;
                scaleTransform.LValue2 = GetScaleTransformValue(right);
            }

            // 0除算チェック
            if (scaleTransform.Operator1 == OperatorType.Division || scaleTransform.Operator1 == OperatorType.Remainder)
            {
                // Compares the converted first operand with 0; unlike the format errors, this
                // error returns scaleTransform filled in.
                if (scaleTransform.LValue1 == 0)
                {
                    return new DataManagerCheckResult(new ScaleTransformCheckZeroDivideError(new DataManagerErrorCode(4097, 0)));
                }
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// アクセスＣＰＵ設定数をチェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckAddAccessCpuSettingCount(out int accessCpuIndex)
        {
            // Returns the first empty slot in accessCpuIndex, or -1 when none is free; for example
            // slots 0 and 1 filled and slot 2 empty give 2.
            int count = 0;
            accessCpuIndex = -1;

            DataManager instance = DataManager.GetInstance();
            AccessCpuData[] accessCpuDataArray = instance.SettingData.SystemSettingData.AccessCpuDataArray;

            for (int i = 0; i < accessCpuDataArray.Length; i++)
            {
                if (accessCpuDataArray[i] != null)
                {
                    count++;
                }
                else if (accessCpuIndex == -1)
                {
                    accessCpuIndex = i;
                }
            }

            // Uses greater-or-equal because the caller intends to add one more, so 64 existing
            // entries already block an addition; accessCpuIndex is still output on this error.
            if (count >= 64)
            {
                return new DataManagerCheckResult(new AccessCpuMaxCheckError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 各設定の総数チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckSettingCount()
        {
            // Sums non-null logging, event and report settings into one shared total.
            int count = 0;

            DataManager instance = DataManager.GetInstance();
            foreach (LoggingSettingData loggingSettingData in instance.SettingData.LoggingSettingDataArray)
            {
                if (loggingSettingData != null)
                {
                    count++;
                }
            }
            foreach (EventSettingData eventSettingData in instance.SettingData.EventSettingDataArray)
            {
                if (eventSettingData != null)
                {
                    count++;
                }
            }
            foreach (ReportSettingData reportSettingData in instance.SettingData.ReportSettingDataArray)
            {
                if (reportSettingData != null)
                {
                    count++;
                }
            }

            // Strictly greater, so exactly 64 existing settings pass here, unlike the add check
            // below.
            if (count > 64)
            {
                return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 各設定の毎設定数チェック
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <param name="settingIndex">格納場所</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckAddSettingCount(SettingType settingType, out int settingIndex)
        {
            // All three setting types share one count limit, while a free slot is tracked for each
            // type separately.
            int count = 0;
            int indexLogging = -1;
            int indexEvent = -1;
            int indexReport = -1;
            settingIndex = -1;

            DataManager instance = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = instance.SettingData.LoggingSettingDataArray;

            for (int i = 0; i < loggingSettingDataArray.Length; i++)
            {
                if (loggingSettingDataArray[i] != null)
                {
                    count++;
                }
                else if (indexLogging == -1)
                {
                    indexLogging = i;
                }
            }
            
            EventSettingData[] eventSettingDataArray = instance.SettingData.EventSettingDataArray;
            for (int i = 0; i < eventSettingDataArray.Length; i++)
            {
                if (eventSettingDataArray[i] != null)
                {
                    count++;
                }
                else if (indexEvent == -1)
                {
                    indexEvent = i;
                }
            }
            ReportSettingData[] reportSettingDataArray = instance.SettingData.ReportSettingDataArray;
            for (int i = 0; i < reportSettingDataArray.Length; i++)
            {
                if (reportSettingDataArray[i] != null)
                {
                    count++;
                }
                else if (indexReport == -1)
                {
                    indexReport = i;
                }
            }
            // Greater-or-equal because a new setting would push the shared total past the limit.
            if (count >= 64)
            {
                return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(4097, 0)));
            }

            // Only the slot of the requested type is output; ExEvent or any other type leaves -1,
            // as does a requested type whose own array is full while the shared total is under the
            // limit.
            switch (settingType)
            {
                case SettingType.Logging:
                    settingIndex = indexLogging;
                    break;
                case SettingType.Event:
                    settingIndex = indexEvent;
                    break;
                case SettingType.Report:
                    settingIndex = indexReport;
                    break;
            }

            return new DataManagerCheckResult();
        }

        public static DataManagerCheckResult CheckAddDeviceDataCount(SettingType settingType, int settingIndex, out int deviceIndex)
        {
            // Picks the device array of the addressed setting; ExEvent reaches it through its
            // nested EventSettingData.
            int count = 0;
            DeviceData[] deviceDataArray = null;
            deviceIndex = -1;

            DataManager instance = DataManager.GetInstance();

            switch (settingType)
            {
                case SettingType.Logging:
                    deviceDataArray = instance.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
                    break;

                case SettingType.Event:
                    deviceDataArray = instance.SettingData.EventSettingDataArray[settingIndex].DeviceDataArray;
                    break;

                case SettingType.Report:
                    deviceDataArray = instance.SettingData.ReportSettingDataArray[settingIndex].DeviceDataArray;
                    break;

                case SettingType.ExEvent:
                    deviceDataArray = instance.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.DeviceDataArray;
                    break;

                // Unsupported types return success with deviceIndex left at -1.
                default:
                    return new DataManagerCheckResult();
            }
            for (int i = 0; i < deviceDataArray.Length; i++)
            {
                if (deviceDataArray[i] != null)
                {
                    count++;
                }
                else if (deviceIndex == -1)
                {
                    deviceIndex = i;
                }
            }
            // At most 256 devices per setting, so 256 filled slots refuse an addition.
            if (count >= 256)
            {
                return new DataManagerCheckResult(new DeviceDataMaxCheckError(new DataManagerErrorCode(4097, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// Reads only the logging setting at settingIndex; its slots hold device indexes, with -1
        /// marking an empty slot.
        /// </summary>
        public static DataManagerCheckResult CheckAddLoggingDeviceDataCount(SettingType settingType, int settingIndex, out int loggingDeviceDataIndex)
        {
            int count = 0;
            loggingDeviceDataIndex = -1;

            DataManager instance = DataManager.GetInstance();
            int[] iDeviceDataIndexArray = instance.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;

            for (int i = 0; i < iDeviceDataIndexArray.Length; i++)
            {
                if (iDeviceDataIndexArray[i] != -1)
                {
                    count++;
                }
                else if (loggingDeviceDataIndex == -1)
                {
                    loggingDeviceDataIndex = i;
                }
            }

            if (count >= 256)
            {
                return new DataManagerCheckResult(new DeviceDataMaxCheckError(new DataManagerErrorCode(4097, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// Reads the event setting at settingIndex and finds its first empty condition slot, with
        /// the same 64-entry rule as the other add checks.
        /// </summary>
        public static DataManagerCheckResult CheckAddEventConditionDataCount(SettingType settingType, int settingIndex, out int conditionIndex)
        {
            int count = 0;
            conditionIndex = -1;

            DataManager instance = DataManager.GetInstance();
            EventConditionData[] eventConditionDataArray = instance.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
            for (int i = 0; i < eventConditionDataArray.Length; i++)
            {
                if (eventConditionDataArray[i] != null)
                {
                    count++;
                }
                else if (conditionIndex == -1)
                {
                    conditionIndex = i;
                }
            }
            if (count >= 64)
            {
                return new DataManagerCheckResult(new EventConditionDataMaxCheckError(new DataManagerErrorCode(4097, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ログ／イベント／吸い上げ収集演算デバイス点数チェック
        /// レポート計算デバイス／レポート入力デバイス／レポート出力デバイス点数チェック
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <param name="settingIndex">格納場所</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckDeviceDataPoints(SettingType settingType, int settingIndex)
        {
            // Non-report settings have a single 4096-point limit. Reports are checked first on
            // synchronous points against 4096 and then on all points against 65535 with a
            // report-specific error, so a report exceeding both limits gets the first error.
            int deviceDataPoints = 0;

            if (settingType != SettingType.Report)
            {
                deviceDataPoints = GetSettingDataPoints(settingType, settingIndex);
                if (deviceDataPoints > 4096)
                {
                    return new DataManagerCheckResult(new DeviceDataPointsCheckError(new DataManagerErrorCode(4097, 0)));
                }
            }
            else
            {
                deviceDataPoints = GetReportSettingSynchronousDataPoints(settingIndex);
                if (deviceDataPoints > 4096)
                {
                    return new DataManagerCheckResult(new DeviceDataPointsCheckError(new DataManagerErrorCode(4097, 0)));
                }
                deviceDataPoints = GetSettingDataPoints(settingType, settingIndex);
                if (deviceDataPoints > 65535)
                {
                    return new DataManagerCheckResult(new DeviceDataPointsCheckReportError(new DataManagerErrorCode(4097, 0)));
                }
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 集約データファイル名重複チェック
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckSaveDataFileNameDuplicate(SettingType settingType)
        {
            // Passing null checks only the stored settings against each other.
            return CheckSaveDataFileNameDuplicate(settingType, null);
        }

        /// <summary>
        /// 集約データファイル名重複チェック
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <param name="text">チェック用ファイル名</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckSaveDataFileNameDuplicate(SettingType settingType, string text)
        {
            // Names are compared in upper case, so "data" and "DATA" clash; a seeded candidate
            // also clashes with a stored setting of the same name, including the one being edited.
            DataManager instance = DataManager.GetInstance();
            List<string> fileNameList = new List<string>();

            if (text != null)
            {
                fileNameList.Add(text.ToUpper());
            }

            switch (settingType)
            {
                case SettingType.Logging:

                    foreach (LoggingSettingData loggingSettingData in instance.SettingData.LoggingSettingDataArray)
                    {
                        if (loggingSettingData != null)
                        {
                            // Upper-casing happens before the empty test; empty names are skipped
                            // and never count as duplicates.
                            string fileName = loggingSettingData.LoggingSaveData.StrFileName.ToUpper();
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                if (fileNameList.Contains(fileName))
                                {
                                    return new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                                fileNameList.Add(fileName);
                            }
                        }
                    }
                    break;

                case SettingType.Event:
                    foreach (EventSettingData eventSettingData in instance.SettingData.EventSettingDataArray)
                    {
                        if (eventSettingData != null)
                        {
                            string fileName = eventSettingData.EventSaveData.StrFileName.ToUpper();
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                if (fileNameList.Contains(fileName))
                                {
                                    return new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                                fileNameList.Add(fileName);
                            }
                        }
                    }
                    break;

                case SettingType.Report:
                    foreach (ReportSettingData reportSettingData in instance.SettingData.ReportSettingDataArray)
                    {
                        if (reportSettingData != null)
                        {
                            string fileName = reportSettingData.ReportSaveData.StrFileName.ToUpper();
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                if (fileNameList.Contains(fileName))
                                {
                                    return new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(4097, 0)));
                                }
                                fileNameList.Add(fileName);
                            }
                        }
                    }
                    break;

                default:
                    // Types other than Logging, Event and Report are not checked.
                    return new DataManagerCheckResult();
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 設定名重複チェック
        /// </summary>
        /// <param name="settingType">ロギング／イベント／レポート設定フラグ</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckSettingNameDuplicate(SettingType settingType)
        {
            return CheckSettingNameDuplicate(settingType, null);
        }

        /// <summary>
        /// 設定名重複チェック
        /// </summary>
        /// <param name="settingType">ロギング／イベント／レポート設定フラグ</param>
        /// <param name="text">チェック用設定名</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckSettingNameDuplicate(SettingType settingType, string text)
        {
            // Same scheme as the file name check, but comparisons here are case-sensitive.
            DataManager instance = DataManager.GetInstance();
            List<string> fileNameList = new List<string>();

            if (text != null)
            {
                fileNameList.Add(text);
            }

            switch (settingType)
            {
                case SettingType.Logging:

                    foreach (LoggingSettingData loggingSettingData in instance.SettingData.LoggingSettingDataArray)
                    {
                        if (loggingSettingData != null)
                        {
                            string fileName = loggingSettingData.StrLoggingName;
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                if (fileNameList.Contains(fileName))
                                {
                                    return new DataManagerCheckResult(new SettingNameDuplicateCheckError(new DataManagerErrorCode(4097, 0), settingType));
                                }
                                fileNameList.Add(fileName);
                            }
                        }
                    }
                    break;

                case SettingType.Event:
                    foreach (EventSettingData eventSettingData in instance.SettingData.EventSettingDataArray)
                    {
                        if (eventSettingData != null)
                        {
                            string fileName = eventSettingData.StrEventName;
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                if (fileNameList.Contains(fileName))
                                {
                                    return new DataManagerCheckResult(new SettingNameDuplicateCheckError(new DataManagerErrorCode(4097, 0), settingType));
                                }
                                fileNameList.Add(fileName);
                            }
                        }
                    }
                    break;

                case SettingType.Report:
                    foreach (ReportSettingData reportSettingData in instance.SettingData.ReportSettingDataArray)
                    {
                        if (reportSettingData != null)
                        {
                            string fileName = reportSettingData.StrReportName;
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                if (fileNameList.Contains(fileName))
                                {
                                    return new DataManagerCheckResult(new SettingNameDuplicateCheckError(new DataManagerErrorCode(4097, 0), settingType));
                                }
                                fileNameList.Add(fileName);
                            }
                        }
                    }
                    break;

                default:
                    return new DataManagerCheckResult();
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// アカウント設定ユーザー名重複チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckAccountUserNameDuplicate()
        {
            return CheckAccountUserNameDuplicate(null);
        }

        /// <summary>
        /// アカウント設定ユーザー名重複チェック
        /// </summary>
        /// <param name="text">チェック用ユーザー名</param>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckAccountUserNameDuplicate(string text)
        {
            // The candidate is seeded first, and stored names are compared case-sensitively; empty
            // names are ignored.
            DataManager instance = DataManager.GetInstance();
            List<string> userNameList = new List<string>();

            if (text != null)
            {
                userNameList.Add(text);
            }

            foreach (AccountDetailData account in instance.SettingData.SystemSettingData.AccountData.AccountDetailDataArray)
            {
                if (account != null)
                {
                    string userName = account.StrUserName;
                    if (!string.IsNullOrEmpty(userName))
                    {
                        if (userNameList.Contains(userName))
                        {
                            return new DataManagerCheckResult(new AccountUserNameDuplicateCheckError(new DataManagerErrorCode(4097, 0)));
                        }
                        userNameList.Add(userName);
                    }
                }
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// メール設定グループ名重複チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        public static DataManagerCheckResult CheckMailGroupNameDuplicate()
        {
            // No candidate is seeded; only stored group names are compared with one another,
            // case-sensitively.
            DataManager instance = DataManager.GetInstance();
            List<string> groupNameList = new List<string>();

            foreach (MailDetailData mail in instance.SettingData.SystemSettingData.MailData.MailDetailDataArray)
            {
                if (mail != null)
                {
                    string userName = mail.StrGroupName;
                    if (!string.IsNullOrEmpty(userName))
                    {
                        if (groupNameList.Contains(userName))
                        {
                            return new DataManagerCheckResult(new MailGroupNameDuplicateCheckError(new DataManagerErrorCode(4097, 0)));
                        }
                        groupNameList.Add(userName);
                    }
                }
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// デバイス設定とデバイスデータ数から最終デバイスを算出エラーチェック
        /// </summary>
        /// <param name="device">デバイス設定</param>
        /// <param name="dataType">データ型</param>
        public static DataManagerCheckResult CheckDeviceEnd(string device, DataType dataType, int size, int accessCpuIndex, out string deviceEnd)
        {
            // Treats the device as a single item by passing count 1.
            return CheckDeviceEnd(device, dataType, size, 1, accessCpuIndex, out deviceEnd);
        }

        /// <summary>
        /// Rejects bad arguments in order before any lookup; accessCpuIndex must lie in 0..63.
        /// </summary>
        public static DataManagerCheckResult CheckDeviceEnd(string device, DataType dataType, int size, int count, int accessCpuIndex, out string deviceEnd)
        {
            deviceEnd = null;

            if (string.IsNullOrEmpty(device))
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
            }

            if (dataType == DataType.None)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
            }

            if (size < 0)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
            }

            if (count < 0)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
            }

            if (accessCpuIndex < 0 || accessCpuIndex >= 64)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
            }

            DataManager instance = DataManager.GetInstance();

            // An empty access CPU slot falls back to QCpuQ.
            PcSeriesType pcSeriesType = PcSeriesType.QCpuQ;
            AccessCpuData accessCpuData = instance.SettingData.SystemSettingData.AccessCpuDataArray[accessCpuIndex];
            if (accessCpuData != null)
            {
                pcSeriesType = accessCpuData.PcSeriesType;
            }

            // The span is the data points of one item times count, so count 0 gives 0 and is
            // rejected.
            int offset = DataManager.GetDeviceDataPoints(device, dataType, size) * count;
            if (offset <= 0)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
            }

            // データ型入力不正チェック
            DataManagerCheckResult DataManagerCheckResult = DataManager.CheckDeviceDataType(device, dataType);
            // The data type must fit the device before its range is checked.
            if (DataManagerCheckResult.IsError)
            {
                return DataManagerCheckResult;
            }

            DeviceInfo deviceInfo;
            DataManager.GetDeviceInfo(device, out deviceInfo);
            // A nonzero IDeviceDegit replaces the span with IDeviceDegit times count; for example
            // 4 and 2 give 8.
            if (deviceInfo.IDeviceDegit != 0)
            {
                offset = deviceInfo.IDeviceDegit * count;
            }

            // デバイス入力エラーチェック
            DataManagerCheckResult = DataManager.CheckDevice(device, offset, pcSeriesType, out deviceEnd, out deviceInfo);
            // CheckDevice computes deviceEnd from the span and series and refreshes deviceInfo.
            if (DataManagerCheckResult.IsError)
            {
                return DataManagerCheckResult;
            }

            // For a device with IDeviceDegit set, the end address is reported as "-" instead.
            if (deviceInfo.IDeviceDegit != 0)
            {
                deviceEnd = "-";
            }

            return new DataManagerCheckResult();
        }


        /// <summary>
        /// Report layouts reject digit and bit forms before delegating; deviceEnd stays null on
        /// those errors.
        /// </summary>
        public static DataManagerCheckResult CheckReportLayoutDeviceEnd(string device, DataType dataType, int size, int count, int accessCpuIndex, out string deviceEnd)
        {
            deviceEnd = null;

            DeviceInfo deviceInfo;
            DataManager.GetDeviceInfo(device, out deviceInfo);

            // 10進数指定の場合はエラー
            if (deviceInfo.IDeviceDegit > 0)
            {
                return new DataManagerCheckResult(new ReportLayoutDeviceCheckDigitSpecificationError(new DataManagerErrorCode(4097, 0)));
            }

            // ビット指定の場合はエラー
            if (deviceInfo.BBitExpression == true)
            {
                return new DataManagerCheckResult(new ReportLayoutDeviceCheckBitSpecificationError(new DataManagerErrorCode(4097, 0)));
            }

            return CheckDeviceEnd(device, dataType, size, count, accessCpuIndex, out deviceEnd);
        }

        /// <summary>
        /// A bit device requires DataType.Bit, and any other device must not use it.
        /// </summary>
        public static DataManagerCheckResult CheckDeviceDataType(string device, DataType dataType)
        {
            DeviceType deviceType = DataManager.GetDeviceType(device);

            if (deviceType == DeviceType.Bit && dataType != DataType.Bit)
            {
                return new DataManagerCheckResult(new DeviceDataTypeCheckBitError(new DataManagerErrorCode(4097, 0)));
            }
            if (deviceType != DeviceType.Bit && dataType == DataType.Bit)
            {
                return new DataManagerCheckResult(new DeviceDataTypeCheckWordError(new DataManagerErrorCode(4097, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// Scans logging, event and report settings in that order and stops at the first setting
        /// that uses any of the listed access CPU indexes. It then returns one error for each
        /// listed index that this setting uses, so later settings go unreported.
        /// </summary>
        public static DataManagerCheckResult CheckDeleteAccessCpuDataIndex(List<int> indexList)
        {
            DataManager instance = DataManager.GetInstance();

            for (int loggingIndex = 0; loggingIndex < instance.SettingData.LoggingSettingDataArray.Length; loggingIndex++)
            {
                // A fresh list per setting keeps the errors tied to that single setting.
                List<int> accessCpuIndexList = new List<int>();
                LoggingSettingData loggingSettingData = instance.SettingData.LoggingSettingDataArray[loggingIndex];
                if (loggingSettingData != null)
                {
                    foreach (DeviceData deviceData in loggingSettingData.DeviceDataArray)
                    {
                        if (deviceData != null)
                        {
                            accessCpuIndexList.Add(deviceData.IAccessCpuIndex);
                        }
                    }
                    List<AppError> appErrorList = new List<AppError>();
                    foreach (int index in indexList)
                    {
                        if (accessCpuIndexList.Contains(index))
                        {
                            string accessCpuName = GetAccessCpuName(index);
                            appErrorList.Add(new DeleteAccessCpuDataIndexCheckLoggingError(new DataManagerErrorCode(4097, 0), accessCpuName));
                        }
                    }
                    // Returning here leaves the remaining logging, event and report settings
                    // unchecked.
                    if (appErrorList.Count > 0)
                    {
                        return new DataManagerCheckResult(appErrorList);
                    }
                }
            }

            // Same scan over event settings, reached only when no logging setting used a listed
            // index.
            for (int eventIndex = 0; eventIndex < instance.SettingData.EventSettingDataArray.Length; eventIndex++)
            {
                List<int> accessCpuIndexList = new List<int>();
                EventSettingData eventSettingData = instance.SettingData.EventSettingDataArray[eventIndex];
                if (eventSettingData != null)
                {
                    foreach (DeviceData deviceData in eventSettingData.DeviceDataArray)
                    {
                        if (deviceData != null)
                        {
                            accessCpuIndexList.Add(deviceData.IAccessCpuIndex);
                        }
                    }
                    List<AppError> appErrorList = new List<AppError>();
                    foreach (int index in indexList)
                    {
                        if (accessCpuIndexList.Contains(index))
                        {
                            string accessCpuName = GetAccessCpuName(index);
                            appErrorList.Add(new DeleteAccessCpuDataIndexCheckEventError(new DataManagerErrorCode(4097, 0), accessCpuName));
                        }
                    }
                    if (appErrorList.Count > 0)
                    {
                        return new DataManagerCheckResult(appErrorList);
                    }
                }
            }

            // Same scan over report settings, reached only when no logging or event setting
            // matched.
            for (int reportIndex = 0; reportIndex < instance.SettingData.ReportSettingDataArray.Length; reportIndex++)
            {
                List<int> accessCpuIndexList = new List<int>();
                ReportSettingData reportSettingData = instance.SettingData.ReportSettingDataArray[reportIndex];
                if (reportSettingData != null)
                {
                    foreach (DeviceData deviceData in reportSettingData.DeviceDataArray)
                    {
                        if (deviceData != null)
                        {
                            accessCpuIndexList.Add(deviceData.IAccessCpuIndex);
                        }
                    }
                    List<AppError> appErrorList = new List<AppError>();
                    foreach (int index in indexList)
                    {
                        if (accessCpuIndexList.Contains(index))
                        {
                            string accessCpuName = GetAccessCpuName(index);
                            appErrorList.Add(new DeleteAccessCpuDataIndexCheckReportError(new DataManagerErrorCode(4097, 0), accessCpuName));
                        }
                    }
                    if (appErrorList.Count > 0)
                    {
                        return new DataManagerCheckResult(appErrorList);
                    }
                }
            }

            // No setting refers to any of the access CPU indexes in the list.
            return new DataManagerCheckResult();
        }

        #endregion

    }
}
