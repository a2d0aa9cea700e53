/*
 * Converts between managed settings objects (time, access CPU, FTP and mail settings) and
 * fixed-layout structures reached through unsafe pointers into a buffer. Each Write method takes a
 * structure pointer and a managed object, fills the structure in place and returns the same
 * pointer. Each Read method takes a pointer and builds a new managed object from it. The Write
 * methods first fill every field from a newly constructed default object, then overwrite fields
 * from the source, so fields the source's chosen options leave unused hold default values.
 * Optional sub-structures carry a Data flag, which Write sets to 0 for a null source and 1
 * otherwise; Read returns null when the flag is 0.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Code;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    partial class Module1
    {
        #region 時刻データ取得
        /// <summary>
        /// バッファから構造体を取り出し、時刻データを作成します。
        /// </summary>
        /// <param name="t">構造体</param>
        /// <returns>時刻データ</returns>
        internal static unsafe TimeData ReadTimeData(tagTimeData* t)
        {
            // Has no presence flag, so the pointer must refer to a filled structure; it relies on
            // the TimeData constructor having already allocated both specification arrays with at
            // least two slots each.
            TimeData dest = new TimeData();

            //曜日
            WeekSpecifyData weekData;

            // The first week-specification entry comes from the unsuffixed structure fields. The
            // second entry below comes from the fields ending in 1.
            weekData = new WeekSpecifyData();
            weekData.MonthType = (MonthType)t->MonthType;
            weekData.WeekType = (WeekType)t->WeekType;
            weekData.WeekdayType = (WeekdayType)t->WeekdayType;
            weekData.TimeType = (TimeType)t->TimeType;
            dest.WeekSpecifyDataArray[0] = weekData;

            weekData = new WeekSpecifyData();
            weekData.MonthType = (MonthType)t->MonthType1;
            weekData.WeekType = (WeekType)t->WeekType1;
            weekData.WeekdayType = (WeekdayType)t->WeekdayType1;
            weekData.TimeType = (TimeType)t->TimeType1;
            dest.WeekSpecifyDataArray[1] = weekData;

            //日付
            DateSpecifyData dateData;

            // Date entries take month and time from the fields ending in 2 and 3, but take the day
            // from Daytype and Daytype1, so the suffixes do not line up across fields.
            dateData = new DateSpecifyData();
            dateData.MonthType = (MonthType)t->MonthType2;
            dateData.DayType = (DayType)t->Daytype;
            dateData.TimeType = (TimeType)t->TimeType2;
            dest.DateSpecifyDataArray[0] = dateData;

            dateData = new DateSpecifyData();
            dateData.MonthType = (MonthType)t->MonthType3;
            dateData.DayType = (DayType)t->Daytype1;
            dateData.TimeType = (TimeType)t->TimeType3;
            dest.DateSpecifyDataArray[1] = dateData;

            //その他
            dest.SynchronousType = (SynchronousType)t->Synchronous;

            IpAddressData ipAddressData = new IpAddressData();
            // The structure's address value is carried into the managed object as a plain uint.
            ipAddressData.UiIpAddress = (uint)t->UiIpAddress;
            // Any nonzero byte counts as enabled, so a stored 2 reads back as true, the same as 1.
            ipAddressData.BEnabled = t->BEnabled == 0 ? false : true;
            dest.SntpAddress = ipAddressData;

            dest.TimeZoneType = (TimeZoneType)t->iTimeZone;
            // The summer-time flag uses the same zero/nonzero rule. The SummerTimeType value is
            // read whether or not the flag is set.
            dest.BSummerTime = (t->bSummerTime == 0 ? false : true);
            dest.SummerTimeType = (SummerTimeType)t->SummerTime;

            dest.SynchronousTimingType = (SynchronousTimingType)t->SynchronousTiming;
            dest.IInterval = t->iInterval;
            dest.HourType = (HourType)t->Hour;
            dest.MinuteType = (MinuteType)t->Minute;

            // Each weekday is a separate byte flag; nonzero means the day is selected.
            dest.BMonday = t->Monday == 0 ? false : true;
            dest.BTuesday = t->Tuesday == 0 ? false : true;
            dest.BWednesday = t->Wednesday == 0 ? false : true;
            dest.BThursday = t->Thursday == 0 ? false : true;
            dest.BFriday = t->Friday == 0 ? false : true;
            dest.BSaturday = t->Saturday == 0 ? false : true;
            dest.BSunday = t->Sunday == 0 ? false : true;

            return dest;
        }
        #endregion

        #region アクセスCPU構造体を作成
        /// <summary>
        /// バッファにアクセスCPU構造体を構築します。
        /// </summary>
        /// <param name="t">アクセスCPU構造体アドレス</param>
        /// <param name="src">アクセスCPU情報</param>
        /// <returns>アクセスCPU構造体アドレス</returns>
        internal static unsafe tagAccessCpuData* WriteAccessCpuData(
            tagAccessCpuData* t, AccessCpuData src)
        {
            // A null source only clears the presence flag. The rest of the structure is not
            // touched, and ReadAccessCpuData ignores it.
            if (src == null)
            {
                t->Data = 0;
                return t;
            }
            else
            {
                t->Data = 1;
                // Default pass: every field is first written from a fresh AccessCpuData, so fields
                // the selected access type does not use end up holding default values.
                AccessCpuData defSrc = new AccessCpuData();

                TextEncode.DataToStructStr(t->szAccessCpuName, defSrc.StrAccessCpuName);

                t->iAccessCpuType = (sbyte)defSrc.AccessCpuType;
                t->ePcSeriesType = (sbyte)defSrc.PcSeriesType;

                t->iOwnUnitType = (sbyte)defSrc.OwnUnitType;
                t->UiOwnUnitIo = (ushort)defSrc.UiOwnUnitIo;
                t->IOwnUnitStationNo = (ushort)defSrc.IOwnUnitStationNo;

                t->iOtherUnitType = (sbyte)defSrc.OtherUnitType;

                tagIpAddressData* pIpa;

                // Writes the IP address into the embedded ipaddress field through a pointer to it;
                // the flag is stored as 1 or 0.
                IpAddressData ip = defSrc.OtherUnitIpAddress;
                pIpa = &(t->ipaddress);
                pIpa->ipaddress = ip.UiIpAddress;
                pIpa->bEnabled = (sbyte)(ip.BEnabled == true ? 1 : 0);

                // Integer values are narrowed to ushort or sbyte; in an unchecked context an
                // out-of-range value wraps (70000 becomes 4464).
                t->IOtherUnitNetworkNo = (ushort)defSrc.IOtherUnitNetworkNo;
                t->IOtherUnitStationNo = (ushort)defSrc.IOtherUnitStationNo;

                t->bRelay = (sbyte)(defSrc.BRelay == true ? 1 : 0);
                t->DifferentNetworkUnitType = (sbyte)defSrc.DifferentNetworkUnitType;
                t->UiDifferentNetworkUnitIo = (ushort)defSrc.UiDifferentNetworkUnitIo;
                t->IDifferentNetworkUnitNetworkNo = (ushort)defSrc.IDifferentNetworkUnitNetworkNo;
                t->IDifferentNetworkUnitStationNo = (ushort)defSrc.IDifferentNetworkUnitStationNo;

                t->eMultiCpuType = (sbyte)defSrc.MultiCpuType;

                TextEncode.DataToStructStr(t->szGxProjectPath, defSrc.StrGxProjectPath);

                // Source pass: the name and access type are always taken from the source, whatever
                // the access type is.
                TextEncode.DataToStructStr(t->szAccessCpuName, src.StrAccessCpuName);
                t->iAccessCpuType = (sbyte)src.AccessCpuType;

                #region アクセスCPU種別 = 他ユニット
                // The other-unit fields are copied only when the access type is Other. For any
                // other type, unit types, I/O, network, station, IP and relay fields keep the
                // defaults written above.
                if (src.AccessCpuType == AccessCpuType.Other)
                {
                    t->iOwnUnitType = (sbyte)src.OwnUnitType;
                    // CclinkIe, Melsecnet, CclinkField and Ethernet copy the other unit's network
                    // and station numbers. Cclink and Serial copy the own unit's I/O number and
                    // the station number instead.
                    if (src.OwnUnitType == OwnUnitType.CclinkIe)
                    {
                        t->IOtherUnitNetworkNo = (ushort)src.IOtherUnitNetworkNo;
                        t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                    }
                    else if (src.OwnUnitType == OwnUnitType.Melsecnet)
                    {
                        t->IOtherUnitNetworkNo = (ushort)src.IOtherUnitNetworkNo;
                        t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                    }
                    else if (src.OwnUnitType == OwnUnitType.CclinkField)
                    {
                        t->IOtherUnitNetworkNo = (ushort)src.IOtherUnitNetworkNo;
                        t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                    }
                    else if (src.OwnUnitType == OwnUnitType.Cclink)
                    {
                        t->UiOwnUnitIo = (ushort)src.UiOwnUnitIo;
                        t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                    }
                    else if (src.OwnUnitType == OwnUnitType.Ethernet)
                    {
                        t->IOtherUnitNetworkNo = (ushort)src.IOtherUnitNetworkNo;
                        t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                    }
                    else if (src.OwnUnitType == OwnUnitType.Serial)
                    {
                        t->UiOwnUnitIo = (ushort)src.UiOwnUnitIo;
                        t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                    }
                    else if (src.OwnUnitType == OwnUnitType.InternalEthernet)
                    {
                        // For InternalEthernet the IP address and other-unit type are always
                        // copied. The own station and the other unit's network and station numbers
                        // are copied only when the other unit is Ethernet.
                        IpAddressData tdip;
                        tdip = src.OtherUnitIpAddress;
                        t->ipaddress.ipaddress = tdip.UiIpAddress;
                        t->ipaddress.bEnabled = (sbyte)(tdip.BEnabled == true ? 1 : 0);

                        t->iOtherUnitType = (sbyte)src.OtherUnitType;

                        if (src.OtherUnitType == OtherUnitType.Ethernet)
                        {
                            t->IOwnUnitStationNo = (ushort)src.IOwnUnitStationNo;
                            t->IOtherUnitNetworkNo = (ushort)src.IOtherUnitNetworkNo;
                            t->IOtherUnitStationNo = (ushort)src.IOtherUnitStationNo;
                        }
                    }
                    // Under Other the relay flag is always written. The relay target fields are
                    // filled only when relaying is on; otherwise they keep defaults.
                    t->bRelay = (sbyte)(src.BRelay == true ? 1 : 0);

                    if (src.BRelay == true)
                    {
                        t->DifferentNetworkUnitType = (sbyte)src.DifferentNetworkUnitType;
                        // Cclink and Serial relay targets take an I/O number. CclinkIe, Melsecnet,
                        // CclinkField and Ethernet take a network number. Every relay type takes
                        // the station number.
                        if (src.DifferentNetworkUnitType == DifferentNetworkUnitType.Cclink
                             || src.DifferentNetworkUnitType == DifferentNetworkUnitType.Serial)
                        {
                            t->UiDifferentNetworkUnitIo = (ushort)src.UiDifferentNetworkUnitIo;
                        }
                        else if (src.DifferentNetworkUnitType == DifferentNetworkUnitType.CclinkIe
                                 || src.DifferentNetworkUnitType == DifferentNetworkUnitType.Melsecnet
                                 || src.DifferentNetworkUnitType == DifferentNetworkUnitType.CclinkField
                                 || src.DifferentNetworkUnitType == DifferentNetworkUnitType.Ethernet)
                        {
                            t->IDifferentNetworkUnitNetworkNo = (ushort)src.IDifferentNetworkUnitNetworkNo;
                        }
                        t->IDifferentNetworkUnitStationNo = (ushort)src.IDifferentNetworkUnitStationNo;
                    }
                }
                #endregion

                // Multi-CPU type, PC series and project path are copied from the source whatever
                // the access type is.
                t->eMultiCpuType = (sbyte)src.MultiCpuType;
                t->ePcSeriesType = (sbyte)src.PcSeriesType;

                TextEncode.DataToStructStr(t->szGxProjectPath, src.StrGxProjectPath);
            }

            return t;
        }
        #endregion

        #region バッファからアクセスCPU情報を作成
        /// <summary>
        /// バッファからアクセスCPU構造体を取り出し、
        /// アクセスCPU情報を作成します。
        /// </summary>
        /// <param name="t">アクセスCPU構造体アドレス</param>
        /// <returns>アクセスCPU情報</returns>
        internal static unsafe AccessCpuData ReadAccessCpuData(tagAccessCpuData* t)
        {
            // Mirrors WriteAccessCpuData: a 0 flag means the source was null, so null is returned.
            if (t->Data == 0)
            {
                return null;
            }

            // Every field is read whatever the access type or relay flag is, so fields Write left
            // at their defaults come back as those default values.
            AccessCpuData dest = new AccessCpuData();

            dest.StrAccessCpuName = TextEncode.StructStrToDataStr(t->szAccessCpuName);

            dest.AccessCpuType = (AccessCpuType)t->iAccessCpuType;
            dest.PcSeriesType = (PcSeriesType)t->ePcSeriesType;

            dest.OwnUnitType = (OwnUnitType)t->iOwnUnitType;
            dest.UiOwnUnitIo = t->UiOwnUnitIo;
            dest.IOwnUnitStationNo = t->IOwnUnitStationNo;

            dest.OtherUnitType = (OtherUnitType)t->iOtherUnitType;

            IpAddressData ipAddressData = new IpAddressData();
            // A nonzero enable byte reads as true.
            ipAddressData.UiIpAddress = t->ipaddress.ipaddress;
            ipAddressData.BEnabled = t->ipaddress.bEnabled == 0 ? false : true;
            dest.OtherUnitIpAddress = ipAddressData;

            dest.IOtherUnitNetworkNo = t->IOtherUnitNetworkNo;
            dest.IOtherUnitStationNo = t->IOtherUnitStationNo;

            dest.BRelay = (t->bRelay == 0 ? false : true);
            dest.DifferentNetworkUnitType = (DifferentNetworkUnitType)t->DifferentNetworkUnitType;
            dest.UiDifferentNetworkUnitIo = t->UiDifferentNetworkUnitIo;
            dest.IDifferentNetworkUnitNetworkNo = t->IDifferentNetworkUnitNetworkNo;
            dest.IDifferentNetworkUnitStationNo = t->IDifferentNetworkUnitStationNo;

            dest.MultiCpuType = (MultiCpuType)t->eMultiCpuType;

            dest.StrGxProjectPath = TextEncode.StructStrToDataStr(t->szGxProjectPath);

            return dest;
        }
        #endregion

        #region FTP構造体を作成
        /// <summary>
        /// バッファにFTP構造体を構築します。
        /// </summary>
        /// <param name="t">FTP構造体</param>
        /// <param name="src">FTP情報</param>
        /// <returns>FTP構造体</returns>
        internal static unsafe tagFtpData* WriteFtpData(
            tagFtpData* t, FtpData src)
        {
            // A null source only sets the flag to 0; the string fields and mode are left as they
            // were.
            if (src == null)
            {
                t->Data = 0;
                return t;
            }
            else
            {
                t->Data = 1;
                // Each field is written twice, first from a default FtpData and then from the
                // source; the source value is the one that remains.
                FtpData defSrc = new FtpData();

                TextEncode.DataToStructStr(t->szFtpServerName, defSrc.StrFtpServerName);
                TextEncode.DataToStructStr(t->szLoginUserName, defSrc.StrLoginUserName);
                TextEncode.DataToStructStr(t->szLoginPassword, defSrc.StrLoginPassword);
                TextEncode.DataToStructStr(t->szDirectry, defSrc.StrDirectry);
                t->eFtpModeType = (sbyte)defSrc.FtpModeType;

                TextEncode.DataToStructStr(t->szFtpServerName, src.StrFtpServerName);
                TextEncode.DataToStructStr(t->szLoginUserName, src.StrLoginUserName);
                TextEncode.DataToStructStr(t->szLoginPassword, src.StrLoginPassword);
                TextEncode.DataToStructStr(t->szDirectry, src.StrDirectry);
                t->eFtpModeType = (sbyte)src.FtpModeType;
            }

            return (tagFtpData*)t;
        }
        #endregion

        #region バッファからFTP情報を作成
        /// <summary>
        /// バッファからFTP構造体を取り出し、
        /// FTP情報を作成します。
        /// </summary>
        /// <param name="t">FTP構造体</param>
        /// <returns>FTP情報</returns>
        internal static unsafe FtpData ReadFtpData(tagFtpData* t)
        {
            // A 0 flag gives null, matching a null source passed to WriteFtpData.
            if (t->Data == 0)
            {
                return null;
            }

            FtpData dest = new FtpData();

            dest.StrFtpServerName = TextEncode.StructStrToDataStr(t->szFtpServerName);
            dest.StrLoginUserName = TextEncode.StructStrToDataStr(t->szLoginUserName);
            dest.StrLoginPassword = TextEncode.StructStrToDataStr(t->szLoginPassword);
            dest.StrDirectry = TextEncode.StructStrToDataStr(t->szDirectry);
            dest.FtpModeType = (FtpModeType)t->eFtpModeType;

            return dest;
        }
        #endregion

        #region メール宛先情報→メール宛先構造体構築
        /// <summary>
        /// メール宛先構造体にメール宛先情報を作成します。
        /// </summary>
        /// <param name="t">構造体アドレス</param>
        /// <param name="src">メール情報</param>
        /// <returns>構造体アドレス</returns>
        internal static unsafe tagMailDetailData* WriteMailDetailData(tagMailDetailData* t, MailDetailData src)
        {
            // A null entry stores flag 0 and returns at once. ReadMailDetailData and ReadMailData
            // both treat this slot as empty.
            if (src == null)
            {
                t->Data = 0;
                return t;
            }

            t->Data = 1;

            // Writes the defaults first, then overwrites group name and address from the source.
            MailDetailData defSrc = new MailDetailData();
            TextEncode.DataToStructStr(t->szGroupName, defSrc.StrGroupName);
            TextEncode.DataToStructStr(t->szMailAddress, defSrc.StrMailAddress);
            TextEncode.DataToStructStr(t->szGroupName, src.StrGroupName);
            TextEncode.DataToStructStr(t->szMailAddress, src.StrMailAddress);


            return t;
        }
        #endregion

        #region メール宛先情報生成
        /// <summary>
        /// メール宛先構造体からメール宛先情報を生成する
        /// </summary>
        /// <param name="t">tagメール宛先情報</param>
        /// <returns>メール宛先情報</returns>
        internal static unsafe MailDetailData ReadMailDetailData(tagMailDetailData* t)
        {
            // Returns null for an empty slot, giving the same result as the inline slot loop in
            // ReadMailData.
            if (t->Data == 0)
            {
                return null;
            }

            MailDetailData dest = new MailDetailData();
            dest.StrGroupName = TextEncode.StructStrToDataStr(t->szGroupName);
            dest.StrMailAddress = TextEncode.StructStrToDataStr(t->szMailAddress);

            return dest;
        }
        #endregion

        #region メール情報構造体を作成
        /// <summary>
        /// バッファにメール情報構造体を構築する。
        /// </summary>
        /// <param name="t">メール情報構造体のアドレス</param>
        /// <param name="src">メール情報</param>
        /// <returns>メール情報構造体のアドレス</returns>
        internal static unsafe tagMailData* WriteMailData(
            tagMailData* t, MailData src)
        {
            // Has no presence flag of its own, so the source must not be null. Each detail entry
            // still gets its own flag through WriteMailDetailData.
            int i;

            MailData defSrc = new MailData();
            // The mail structure pointer is reused as a pointer to the first of 16 consecutive
            // detail records. The code relies on those records sitting at the start of
            // tagMailData, and td++ steps by one detail record size.
            tagMailDetailData* td = (tagMailDetailData*)t;
            // Writes 16 entries, so MailDetailDataArray must have at least 16 elements. A null
            // element becomes an empty slot (flag 0).
            for (i = 0; i < 16; i++)
            {
                WriteMailDetailData(td, defSrc.MailDetailDataArray[i]);
                td++;
            }

            // Default pass for the SMTP, authentication and POP fields. These values remain
            // wherever the source pass below skips a field.
            TextEncode.DataToStructStr(t->szSmtpServerName, defSrc.StrSmtpServerName);
            t->iSmtpPortType = (sbyte)defSrc.ISmtpPortType;

            t->iSmtpPortOther = defSrc.ISmtpPortOther;

            TextEncode.DataToStructStr(t->szMailAddress, defSrc.StrMailAddress);
            t->bAuthentication = (sbyte)(defSrc.BAuthentication == true ? 1 : 0);

            t->iAuthenticationType = (sbyte)defSrc.AuthenticationType;

            TextEncode.DataToStructStr(t->szUserName, defSrc.StrUserName);
            TextEncode.DataToStructStr(t->szPassword, defSrc.StrPassword);
            TextEncode.DataToStructStr(t->szPopServerName, defSrc.StrPopServerName);

            t->iPopPortType = (sbyte)defSrc.IPopPortType;

            t->iPopPortOther = defSrc.IPopPortOther;
            // The pointer is reset to the first detail record before the source pass rewrites all
            // 16 slots.
            td = (tagMailDetailData*)t;
            for (i = 0; i < 16; i++)
            {
                WriteMailDetailData(td, src.MailDetailDataArray[i]);
                td++;
            }

            TextEncode.DataToStructStr(t->szSmtpServerName, src.StrSmtpServerName);
            t->iSmtpPortType = (sbyte)src.ISmtpPortType;
            // A custom SMTP port is copied only when the port type is Other; otherwise
            // iSmtpPortOther keeps its default.
            if (src.ISmtpPortType == SmtpPortType.Other)
            {
                t->iSmtpPortOther = src.ISmtpPortOther;
            }
            TextEncode.DataToStructStr(t->szMailAddress, src.StrMailAddress);
            t->bAuthentication = (sbyte)(src.BAuthentication == true ? 1 : 0);
            // Authentication type, user name and password are copied only when authentication is
            // on. POP server and port are copied only for PopBeforSmtp, and the custom POP port
            // only when its type is Other. With authentication off, all of these hold defaults.
            if (src.BAuthentication == true)
            {
                t->iAuthenticationType = (sbyte)src.AuthenticationType;
                TextEncode.DataToStructStr(t->szUserName, src.StrUserName);
                TextEncode.DataToStructStr(t->szPassword, src.StrPassword);
                if (src.AuthenticationType == AuthenticationType.PopBeforSmtp)
                {
                    TextEncode.DataToStructStr(t->szPopServerName, src.StrPopServerName);
                    t->iPopPortType = (sbyte)src.IPopPortType;
                    if (src.IPopPortType == PopPortType.Other)
                    {
                        t->iPopPortOther = src.IPopPortOther;
                    }
                }
            }

            return t;
        }
        #endregion

        #region バッファからメール情報構造体を作成
        /// <summary>
        /// バッファからメール情報構造体を取り出し、
        /// メール情報を作成します。
        /// </summary>
        /// <param name="t">メール情報構造体</param>
        /// <returns>メール情報</returns>
        internal static unsafe MailData ReadMailData(tagMailData* t)
        {
            int i;
            tagMailDetailData* td;
            // Every field is read back whatever the port types and authentication flag are, so
            // fields that the Write pass left at their defaults come back as those defaults.
            MailData dest = new MailData();

            dest.StrSmtpServerName = TextEncode.StructStrToDataStr(t->szSmtpServerName);

            // Walks the same 16 detail records from the start of the structure, using the same
            // layout as WriteMailData.
            td = (tagMailDetailData*)t;
            for (i = 0; i < 16; i++)
            {
                // A 0 flag leaves a null entry; otherwise group name and address are decoded into
                // a new MailDetailData.
                if (td->Data == 0)
                {
                    dest.MailDetailDataArray[i] = null;
                }
                else
                {
                    MailDetailData mmdd;
                    mmdd = new MailDetailData();

                    mmdd.StrGroupName = TextEncode.StructStrToDataStr(td->szGroupName);
                    mmdd.StrMailAddress = TextEncode.StructStrToDataStr(td->szMailAddress);
                    dest.MailDetailDataArray[i] = mmdd;
                }
                td++;
            }

            // The custom SMTP port is read even when the port type is not Other.
            dest.ISmtpPortType = (SmtpPortType)t->iSmtpPortType;
            dest.ISmtpPortOther = t->iSmtpPortOther;

            dest.StrMailAddress = TextEncode.StructStrToDataStr(t->szMailAddress);

            // Nonzero means authentication is on; the credential and POP fields are read either
            // way.
            dest.BAuthentication = t->bAuthentication == 0 ? false : true;

            dest.AuthenticationType = (AuthenticationType)t->iAuthenticationType;
            dest.StrUserName = TextEncode.StructStrToDataStr(t->szUserName);
            dest.StrPassword = TextEncode.StructStrToDataStr(t->szPassword);
            dest.StrPopServerName = TextEncode.StructStrToDataStr(t->szPopServerName);

            dest.IPopPortType = (PopPortType)t->iPopPortType;

            dest.IPopPortOther = t->iPopPortOther;
            return dest;
        }
        #endregion
    }
}
