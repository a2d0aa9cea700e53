/*
 * Compares two system-setting snapshots, a source and a target, and reports each differing item as
 * a CompareErrorItem. Each item's text is a path of resource strings joined by
 * Resources.PartString. CompareAll is the only public entry point: it calls one private comparer
 * per settings section in a fixed order and joins their lists, and some comparers hand arrays of
 * sub-entries to helper methods. Throughout, a selector or checkbox that differs is reported once,
 * and the settings that depend on it are compared only when both sides hold the same enabling
 * value, so one change does not fan out into many items. Several comparers also read the stored
 * source and target objects directly, chiefly the OperationModeData.BExEventMode flag, which
 * suppresses whole sections, and the fixed-size entry arrays, which are indexed up to 64 or 16
 * slots without length checks.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
    using System;
    using System.Collections.Generic;
    using GalleRex.QD81DL96.HSDLUtil.Data;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Properties;
    using HSDLBase = GalleRex.QD81DL96.HSDLUtilBase;

    /// <summary>
    /// 比較機能のシステム設定管理クラスです。
    /// </summary>
    public class CompareSystemSettingData
    {
        /// <summary>
        /// 配布ファイルシステム設定情報。
        /// </summary>
        private SystemSettingData sourceSystemSettingData;

        /// <summary>
        /// MDB本体のシステム設定情報。
        /// </summary>
        private SystemSettingData targetSystemSettingData;

        #region コンストラクタ
        /// <summary>
        /// CompareSystemSettingData クラスの新しいインスタンスを
        /// 初期化します。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        public CompareSystemSettingData(SystemSettingData source, SystemSettingData target)
        {
            // Both references are kept as given, not copied. CompareAll and the helpers
            // dereference them and every section object they expose without null checks, so both
            // arguments and all their sections must be non-null before CompareAll is called.
            this.sourceSystemSettingData = source;
            // The target is read the same way as the source. The slot-based helpers take their
            // null tests and event-mode flags from these two fields rather than from their
            // parameters, which gives the same arrays because CompareAll passes exactly these
            // objects' members.
            this.targetSystemSettingData = target;
        }
        #endregion

        /// <summary>
        /// 比較処理を行います。
        /// </summary>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        public List<CompareErrorItem> CompareAll()
        {
            // Root segment of every reported path. Each section comparer appends PartString and
            // its own section name, so an item reads root, section, then one or more item names,
            // all joined by PartString.
            string parentSettingName = Resources.CompareText_SystemSettingData;
            // Accumulates results in call order, so the returned list is grouped by section in the
            // order of the calls below; an empty list means no difference was found in any
            // compared section.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();
            // Reused for each section's result. Each comparer returns a new list, and AddRange
            // copies its elements into retList, so nothing carries over from one section to the
            // next.
            List<CompareErrorItem> tempList = null;

            // ネットワーク設定(ネットワーク情報)
            tempList = this.CompareNetworkData(
                this.sourceSystemSettingData.NetworkData,
                this.targetSystemSettingData.NetworkData,
                parentSettingName);
            // Network items come first in the returned list because this is the first section
            // compared.
            retList.AddRange(tempList);

            // 時刻設定(SNTP)
            tempList = this.CompareTimeData(
                this.sourceSystemSettingData.TimeData,
                this.targetSystemSettingData.TimeData,
                parentSettingName);
            // Beyond the synchronisation type itself, every time setting is compared only when
            // both sides use SNTP; see CompareTimeData.
            retList.AddRange(tempList);

            // システム機器選択情報設定
            tempList = this.CompareAccessCpuData(
                this.sourceSystemSettingData.AccessCpuDataArray,
                this.targetSystemSettingData.AccessCpuDataArray,
                parentSettingName);
            // The whole arrays are passed, not single entries. CompareAccessCpuData walks 64 slots
            // and also checks both sides' BExEventMode, which limits it to slot 0 and drops the
            // label and comment settings.
            retList.AddRange(tempList);

            // FTP転送設定
            tempList = this.CompareFtpData(
                this.sourceSystemSettingData.FtpDataArray,
                this.targetSystemSettingData.FtpDataArray,
                parentSettingName);
            // FTP destinations are compared slot by slot over 16 slots; the options shared by all
            // destinations follow as their own section.
            retList.AddRange(tempList);

            // FTP転送設定(オプション設定)
            tempList = this.CompareFtpCommonData(
                this.sourceSystemSettingData.FtpCommonData,
                this.targetSystemSettingData.FtpCommonData,
                parentSettingName);
            // The FTP option items get a path with an extra optional-setting segment, which keeps
            // them apart from the per-destination items above.
            retList.AddRange(tempList);

            // メール転送設定
            tempList = this.CompareMailData(
                this.sourceSystemSettingData.MailData,
                this.targetSystemSettingData.MailData,
                parentSettingName);
            // Returns an empty list when either side has BExEventMode on, even though
            // OperationModeData itself is compared only at the end.
            retList.AddRange(tempList);

            // アカウント設定
            tempList = this.CompareAccountData(
                this.sourceSystemSettingData.AccountData,
                this.targetSystemSettingData.AccountData,
                parentSettingName);
            // Account entries are compared only when both sides have user authentication on;
            // otherwise at most the authentication flag is reported.
            retList.AddRange(tempList);

            // 自動起動設定
            tempList = this.CompareAutoStartData(
                this.sourceSystemSettingData.AutoStartData,
                this.targetSystemSettingData.AutoStartData,
                parentSettingName);
            // Stop settings under auto start are compared only when both sides have auto start on.
            retList.AddRange(tempList);

            // 収集周期・処理内容設定
            tempList = this.CompareScanData(
                this.sourceSystemSettingData.ScanData,
                this.targetSystemSettingData.ScanData,
                parentSettingName);
            // Like the mail section, this returns nothing when either side has BExEventMode on.
            retList.AddRange(tempList);

            // コンパクトフラッシュカード設定
            tempList = this.CompareCompactFlashCardData(
                this.sourceSystemSettingData.CompactFlashData,
                this.targetSystemSettingData.CompactFlashData,
                parentSettingName);
            // Free-space sub-settings are compared only when both sides agree on the free-space
            // notification flag and it is on.
            retList.AddRange(tempList);

            // 共通設定
            tempList = this.CompareOperationModeData(
                this.sourceSystemSettingData.OperationModeData,
                this.targetSystemSettingData.OperationModeData,
                parentSettingName);
            // Compared last, and only when the application-wide extended event feature is enabled.
            // The BExEventMode values it reports have already shaped the sections above, because
            // those read the flags straight from the stored objects, so the order of these calls
            // does not change which items appear.
            retList.AddRange(tempList);

            // Never null; it holds every section's items, or no elements when all compared
            // settings match.
            return retList;
        }

        /// <summary>
        /// ネットワーク情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareNetworkData(
            NetworkData source,
            NetworkData target,
            string parentSettingName)
        {
            // Section path: root, PartString, network section name. Example: if the two sides
            // differ only in host name, the single item reads root, network section, Host,
            // StrHostName, each joined by PartString.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_NetworkData;

            // Filled only with network items; CompareAll appends this list to its own.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // IPアドレス設定種別
            if (source.IpAddressType != target.IpAddressType)
            {
                // A differing IP setting type is reported on its own. The address fields below are
                // then skipped, because they are compared only when both sides use user
                // specification.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_IpAddress));
            }

            // IPアドレス設定が「ユーザ指定」の場合
            if (source.IpAddressType == IpAddressType.Specify
                && target.IpAddressType == IpAddressType.Specify)
            {
                // IPアドレス設定『ユーザ指定』チェックボックス
                if (source.IpAddress.BEnabled != target.IpAddress.BEnabled)
                {
                    // The user-specified IP checkbox differs. This item and the next carry the
                    // same path text, and at most one of them is added, because the address value
                    // is compared only when both checkboxes are on.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_IpAddress
                        + Resources.PartString
                        + Resources.CompareText_IpSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiIpAddress));
                }

                // IPアドレス設定『ユーザ指定』チェックボックスがオンの場合
                if (source.IpAddress.BEnabled && target.IpAddress.BEnabled
                    && source.IpAddress.UiIpAddress != target.IpAddress.UiIpAddress)
                {
                    // Address values count only when both checkboxes are on; an address behind a
                    // cleared checkbox on either side is ignored whatever it holds.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_IpAddress
                        + Resources.PartString
                        + Resources.CompareText_IpSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiIpAddress));
                }

                // IPアドレス設定『サブネットマスク』チェックボックス
                if (source.SubnetMask.BEnabled != target.SubnetMask.BEnabled)
                {
                    // Subnet mask checkbox differs; like the IP address, the mask value is
                    // compared only when both checkboxes are on, and both cases produce the same
                    // path text.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_IpAddress
                        + Resources.PartString
                        + Resources.CompareText_IpSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiSubnetMask));
                }

                // IPアドレス設定『サブネットマスク』チェックボックスがオンの場合
                if (source.SubnetMask.BEnabled && target.SubnetMask.BEnabled
                    && source.SubnetMask.UiIpAddress != target.SubnetMask.UiIpAddress)
                {
                    // Mask values are compared only when both subnet checkboxes are on, so one
                    // item at most is reported for the subnet mask.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_IpAddress
                        + Resources.PartString
                        + Resources.CompareText_IpSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiSubnetMask));
                }

                // IPアドレス設定『デフォルトゲートウェイ』チェックボックス
                if (source.DefaultGateway.BEnabled != target.DefaultGateway.BEnabled)
                {
                    // Default gateway checkbox differs; the gateway address is then not compared
                    // because the next check requires both checkboxes on.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_IpAddress
                        + Resources.PartString
                        + Resources.CompareText_IpSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiDefaultGateway));
                }

                // IPアドレス設定『デフォルトゲートウェイ』チェックボックスがオンの場合
                if (source.DefaultGateway.BEnabled && target.DefaultGateway.BEnabled
                    && source.DefaultGateway.UiIpAddress != target.DefaultGateway.UiIpAddress)
                {
                    // Gateway addresses are compared only when both checkboxes are on; same path
                    // text as the checkbox item above.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_IpAddress
                        + Resources.PartString
                        + Resources.CompareText_IpSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiDefaultGateway));
                }
            }

            // DNSサーバ設定種別
            if (source.DnsServerType != target.DnsServerType)
            {
                // A differing DNS server type is reported alone; the primary and secondary server
                // fields are compared only when both sides use the specify mode.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_DnsServer));
            }

            // DNS設定が「指定」の場合
            if (source.DnsServerType == DnsServerType.Specify
                && target.DnsServerType == DnsServerType.Specify)
            {
                // DNSサーバ設定『指定』チェックボックス(主 DNSサーバ)
                if (source.PrimaryServer.BEnabled != target.PrimaryServer.BEnabled)
                {
                    // Primary DNS checkbox differs; the server address is compared only when both
                    // checkboxes are on, and both cases share this path text.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_DnsServer
                        + Resources.PartString
                        + Resources.CompareText_DnsSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiPrimaryServer));
                }

                // DNSサーバ設定『指定』チェックボックスがオンの場合(主 DNSサーバ)
                if (source.PrimaryServer.BEnabled && target.PrimaryServer.BEnabled
                     && source.PrimaryServer.UiIpAddress != target.PrimaryServer.UiIpAddress)
                {
                    // Primary server addresses are compared only with both checkboxes on, so a
                    // stale address behind a cleared checkbox is never reported.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_DnsServer
                        + Resources.PartString
                        + Resources.CompareText_DnsSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiPrimaryServer));
                }

                // DNSサーバ設定『指定』チェックボックス(従 DNSサーバ)変更の有無
                if (source.SecondaryServer.BEnabled != target.SecondaryServer.BEnabled)
                {
                    // Secondary DNS checkbox differs, handled the same way as the primary server:
                    // checkbox first, address only when both are on.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_DnsServer
                        + Resources.PartString
                        + Resources.CompareText_DnsSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiSecondaryServer));
                }

                // DNSサーバ設定『指定』チェックボックスがオンの場合(従 DNSサーバ)
                if (source.SecondaryServer.BEnabled && target.SecondaryServer.BEnabled
                     && source.SecondaryServer.UiIpAddress != target.SecondaryServer.UiIpAddress)
                {
                    // Secondary server addresses are compared only when both secondary checkboxes
                    // are on.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_DnsServer
                        + Resources.PartString
                        + Resources.CompareText_DnsSpecify
                        + Resources.PartString
                        + Resources.CompareText_UiSecondaryServer));
                }
            }

            // ホスト名
            if (source.StrHostName != target.StrHostName)
            {
                // The host name is compared whatever the IP and DNS modes are; it sits under its
                // own Host segment rather than under the IP or DNS segments.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Host
                    + Resources.PartString
                    + Resources.CompareText_StrHostName));
            }

            // ネットワーク診断実施の設定
            if (source.BNetworkDiagnosis != target.BNetworkDiagnosis)
            {
                // A differing diagnosis flag is reported alone; the interval and notification
                // settings are compared only when diagnosis is on for both sides.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_NetworkDiagnosis
                    + Resources.PartString
                    + Resources.CompareText_BNetworkDiagnosis));
            }

            // ネットワーク診断実施の設定が「ON」の場合
            if (source.BNetworkDiagnosis && target.BNetworkDiagnosis)
            {
                // ネットワーク診断間隔
                if (source.IInterval != target.IInterval)
                {
                    // Interval compared only when both sides run diagnosis. Its path nests under
                    // the BNetworkDiagnosis segment, one level deeper than the flag item.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_NetworkDiagnosis
                        + Resources.PartString
                        + Resources.CompareText_BNetworkDiagnosis
                        + Resources.PartString
                        + Resources.CompareText_INetWorkInterval));
                }

                // 通知設定
                if (source.TargetType != target.TargetType)
                {
                    // A differing notification target type is reported here; the target unit name
                    // is compared only when both sides notify an other unit.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_NetworkDiagnosis
                        + Resources.PartString
                        + Resources.CompareText_BNetworkDiagnosis
                        + Resources.PartString
                        + Resources.CompareText_Target));
                }

                // 通知設定で「GOTを指定」の場合
                if (source.TargetType == TargetType.OtherUnit
                    && target.TargetType == TargetType.OtherUnit)
                {
                    // The unit name matters only in the other-unit case; with any other matching
                    // target type it is ignored.
                    if (source.StrTargetUnit != target.StrTargetUnit)
                    {
                        // Deepest network path: root, network section, diagnosis,
                        // BNetworkDiagnosis, Target, StrTargetUnit.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_NetworkDiagnosis
                            + Resources.PartString
                            + Resources.CompareText_BNetworkDiagnosis
                            + Resources.PartString
                            + Resources.CompareText_Target
                            + Resources.PartString
                            + Resources.CompareText_StrTargetUnit));
                    }
                }
            }

            // Holds zero or more network items in the order of the checks above.
            return retList;
        }

        /// <summary>
        /// 時刻情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareTimeData(
            TimeData source,
            TimeData target,
            string parentSettingName)
        {
            // Section path for all time items; the week and date helpers also receive this path
            // and extend it themselves.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_TimeData;

            // Collects the time items, including those returned by the summer-time array helpers.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();
            // Holds the list returned by whichever summer-time array helper runs; its elements are
            // copied into retList right away.
            List<CompareErrorItem> tempList = null;

            // 時刻同期設定
            if (source.SynchronousType != target.SynchronousType)
            {
                // A differing synchronisation type is reported alone. Every other time setting is
                // compared only when both sides use SNTP, so a change of type yields just this one
                // item.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous));
            }

            // 時刻同期設定が「SNTP」の場合
            if (source.SynchronousType == SynchronousType.Sntp
                && target.SynchronousType == SynchronousType.Sntp)
            {
                // SNTPで使用する同期アドレス設定
                if (source.SntpAddress.BEnabled != target.SntpAddress.BEnabled)
                {
                    // SNTP address checkbox differs; the address value is compared only when both
                    // checkboxes are on, under the same path text.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_Synchronous
                        + Resources.PartString
                        + Resources.CompareText_SntpSynchronous
                        + Resources.PartString
                        + Resources.CompareText_UiSntpAddress));
                }

                // SNTPで使用する同期アドレス設定がONの場合
                if (source.SntpAddress.BEnabled && target.SntpAddress.BEnabled
                     && source.SntpAddress.UiIpAddress != target.SntpAddress.UiIpAddress)
                {
                    // Addresses are compared only when both SNTP address checkboxes are on, so at
                    // most one SNTP address item appears.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_Synchronous
                        + Resources.PartString
                        + Resources.CompareText_SntpSynchronous
                        + Resources.PartString
                        + Resources.CompareText_UiSntpAddress));
                }

                // 使用するタイムゾーン設定
                if (source.TimeZoneType != target.TimeZoneType)
                {
                    // Time zone is compared whenever both sides use SNTP, with no further
                    // condition.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_Synchronous
                        + Resources.PartString
                        + Resources.CompareText_SntpSynchronous
                        + Resources.PartString
                        + Resources.CompareText_TimeZoneType));
                }

                // サマータイム設定
                if (source.BSummerTime != target.BSummerTime)
                {
                    // A differing summer-time flag is reported alone; its type and start and end
                    // rules are compared only when both sides have it on.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_Synchronous
                        + Resources.PartString
                        + Resources.CompareText_SummerTime
                        + Resources.PartString
                        + Resources.CompareText_BSummerTime));
                }

                // サマータイム設定がオンの場合
                if (source.BSummerTime && target.BSummerTime)
                {
                    // サマータイムのタイプ
                    if (source.SummerTimeType != target.SummerTimeType)
                    {
                        // A differing summer-time type is reported; the week or date rules are
                        // then compared only for the type the two sides share, so a type change
                        // yields just this item.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SummerTime
                            + Resources.PartString
                            + Resources.CompareText_BSummerTime
                            + Resources.PartString
                            + Resources.CompareText_SummerTimeType));
                    }

                    // 設定対象による変更
                    // サマータイムのタイプが「曜日で指定する」の場合
                    if (source.SummerTimeType == SummerTimeType.Week
                        && target.SummerTimeType == SummerTimeType.Week)
                    {
                        // Week-based start and end rules are compared only when both sides use the
                        // week type; the helper builds its paths from the time section path passed
                        // here.
                        tempList = this.CompareWeekSpecifyDataArray(
                            source.WeekSpecifyDataArray,
                            target.WeekSpecifyDataArray,
                            settingName);

                        // Appends the week rule items right after the summer-time type item,
                        // before the timing items.
                        retList.AddRange(tempList);
                    }

                    // 設定対象による変更
                    // サマータイムのタイプが「日付で指定する」の場合
                    if (source.SummerTimeType == SummerTimeType.Date
                        && target.SummerTimeType == SummerTimeType.Date)
                    {
                        // Date-based rules are compared only when both sides use the date type;
                        // the two type branches cannot both run.
                        tempList = this.CompareDataSpecifyDataArray(
                            source.DateSpecifyDataArray,
                            target.DateSpecifyDataArray,
                            settingName);

                        // Appends the date rule items in the same position the week items would
                        // take.
                        retList.AddRange(tempList);
                    }
                }

                // 時刻同期のタイミング
                if (source.SynchronousTimingType != target.SynchronousTimingType)
                {
                    // A differing timing type is reported alone; the interval or the fixed time is
                    // compared only when both sides share the same timing type.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_Synchronous
                        + Resources.PartString
                        + Resources.CompareText_SynchronousTiming
                        + Resources.PartString
                        + Resources.CompareText_SynchronousTimingType));
                }

                // 時刻同期のタイミングが「間隔」の場合
                if (source.SynchronousTimingType == SynchronousTimingType.Cycle
                    && target.SynchronousTimingType == SynchronousTimingType.Cycle)
                {
                    // Interval compared only when both sides synchronise on a cycle.
                    if (source.IInterval != target.IInterval)
                    {
                        // Path nests the interval under the timing-interval segment, which keeps
                        // it apart from the network diagnosis interval.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingInterval
                            + Resources.PartString
                            + Resources.CompareText_ITimeDataInterval));
                    }
                }

                // Fixed-time timing: hour, minute and each of the seven weekday flags are checked
                // separately, so changing two days yields two items.
                if (source.SynchronousTimingType == SynchronousTimingType.Time
                    && target.SynchronousTimingType == SynchronousTimingType.Time)
                {
                    // Hour setting, compared only for fixed-time timing under SNTP.
                    if (source.HourType != target.HourType)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_HourType));
                    }

                    // Minute setting, reported separately from the hour.
                    if (source.MinuteType != target.MinuteType)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_MinuteType));
                    }

                    // Monday flag. Each weekday check below has the same shape and differs only in
                    // the flag and its resource name.
                    if (source.BMonday != target.BMonday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BMonday));
                    }

                    // Tuesday flag; an independent item, so several changed days give several
                    // items.
                    if (source.BTuesday != target.BTuesday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BTuesday));
                    }

                    // Wednesday flag.
                    if (source.BWednesday != target.BWednesday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BWednesday));
                    }

                    // Thursday flag.
                    if (source.BThursday != target.BThursday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BThursday));
                    }

                    // Friday flag.
                    if (source.BFriday != target.BFriday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BFriday));
                    }

                    // Saturday flag.
                    if (source.BSaturday != target.BSaturday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BSaturday));
                    }

                    // Sunday flag, the last weekday checked.
                    if (source.BSunday != target.BSunday)
                    {
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_Synchronous
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTiming
                            + Resources.PartString
                            + Resources.CompareText_SynchronousTimingTime
                            + Resources.PartString
                            + Resources.CompareText_BSunday));
                    }
                }
            }

            // Holds zero or more time items, including any from the summer-time helpers.
            return retList;
        }

        /// <summary>
        /// 曜日で指定する配列情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareWeekSpecifyDataArray(
            WeekSpecifyData[] source,
            WeekSpecifyData[] target,
            string parentSettingName)
        {
            // Takes the time section path unchanged; each item appends the chain Synchronous,
            // SummerTime, BSummerTime, SummerTimeWeek and the field name.
            string settingName = parentSettingName;

            // Index 0 holds the start rule and index 1 the end rule, so both arrays need at least
            // two elements or indexing throws IndexOutOfRangeException; elements beyond index 1
            // are not compared.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 曜日で指定する開始の月の対象
            if (source[0].MonthType != target[0].MonthType)
            {
                // Start month differs; each of the eight fields is checked on its own, so one
                // changed rule can yield up to four items.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekStartMonthType));
            }

            // 曜日で指定する開始の週の対象
            if (source[0].WeekType != target[0].WeekType)
            {
                // Start week-of-month differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekStartWeekType));
            }

            // 曜日で指定する開始の曜日の対象
            if (source[0].WeekdayType != target[0].WeekdayType)
            {
                // Start weekday differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekStartDayType));
            }

            // 曜日で指定する開始時刻
            if (source[0].TimeType != target[0].TimeType)
            {
                // Start time differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekStartTimeType));
            }

            // 曜日で指定する終了の月の対象
            if (source[1].MonthType != target[1].MonthType)
            {
                // End rule, element 1: month differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekEndMonthType));
            }

            // 曜日で指定する終了の週の対象
            if (source[1].WeekType != target[1].WeekType)
            {
                // End week-of-month differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekEndWeekType));
            }

            // 曜日で指定する終了の曜日の対象
            if (source[1].WeekdayType != target[1].WeekdayType)
            {
                // End weekday differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekEndDayType));
            }

            // 曜日で指定する終了時刻
            if (source[1].TimeType != target[1].TimeType)
            {
                // End time differs; the last of the eight week-rule checks.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeWeek
                    + Resources.PartString
                    + Resources.CompareText_WeekEndTimeType));
            }

            // Zero to eight items, in start-then-end order.
            return retList;
        }

        /// <summary>
        /// 日付で指定する配列情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareDataSpecifyDataArray(
            DateSpecifyData[] source,
            DateSpecifyData[] target,
            string parentSettingName)
        {
            // Same convention as the week helper: the time section path is taken as is and each
            // item appends the full summer-time chain with the date segment.
            string settingName = parentSettingName;

            // Element 0 is the start date and element 1 the end date, so both arrays need at least
            // two elements; six fields are compared in all.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 日付で設定するの開始の月の対象
            if (source[0].MonthType != target[0].MonthType)
            {
                // Start month differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeDate
                    + Resources.PartString
                    + Resources.CompareText_DateStartMonthType));
            }

            // 日付で設定するの開始の日の対象
            if (source[0].DayType != target[0].DayType)
            {
                // Start day differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeDate
                    + Resources.PartString
                    + Resources.CompareText_DateStartDayType));
            }

            // 日付で設定するの開始の時刻
            if (source[0].TimeType != target[0].TimeType)
            {
                // Start time differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeDate
                    + Resources.PartString
                    + Resources.CompareText_DateStartTimeType));
            }

            // 日付で設定するの終了の月の対象
            if (source[1].MonthType != target[1].MonthType)
            {
                // End month differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeDate
                    + Resources.PartString
                    + Resources.CompareText_DateEndMonthType));
            }

            // 日付で設定するの終了の日の対象
            if (source[1].DayType != target[1].DayType)
            {
                // End day differs.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeDate
                    + Resources.PartString
                    + Resources.CompareText_DateEndDayType));
            }

            // 日付で設定するの終了の時刻
            if (source[1].TimeType != target[1].TimeType)
            {
                // End time differs; the last of the six date-rule checks.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_Synchronous
                    + Resources.PartString
                    + Resources.CompareText_SummerTime
                    + Resources.PartString
                    + Resources.CompareText_BSummerTime
                    + Resources.PartString
                    + Resources.CompareText_SummerTimeDate
                    + Resources.PartString
                    + Resources.CompareText_DateEndTimeType));
            }

            // Zero to six items, in start-then-end order.
            return retList;
        }

        /// <summary>
        /// システム機器選択情報の配列について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareAccessCpuData(
            AccessCpuData[] source,
            AccessCpuData[] target,
            string parentSettingName)
        {
            // Section path; each slot's items add a slot label after it.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_AccessCpuData;

            // Collects items for all 64 slots, in slot order.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 両方とも未設定の場合は比較しない。
            // 一方のみ設定されている場合は、相異と判定する
            for (int cpuNo = 0; cpuNo < 64; cpuNo++)
            {
                // Slots 0 to 63 must exist in both stored arrays. The null test reads the stored
                // arrays while the field checks use the parameters; they are the same arrays when
                // called from CompareAll. A slot empty on both sides is skipped, so if only slots
                // 0 and 2 are set on both sides, slot 1 produces nothing.
                if (null == this.sourceSystemSettingData.AccessCpuDataArray[cpuNo]
                     && null == this.targetSystemSettingData.AccessCpuDataArray[cpuNo])
                {
                    // Nothing to compare when neither side defines this slot.
                    continue;
                }

                // メール通知のイベントであれば比較しない
                if (cpuNo >= 1 &&
                    (this.sourceSystemSettingData.OperationModeData.BExEventMode ||
                     this.targetSystemSettingData.OperationModeData.BExEventMode))
                {
                    // Reached for slots 1 to 63 when either side has BExEventMode on. Only slot 0
                    // is compared in that mode, even when one side has an entry in a higher slot
                    // and the other does not.
                    continue;
                }

                // Label used in every path for this slot: the one-based slot number with at least
                // two digits, plus the source entry's name when it has one. Example: slot index 4
                // named "LineA" gives "05", the colon resource and "LineA"; with one side missing
                // and no source name it is just "05".
                string sourceDisplayText = null;
                if (source[cpuNo] == null || target[cpuNo] == null)
                {
                    // Only the number is used when either entry is missing; a non-empty source
                    // name replaces it in the next step.
                    sourceDisplayText = String.Format("{0:D2}", (cpuNo + 1));
                }

                if (source[cpuNo] != null && !string.IsNullOrEmpty(source[cpuNo].StrAccessCpuName))
                {
                    // The name comes from the source side even when the target's name differs, so
                    // a renamed slot is labelled with its source name.
                    sourceDisplayText = String.Format("{0:D2}", (cpuNo + 1))
                                      + Resources.CompareText_colon
                                      + source[cpuNo].StrAccessCpuName;
                }

                if (null == this.sourceSystemSettingData.AccessCpuDataArray[cpuNo]
                 || null == this.targetSystemSettingData.AccessCpuDataArray[cpuNo])
                {
                    // A slot set on one side only yields a single item naming just the slot, with
                    // no field segment.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                    ));

                    // The loop moves on, because the missing entry has no fields to compare.
                    continue;
                }

                // アクセスシステム名が異なる
                if (source[cpuNo].StrAccessCpuName != target[cpuNo].StrAccessCpuName)
                {
                    // StrAccessCpuName is a string, so this is an ordinal, case-sensitive
                    // comparison: a case change counts as a difference, and so do null and empty.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrAccessCpuName));
                }

                // アクセス機器種別が異なる
                if (source[cpuNo].AccessCpuType != target[cpuNo].AccessCpuType)
                {
                    // Access type differs. Everything in the communication route block below is
                    // compared only when both sides use the Own type, so a type change yields this
                    // item alone for the route.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_AccessCpuType));
                }

                // PC機器種別が異なる
                if (source[cpuNo].PcSeriesType != target[cpuNo].PcSeriesType)
                {
                    // The PC series type is compared whatever the access type is.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_PcSeriesType));
                }

                // アクセス機器種別が「構内」の場合
                if (source[cpuNo].AccessCpuType == AccessCpuType.Own
                    && target[cpuNo].AccessCpuType == AccessCpuType.Own)
                {
                    // 配置箇所(配置位置)が異なる
                    if (source[cpuNo].OwnUnitType != target[cpuNo].OwnUnitType)
                    {
                        // Own unit type differs. The type-specific checks below each test source
                        // and target separately, so some of them still run when the types differ
                        // but fall in the same group.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_AccessCpu_CommunicationRoute
                            + Resources.PartString
                            + Resources.CompareText_OwnUnitSystem
                            + Resources.PartString
                            + Resources.CompareText_OwnUnitType));
                    }

                    // I/O番号で設定する場合
                    if (source[cpuNo].OwnUnitType == OwnUnitType.MultiCpu
                        || source[cpuNo].OwnUnitType == OwnUnitType.MultipleCpu)
                    {
                        // I/O番号で設定する場合
                        if (target[cpuNo].OwnUnitType == OwnUnitType.MultiCpu
                            || target[cpuNo].OwnUnitType == OwnUnitType.MultipleCpu)
                        {
                            // I/O番号で設定するチェックボックス
                            if (source[cpuNo].UiOwnUnitIo != target[cpuNo].UiOwnUnitIo)
                            {
                                // The I/O number is compared when both sides are MultiCpu or
                                // MultipleCpu in any mix. Example: source MultiCpu and target
                                // MultipleCpu yields the type item above plus this item if the I/O
                                // numbers also differ.
                                retList.Add(new CompareErrorItem(
                                    settingName
                                    + Resources.PartString
                                    + sourceDisplayText
                                    + Resources.PartString
                                    + Resources.CompareText_AccessCpu_CommunicationRoute
                                    + Resources.PartString
                                    + Resources.CompareText_OwnUnitSystem
                                    + Resources.PartString
                                    + Resources.CompareText_OwnUnitSetting
                                    + Resources.PartString
                                    + Resources.CompareText_UiOwnUnitIo));
                            }
                        }
                    }

                    // アクセスするネットワークユニットが「GOT」の場合
                    if (source[cpuNo].OwnUnitType == OwnUnitType.Got
                        && target[cpuNo].OwnUnitType == OwnUnitType.Got)
                    {
                        // For two Got entries, the own station number is compared only when both
                        // use Ethernet as the other-unit type.
                        if (source[cpuNo].OtherUnitType == OtherUnitType.Ethernet
                            && target[cpuNo].OtherUnitType == OtherUnitType.Ethernet)
                        {
                            // ネットワーク局番
                            if (source[cpuNo].IOwnUnitStationNo != target[cpuNo].IOwnUnitStationNo)
                            {
                                // Station number item under the own-unit setting path.
                                retList.Add(new CompareErrorItem(
                                    settingName
                                    + Resources.PartString
                                    + sourceDisplayText
                                    + Resources.PartString
                                    + Resources.CompareText_AccessCpu_CommunicationRoute
                                    + Resources.PartString
                                    + Resources.CompareText_OwnUnitSystem
                                    + Resources.PartString
                                    + Resources.CompareText_OwnUnitSetting
                                    + Resources.PartString
                                    + Resources.CompareText_IOwnUnitStationNo));
                            }
                        }

                        // 他システムネットワークユニット設定
                        if (source[cpuNo].OtherUnitType != target[cpuNo].OtherUnitType)
                        {
                            // Other-unit type differs between two Got entries. The network number
                            // check further down requires equal Ethernet types, so it is skipped
                            // in this case.
                            retList.Add(new CompareErrorItem(
                                settingName
                                + Resources.PartString
                                + sourceDisplayText
                                + Resources.PartString
                                + Resources.CompareText_AccessCpu_CommunicationRoute
                                + Resources.PartString
                                + Resources.CompareText_OtherUnitSystem
                                + Resources.PartString
                                + Resources.CompareText_OtherUnitType));
                        }

                        // Network設定のチェック
                        if (source[cpuNo].OtherUnitIpAddress.BEnabled !=
                                                        target[cpuNo].OtherUnitIpAddress.BEnabled)
                        {
                            // The other-unit IP checkbox is compared for two Got entries whatever
                            // their other-unit types are.
                            retList.Add(new CompareErrorItem(
                                settingName
                                + Resources.PartString
                                + sourceDisplayText
                                + Resources.PartString
                                + Resources.CompareText_AccessCpu_CommunicationRoute
                                + Resources.PartString
                                + Resources.CompareText_OtherUnitSystem
                                + Resources.PartString
                                + Resources.CompareText_OtherUnitSetting
                                + Resources.PartString
                                + Resources.CompareText_UiOtherUnitIpAddress));
                        }

                        // The IP address is compared only when both checkboxes are on; same path
                        // text as the checkbox item, and only one of the two can be added.
                        if (source[cpuNo].OtherUnitIpAddress.BEnabled
                                        && target[cpuNo].OtherUnitIpAddress.BEnabled
                                        && source[cpuNo].OtherUnitIpAddress.UiIpAddress !=
                                        target[cpuNo].OtherUnitIpAddress.UiIpAddress)
                        {
                            // Item for a differing other-unit IP address.
                            retList.Add(new CompareErrorItem(
                                settingName
                                + Resources.PartString
                                + sourceDisplayText
                                + Resources.PartString
                                + Resources.CompareText_AccessCpu_CommunicationRoute
                                + Resources.PartString
                                + Resources.CompareText_OtherUnitSystem
                                + Resources.PartString
                                + Resources.CompareText_OtherUnitSetting
                                + Resources.PartString
                                + Resources.CompareText_UiOtherUnitIpAddress));
                        }
                    }

                    // アクセスするCPUユニットが「PLC CPU」「Redundant CPU」
                    // 「ROBOT CPU」「C Controller」の場合
                    if (source[cpuNo].OwnUnitType == OwnUnitType.Cpu
                        || source[cpuNo].OwnUnitType == OwnUnitType.Motion
                        || source[cpuNo].OwnUnitType == OwnUnitType.Redundant
                        || source[cpuNo].OwnUnitType == OwnUnitType.Got
                        || source[cpuNo].OwnUnitType == OwnUnitType.CContSerial)
                    {
                        // The source is in the network-number group, which includes Got; the
                        // target must be in it too before either inner case applies.
                        if (target[cpuNo].OwnUnitType == OwnUnitType.Cpu
                            || target[cpuNo].OwnUnitType == OwnUnitType.Motion
                            || target[cpuNo].OwnUnitType == OwnUnitType.Redundant
                            || target[cpuNo].OwnUnitType == OwnUnitType.Got
                            || target[cpuNo].OwnUnitType == OwnUnitType.CContSerial)
                        {
                            // Got is left out of this inner group, so the direct network number
                            // check covers only Cpu, Motion, Redundant and CContSerial; two Got
                            // entries are handled in the next block.
                            if (source[cpuNo].OwnUnitType == OwnUnitType.Cpu
                                || source[cpuNo].OwnUnitType == OwnUnitType.Motion
                                || source[cpuNo].OwnUnitType == OwnUnitType.Redundant
                                || source[cpuNo].OwnUnitType == OwnUnitType.CContSerial)
                            {
                                // Both sides must be one of those four types, in any mix; for
                                // example Cpu against Motion still compares network numbers.
                                if (target[cpuNo].OwnUnitType == OwnUnitType.Cpu
                                    || target[cpuNo].OwnUnitType == OwnUnitType.Motion
                                    || target[cpuNo].OwnUnitType == OwnUnitType.Redundant
                                    || target[cpuNo].OwnUnitType == OwnUnitType.CContSerial)
                                {
                                    // ネットワーク番号
                                    if ((source[cpuNo].IOtherUnitNetworkNo !=
                                                    target[cpuNo].IOtherUnitNetworkNo))
                                    {
                                        // Network number item. The Got branch below produces the
                                        // same path text, but the two cannot both run for one slot
                                        // because this one excludes Got.
                                        retList.Add(new CompareErrorItem(
                                            settingName
                                            + Resources.PartString
                                            + sourceDisplayText
                                            + Resources.PartString
                                            + Resources.CompareText_AccessCpu_CommunicationRoute
                                            + Resources.PartString
                                            + Resources.CompareText_OtherUnitSystem
                                            + Resources.PartString
                                            + Resources.CompareText_OtherUnitSetting
                                            + Resources.PartString
                                            + Resources.CompareText_IOtherUnitNetworkNo));
                                    }
                                }
                            }
                        }

                        // Two Got entries compare network numbers only when their other-unit types
                        // match and are Ethernet; a differing type was already reported above.
                        if (source[cpuNo].OwnUnitType == OwnUnitType.Got
                            && target[cpuNo].OwnUnitType == OwnUnitType.Got)
                        {
                            // 他システムネットワークユニット設定
                            if (source[cpuNo].OtherUnitType ==
                                                    target[cpuNo].OtherUnitType)
                            {
                                // With the types known to be equal, this test just narrows the
                                // case to Ethernet.
                                if (source[cpuNo].OtherUnitType == OtherUnitType.Ethernet
                                    && target[cpuNo].OtherUnitType == OtherUnitType.Ethernet)
                                {
                                    // ネットワーク番号
                                    if (source[cpuNo].IOtherUnitNetworkNo !=
                                                            target[cpuNo].IOtherUnitNetworkNo)
                                    {
                                        // Network number item for Got over Ethernet, with the same
                                        // path as the CPU-type item.
                                        retList.Add(new CompareErrorItem(
                                            settingName
                                            + Resources.PartString
                                            + sourceDisplayText
                                            + Resources.PartString
                                            + Resources.CompareText_AccessCpu_CommunicationRoute
                                            + Resources.PartString
                                            + Resources.CompareText_OtherUnitSystem
                                            + Resources.PartString
                                            + Resources.CompareText_OtherUnitSetting
                                            + Resources.PartString
                                            + Resources.CompareText_IOtherUnitNetworkNo));
                                    }
                                }
                            }
                        }
                    }

                    // 局番を比較する機器種別の場合
                    if (source[cpuNo].OwnUnitType == OwnUnitType.Cpu
                        || source[cpuNo].OwnUnitType == OwnUnitType.Motion
                        || source[cpuNo].OwnUnitType == OwnUnitType.Redundant
                        || source[cpuNo].OwnUnitType == OwnUnitType.CContSerial
                        || source[cpuNo].OwnUnitType == OwnUnitType.MultiCpu
                        || source[cpuNo].OwnUnitType == OwnUnitType.MultipleCpu)
                    {
                        // Station numbers are compared when both sides are one of these six types
                        // in any mix; Got is not in the group and is handled next.
                        if (target[cpuNo].OwnUnitType == OwnUnitType.Cpu
                            || target[cpuNo].OwnUnitType == OwnUnitType.Motion
                            || target[cpuNo].OwnUnitType == OwnUnitType.Redundant
                            || target[cpuNo].OwnUnitType == OwnUnitType.CContSerial
                            || target[cpuNo].OwnUnitType == OwnUnitType.MultiCpu
                            || target[cpuNo].OwnUnitType == OwnUnitType.MultipleCpu)
                        {
                            // 局番
                            if (source[cpuNo].IOtherUnitStationNo !=
                                                target[cpuNo].IOtherUnitStationNo)
                            {
                                // Station number item for the six-type group.
                                retList.Add(new CompareErrorItem(
                                    settingName
                                    + Resources.PartString
                                    + sourceDisplayText
                                    + Resources.PartString
                                    + Resources.CompareText_AccessCpu_CommunicationRoute
                                    + Resources.PartString
                                    + Resources.CompareText_OtherUnitSystem
                                    + Resources.PartString
                                    + Resources.CompareText_OtherUnitSetting
                                    + Resources.PartString
                                    + Resources.CompareText_IOtherUnitStationNo));
                            }
                        }
                    }

                    // Two Got entries over Ethernet get the same station number check, under the
                    // same path text as the group check above; Got is outside that group, so only
                    // one of the two can fire for a slot.
                    if (source[cpuNo].OwnUnitType == OwnUnitType.Got
                        && target[cpuNo].OwnUnitType == OwnUnitType.Got)
                    {
                        // 他システムネットワークユニット設定
                        if (source[cpuNo].OtherUnitType ==
                                                target[cpuNo].OtherUnitType)
                        {
                            // Only the Ethernet case is compared; other matching other-unit types
                            // compare no station number here.
                            if (source[cpuNo].OtherUnitType == OtherUnitType.Ethernet
                                && target[cpuNo].OtherUnitType == OtherUnitType.Ethernet)
                            {
                                // ネットワーク局番
                                if (source[cpuNo].IOtherUnitStationNo !=
                                                        target[cpuNo].IOtherUnitStationNo)
                                {
                                    // Station number item for Got over Ethernet. The own station
                                    // number may also have been reported for this slot at the
                                    // earlier Got check.
                                    retList.Add(new CompareErrorItem(
                                        settingName
                                        + Resources.PartString
                                        + sourceDisplayText
                                        + Resources.PartString
                                        + Resources.CompareText_AccessCpu_CommunicationRoute
                                        + Resources.PartString
                                        + Resources.CompareText_OtherUnitSystem
                                        + Resources.PartString
                                        + Resources.CompareText_OtherUnitSetting
                                        + Resources.PartString
                                        + Resources.CompareText_IOtherUnitStationNo));
                                }
                            }
                        }
                    }

                    // 他のネットワークNo.上のCPUユニット経由
                    if (source[cpuNo].BRelay != target[cpuNo].BRelay)
                    {
                        // A differing relay flag is reported alone; the relay route settings below
                        // are compared only when both sides relay.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_AccessCpu_CommunicationRoute
                            + Resources.PartString
                            + Resources.CompareText_BRelay));
                    }

                    // 他のネットワークNo.上のCPUユニット経由が「ON」の場合
                    if (source[cpuNo].BRelay && target[cpuNo].BRelay)
                    {
                        // 経由するCPUユニットの機器種別
                        if (source[cpuNo].DifferentNetworkUnitType !=
                                                    target[cpuNo].DifferentNetworkUnitType)
                        {
                            // Relay unit type differs; the checks below still run when both types
                            // fall in the same group.
                            retList.Add(new CompareErrorItem(
                                    settingName
                                    + Resources.PartString
                                    + sourceDisplayText
                                    + Resources.PartString
                                    + Resources.CompareText_AccessCpu_DifferentCommunicationRoute
                                    + Resources.PartString
                                    + Resources.CompareText_DifferentNetworkUnitSystem
                                    + Resources.PartString
                                    + Resources.CompareText_DifferentNetworkUnitType));
                        }

                        // I/O番号で設定する場合
                        if (source[cpuNo].DifferentNetworkUnitType ==
                                        DifferentNetworkUnitType.MultiCpu
                            || source[cpuNo].DifferentNetworkUnitType ==
                                        DifferentNetworkUnitType.MultipleCpu)
                        {
                            // Both relay types must be MultiCpu or MultipleCpu, in any mix, before
                            // the relay I/O number is compared.
                            if (target[cpuNo].DifferentNetworkUnitType ==
                                                    DifferentNetworkUnitType.MultiCpu
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                    DifferentNetworkUnitType.MultipleCpu)
                            {
                                // I/O番号で設定
                                if (source[cpuNo].UiDifferentNetworkUnitIo !=
                                                    target[cpuNo].UiDifferentNetworkUnitIo)
                                {
                                    // Relay I/O number item under the different-route path.
                                    retList.Add(new CompareErrorItem(
                                        settingName
                                        + Resources.PartString
                                        + sourceDisplayText
                                        + Resources.PartString
                                        + Resources.CompareText_AccessCpu_DifferentCommunicationRoute
                                        + Resources.PartString
                                        + Resources.CompareText_DifferentNetworkUnitSystem
                                        + Resources.PartString
                                        + Resources.CompareText_DifferentNetworkUnitSetting
                                        + Resources.PartString
                                        + Resources.CompareText_UiDifferentNetworkUnitIo));
                                }
                            }
                        }

                        // 経由するCPUユニットの機器種別が「PLC CPU」「Redundant CPU」
                        // 「ROBOT CPU」「C Controller」の場合
                        if (source[cpuNo].DifferentNetworkUnitType == DifferentNetworkUnitType.Cpu
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.Motion
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.Redundant
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.CContSerial)
                        {
                            // The relay network number is compared for the four CPU-like relay
                            // types, in any mix on the two sides.
                            if (target[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.Cpu
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.Motion
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.Redundant
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                            DifferentNetworkUnitType.CContSerial)
                            {
                                // ネットワーク番号
                                if (source[cpuNo].IDifferentNetworkUnitNetworkNo !=
                                                    target[cpuNo].IDifferentNetworkUnitNetworkNo)
                                {
                                    // Relay network number item; it uses the relay target path
                                    // segments, not the own-route ones.
                                    retList.Add(new CompareErrorItem(
                                        settingName
                                        + Resources.PartString
                                        + sourceDisplayText
                                        + Resources.PartString
                                        + Resources.CompareText_AccessCpu_DifferentCommunicationRoute
                                        + Resources.PartString
                                        + Resources.CompareText_DifferentNetworkTargetUnitSystem
                                        + Resources.PartString
                                        + Resources.CompareText_NetworkUnitSetting
                                        + Resources.PartString
                                        + Resources.CompareText_INetworkUnitNetworkNo));
                                }
                            }
                        }

                        // 局番を比較する機器種別の場合
                        if (source[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.Cpu
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.Motion
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.Redundant
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.CContSerial
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.MultiCpu
                            || source[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.MultipleCpu)
                        {
                            // The relay station number is compared when both sides are one of six
                            // relay types; this group adds MultiCpu and MultipleCpu to the
                            // network-number group.
                            if (target[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.Cpu
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.Motion
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.Redundant
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.CContSerial
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.MultiCpu
                                || target[cpuNo].DifferentNetworkUnitType ==
                                                        DifferentNetworkUnitType.MultipleCpu)
                            {
                                // Compared only after both group tests pass.
                                if (source[cpuNo].IDifferentNetworkUnitStationNo !=
                                                    target[cpuNo].IDifferentNetworkUnitStationNo)
                                {
                                    // Relay station number item, the deepest relay check.
                                    retList.Add(new CompareErrorItem(
                                        settingName
                                        + Resources.PartString
                                        + sourceDisplayText
                                        + Resources.PartString
                                        + Resources.CompareText_AccessCpu_DifferentCommunicationRoute
                                        + Resources.PartString
                                        + Resources.CompareText_DifferentNetworkTargetUnitSystem
                                        + Resources.PartString
                                        + Resources.CompareText_NetworkUnitSetting
                                        + Resources.PartString
                                        + Resources.CompareText_INetworkUnitStationNo));
                                }
                            }
                        }
                    }
                }

                // マルチCPU種別
                if (source[cpuNo].MultiCpuType != target[cpuNo].MultiCpuType)
                {
                    // MultiCpuType is compared for every slot that reaches this point with both
                    // entries present, outside the Own-type block, so it applies whatever the
                    // access type is.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_MultiCpuType));
                }

                // ラベル・コメント取込設定(メール通知のイベントであれば比較しない)
                if (!this.sourceSystemSettingData.OperationModeData.BExEventMode
                    && !this.targetSystemSettingData.OperationModeData.BExEventMode)
                {
                    // グローバルラベルを使用する
                    if (source[cpuNo].AccessCpuLabelRelationData.BLabel !=
                                        target[cpuNo].AccessCpuLabelRelationData.BLabel)
                    {
                        // This label and comment block runs only when neither side has
                        // BExEventMode on; in that mode slot 0 is still compared above but skips
                        // these settings. A differing global-label flag is reported alone.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_Finish
                            + Resources.PartString
                            + Resources.CompareText_LabelCommentImportSetting
                            + Resources.PartString
                            + Resources.CompareText_UseGlobalLabel));
                    }

                    // グローバルラベルの取込元プロジェクトパス
                    if (source[cpuNo].AccessCpuLabelRelationData.BLabel
                        && target[cpuNo].AccessCpuLabelRelationData.BLabel
                        && source[cpuNo].AccessCpuLabelRelationData.StrLabelGd2ProjectPath !=
                                target[cpuNo].AccessCpuLabelRelationData.StrLabelGd2ProjectPath)
                    {
                        // The global label project path is compared only when both sides use
                        // global labels; the path item adds the import-source, GD2 project and
                        // project-path segments.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_Finish
                            + Resources.PartString
                            + Resources.CompareText_LabelCommentImportSetting
                            + Resources.PartString
                            + Resources.CompareText_UseGlobalLabel
                            + Resources.PartString
                            + Resources.CompareText_GlobalLabelImportSource
                            + Resources.PartString
                            + Resources.CompareText_GD2Project
                            + Resources.PartString
                            + Resources.CompareText_ProjectPath));
                    }

                    // デバイスコメントを使用する
                    if (source[cpuNo].AccessCpuLabelRelationData.BComment !=
                                        target[cpuNo].AccessCpuLabelRelationData.BComment)
                    {
                        // A differing device-comment flag is reported alone; the comment source is
                        // compared only when both sides use device comments.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_Finish
                            + Resources.PartString
                            + Resources.CompareText_LabelCommentImportSetting
                            + Resources.PartString
                            + Resources.CompareText_UseDeviceComment));
                    }

                    // Both sides use device comments, so their source type and project paths are
                    // compared.
                    if (source[cpuNo].AccessCpuLabelRelationData.BComment
                        && target[cpuNo].AccessCpuLabelRelationData.BComment)
                    {
                        // デバイスコメントの取込元
                        if (source[cpuNo].AccessCpuLabelRelationData.CommentProjectType !=
                                    target[cpuNo].AccessCpuLabelRelationData.CommentProjectType)
                        {
                            // A differing project type is reported alone; the project paths are
                            // compared only in the else branch, where both types are equal.
                            retList.Add(new CompareErrorItem(
                                settingName
                                + Resources.PartString
                                + sourceDisplayText
                                + Resources.PartString
                                + Resources.CompareText_Finish
                                + Resources.PartString
                                + Resources.CompareText_LabelCommentImportSetting
                                + Resources.PartString
                                + Resources.CompareText_UseDeviceComment
                                + Resources.PartString
                                + Resources.CompareText_DeviceCommentImportSource));
                        }
                        else
                        {
                            // GD2プロジェクトのプロジェクトパス
                            if (source[cpuNo].AccessCpuLabelRelationData.CommentProjectType ==
                                                            CommentProjectType.Gd2
                                && target[cpuNo].AccessCpuLabelRelationData.CommentProjectType ==
                                                            CommentProjectType.Gd2
                                && source[cpuNo].AccessCpuLabelRelationData.StrCommentGd2ProjectPath !=
                                    target[cpuNo].AccessCpuLabelRelationData.StrCommentGd2ProjectPath)
                            {
                                // GD2 path item; compared only when both sides take comments from
                                // a GD2 project.
                                retList.Add(new CompareErrorItem(
                                    settingName
                                    + Resources.PartString
                                    + sourceDisplayText
                                    + Resources.PartString
                                    + Resources.CompareText_Finish
                                    + Resources.PartString
                                    + Resources.CompareText_LabelCommentImportSetting
                                    + Resources.PartString
                                    + Resources.CompareText_UseDeviceComment
                                    + Resources.PartString
                                    + Resources.CompareText_DeviceCommentImportSource
                                    + Resources.PartString
                                    + Resources.CompareText_GD2Project
                                    + Resources.PartString
                                    + Resources.CompareText_ProjectPath));
                            }

                            // GD1プロジェクトのプロジェクトパス
                            if (source[cpuNo].AccessCpuLabelRelationData.CommentProjectType ==
                                                            CommentProjectType.Gd1
                                && target[cpuNo].AccessCpuLabelRelationData.CommentProjectType ==
                                                            CommentProjectType.Gd1
                                && source[cpuNo].AccessCpuLabelRelationData.StrCommentGd1ProjectPath !=
                                    target[cpuNo].AccessCpuLabelRelationData.StrCommentGd1ProjectPath)
                            {
                                // GD1 path item; any other shared project type compares no path.
                                retList.Add(new CompareErrorItem(
                                    settingName
                                    + Resources.PartString
                                    + sourceDisplayText
                                    + Resources.PartString
                                    + Resources.CompareText_Finish
                                    + Resources.PartString
                                    + Resources.CompareText_LabelCommentImportSetting
                                    + Resources.PartString
                                    + Resources.CompareText_UseDeviceComment
                                    + Resources.PartString
                                    + Resources.CompareText_DeviceCommentImportSource
                                    + Resources.PartString
                                    + Resources.CompareText_GD1Project
                                    + Resources.PartString
                                    + Resources.CompareText_ProjectPath));
                            }
                        }
                    }
                }
            }

            // Items for all compared slots, in slot order, each group labelled with its slot text.
            return retList;
        }

        /// <summary>
        /// FTP転送先情報配列について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareFtpData(
            FtpData[] source,
            FtpData[] target,
            string parentSettingName)
        {
            // Section path for the per-destination FTP items.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_FtpData;

            // Collects FTP items for 16 slots, in slot order.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // Slots 0 to 15; both stored FtpDataArray arrays need at least 16 elements. The null
            // tests read the stored arrays while the field checks use the parameters, which are
            // the same arrays from CompareAll.
            for (int ftpNo = 0; ftpNo < 16; ftpNo++)
            {
                if (null == this.sourceSystemSettingData.FtpDataArray[ftpNo]
                 && null == this.targetSystemSettingData.FtpDataArray[ftpNo])
                {
                    // A slot empty on both sides produces no item.
                    continue;
                }

                // Slot label, built as in the access CPU comparison: the two-digit one-based
                // number, with the source server name appended when it is non-empty.
                string sourceDisplayText = null;
                if (source[ftpNo] == null || target[ftpNo] == null)
                {
                    // Example: slot index 0 with one side missing and no source name gives "01".
                    sourceDisplayText = String.Format("{0:D2}", (ftpNo + 1));
                }

                if (source[ftpNo] != null && !string.IsNullOrEmpty(source[ftpNo].StrFtpServerName))
                {
                    // The source server name is used even when the target's differs, so a renamed
                    // destination is labelled with its source name.
                    sourceDisplayText = String.Format("{0:D2}", (ftpNo + 1))
                                      + Resources.CompareText_colon
                                      + source[ftpNo].StrFtpServerName;
                }

                if (null == this.sourceSystemSettingData.FtpDataArray[ftpNo]
                 || null == this.targetSystemSettingData.FtpDataArray[ftpNo])
                {
                    // One-sided slot: a single item naming only the slot, then the loop continues
                    // because there are no fields to compare.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                    ));

                    // Skips the field checks, which would dereference the missing entry.
                    continue;
                }

                // FTPサーバ名
                if (source[ftpNo].StrFtpServerName != target[ftpNo].StrFtpServerName)
                {
                    // StrFtpServerName is a string, so the comparison is ordinal and
                    // case-sensitive, and null differs from empty.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrFtpServerName));
                }

                // ログインユーザ名
                if (source[ftpNo].StrLoginUserName != target[ftpNo].StrLoginUserName)
                {
                    // Login user name differs.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrLoginUserName));
                }

                // ログインパスワード
                if (source[ftpNo].StrLoginPassword != target[ftpNo].StrLoginPassword)
                {
                    // Login password differs; the item text is built only from resource strings
                    // and the slot label, so neither password value appears in it.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrLoginPassword));
                }

                // ディレクトリ
                if (source[ftpNo].StrDirectry != target[ftpNo].StrDirectry)
                {
                    // Directory differs.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrDirectry));
                }

                // FTP転送モード
                if (source[ftpNo].FtpModeType != target[ftpNo].FtpModeType)
                {
                    // Transfer mode differs; the last of the five per-destination checks.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_FtpMode));
                }
            }

            // Holds zero or more FTP destination items.
            return retList;
        }

        /// <summary>
        /// FTP転送設定（オプション設定）情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareFtpCommonData(
            FtpCommonData source,
            FtpCommonData target,
            string parentSettingName)
        {
            // Options path: root, FTP section and optional-setting segment, which keeps these
            // items apart from the per-destination ones.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_FtpData
                               + Resources.PartString
                               + Resources.CompareText_OptionalSetting;

            // Holds at most three option items.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 転送失敗時に再送する
            if (source.BResend != target.BResend)
            {
                // A differing resend flag is reported alone; the buffer size is compared only when
                // both sides resend.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_ResendWhenTransferFailed));
            }

            if (source.BResend && target.BResend)
            {
                // 再送用バッファ容量
                if (source.IResendBuffer != target.IResendBuffer)
                {
                    // The buffer size is compared only when both sides resend; a size left behind
                    // a cleared flag is ignored.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_ResendWhenTransferFailed
                        + Resources.PartString
                        + Resources.CompareText_ResendBufferSize));
                }
            }

            // 転送完了時に通知する
            if (source.BComplete != target.BComplete)
            {
                // The completion notice flag is compared whatever the resend settings are.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_NotifyTransferCompleted));
            }

            // Zero to three option items.
            return retList;
        }

        /// <summary>
        /// メール情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareMailData(
            MailData source,
            MailData target,
            string parentSettingName)
        {
            // メール通知のイベントであれば比較しない
            if (this.sourceSystemSettingData.OperationModeData.BExEventMode ||
                this.targetSystemSettingData.OperationModeData.BExEventMode)
            {
                // Either side in BExEventMode suppresses the whole mail section, destination
                // entries and resend options included, so an empty list is returned.
                return new List<CompareErrorItem>();
            }

            // 設定名
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_MailData;

            // 比較項目。
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 比較処理
            List<CompareErrorItem> tempList = null;

            // SMTPサーバ名
            if (source.StrSmtpServerName != target.StrSmtpServerName)
            {
                // SMTP server differs; the account items sit under the mail-account-setting
                // segment.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_MailAccountSetting
                    + Resources.PartString
                    + Resources.CompareText_StrSmtpServerName));
            }

            // SMTPポート
            if (source.ISmtpPortType != target.ISmtpPortType)
            {
                // A differing SMTP port type is reported alone; the custom port number is compared
                // only when both sides choose Other.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_MailAccountSetting
                    + Resources.PartString
                    + Resources.CompareText_ISmtpPort));
            }

            // You have specified 「Other」
            if (source.ISmtpPortType == SmtpPortType.Other
                && target.ISmtpPortType == SmtpPortType.Other)
            {
                // SMTPポート(その他)
                if (source.ISmtpPortOther != target.ISmtpPortOther)
                {
                    // Custom port items nest under the port segment, one level deeper than the
                    // port type item.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_MailAccountSetting
                        + Resources.PartString
                        + Resources.CompareText_ISmtpPort
                        + Resources.PartString
                        + Resources.CompareText_ISmtpPortOther));
                }
            }

            // The sender address is compared with no further condition.
            if (source.StrMailAddress != target.StrMailAddress)
            {
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_MailAccountSetting
                    + Resources.PartString
                    + Resources.CompareText_StrMailAddress));
            }

            // ユーザ認証
            if (source.BAuthentication != target.BAuthentication)
            {
                // A differing authentication flag is reported alone; the method, credentials and
                // POP settings are compared only when both sides authenticate.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_AuthenticationSetting
                    + Resources.PartString
                    + Resources.CompareText_BMailDataAuthentication));
            }

            // ユーザ認証
            if (source.BAuthentication && target.BAuthentication)
            {
                // 認証方式
                if (source.AuthenticationType != target.AuthenticationType)
                {
                    // Authentication method differs; the POP settings below are compared only when
                    // both methods are POP before SMTP.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_AuthenticationSetting
                        + Resources.PartString
                        + Resources.CompareText_Authentication));
                }

                // ユーザ名
                if (source.StrUserName != target.StrUserName)
                {
                    // User name is compared whenever both sides authenticate, whatever the method.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_AuthenticationSetting
                        + Resources.PartString
                        + Resources.CompareText_StrMailUserName));
                }

                // パスワード
                if (source.StrPassword != target.StrPassword)
                {
                    // Password differs; the item text holds only resource names, not the values.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_AuthenticationSetting
                        + Resources.PartString
                        + Resources.CompareText_StrMailPassword));
                }

                // POP Before SMTP認証
                if (source.AuthenticationType == AuthenticationType.PopBeforSmtp
                    && target.AuthenticationType == AuthenticationType.PopBeforSmtp)
                {
                    // POPサーバ名
                    if (source.StrPopServerName != target.StrPopServerName)
                    {
                        // POP server compared only when both sides use POP before SMTP.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_AuthenticationSetting
                            + Resources.PartString
                            + Resources.CompareText_StrPopServerName));
                    }

                    // POP認証ポート
                    if (source.IPopPortType != target.IPopPortType)
                    {
                        // A differing POP port type is reported alone; the custom POP port is
                        // compared only when both sides choose Other.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_AuthenticationSetting
                            + Resources.PartString
                            + Resources.CompareText_IPopPort));
                    }

                    // You have specified 「Other」
                    if (source.IPopPortType == PopPortType.Other
                        && target.IPopPortType == PopPortType.Other)
                    {
                        // POP認証ポート
                        if (source.IPopPortOther != target.IPopPortOther)
                        {
                            // Custom POP port item, nested under the POP port segment.
                            retList.Add(new CompareErrorItem(
                                settingName
                                + Resources.PartString
                                + Resources.CompareText_AuthenticationSetting
                                + Resources.PartString
                                + Resources.CompareText_IPopPort
                                + Resources.PartString
                                + Resources.CompareText_IPopPortOther));
                        }
                    }
                }
            }

            // メール転送設定(宛先情報)
            tempList = this.CompareMailDetailDataArray(
                source.MailDetailDataArray,
                target.MailDetailDataArray,
                settingName);

            // Destination items are added after the authentication items and before the resend
            // options, and are compared whatever the authentication state is.
            retList.AddRange(tempList);


            // メール転送設定(オプション設定)
            if (source.BResend != target.BResend)
            {
                // Mail resend flag; the path hangs off the mail section, which keeps it apart from
                // the FTP resend item with the same leaf name.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_ResendWhenTransferFailed));
            }

            // メール転送設定(オプション設定/転送失敗時に再送する)
            if (source.BResend && target.BResend)
            {
                // メール転送設定(オプション設定/転送失敗時に再送する/再送用バッファ容量)
                if (source.IResendBuffer != target.IResendBuffer)
                {
                    // Buffer size compared only when both sides resend mail.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_ResendWhenTransferFailed
                        + Resources.PartString
                        + Resources.CompareText_ResendBufferSize));
                }
            }

            // Zero or more mail items, destinations included.
            return retList;
        }

        /// <summary>
        /// メール転送先情報配列について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。
        /// </returns>
        private List<CompareErrorItem> CompareMailDetailDataArray(
            MailDetailData[] source,
            MailDetailData[] target,
            string parentSettingName)
        {
            // Destination path: mail section path, PartString, destination-array segment.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_MailDetailDataArray;

            // Collects destination items for 16 slots, in slot order.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // Slots 0 to 15; the null tests read MailData.MailDetailDataArray from both stored
            // objects, so each side's MailData and its array of at least 16 elements must exist.
            for (int mailNo = 0; mailNo < 16; mailNo++)
            {
                if (null == this.sourceSystemSettingData.MailData.MailDetailDataArray[mailNo]
                 && null == this.targetSystemSettingData.MailData.MailDetailDataArray[mailNo])
                {
                    // A destination slot empty on both sides produces no item.
                    continue;
                }

                // Slot label: the two-digit one-based number, plus the source group name when it
                // is non-empty.
                string sourceDisplayText = null;
                if (source[mailNo] == null || target[mailNo] == null)
                {
                    // Example: slot index 9 with one side missing and no source group name gives
                    // "10".
                    sourceDisplayText = String.Format("{0:D2}", (mailNo + 1));
                }

                if (source[mailNo] != null && !string.IsNullOrEmpty(source[mailNo].StrGroupName))
                {
                    // The source group name is used even when the target's differs, so the label
                    // follows the source side.
                    sourceDisplayText = String.Format("{0:D2}", (mailNo + 1))
                                      + Resources.CompareText_colon
                                      + source[mailNo].StrGroupName;
                }

                if (null == this.sourceSystemSettingData.MailData.MailDetailDataArray[mailNo]
                 || null == this.targetSystemSettingData.MailData.MailDetailDataArray[mailNo])
                {
                    // One-sided destination: a single item naming only the slot.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                    ));

                    // Skips the field checks for the missing entry.
                    continue;
                }

                // グループ名
                if (source[mailNo].StrGroupName != target[mailNo].StrGroupName)
                {
                    // StrGroupName is a string, so this is an ordinal, case-sensitive comparison.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrGroupName));
                }

                // メールアドレス
                if (source[mailNo].StrMailAddress != target[mailNo].StrMailAddress)
                {
                    // Destination address differs.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrDetailMailAddress));
                }
            }

            // Zero or more destination items.
            return retList;
        }

        /// <summary>
        /// アカウント情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareAccountData(
            AccountData source,
            AccountData target,
            string parentSettingName)
        {
            // Account section path, passed unchanged to the per-user helper.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_AccountData;

            // Holds the flag item and, when both sides authenticate, the per-user items.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();
            // Receives the per-user list, which is copied into retList.
            List<CompareErrorItem> tempList = null;

            // ユーザ認証
            if (source.BAuthentication != target.BAuthentication)
            {
                // A differing authentication flag is reported alone, with no per-user items.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_BAccountDataAuthentication));
            }

            // ユーザ認証
            if (source.BAuthentication && target.BAuthentication)
            {
                // When authentication is off on both sides, the user entries are not compared at
                // all, so changes to inactive users produce no items.
                tempList = this.CompareAccountDetailDataArray(
                    source.AccountDetailDataArray,
                    target.AccountDetailDataArray,
                    settingName);

                // Per-user items follow the flag check; the flag item cannot be present here,
                // since both flags are on.
                retList.AddRange(tempList);
            }

            // Zero or more account items.
            return retList;
        }

        /// <summary>
        /// アカウント情報配列について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareAccountDetailDataArray(
            AccountDetailData[] source,
            AccountDetailData[] target,
            string parentSettingName)
        {
            // Uses the account section path as is; slot labels are appended directly after it.
            string settingName = parentSettingName;
            // Collects user items for 16 slots, in slot order.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // Slots 0 to 15; the null tests read AccountData.AccountDetailDataArray from the
            // stored objects, which therefore need at least 16 elements.
            for (int userNo = 0; userNo < 16; userNo++)
            {
                if (null == this.sourceSystemSettingData.AccountData.AccountDetailDataArray[userNo]
                 && null == this.targetSystemSettingData.AccountData.AccountDetailDataArray[userNo])
                {
                    // A user slot empty on both sides produces no item.
                    continue;
                }

                // Slot label: the two-digit one-based number, plus the source user name when it is
                // non-empty.
                string sourceDisplayText = null;
                if (source[userNo] == null || target[userNo] == null)
                {
                    // Example: slot index 15 with one side missing and no source name gives "16".
                    sourceDisplayText = String.Format("{0:D2}", (userNo + 1));
                }

                if (source[userNo] != null && !string.IsNullOrEmpty(source[userNo].StrUserName))
                {
                    // The label uses the source user name even when the target's differs.
                    sourceDisplayText = String.Format("{0:D2}", (userNo + 1))
                                      + Resources.CompareText_colon
                                      + source[userNo].StrUserName;
                }

                if (null == this.sourceSystemSettingData.AccountData.AccountDetailDataArray[userNo]
                 || null == this.targetSystemSettingData.AccountData.AccountDetailDataArray[userNo])
                {
                    // One-sided user slot: a single item naming only the slot.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                    ));

                    // Skips the field checks for the missing entry.
                    continue;
                }

                // ユーザ名
                if (source[userNo].StrUserName != target[userNo].StrUserName)
                {
                    // StrUserName is a string, so the comparison is ordinal and case-sensitive,
                    // and null differs from empty.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrAccountUserName));
                }

                // パスワード
                if (source[userNo].StrPassword != target[userNo].StrPassword)
                {
                    // Password differs; only the field's resource name goes into the item.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_StrAccountPassword));
                }

                // 権限種別
                if (source[userNo].AuthorityType != target[userNo].AuthorityType)
                {
                    // A differing authority type is reported alone; the per-function permissions
                    // are compared only when both users are ReadWrite.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + sourceDisplayText
                        + Resources.PartString
                        + Resources.CompareText_AuthorityType));
                }

                // 権限種別が「独自権限」の場合
                if (source[userNo].AuthorityType == AuthorityType.ReadWrite
                    && target[userNo].AuthorityType == AuthorityType.ReadWrite)
                {
                    // ログ
                    if (source[userNo].BLogging != target[userNo].BLogging)
                    {
                        // Logging permission, compared only for two ReadWrite users.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_BAccountLogging));
                    }

                    // イベント
                    if (source[userNo].BEvent != target[userNo].BEvent)
                    {
                        // Event permission.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_BAccountEvent));
                    }

                    // レポート
                    if (source[userNo].BReport != target[userNo].BReport)
                    {
                        // Report permission.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_BAccountReport));
                    }

                    // レシピ
                    if (source[userNo].BRecipe != target[userNo].BRecipe)
                    {
                        // Recipe permission.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_BAccountRecipe));
                    }

                    // 拡張イベント
                    if (HSDLBase.AppBaseManager.GetInstance().IsExEventEnabled &&
                        source[userNo].BExEvent != target[userNo].BExEvent)
                    {
                        // The extended event permission counts only while the application-wide
                        // IsExEventEnabled flag is set; otherwise a difference in it is ignored.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + sourceDisplayText
                            + Resources.PartString
                            + Resources.CompareText_BAccountExEvent));
                    }
                }
            }

            // Zero or more user items.
            return retList;
        }

        /// <summary>
        /// 自動起動情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareAutoStartData(
            AutoStartData source,
            AutoStartData target,
            string parentSettingName)
        {
            // Auto-start section path.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_AutoStartData;

            // Holds the auto-start items.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 自動起動
            if (source.BAutoStart != target.BAutoStart)
            {
                // A differing auto-start flag is reported alone; the stop settings are compared
                // only when both sides start automatically.
                retList.Add(new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_BAutoStart));
            }

            // Both sides start automatically, so their stop settings are compared.
            if (source.BAutoStart && target.BAutoStart)
            {
                // 自動停止(ユニット停止)
                if (source.BLoggingStop != target.BLoggingStop)
                {
                    // The unit-stop flag is compared even in BExEventMode; only the stop type
                    // below depends on that mode.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_UnitStop
                        + Resources.PartString
                        + Resources.CompareText_BLoggingStop));
                }

                // The stop type is compared only when neither side is in BExEventMode and both
                // sides stop on the unit.
                if (!this.sourceSystemSettingData.OperationModeData.BExEventMode &&
                    !this.targetSystemSettingData.OperationModeData.BExEventMode &&
                    source.BLoggingStop && target.BLoggingStop)
                {
                    // 自動停止(ユニット停止/停止タイプ)
                    if (source.StopType != target.StopType)
                    {
                        // Stop type item, nested under the unit-stop flag segment.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_UnitStop
                            + Resources.PartString
                            + Resources.CompareText_BLoggingStop
                            + Resources.PartString
                            + Resources.CompareText_StopType));
                    }
                }

                // 自動停止(ユニット停止/タイマ停止)
                if (source.BTimerStop != target.BTimerStop)
                {
                    // Timer stop flag differs; compared whatever the unit-stop settings are.
                    retList.Add(new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_UnitStop
                        + Resources.PartString
                        + Resources.CompareText_BTimerStop));
                }

                // The stop time is compared only when both sides use the timer stop.
                if (source.BTimerStop && target.BTimerStop)
                {
                    // 自動停止(ユニット停止/タイマ停止/時刻)
                    if (source.ITime != target.ITime)
                    {
                        // Timer time item, nested under the timer-stop segment.
                        retList.Add(new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_UnitStop
                            + Resources.PartString
                            + Resources.CompareText_BTimerStop
                            + Resources.PartString
                            + Resources.CompareText_ITime));
                    }
                }
            }

            // Zero or more auto-start items.
            return retList;
        }

        /// <summary>
        /// 収集周期・処理内容設定情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareScanData(
            ScanData source,
            ScanData target,
            string parentSettingName)
        {
            // メール通知のイベントであれば比較しない
            if (this.sourceSystemSettingData.OperationModeData.BExEventMode ||
                this.targetSystemSettingData.OperationModeData.BExEventMode)
            {
                // Either side in BExEventMode suppresses the scan comparison entirely.
                return new List<CompareErrorItem>();
            }

            // Section path, which also serves as the whole item text.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_ScanData;

            // Holds at most one item.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 収集処理
            if (source.ScanType != target.ScanType)
            {
                // The scan type is the only scan field compared, so its item is the bare section
                // path with no leaf segment.
                retList.Add(new CompareErrorItem(settingName));
            }

            // Empty or a single scan item.
            return retList;
        }

        /// <summary>
        /// コンパクトフラッシュカード設定情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareCompactFlashCardData(
            CompactFlashData source,
            CompactFlashData target,
            string parentSettingName)
        {
            // Compact flash section path.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_CompactFlashData;

            // Holds at most two items: the flag item alone, or one item for the type or the value.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // 空き容量の通知機能
            if (source.BFreeSpace != target.BFreeSpace)
            {
                // A differing free-space flag ends the comparison for this section; the else
                // branches run only when the flags are equal.
                CompareErrorItem errorItem = new CompareErrorItem(
                    settingName
                        + Resources.PartString
                        + Resources.CompareText_bFreeSpace);
                // The flag item is the only result in this case.
                retList.Add(errorItem);
            }
            else if (source.BFreeSpace)
            {
                // 残容量設定
                if (source.FreeSpaceType != target.FreeSpaceType)
                {
                    // Both sides have notification on, since the flags are equal and the source
                    // flag is set; a differing free-space type is reported alone.
                    CompareErrorItem errorItem = new CompareErrorItem(
                        settingName
                        + Resources.PartString
                        + Resources.CompareText_bFreeSpace
                        + Resources.PartString
                        + Resources.CompareText_freeSpaceType);
                    // With differing types, neither the percent nor the size value is compared.
                    retList.Add(errorItem);
                }
                else if(source.FreeSpaceType == FreeSpaceType.Percent)
                {
                    // 残容量(%)の設定
                    if (source.IPercent != target.IPercent)
                    {
                        // Both types are Percent; the percent value item skips the type segment
                        // and sits directly under the flag segment.
                        CompareErrorItem errorItem = new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_bFreeSpace
                            + Resources.PartString
                            + Resources.CompareText_iPercentSpecify);
                        // Added only for a differing percent.
                        retList.Add(errorItem);
                    }
                }
                else if (source.FreeSpaceType == FreeSpaceType.Size)
                {
                    // 残容量(MB)の設定
                    if (source.ISize != target.ISize)
                    {
                        // Both types are Size; compared like the percent case, under its own size
                        // leaf.
                        CompareErrorItem errorItem = new CompareErrorItem(
                            settingName
                            + Resources.PartString
                            + Resources.CompareText_bFreeSpace
                            + Resources.PartString
                            + Resources.CompareText_iSizeSpecify);
                        // Added only for a differing size; any other shared type compares no
                        // value.
                        retList.Add(errorItem);
                    }
                }
            }
            // Zero, one or two compact flash items.
            return retList;
        }

        /// <summary>
        /// 共通設定の情報について、比較処理を行います。
        /// </summary>
        /// <param name="source">配布ファイルシステム設定情報です。</param>
        /// <param name="target">MBD本体のシステム設定情報です。</param>
        /// <param name="parentSettingName">親設定名を指定します。</param>
        /// <returns>システム設定情報で相異がある項目の情報です。
        /// 相異がない場合は、要素が存在しないリストが返却されます。</returns>
        private List<CompareErrorItem> CompareOperationModeData(
            OperationModeData source,
            OperationModeData target,
            string parentSettingName)
        {
            // メール通知のイベントでなければ比較しない
            if (!HSDLBase.AppBaseManager.GetInstance().IsExEventEnabled)
            {
                // With the application-wide extended event feature off, the mode flag is not
                // compared and nothing is reported for this section.
                return new List<CompareErrorItem>();
            }

            // Common-setting section path.
            string settingName = parentSettingName
                               + Resources.PartString
                               + Resources.CompareText_OperationModeData;

            // Holds at most one item.
            List<CompareErrorItem> retList = new List<CompareErrorItem>();

            // メール通知のイベント
            if (source.BExEventMode != target.BExEventMode)
            {
                // Reports a differing BExEventMode flag; the same flags have already suppressed or
                // narrowed the mail, scan, access CPU and auto-start comparisons.
                CompareErrorItem errorItem = new CompareErrorItem(
                    settingName
                    + Resources.PartString
                    + Resources.CompareText_BExEventMode);
                // The only item this section can add.
                retList.Add(errorItem);
            }

            // Empty or a single mode item; it is the last list CompareAll appends.
            return retList;
        }
    }
}
