/*
 * Checks that network, time, access-CPU, account and data-logging settings already built from
 * imported CSV files agree with each other across fields. Each check method tests its conditions
 * in a fixed order and stops at the first failure. It returns a CsvImportResult that lists the CSV
 * items to flag (file, array name, 1-based row number, column key) together with a specific
 * HSDLCommunicationReturnCode. A CsvImportResult built with no arguments means every condition
 * passed, and callers test ReturnCode against OK. The data-logging check reads its setting from
 * the DataManager singleton by index, then runs the interval, trigger, filter and save helpers in
 * turn. Because only the first failure is reported, reordering the checks changes which error the
 * user sees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Diagnostics.CodeAnalysis;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    #region CsvImportUtil

    /// <summary>
    /// ClassName = CsvImportUtil
    ///
    /// ClassOverview = CSV取込処理ユーティリティ
    /// </summary>
    internal static partial class CsvImportUtil
    {
        #region Constructor

        #endregion

        #region Methods

        /// <summary>
        /// ネットワーク設定整合性チェック処理
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="networkData">ネットワーク設定データ</param>
        /// <returns>CSV取込処理結果</returns>
        private static CsvImportResult CheckNetworkConsistency(CsvFileInfo csvFileInfo, NetworkData networkData)
        {
            //CSV取込対象項目開始
            CsvImportItemInfo targetItem = new CsvImportItemInfo(csvFileInfo.CsvFileName);

            //レコード
            CsvFileRecordInfo record = csvFileInfo.RecordInfo;

            //CSV取り込み対象のマッピング
            SortedList<string, string> csvTextMap = record.CsvTextMap;

            //CSV取込対象項目終了

            // CheckNetwork
            #region IpAdrsDestination
            //IPアドレス：IP127.0.0.1、自局IPとしてIP1のイーサ、IP2のイーサと同じものを指定出来ない
            //異常時：NetworkForm.ConsistencyCheck
            //判定条件:IPアドレスの取得が固定値による場合に、DNSでIPアドレスの取得を選択
            //IPアドレス固定 and DNSによるIPアドレス取得
            if (networkData.IpAddressType == IpAddressType.Specify &&
                networkData.DnsServerType != DnsServerType.Specify)
            {
                // A fixed IP address paired with any DNS server type other than Specify is
                // rejected. Both the IP type column and the DNS type column of the network CSV are
                // flagged, so the user sees the conflicting pair rather than a single cell.
                return new CsvImportResult(new List<CsvImportItemInfo>
                {
                    new CsvImportItemInfo(CSV_FILE_NETWORK, "IPADTYPE"),
                    new CsvImportItemInfo(CSV_FILE_NETWORK, "DNSSTYPE")
                },
                HSDLCommunicationReturnCode.CSV_IMPORT_NETWORK_IPADTYPE_SPECIFY_ERROR);
            }

            #endregion

            #region IpAdrsSubnet
            //IPアドレス・サブネットマスクの相関チェック
            //異常時：NetworkForm.ConsistencyCheck
            //判定条件:IPアドレスの取得が固定値による場合に、IPアドレス・サブネットマスクの相関がずれている
            if (networkData.IpAddressType == IpAddressType.Specify)
            {
                // サブネットチェック
                AppCheckResult result = DataManager.CheckIpAddressAndSubnetMask(networkData.IpAddress.StrIpAddress,
                                                                                networkData.SubnetMask.StrSubnetMask);
                // DataManager decides whether the fixed address and the subnet mask agree. This
                // check only runs when IpAddressType is Specify, so with any other acquisition
                // type the CSV address and mask are never compared.
                if (result.IsError)
                {
                    // Both the address column and the mask column are flagged, because a mismatch
                    // cannot be blamed on one of them alone.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(CSV_FILE_NETWORK, "IPADADRS"),
                        new CsvImportItemInfo(CSV_FILE_NETWORK, "IPADSUBNET")
                    },
                    HSDLCommunicationReturnCode.CSV_IMPORT_NETWORK_IPADSUBNET_ERROR);
                }
            }
            #endregion

            #region IpAdrsGateway
            //デフォルトゲートウェイ設定存否チェック
            //異常時：NetworkForm.ConsistencyCheck
            //判定条件:IPアドレスの取得が固定値による場合に、PING実行時、その宛先サーバーがPCの別のネットワークにある場合は、「デフォルトゲートウェイ」の設定がない
            if (networkData.IpAddressType == IpAddressType.Specify)
            {
                //診断要求するを使用し、デフォルトゲートウェイ設定なし、診断先機器設定がPCの場合
                if (networkData.BNetworkDiagnosis && networkData.DefaultGateway.BEnabled == false && networkData.TargetType == TargetType.Pc)
                {
                    // All three conditions must hold for this error: diagnosis is on, the default
                    // gateway is disabled, and the diagnosis target is PC. For example, diagnosis
                    // on with target PC passes as soon as the gateway is enabled, and a gateway
                    // left disabled passes if diagnosis is off.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(CSV_FILE_NETWORK, "IPADGATEWAY"),
                        new CsvImportItemInfo(CSV_FILE_NETWORK, "DIAGDEST")
                    },
                    HSDLCommunicationReturnCode.CSV_IMPORT_NETWORK_IPADGATEWAY_ERROR);
                }
            }
            #endregion
            // Reaching this point means none of the three network conditions fired. The empty
            // result is the success value that callers compare against OK.
            return new CsvImportResult();
        }

        /// <summary>
        /// 時刻設定整合性チェック処理
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="timeData">時刻設定データ</param>
        /// <returns>CSV取込処理結果</returns>
        private static CsvImportResult CheckTimeConsistency(CsvFileInfo csvFileInfo, TimeData timeData)
        {
            //CSV取込対象項目開始
            CsvImportItemInfo targetItem = new CsvImportItemInfo(csvFileInfo.CsvFileName);

            //レコード
            CsvFileRecordInfo record = csvFileInfo.RecordInfo;

            //CSV取り込み対象のマッピング
            SortedList<string, string> csvTextMap = record.CsvTextMap;

            //CSV取込対象項目終了

            // CheckTime
            #region Time

            //SNTPサイト1月日チェック
            //異常時：TimeForm.ConsistencyCheck
            //判定条件:SNTPサイトを設定する時、夏時間を日付指定で設定し、開始日付が不正
            if (timeData.SynchronousType == SynchronousType.Sntp && timeData.BSummerTime == true &&
                timeData.SummerTimeType == SummerTimeType.Date)
            {
                // Index 0 holds the summer-time start date and index 1 the end date, as the SNTPS
                // and SNTPE columns show. The array must therefore have at least two entries
                // whenever SNTP with date-based summer time is selected.
                AppCheckResult result = DataManager.CheckDate(timeData.DateSpecifyDataArray[0].MonthType,
                                                              timeData.DateSpecifyDataArray[0].DayType);
                // An invalid start date returns at once, so the end date is not examined and only
                // one error reaches the user.
                if (result.IsError)
                {
                    // The start month and start day are flagged together, because DataManager
                    // judges them as one date.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(CSV_FILE_TIME, "SNTPS_MONTH"),
                        new CsvImportItemInfo(CSV_FILE_TIME, "SNTPS_DAY"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_TIME_SNTP_START_MONTH_DAY_ERROR);
                }

                //SNTPサイト2月日チェック
                //異常時：TimeForm.ConsistencyCheck
                //判定条件:SNTPサイトを設定する時、夏時間を日付指定で設定し、終了日付が不正
                result = DataManager.CheckDate(timeData.DateSpecifyDataArray[1].MonthType,
                                                              timeData.DateSpecifyDataArray[1].DayType);
                // The same check is applied to the end date. It is only reached after the start
                // date has passed.
                if (result.IsError)
                {
                    // The end month and end day are flagged as a pair.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(CSV_FILE_TIME, "SNTPE_MONTH"),
                        new CsvImportItemInfo(CSV_FILE_TIME, "SNTPE_DAY"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_TIME_SNTP_END_MONTH_DAY_ERROR);
                }
            }
            #endregion
            // This is also returned when SNTP is not selected, when summer time is off, or when
            // summer time is not date based, since no date is checked in those cases.
            return new CsvImportResult();
        }

        /// <summary>
        /// アクセス先CPU整合性チェック処理
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="accessCpuDataArray">アクセス先CPU設定データ配列</param>
        /// <returns>CSV取込処理結果</returns>
        private static CsvImportResult CheckAccessCpuConsistency(CsvFileInfo csvFileInfo, AccessCpuData[] accessCpuDataArray)
        {
            //CSV取込対象項目開始
            //配列名
            string arrayName = ARRAY_NAME_ACCESSCPU;
            //CSV取込対象項目終了
            #region AccessCpu

            //1件目設定存否チェック
            //異常時：AccessCpuForm_ConsistencyCheck
            //判定条件:１件目の設定がない
            if (accessCpuDataArray[0] == null)
            {
                // A null first entry means the row for the control CPU is missing. The null
                // column, cast to string to select the constructor overload, makes the whole
                // access-CPU array the flagged item rather than a single cell.
                return new CsvImportResult(new List<CsvImportItemInfo>
                {
                    new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, (string)null),
                },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_CTRLCPU_NOT_FOUND_ERROR);
            }

            //1件目のアクセス経路をその他の局にするチェック
            //異常時：AccessCpuForm_ConsistencyCheck
            //判定条件:１件目のアクセス経路をその他の局にする
            if (accessCpuDataArray[0].AccessCpuType != AccessCpuType.Own)
            {
                // The first entry must describe the own station. Any other AccessCpuType flags
                // column OTHETYPE of row "1".
                return new CsvImportResult(new List<CsvImportItemInfo>
                 {
                     new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "1", "OTHETYPE"),
                 },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_CTRLCPU_OTHETYPE_ERROR);
            }

            //1件目の自局がマルチCPUにより交信できるようにするチェック
            //異常時：AccessCpuForm_ConsistencyCheck
            //判定条件:１件目の自局がマルチCPUにより交信できるようにする
            if (accessCpuDataArray[0].MultiCpuType != MultiCpuType.NoSpecify)
            {
                // The first entry must also have MultiCpuType NoSpecify. Any other value flags
                // column MLTCPU of row "1".
                return new CsvImportResult(new List<CsvImportItemInfo>
                {
                    new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, "1", "MLTCPU"),
                },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_CTRLCPU_MLTCPU_ERROR);
            }

            // Every entry is walked, including index 0, which has already passed the control-CPU
            // checks and now also goes through the route checks. The display number is i + 1, so
            // index 2 is reported as row 3.
            for (int i = 0; i < accessCpuDataArray.Length; i++)
            {
                //アクセス先CPU設定データ
                AccessCpuData accessCpuData = accessCpuDataArray[i];
                // Null entries are unused rows and are skipped. Only index 0 is required to be
                // present.
                if (accessCpuData == null)
                {
                    continue;
                }
                //表示番号[1始算]
                string displayNo = $"{(i + 1)}";

                //NT1条件チェック
                //異常時：AccessCpuForm_ConsistencyCheck
                //判定条件:アクセス経路をその他の局にする、他の局の局番を指定する、ネットワーク番号 (NW No.) 1 を設定した他の各局のステーション番号を同じにする
                if (accessCpuData.AccessCpuType == AccessCpuType.Other &&
                    accessCpuData.OwnUnitType == OwnUnitType.Melsecnet &&
                    accessCpuData.OtherUnitType == OtherUnitType.Ethernet &&
                   (accessCpuData.IOwnUnitStationNo == accessCpuData.IOtherUnitStationNo))
                {
                    // An Other route from a Melsecnet own unit to an Ethernet other unit fails
                    // when both station numbers are equal. For example, 5 and 5 is rejected, while
                    // 5 and 6 passes.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT1MOD1STNO"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT1MOD2STNO"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_NT1_STNO_ERROR);
                }

                //NT1モジュール形名ステーション番号相関チェック
                //異常時：AccessCpuForm_ConsistencyCheck
                //判定条件:アクセス経路をその他の局にする、イーサネットで交信、該当する局の局番の各形名と入力則との組み合わせが異常
                if (accessCpuData.AccessCpuType == AccessCpuType.Other)
                {
                    // For Other routes whose own unit is CclinkIe, CclinkField or Melsecnet, the
                    // other unit's station number is validated against the own unit type. Routes
                    // with any other own unit type skip this check.
                    if (accessCpuData.OwnUnitType == OwnUnitType.CclinkIe ||
                       accessCpuData.OwnUnitType == OwnUnitType.CclinkField ||
                        accessCpuData.OwnUnitType == OwnUnitType.Melsecnet ||
                        accessCpuData.OwnUnitType == OwnUnitType.Melsecnet ||
                        accessCpuData.OwnUnitType == OwnUnitType.Melsecnet ||
                        accessCpuData.OwnUnitType == OwnUnitType.Melsecnet ||
                        (accessCpuData.OwnUnitType == OwnUnitType.Melsecnet &&
                        accessCpuData.OtherUnitType == OtherUnitType.Ethernet))
                    {
                        // CheckStationNumber judges whether the given station number is allowed
                        // for the given unit type. An error result stops the whole access-CPU
                        // check.
                        AppCheckResult result = CheckStationNumber(accessCpuData.OwnUnitType,
                                                                   accessCpuData.IOtherUnitStationNo);
                        if (result.IsError)
                        {
                            // The own-unit model column and the other station number column are
                            // flagged together, because only their combination is invalid.
                            return new CsvImportResult(new List<CsvImportItemInfo>
                            {
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT1MOD1"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT1MOD2STNO"),
                            },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_NT1_MOD_STNO_ERROR);
                        }
                    }
                }

                //NT2モジュール形名ステーション番号相関チェック
                //異常時：AccessCpuForm_ConsistencyCheck
                //判定条件:ほかのネットワーク上のモジュール経由でアクセスする局と局番を指定する場合、該当する局の局番の各形名と入力則との組み合わせが異常
                if (accessCpuData.AccessCpuType == AccessCpuType.Other &&
                    accessCpuData.OwnUnitType != OwnUnitType.Melsecnet)
                {
                    // The relay check runs only for Other routes whose own unit is not Melsecnet
                    // and whose BRelay flag is set. A route without relay never reaches the NT2
                    // checks.
                    if (accessCpuData.BRelay == true)
                    {
                        // The relay unit's station number is judged against the relay unit's own
                        // type, using the same helper as the NT1 check.
                        AppCheckResult result = CheckStationNumber(accessCpuData.DifferentNetworkUnitType,
                                                                   accessCpuData.IDifferentNetworkUnitStationNo);
                        if (result.IsError)
                        {
                            // The NT2 model and NT2 station number are flagged as a pair on the
                            // same 1-based row.
                            return new CsvImportResult(new List<CsvImportItemInfo>
                            {
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT2MOD1"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT2MOD1STNO"),
                            },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_NT2_MOD_STNO_ERROR);
                        }
                    }
                }

                //NT2モジュール形名NT1モジュール形名相関チェック
                //異常時：AccessCpuForm_ConsistencyCheck
                //判定条件:ネットワーク番号 (NW No.) 1 を設定した他の各局以外を指定した場合で、対向ステーションのモジュール形式とほかのネットワーク上のモジュールの各形式とが同じにならない場合
                if (accessCpuData.AccessCpuType == AccessCpuType.Other)
                {
                    // This uses the same guard as the NT2 station check, so both relay checks
                    // cover the same set of rows. The station check above runs first and wins when
                    // both fail.
                    if (accessCpuData.OwnUnitType != OwnUnitType.Melsecnet)
                    {
                        if (accessCpuData.BRelay == true)
                        {
                            // CheckAccessCpuUnitType compares the own unit type with the relay
                            // unit type, and fails when the combination is not allowed.
                            AppCheckResult result = CheckAccessCpuUnitType(accessCpuData.OwnUnitType,
                                                                           accessCpuData.DifferentNetworkUnitType);
                            if (result.IsError)
                            {
                                // The NT1 and NT2 model columns are flagged, because the error
                                // lies in how the two unit types pair up.
                                return new CsvImportResult(new List<CsvImportItemInfo>
                                {
                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT1MOD1"),
                                    new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, displayNo, "NT2MOD1"),
                                },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCESSCPU_NT1_NT2_MOD_ERROR);
                            }
                        }
                    }
                }
            }
            #endregion
            // Success means every non-null entry passed all the route checks, and the first entry
            // also passed the control-CPU checks.
            return new CsvImportResult();
        }

        /// <summary>
        /// アカウント設定整合性チェック処理
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="accountData">アカウント設定データ</param>
        /// <returns>CSV取込処理結果</returns>
        private static CsvImportResult CheckAccountConsistency(CsvFileInfo csvFileInfo, AccountData accountData)
        {
            //CSV取込対象項目開始
            //CSV取り込み対象のマッピング
            CsvFileRecordInfo recordInfo = csvFileInfo.RecordInfo;
            SortedList<string, string> csvTextMap = recordInfo.CsvTextMap;

            //配列名
            string arrayName = ARRAY_NAME_ACCOUNT;

            //CSV取込対象項目終了

            #region Account

            //チェック条件１存否確認
            //異常時：AccountForm.ConsistencyCheck
            //判定条件:アカウント認証する、かつ、すべてのアカウント情報にユーザ種別「一般」を設定する場合
            if (accountData.BAuthentication == true)
            {
                // Array.Exists returns true at the first entry that is non-null and has
                // Administrator authority, and the predicate skips null entries. An empty or
                // all-null array gives false, so enabling authentication with no administrator
                // account fails.
                bool isAdmin = Array.Exists(accountData.AccountDetailDataArray, delegate(AccountDetailData accountDetailData)
                {
                    return (accountDetailData != null && accountDetailData.AuthorityType == AuthorityType.Administrator);
                });

                if (isAdmin == false)
                {
                    // The whole account array is flagged with no row number, because no single row
                    // is at fault.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCOUNT_ADMIN_NOT_FOUND_ERROR);
                }
            }

            //チェック条件２存否確認
            //異常時：AccountForm.ConsistencyCheck
            //判定条件:アカウント認証ありの場合、アカウント毎のユーザー名が重複する場合
            if (accountData.BAuthentication == true)
            {
                // Each non-null entry i is compared only with later entries j > i, so each pair is
                // checked once. With 4 accounts that is at most 6 comparisons.
                for (int i = 0; i < accountData.AccountDetailDataArray.Length; i++)
                {
                    //アカウント設定詳細データ
                    AccountDetailData accountDetailData1 = accountData.AccountDetailDataArray[i];
                    if (accountDetailData1 == null)
                    {
                        continue;
                    }

                    // Starting j at i + 1 also keeps an entry from being compared with itself,
                    // which would always match.
                    for (int j = (i + 1); j < accountData.AccountDetailDataArray.Length; j++)
                    {
                        //アカウント設定詳細データ
                        AccountDetailData accountDetailData2 = accountData.AccountDetailDataArray[j];
                        if (accountDetailData2 == null)
                        {
                            continue;
                        }
                        string strUsrName1 = accountDetailData1.StrUserName;
                        string strUsrName2 = accountDetailData2.StrUserName;

                        // String == compares values and is case-sensitive, so "admin" and "Admin"
                        // are treated as different names. Two null names compare equal and are
                        // reported as a duplicate.
                        if (strUsrName1 == strUsrName2)
                        {
                            // Both rows are reported 1-based. For example, a clash between index 0
                            // and index 2 flags USRNAME in rows 1 and 3. Only the first duplicate
                            // pair found is reported.
                            return new CsvImportResult(new List<CsvImportItemInfo>
                            {
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, $"{(i + 1)}", "USRNAME"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, $"{(j + 1)}", "USRNAME"),
                            },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_ACCOUNT_USRNAME_DUPLICATE_ERROR);

                        }
                    }
                }
            }
            #endregion
            // Also returned when authentication is off, because neither account check runs then.
            return new CsvImportResult();
        }

        /// <summary>
        /// データロギング設定整合性チェック処理
        /// </summary>
        /// <param name="csvFileInfo">CSVファイル情報</param>
        /// <param name="settingIndex">ロギング設定Index</param>
        /// <param name="deviceNumberMap">デバイス番号リスト</param>
        /// <returns>CSV取込処理結果</returns>
        private static CsvImportResult CheckDataLoggingConsistency(CsvFileInfo csvFileInfo, int settingIndex, SortedList<DeviceNumberInfo, int> deviceNumberMap)
        {
            //ロギング設定
            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];

            // This variable is only assigned by the date-format comma check after the device loop.
            AppCheckResult result;

            //配列名
            string arrayName = ARRAY_NAME_DAT;

            //ロギング設定デバイス検索
            for (int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
            {
                //デバイス設定
                DeviceData deviceData = loggingSettingData.DeviceDataArray[i];
                // Null device entries are unused rows and are skipped before any check is made.
                if (deviceData == null)
                {
                    continue;
                }

                //デバイス№
                string deviceNo = GetDeviceNo(i, deviceNumberMap);

                //対象データ分類
                //異常時：LoggingForm_ConsistencyCheck
                SortedList<int, string> dataTypeMap = DataManager.GetDataTypeMap(deviceData.StrDeviceStart);
                // The device's DataType must be one of the keys DataManager allows for this start
                // device string. Otherwise the device column and the type column are flagged.
                if (dataTypeMap.Keys.Contains((int)deviceData.DataType) == false)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "DEVICE"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "TYPE"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_DEVICE_TYPE_ERROR);

                }
                //デバイス終了
                //異常時：LoggingForm_ConsistencyCheck
                string strAccessCpuName;
                // DataManager judges the device range from the start device, data type, size and
                // access CPU index. An error flags the device, type and size columns together.
                DataManagerCheckResult result1 = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex, out strAccessCpuName);
                if (result1.IsError)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "DEVICE"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "TYPE"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "SIZE"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_DEVICE_END_ERROR);

                }

                //ビット出力形式を純粋なビットデータ、取込CSV出力ファイルにチェック
                //異常時：LoggingForm_ConsistencyCheck
                if (loggingSettingData.LoggingTypeData.FileTypeData.BCsv &&
                    deviceData.DataType == DataType.Bit &&
                    deviceData.OutputTypeData.BitOutputType == BitOutputType.Specify &&
                    deviceData.OutputTypeData.StrOn == deviceData.OutputTypeData.StrOff)
                {
                    // With CSV output and bit data shown as specified strings, the ON and OFF
                    // strings must differ. For example, both set to "1" is rejected.
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "OUTBITCSVON"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "OUTBITCSVOFF"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_BIT_OUTPUTTYPE_ON_OFF_SAME_ERROR);
                }

                //取込バイナリファイル出力形式とデータ型とスケール変換タイプのチェック
                //異常時：LoggingForm_ConsistencyCheck
                if (loggingSettingData.LoggingTypeData.FileTypeData.BBinary)
                {
                    bool bOk16 = false;
                    bool bOk32 = false;
                    // This flag is true when GetScaleTransformText returns a non-empty string for
                    // the data type and scale transform.
                    bool bScaleNoNeed = !string.IsNullOrEmpty(DataManager.GetScaleTransformText(deviceData.DataType, deviceData.ScaleTransform));
                    // bOk16 becomes true only for Bcd16 data whose scale text is empty. Only in
                    // that case may the word binary output type be Bcd16.
                    if (deviceData.DataType == DataType.Bcd16)
                    {
                        if (bScaleNoNeed == false)
                        {
                            bOk16 = true;
                        }
                    }
                    // bOk32 follows the same rule for Bcd32 data and Bcd32 output.
                    if (deviceData.DataType == DataType.Bcd32)
                    {
                        if (bScaleNoNeed == false)
                        {
                            bOk32 = true;
                        }
                    }
                    // Trace: DataType Bcd16 with no scale text gives bOk16 true, so Bcd16 output
                    // passes. Bcd16 data with scale text, or any non-BCD data type, leaves bOk16
                    // false, so Bcd16 output is rejected.
                    if (bOk16 == false)
                    {
                        if (deviceData.OutputTypeData.NumberBinaryOutputType == NumberBinaryOutputType.Bcd16)
                        {
                            // The type, scale and word binary output columns are flagged together,
                            // because any of them can resolve the conflict.
                            return new CsvImportResult(new List<CsvImportItemInfo>
                            {
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "TYPE"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "SCAL"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "OUTWORDBINTYPE"),
                            },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_WORD_OUTWORDBINTYPE_ERROR);
                        }
                    }
                    // Trace: Bcd32 data with no scale text allows Bcd32 output. Bcd16 data with
                    // Bcd32 output fails here even though bOk16 is true.
                    if (bOk32 == false)
                    {
                        if (deviceData.OutputTypeData.NumberBinaryOutputType == NumberBinaryOutputType.Bcd32)
                        {
                            // Both BCD cases share one return code, and they differ only in which
                            // output type triggered it.
                            return new CsvImportResult(new List<CsvImportItemInfo>
                            {
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "TYPE"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "SCAL"),
                                new CsvImportItemInfo(csvFileInfo.CsvFileName, arrayName, deviceNo, "OUTWORDBINTYPE"),
                            },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_WORD_OUTWORDBINTYPE_ERROR);
                        }
                    }
                }
            }

            //50ms設定データ整合性チェック処理
            CsvImportResult result50ms = CheckDataLoggingConsistencyInterval(csvFileInfo, settingIndex);
            // The interval check runs for every logging setting after all devices pass, and before
            // the trigger and filter checks.
            if (result50ms.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return result50ms;
            }

            //トリガー設定データ整合性チェック処理
            if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                // The trigger check only applies when the logging type is Trigger.
                CsvImportResult resultTrigger = CheckDataLoggingConsistencyTrigger(csvFileInfo, settingIndex);
                if (resultTrigger.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return resultTrigger;
                }
            }

            //絞込設定データ整合性チェック処理
            if (loggingSettingData.LoggingFilterData.BFilter)
            {
                // The filter check only applies when filtering is enabled.
                CsvImportResult resultFilter = CheckDataLoggingConsistencyFilter(csvFileInfo, settingIndex);
                if (resultFilter.ReturnCode != HSDLCommunicationReturnCode.OK)
                {
                    return resultFilter;
                }
            }

            //日付フォーマットカンマ数チェック
            //異常時：LoggingForm.ConsistencyCheck
            if (loggingSettingData.LoggingTypeData.FileTypeData.BCsv)
            {
                // With CSV output, DataManager compares the commas in the date title with those in
                // the date format. The result is flagged at file level, with no array name or row.
                result = DataManager.CheckDateFormatCommaCount(loggingSettingData.LoggingCsvData.StrDateTitle, loggingSettingData.LoggingCsvData.StrDateFormat);
                if (result.IsError)
                {
                    return new CsvImportResult(new List<CsvImportItemInfo>
                    {
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, "CSVDATEDATSTR"),
                        new CsvImportItemInfo(csvFileInfo.CsvFileName, "CSVDATEFRMT"),
                    },
                                                HSDLCommunicationReturnCode.CSV_IMPORT_LOG_CSVDATE_COMMA_ERROR);
                }
            }

            //保存先フォルダパスチェック
            //異常時：LoggingForm_ConsistencyCheck
            CsvImportResult resultSave = CheckDataLoggingConsistencySave(csvFileInfo, settingIndex);
            // The save-folder check runs last, so it is only reached after every other logging
            // check has passed.
            if (resultSave.ReturnCode != HSDLCommunicationReturnCode.OK)
            {
                return resultSave;
            }
            // Success means all device checks and all helper checks returned OK.
            return new CsvImportResult();
        }

        #endregion

    }

    #endregion
}
