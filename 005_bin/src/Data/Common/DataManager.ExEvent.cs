/*
 * Parses and checks the device strings used by extended-event settings, and plans how the
 * condition devices are read. GetExDeviceInfo splits the format string that CheckDevice produces
 * into link, digit, device-code and number parts. CheckExDevice and GetExDeviceEnd run the same
 * CheckDevice call for validation and for the end device. GetExEventBatchInfoList sorts condition
 * devices into batch-read and random-read groups, and GetExEventDeviceTypeData must then get those
 * same lists to place one device in them. The other methods find free setting slots, total word
 * points, and rewrite device strings in the singleton's SettingData.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス（拡張イベント）
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// 現在値データ（帳票の現在値レイアウト）のデバイスを読み出す設定種別
        /// </summary>
        public const SettingType READDEVTYPE_CURRENTDATA = SettingType.Report;

        /// <summary>
        /// 一括読出し1グループの最大ワード点数
        /// </summary>
        private const int EX_EVENT_BATCH_READ_POINTS_MAX = 960;

        /// <summary>
        /// ランダム読出し1グループの最大デバイス数
        /// </summary>
        private const int EX_EVENT_RANDOM_READ_DEVICE_MAX = 192;

        /// <summary>
        /// 拡張イベント条件の監視デバイスの最大ワード点数
        /// </summary>
        private const int EX_EVENT_CONDITION_WORD_POINTS_MAX = 4096;

        /// <summary>
        /// 拡張デバイス情報を取得します。解析できない場合はデバイス種別が None の情報を返します。
        /// </summary>
        /// <param name="device">デバイス（例：J1\W100.F、K4X0、D100）</param>
        /// <param name="exEventDeviceType">拡張イベント収集デバイスタイプ</param>
        /// <returns>拡張デバイス情報</returns>
        public static ExDeviceInfo GetExDeviceInfo(string device, ExEventDeviceType exEventDeviceType)
        {
            ExDeviceInfo exDeviceInfo = new ExDeviceInfo();
            string deviceEnd;
            DeviceInfo deviceInfo;
            // CheckDevice is asked for a single point with no PC series. On an empty device, a
            // failed check or an empty format, the default info is returned unchanged.
            if (string.IsNullOrEmpty(device) || CheckDevice(device, 1, PcSeriesType.None, out deviceEnd, out deviceInfo).IsError
                || string.IsNullOrEmpty(deviceInfo.StrDeviceFormat))
            {
                return exDeviceInfo;
            }

            string format = deviceInfo.StrDeviceFormat;
            // The text before the first '{' placeholder is the literal part of the device. It
            // holds any link part, any digit part and the device code, in that order, and the
            // steps below strip it down to the device code.
            int numberIndex = format.IndexOf('{');
            string prefix = format.Substring(0, numberIndex);

            // リンクデバイス（J□\、U□\、ER□\）
            int linkIndex = prefix.LastIndexOf('\\');
            if (linkIndex >= 0)
            {
                // Everything before the last backslash is the link part. "ER" codes take two
                // letters and the others take one, and the rest is the link number. For example,
                // "J1" gives code "J" and number 1 in base 10, and "U3F" gives code "U" and 0x3F =
                // 63. Because the enum value is passed as the base to Convert.ToInt32, Hex and Dec
                // must equal 16 and 10.
                string link = prefix.Substring(0, linkIndex);
                int codeLength = link.StartsWith("ER") ? 2 : 1;
                exDeviceInfo.IsLinkDevice = true;
                exDeviceInfo.DeviceLinkCode = link.Substring(0, codeLength);
                exDeviceInfo.DeviceLinkNoType = (exDeviceInfo.DeviceLinkCode == "U") ? ExNumberType.Hex : ExNumberType.Dec;
                exDeviceInfo.DeviceLinkNo = Convert.ToInt32(link.Substring(codeLength), (int)exDeviceInfo.DeviceLinkNoType);
                // Dropping the link part and its backslash leaves only the digit part and the
                // device code for the next step.
                prefix = prefix.Substring(linkIndex + 1);
            }

            // 桁指定（K□）
            if (deviceInfo.IDeviceDegit > 0)
            {
                exDeviceInfo.IsDegitSpecify = true;
                // IDeviceDegit is a bit count, so 16 gives digit number 4. The prefix then loses
                // the "K" plus that number's text, so "K4X" loses 2 characters and becomes "X".
                exDeviceInfo.DeviceDegitNo = deviceInfo.IDeviceDegit / 4;
                prefix = prefix.Substring(1 + exDeviceInfo.DeviceDegitNo.ToString().Length);
            }

            exDeviceInfo.DeviceHead = deviceInfo.StrDevice;
            exDeviceInfo.DeviceCode = prefix;
            exDeviceInfo.DeviceNo = deviceInfo.IDeviceNo;
            // The number is treated as hex only when its placeholder starts with "{0:X". Any other
            // placeholder makes it decimal.
            exDeviceInfo.DeviceNoType = format.Substring(numberIndex).StartsWith("{0:X") ? ExNumberType.Hex : ExNumberType.Dec;
            exDeviceInfo.IsBitExpression = deviceInfo.BBitExpression;
            exDeviceInfo.DeviceBitNo = deviceInfo.IDeviceBit;
            exDeviceInfo.DeviceType = deviceInfo.DeviceType;
            exDeviceInfo.DeviceMaxNo = deviceInfo.IDeviceMax;
            return exDeviceInfo;
        }

        /// <summary>
        /// 拡張イベントのデバイス入力をチェックします。
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="points">点数</param>
        /// <param name="exEventDeviceType">拡張イベント収集デバイスタイプ</param>
        /// <param name="exDeviceInfo">拡張デバイス情報</param>
        /// <returns>チェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckExDevice(string device, int points, ExEventDeviceType exEventDeviceType, out ExDeviceInfo exDeviceInfo)
        {
            // The info is built before any check, so the out parameter is set on every return
            // path, including the early return for empty input.
            exDeviceInfo = GetExDeviceInfo(device, exEventDeviceType);

            // 未入力はチェックしない（CheckDevice と同じ）
            if (string.IsNullOrEmpty(device))
            {
                return new DataManagerCheckResult();
            }

            string deviceEnd;
            DeviceInfo deviceInfo;
            // Point counts of zero or less are checked as one point. The result is also an error
            // when GetExDeviceInfo could not parse the device, even if CheckDevice passed.
            bool isError = CheckDevice(device, Math.Max(points, 1), PcSeriesType.None, out deviceEnd, out deviceInfo).IsError
                || exDeviceInfo.DeviceType == DeviceType.None;

            // Each collection type reports its own error class. Current values reject
            // digit-specified devices, file names need a word device with no digit part, and every
            // other type needs only a valid device.
            switch (exEventDeviceType)
            {
                case ExEventDeviceType.CurrentValue:
                    // 現在値は桁指定できない
                    if (isError || exDeviceInfo.IsDegitSpecify)
                    {
                        return new DataManagerCheckResult(new DeviceCheckExEventCurrentValueError(new DataManagerErrorCode(CLASS_CODE, 0)));
                    }
                    break;

                case ExEventDeviceType.FileName:
                    // ファイル名はワードデバイスのみ
                    if (isError || exDeviceInfo.DeviceType != DeviceType.Word || exDeviceInfo.IsDegitSpecify)
                    {
                        return new DataManagerCheckResult(new DeviceCheckExEventFileNameError(new DataManagerErrorCode(CLASS_CODE, 0)));
                    }
                    break;

                default:
                    if (isError)
                    {
                        return new DataManagerCheckResult(new DeviceCheckExEventMonitoringError(new DataManagerErrorCode(CLASS_CODE, 0)));
                    }
                    break;
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 拡張イベントの最終デバイスを取得します。範囲外の場合は空文字列です。
        /// </summary>
        public static string GetExDeviceEnd(string device, int points, ExEventDeviceType exEventDeviceType)
        {
            string deviceEnd;
            DeviceInfo deviceInfo;
            // This is the same check as CheckExDevice with at least one point. A failed check, or
            // a null end device from CheckDevice, gives an empty string.
            if (string.IsNullOrEmpty(device) || CheckDevice(device, Math.Max(points, 1), PcSeriesType.None, out deviceEnd, out deviceInfo).IsError)
            {
                return string.Empty;
            }
            return deviceEnd ?? string.Empty;
        }

        /// <summary>
        /// 拡張イベントモードの設定（拡張イベント設定あり）かどうかを返します。
        /// </summary>
        public static bool IsExEventModeSetting(SettingData settingData)
        {
            // One non-null slot is enough to turn on extended-event mode. An array of only nulls,
            // or an empty array, gives false.
            foreach (ExEventSettingData exEventSettingData in settingData.ExEventSettingDataArray)
            {
                if (exEventSettingData != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 拡張イベント設定を追加できるかチェックし、追加先のインデックスを返します。
        /// </summary>
        public static DataManagerCheckResult CheckAddExSettingCount(SettingType settingType, out int settingIndex)
        {
            // The index of the first null slot is the place to add. When every slot is filled,
            // settingIndex stays -1 and a SettingMaxCheckError is returned.
            settingIndex = -1;
            ExEventSettingData[] exEventSettingDataArray = GetInstance().SettingData.ExEventSettingDataArray;
            for (int i = 0; i < exEventSettingDataArray.Length; i++)
            {
                if (exEventSettingDataArray[i] == null)
                {
                    settingIndex = i;
                    return new DataManagerCheckResult();
                }
            }
            return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
        }

        /// <summary>
        /// 拡張イベント条件の監視デバイスの合計ワード点数をチェックします。
        /// </summary>
        public static DataManagerCheckResult CheckExEventConditionWordPoins(ExEventConditionData[] exEventConditionDataArray)
        {
            // The total adds both monitoring devices of each non-null condition, skipping those
            // with no start device. Each adds the points GetDeviceDataPoints returns for its data
            // type and its size, with the size raised to at least 1. A total of exactly 4096 still
            // passes.
            int points = 0;
            foreach (ExEventConditionData exEventConditionData in exEventConditionDataArray)
            {
                if (exEventConditionData != null)
                {
                    foreach (ExEventConditionMonitoringData monitoringData in new ExEventConditionMonitoringData[] { exEventConditionData.MonitoringData1, exEventConditionData.MonitoringData2 })
                    {
                        if (monitoringData != null && monitoringData.DeviceData != null && !string.IsNullOrEmpty(monitoringData.DeviceData.StrDeviceStart))
                        {
                            points += GetDeviceDataPoints(monitoringData.DeviceData.DataType, Math.Max(monitoringData.DeviceData.ISize, 1));
                        }
                    }
                }
            }
            if (points > EX_EVENT_CONDITION_WORD_POINTS_MAX)
            {
                return new DataManagerCheckResult(new DeviceDataPointsCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ワード単位で一括読出しできるデバイスかどうか
        /// </summary>
        private static bool IsExBatchReadDevice(ExDeviceInfo exDeviceInfo)
        {
            // Word devices and bit-expression devices can be batch-read. Digit-specified devices
            // never can, and neither can null or unparsed infos.
            return exDeviceInfo != null && exDeviceInfo.DeviceType != DeviceType.None
                && (exDeviceInfo.DeviceType == DeviceType.Word || exDeviceInfo.IsBitExpression) && !exDeviceInfo.IsDegitSpecify;
        }

        /// <summary>
        /// 一括読出しのグループ分けに用いるデバイスの種類（リンク＋デバイスコード）
        /// </summary>
        private static string GetExDeviceKind(ExDeviceInfo exDeviceInfo)
        {
            // Link devices are keyed with their link code and number, so "J1\W" and "J2\W" never
            // share a batch group. Other devices are keyed by the device code alone.
            return exDeviceInfo.IsLinkDevice
                ? string.Format("{0}{1}\\{2}", exDeviceInfo.DeviceLinkCode, exDeviceInfo.DeviceLinkNo, exDeviceInfo.DeviceCode)
                : exDeviceInfo.DeviceCode;
        }

        /// <summary>
        /// 条件デバイスを一括読出しグループとランダム読出しグループに分けます。
        /// 同じ種類のワードデバイスで 960 ワード以内に2点以上あるものを、点数の多い順に最大16グループまで一括読出しにします。
        /// 残りは重複を除いてランダム読出し（1グループ192点まで）にします。
        /// </summary>
        public static void GetExEventBatchInfoList(List<ExDeviceInfo> exDeviceInfoList, List<ExEventConditionInfo> exEventConditionInfoList,
            out List<ExEventConditionDeviceBatchReadData> batchReadDataList, out List<ExEventConditionDeviceRandomReadData> randomReadDataList)
        {
            batchReadDataList = new List<ExEventConditionDeviceBatchReadData>();
            randomReadDataList = new List<ExEventConditionDeviceRandomReadData>();

            // 種類ごとのデバイス番号
            SortedDictionary<string, SortedSet<int>> kindMap = new SortedDictionary<string, SortedSet<int>>();
            Dictionary<string, ExDeviceInfo> kindInfo = new Dictionary<string, ExDeviceInfo>();
            foreach (ExDeviceInfo exDeviceInfo in exDeviceInfoList)
            {
                if (IsExBatchReadDevice(exDeviceInfo))
                {
                    string kind = GetExDeviceKind(exDeviceInfo);
                    if (!kindMap.ContainsKey(kind))
                    {
                        kindMap.Add(kind, new SortedSet<int>());
                        kindInfo.Add(kind, exDeviceInfo);
                    }
                    kindMap[kind].Add(exDeviceInfo.DeviceNo);
                }
            }

            // 一括読出し候補（先頭から960ワード以内のまとまり）
            List<KeyValuePair<int, ExEventConditionDeviceBatchReadData>> candidates = new List<KeyValuePair<int, ExEventConditionDeviceBatchReadData>>();
            foreach (KeyValuePair<string, SortedSet<int>> pair in kindMap)
            {
                // A greedy window starts at the lowest remaining number and grows while the next
                // number is less than 960 above the start, so a group spans at most 960 words. For
                // example, numbers 100, 500, 1059 and 1100 give one group of 3 devices, 100 to
                // 1059 with size 960. 1100 is then left alone, and a single number makes no
                // candidate.
                List<int> numbers = new List<int>(pair.Value);
                int start = 0;
                while (start < numbers.Count)
                {
                    int end = start;
                    while (end + 1 < numbers.Count && numbers[end + 1] - numbers[start] < EX_EVENT_BATCH_READ_POINTS_MAX)
                    {
                        end++;
                    }
                    if (end > start)
                    {
                        // The clone becomes a plain word head at the group's first number.
                        // Clearing the bit fields matters because the template may have been a
                        // bit-expression device.
                        ExDeviceInfo head = (ExDeviceInfo)kindInfo[pair.Key].Clone();
                        head.DeviceNo = numbers[start];
                        head.IsBitExpression = false;
                        head.DeviceBitNo = 0;
                        head.DeviceType = DeviceType.Word;
                        head.DeviceHead = GetExDeviceText(head, 0);
                        // The key is how many distinct devices the group covers, and it is used
                        // for ranking. The read size is the full span from the first number to the
                        // last.
                        candidates.Add(new KeyValuePair<int, ExEventConditionDeviceBatchReadData>(end - start + 1,
                            new ExEventConditionDeviceBatchReadData(head, numbers[end] - numbers[start] + 1)));
                    }
                    start = end + 1;
                }
            }
            // Candidates are ranked by device count, highest first, and only the first
            // AppConst.EX_EVENT_BATCH_READ_DATA_MAX are kept. List.Sort is not stable, so the
            // order of groups with equal counts is not fixed.
            candidates.Sort((a, b) => b.Key.CompareTo(a.Key));
            for (int i = 0; i < candidates.Count && i < AppConst.EX_EVENT_BATCH_READ_DATA_MAX; i++)
            {
                batchReadDataList.Add(candidates[i].Value);
            }

            // ランダム読出し（一括読出しに入らないもの、重複は最初の1点のみ）
            List<string> randomDevices = new List<string>();
            // This second pass walks the original list in order. Devices covered by a kept batch
            // group are skipped, while devices from candidates beyond the limit, non-batch devices
            // and lone numbers fall through to random reads.
            foreach (ExDeviceInfo exDeviceInfo in exDeviceInfoList)
            {
                int batchIndex, offset;
                if (exDeviceInfo == null || exDeviceInfo.DeviceType == DeviceType.None || FindExBatchReadData(exDeviceInfo, batchReadDataList, out batchIndex, out offset))
                {
                    continue;
                }
                string text = GetExDeviceText(exDeviceInfo, 0);
                // Duplicates are found by comparing GetExDeviceText output, so only the first
                // occurrence of a device is added.
                if (randomDevices.Contains(text))
                {
                    continue;
                }
                randomDevices.Add(text);
                // A new random group is opened when there is none yet or when the last one already
                // holds 192 devices.
                if (randomReadDataList.Count == 0 || randomReadDataList[randomReadDataList.Count - 1].ExDeviceInfoList.Count >= EX_EVENT_RANDOM_READ_DEVICE_MAX)
                {
                    randomReadDataList.Add(new ExEventConditionDeviceRandomReadData(new List<ExDeviceInfo>()));
                }
                randomReadDataList[randomReadDataList.Count - 1].ExDeviceInfoList.Add(exDeviceInfo);
            }
        }

        /// <summary>
        /// デバイスを含む一括読出しグループを探します。
        /// </summary>
        private static bool FindExBatchReadData(ExDeviceInfo exDeviceInfo, List<ExEventConditionDeviceBatchReadData> batchReadDataList, out int batchIndex, out int offset)
        {
            // These defaults are what the caller gets when no group matches.
            batchIndex = -1;
            offset = 0;
            if (!IsExBatchReadDevice(exDeviceInfo))
            {
                return false;
            }
            for (int i = 0; i < batchReadDataList.Count; i++)
            {
                ExDeviceInfo head = batchReadDataList[i].ExDeviceInfo;
                int diff = exDeviceInfo.DeviceNo - head.DeviceNo;
                // The first group with the same kind whose range [head number, head number +
                // Count) holds the device wins. A bit-expression device matches through its word
                // number, and offset is its word distance from the head.
                if (GetExDeviceKind(head) == GetExDeviceKind(exDeviceInfo) && diff >= 0 && diff < batchReadDataList[i].Count)
                {
                    batchIndex = i;
                    offset = diff;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 条件デバイス（デバイスリストの index 番目）の取得タイプデータを求めます。
        /// </summary>
        public static ExEventConditionDeviceReadTypeData GetExEventDeviceTypeData(int index, List<ExDeviceInfo> exDeviceInfoList, List<ExEventConditionInfo> exEventConditionInfoList,
            List<ExEventConditionDeviceBatchReadData> batchReadDataList, List<ExEventConditionDeviceRandomReadData> randomReadDataList)
        {
            // index must be valid for both exDeviceInfoList and exEventConditionInfoList, which
            // run in parallel. The group lists should be the ones GetExEventBatchInfoList built
            // from this same device list.
            ExDeviceInfo exDeviceInfo = exDeviceInfoList[index];
            int batchIndex, offset;
            if (FindExBatchReadData(exDeviceInfo, batchReadDataList, out batchIndex, out offset))
            {
                return new ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType.Batch, batchIndex, offset);
            }
            if (exDeviceInfo == null || exDeviceInfo.DeviceType == DeviceType.None)
            {
                return new ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType.None);
            }

            string text = GetExDeviceText(exDeviceInfo, 0);
            // groupIndex is -1 when no random group holds the device, because that is what
            // FindIndex returns when nothing matches.
            int groupIndex = randomReadDataList.FindIndex(group => group.ExDeviceInfoList.Exists(info => GetExDeviceText(info, 0) == text));

            // 先に同じデバイスを使う条件があれば、その条件を参照する
            for (int i = 0; i < index; i++)
            {
                if (exDeviceInfoList[i] != null && exDeviceInfoList[i].DeviceType != DeviceType.None && GetExDeviceText(exDeviceInfoList[i], 0) == text)
                {
                    ExEventConditionInfo reference = exEventConditionInfoList[i];
                    return new ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType.RandomDuplicate,
                        reference.ExEventIndex, reference.ExEventMonitoringConditionType, groupIndex);
                }
            }
            return new ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType.Random, groupIndex);
        }

        /// <summary>
        /// 拡張イベント設定の条件デバイスを置換します。
        /// </summary>
        /// <returns>置換件数</returns>
        public static int ReplaceExEventDeviceData(SettingType settingType, int settingIndex, DeviceReplaceInfo deviceReplaceInfo)
        {
            int count = 0;
            // The slot is read before settingType is checked, so settingIndex must be within the
            // array even for other setting types.
            ExEventSettingData exEventSettingData = GetInstance().SettingData.ExEventSettingDataArray[settingIndex];
            if (settingType != SettingType.ExEvent || exEventSettingData == null)
            {
                return count;
            }
            foreach (ExEventConditionData exEventConditionData in exEventSettingData.ExEventConditionDataArray)
            {
                if (exEventConditionData == null)
                {
                    continue;
                }
                // Both monitoring devices and every non-null current-value device of the condition
                // are gathered so they can be rewritten the same way.
                List<DeviceData> deviceDataList = new List<DeviceData>();
                deviceDataList.Add(exEventConditionData.MonitoringData1.DeviceData);
                deviceDataList.Add(exEventConditionData.MonitoringData2.DeviceData);
                foreach (ExEventConditionCurrentValueData currentValueData in exEventConditionData.CurrentValueDataArray)
                {
                    if (currentValueData != null)
                    {
                        deviceDataList.Add(currentValueData.DeviceData);
                    }
                }
                foreach (DeviceData deviceData in deviceDataList)
                {
                    // Only devices with a start device that belong to the CPU index of the replace
                    // request are considered.
                    if (deviceData == null || string.IsNullOrEmpty(deviceData.StrDeviceStart) || deviceData.IAccessCpuIndex != deviceReplaceInfo.IAccessCpuIndex)
                    {
                        continue;
                    }
                    bool replaced = false;
                    // Every replacement rule is applied in order, and each rule works on the
                    // result of the ones before it. An empty result from GetReplaceDeviceData
                    // leaves the device as it is.
                    foreach (DeviceReplaceDetailInfo deviceReplaceDetailInfo in deviceReplaceInfo.DeviceReplaceDetailInfoArray)
                    {
                        if (deviceReplaceDetailInfo != null)
                        {
                            string deviceCode = GetReplaceDeviceData(deviceData.StrDeviceStart, deviceReplaceDetailInfo);
                            if (!string.IsNullOrEmpty(deviceCode))
                            {
                                deviceData.StrDeviceStart = deviceCode;
                                replaced = true;
                            }
                        }
                    }
                    // A device counts once here, even if more than one rule rewrote it.
                    if (replaced)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
