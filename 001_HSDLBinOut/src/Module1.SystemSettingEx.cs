/*
 * Copies settings between in-memory objects and packed binary records by reading and writing
 * values at fixed byte offsets from raw pointers. Write methods put an int at offset 0 equal to
 * the record's byte length (14, 6152, 394210, 8). Several of them fill each field first from a
 * freshly constructed default object and then overwrite it from the source. Read methods copy
 * fields into the object they are given and return it. The composite methods step through
 * fixed-count slot arrays at a constant stride: 256×806, 64×6152 and 16×8 bytes. Slots with a null
 * object are skipped, but the pointer still advances.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using System;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
	/// <summary>
	/// Reads the interval fields at offsets 2146–2151, then a label for each of 256 device slots,
	/// then trigger data at 208493 and mail content at 208627. Each slot's presence flag sits one
	/// byte before its pointer. For slot i the flag is at 2161 + 806·i, so slot 1 is at 2967 and
	/// slot 255 is at 207691.
	/// </summary>
	internal static unsafe ReportSettingData ReadReportSettingData(ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX* t, ReportSettingData src)
	{
		ReportIntervalData reportIntervalData = src.ReportIntervalData;
		// Unit-type byte at 2146, interval int at 2147 (unaligned, read directly as int),
		// time-unit byte at 2151.
		reportIntervalData.CollectionGeneralUnitType = (CollectionGeneralUnitType)(*((sbyte*)t + 2146));
		reportIntervalData.IIntervalTime = *(int*)((byte*)t + 2147);
		reportIntervalData.IntervalTimeUnitType = (TimeUnitType)(*((sbyte*)t + 2151));
		// The edited interval object is stored back on src so the returned object carries the new
		// values.
		src.ReportIntervalData = reportIntervalData;
		int i = 0;
		ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX* ptr = (ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX*)((byte*)t + 2162);
		do
		{
			if (src.DeviceDataArray[i] != null)
			{
				DeviceData deviceData = src.DeviceDataArray[i];
				// A zero flag byte leaves the slot's existing label relation unchanged. A nonzero
				// flag reads the type byte at ptr and the label name starting at ptr+1.
				if (*((sbyte*)ptr - 1) != 0)
				{
					deviceData.LabelRelationData.LabelRelationType = (LabelRelationType)(*(sbyte*)ptr);
					deviceData.LabelRelationData.StrLabelName = ReadLabelName((LabelNameText*)((byte*)ptr + 1));
				}
				src.DeviceDataArray[i] = deviceData;
			}
			// The index and pointer advance even for null slots, so each slot stays at its fixed
			// position.
			i++;
			ptr = (ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX*)((byte*)ptr + 806);
		}
		while (i < 256);
		src.ReportTriggerData = ReadReportTriggerData((ProjectFileVer2.tag_REPORTTRIGGERDATASTRUCTEX*)((byte*)t + 208493), src.ReportTriggerData);
		ReportTransferData reportTransferData = src.ReportTransferData;
		reportTransferData.MailContentData = FromProjectFile((ProjectFileVer2.tag_MAILDATASTRUCTEX*)((byte*)t + 208627), reportTransferData.MailContentData);
		src.ReportTransferData = reportTransferData;
		return src;
	}

	/// <summary>
	/// Lays out a 14-byte record: a length int of 14, a free-space flag at 4, a type byte at 5, a
	/// percent int at 6 and a size int at 10. The type byte uses 1 for Percent and 2 for Size.
	/// </summary>
	internal static unsafe ProjectFileVer2.tag_CAPACITYSETTINGDATASTRUCT* WriteCapacitySetting(ProjectFileVer2.tag_CAPACITYSETTINGDATASTRUCT* t, CompactFlashData src)
	{
		*(int*)t = 14;
		*((sbyte*)t + 4) = 0;
		*((sbyte*)t + 5) = 0;
		*(int*)((byte*)t + 6) = 0;
		*(int*)((byte*)t + 10) = 0;
		// Defaults fill every field, so fields that src does not set still hold default values.
		CompactFlashData compactFlashData = new CompactFlashData();
		*((sbyte*)t + 4) = (compactFlashData.BFreeSpace ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 5) = (sbyte)compactFlashData.FreeSpaceType;
		*(int*)((byte*)t + 6) = compactFlashData.IPercent;
		*(int*)((byte*)t + 10) = compactFlashData.ISize;
		*((sbyte*)t + 4) = (src.BFreeSpace ? ((sbyte)1) : ((sbyte)0));
		// Only the field that matches the chosen type is overwritten. With BFreeSpace true,
		// Percent and IPercent 20, the bytes become 4=1, 5=1, int@6=20, and int@10 keeps the
		// default ISize.
		if (src.BFreeSpace)
		{
			FreeSpaceType freeSpaceType = src.FreeSpaceType;
			if (freeSpaceType == FreeSpaceType.Percent)
			{
				*((sbyte*)t + 5) = 1;
				*(int*)((byte*)t + 6) = src.IPercent;
			}
			else if (freeSpaceType == FreeSpaceType.Size)
			{
				*((sbyte*)t + 5) = 2;
				*(int*)((byte*)t + 10) = src.ISize;
			}
		}
		return t;
	}

	/// <summary>
	/// Reads the percent and size fields whatever the flag or type says. A type byte other than 1
	/// or 2 leaves src.FreeSpaceType as it was.
	/// </summary>
	internal static unsafe CompactFlashData ReadCapacitySetting(ProjectFileVer2.tag_CAPACITYSETTINGDATASTRUCT* t, CompactFlashData src)
	{
		src.BFreeSpace = ((*((sbyte*)t + 4) != 0) ? true : false);
		switch (*((sbyte*)t + 5))
		{
		case 1:
			src.FreeSpaceType = FreeSpaceType.Percent;
			break;
		case 2:
			src.FreeSpaceType = FreeSpaceType.Size;
			break;
		}
		src.IPercent = *(int*)((byte*)t + 6);
		src.ISize = *(int*)((byte*)t + 10);
		return src;
	}

	/// <summary>
	/// Builds a 6152-byte record. It holds a label flag at 4, the label path at 5, a comment flag
	/// at 2053, the comment project type at 2054, a zero byte at 2055, the Gd2 comment path at 2056
	/// and the Gd1 comment path at 4104. Each path field spans 2048 bytes.
	/// </summary>
	internal static unsafe ProjectFileVer2.tagAccessCpuLabelDataStruct* WriteAccessCpuLabelData(ProjectFileVer2.tagAccessCpuLabelDataStruct* t, AccessCpuLabelRelationData src)
	{
		*(int*)t = 6152;
		*((sbyte*)t + 4) = 0;
		WriteProjectPath((ProjectPathText*)((byte*)t + 5), "");
		*((sbyte*)t + 2053) = 0;
		*((sbyte*)t + 2054) = 0;
		*((sbyte*)t + 2055) = 0;
		WriteProjectPath((ProjectPathText*)((byte*)t + 2056), "");
		// ptr only marks the Gd1 path field at offset 4104. It is not a separate record.
		ProjectFileVer2.tagAccessCpuLabelDataStruct* ptr = (ProjectFileVer2.tagAccessCpuLabelDataStruct*)((byte*)t + 4104);
		WriteProjectPath((ProjectPathText*)ptr, "");
		AccessCpuLabelRelationData accessCpuLabelRelationData = new AccessCpuLabelRelationData();
		*((sbyte*)t + 4) = (accessCpuLabelRelationData.BLabel ? ((sbyte)1) : ((sbyte)0));
		WriteProjectPath((ProjectPathText*)((byte*)t + 5), accessCpuLabelRelationData.StrLabelGd2ProjectPath);
		*((sbyte*)t + 2053) = (accessCpuLabelRelationData.BComment ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 2054) = (sbyte)accessCpuLabelRelationData.CommentProjectType;
		WriteProjectPath((ProjectPathText*)((byte*)t + 2056), accessCpuLabelRelationData.StrCommentGd2ProjectPath);
		WriteProjectPath((ProjectPathText*)ptr, accessCpuLabelRelationData.StrCommentGd1ProjectPath);
		// A null src leaves the record holding defaults only.
		if (src == null)
		{
			return t;
		}
		*((sbyte*)t + 4) = (src.BLabel ? ((sbyte)1) : ((sbyte)0));
		// A path is written only when its flag is set; otherwise the default path written above
		// stays.
		if (src.BLabel)
		{
			WriteProjectPath((ProjectPathText*)((byte*)t + 5), src.StrLabelGd2ProjectPath);
		}
		*((sbyte*)t + 2053) = (src.BComment ? ((sbyte)1) : ((sbyte)0));
		if (src.BComment)
		{
			*((sbyte*)t + 2054) = (sbyte)src.CommentProjectType;
			CommentProjectType commentProjectType = src.CommentProjectType;
			// Only the path field that matches the comment project type is replaced. The other
			// keeps its default.
			if (commentProjectType != CommentProjectType.Gd2)
			{
				if (commentProjectType == CommentProjectType.Gd1)
				{
					WriteProjectPath((ProjectPathText*)ptr, src.StrCommentGd1ProjectPath);
				}
			}
			else
			{
				WriteProjectPath((ProjectPathText*)((byte*)t + 2056), src.StrCommentGd2ProjectPath);
			}
		}
		return t;
	}

	/// <summary>
	/// Reads all three paths whatever the flags are set to. A type byte of 1 maps to Gd1 and 2 to
	/// Gd2; any other value leaves src.CommentProjectType unchanged.
	/// </summary>
	internal static unsafe AccessCpuLabelRelationData ReadAccessCpuLabelData(ProjectFileVer2.tagAccessCpuLabelDataStruct* t, AccessCpuLabelRelationData src)
	{
		src.BLabel = ((*((sbyte*)t + 4) != 0) ? true : false);
		src.StrLabelGd2ProjectPath = ReadProjectPath((ProjectPathText*)((byte*)t + 5));
		src.BComment = ((*((sbyte*)t + 2053) != 0) ? true : false);
		int commentProjectType = *((sbyte*)t + 2054);
		if (commentProjectType != 1)
		{
			if (commentProjectType == 2)
			{
				src.CommentProjectType = CommentProjectType.Gd2;
			}
		}
		else
		{
			src.CommentProjectType = CommentProjectType.Gd1;
		}
		src.StrCommentGd2ProjectPath = ReadProjectPath((ProjectPathText*)((byte*)t + 2056));
		src.StrCommentGd1ProjectPath = ReadProjectPath((ProjectPathText*)((byte*)t + 4104));
		return src;
	}

	/// <summary>
	/// Mail resend flag at offset 4 and resend buffer int at offset 8.
	/// </summary>
	internal static unsafe MailData ReadMailSetting(ProjectFileVer2.tagMailSettingDataStruct* t, MailData src)
	{
		src.BResend = ((*((sbyte*)t + 4) != 0) ? true : false);
		src.IResendBuffer = *(int*)((byte*)t + 8);
		return src;
	}

	/// <summary>
	/// Same layout as the mail record, plus a completion flag in the byte at offset 5.
	/// </summary>
	internal static unsafe FtpCommonData ReadFtpSetting(ProjectFileVer2.tagFTPSettingDataStruct* t, FtpCommonData src)
	{
		src.BResend = ((*((sbyte*)t + 4) != 0) ? true : false);
		src.IResendBuffer = *(int*)((byte*)t + 8);
		src.BComplete = ((*((sbyte*)t + 5) != 0) ? true : false);
		return src;
	}

	/// <summary>
	/// Two flag bytes, recipe at offset 4 and external event at offset 5.
	/// </summary>
	internal static unsafe AccountDetailData ReadAccountDetail(ProjectFileVer2.tagAccountDetailData* t, AccountDetailData src)
	{
		src.BRecipe = ((*((sbyte*)t + 4) != 0) ? true : false);
		src.BExEvent = ((*((sbyte*)t + 5) != 0) ? true : false);
		return src;
	}

	/// <summary>
	/// Writes the whole system record, with the header 394210 at offset 0 and capacity data at
	/// 4–17. It then writes 64 CPU label slots starting at 18, mail at 393746, FTP at 394014 and 16
	/// account slots at 394074, and ends with the operation-mode block at 394202. The CPU slots end
	/// at 18 + 64·6152 = 393746. The account slots end at 394074 + 16·8 = 394202.
	/// </summary>
	internal static unsafe ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* WriteSystemSetting(ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* t, SystemSettingData src)
	{
		*(int*)t = 394210;
		WriteCapacitySetting((ProjectFileVer2.tag_CAPACITYSETTINGDATASTRUCT*)((byte*)t + 4), src.CompactFlashData);
		int i = 0;
		ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)t + 18);
		do
		{
			// A null CPU slot is skipped and its 6152 bytes are left as they were.
			if (src.AccessCpuDataArray[i] != null)
			{
				WriteAccessCpuLabelData((ProjectFileVer2.tagAccessCpuLabelDataStruct*)ptr, src.AccessCpuDataArray[i].AccessCpuLabelRelationData);
			}
			i++;
			ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)ptr + 6152);
		}
		while (i < 64);
		WriteMailSetting((ProjectFileVer2.tagMailSettingDataStruct*)((byte*)t + 393746), src.MailData);
		WriteFtpSetting((ProjectFileVer2.tagFTPSettingDataStruct*)((byte*)t + 394014), src.FtpCommonData);
		// Account slots are written only when authentication is enabled.
		if (src.AccountData.BAuthentication)
		{
			i = 0;
			ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)t + 394074);
			do
			{
				if (src.AccountData.AccountDetailDataArray[i] != null)
				{
					WriteAccountDetail((ProjectFileVer2.tagAccountDetailData*)ptr, src.AccountData.AccountDetailDataArray[i]);
				}
				i++;
				ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)ptr + 8);
			}
			while (i < 16);
		}
		// The operation-mode block is an 8-byte record: length int 8 at 394202 and the
		// external-event flag at 394206. The default value is written first, then overwritten by
		// src.
		OperationModeData operationModeData = src.OperationModeData;
		*(int*)((byte*)t + 394202) = 8;
		OperationModeData operationModeData2 = new OperationModeData();
		*((sbyte*)t + 394202 + 4) = (operationModeData2.BExEventMode ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 394202 + 4) = (operationModeData.BExEventMode ? ((sbyte)1) : ((sbyte)0));
		return t;
	}

	/// <summary>
	/// Reads only the capacity block at offset 4.
	/// </summary>
	internal static unsafe SystemSettingData ReadSystemSettingCapacity(ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* t, SystemSettingData src)
	{
		src.CompactFlashData = ReadCapacitySetting((ProjectFileVer2.tag_CAPACITYSETTINGDATASTRUCT*)((byte*)t + 4), src.CompactFlashData);
		return src;
	}

	/// <summary>
	/// Reads the CPU label slots and the mail, FTP and account fields, using the same offsets as
	/// the writer. The mail, FTP and account fields are read inline rather than through the
	/// single-record readers. Capacity and operation mode are read by the separate methods.
	/// </summary>
	internal static unsafe SystemSettingData ReadSystemSettingDetail(ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* t, SystemSettingData src)
	{
		int i = 0;
		ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)t + 18);
		do
		{
			if (src.AccessCpuDataArray[i] != null)
			{
				src.AccessCpuDataArray[i].AccessCpuLabelRelationData = ReadAccessCpuLabelData((ProjectFileVer2.tagAccessCpuLabelDataStruct*)ptr, src.AccessCpuDataArray[i].AccessCpuLabelRelationData);
			}
			i++;
			ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)ptr + 6152);
		}
		while (i < 64);
		MailData mailData = src.MailData;
		mailData.BResend = ((*((sbyte*)t + 393746 + 4) != 0) ? true : false);
		mailData.IResendBuffer = *(int*)((byte*)t + 393746 + 8);
		src.MailData = mailData;
		FtpCommonData ftpCommonData = src.FtpCommonData;
		ftpCommonData.BResend = ((*((sbyte*)t + 394014 + 4) != 0) ? true : false);
		ftpCommonData.IResendBuffer = *(int*)((byte*)t + 394014 + 8);
		ftpCommonData.BComplete = ((*((sbyte*)t + 394014 + 5) != 0) ? true : false);
		src.FtpCommonData = ftpCommonData;
		if (src.AccountData.BAuthentication)
		{
			i = 0;
			// Starting at 394079, which is 394074 + 5, puts ptr−1 on each slot's recipe flag at +4
			// and ptr on its external-event flag at +5. These match the offsets in
			// ReadAccountDetail.
			ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)t + 394079);
			do
			{
				if (src.AccountData.AccountDetailDataArray[i] != null)
				{
					AccountDetailData accountDetailData = src.AccountData.AccountDetailDataArray[i];
					accountDetailData.BRecipe = ((*((sbyte*)ptr - 1) != 0) ? true : false);
					accountDetailData.BExEvent = ((*(sbyte*)ptr != 0) ? true : false);
					src.AccountData.AccountDetailDataArray[i] = accountDetailData;
				}
				i++;
				ptr = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)((byte*)ptr + 8);
			}
			while (i < 16);
		}
		return src;
	}

	/// <summary>
	/// Offset 394206 is the flag byte just after the 4-byte length at 394202.
	/// </summary>
	internal static unsafe SystemSettingData ReadOperationMode(ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* t, SystemSettingData src)
	{
		OperationModeData operationModeData = src.OperationModeData;
		operationModeData.BExEventMode = ((*((sbyte*)t + 394206) != 0) ? true : false);
		src.OperationModeData = operationModeData;
		return src;
	}

	/// <summary>
	/// Writes a packed network record with no alignment. Each address is a 4-byte value followed by
	/// a one-byte enabled flag. The host name spans 27–58 and the target unit name starts at 65.
	/// Casting the unsigned address to int keeps its bit pattern.
	/// </summary>
	internal static unsafe UnitFileVer1.tagNetworkData* WriteNetworkData(UnitFileVer1.tagNetworkData* t, NetworkData src)
	{
		*(sbyte*)t = (sbyte)src.IpAddressType;
		*(int*)((byte*)t + 1) = (int)src.IpAddress.UiIpAddress;
		*((sbyte*)t + 5) = (src.IpAddress.BEnabled ? ((sbyte)1) : ((sbyte)0));
		*(int*)((byte*)t + 6) = (int)src.SubnetMask.UiIpAddress;
		*((sbyte*)t + 10) = (src.SubnetMask.BEnabled ? ((sbyte)1) : ((sbyte)0));
		*(int*)((byte*)t + 11) = (int)src.DefaultGateway.UiIpAddress;
		*((sbyte*)t + 15) = (src.DefaultGateway.BEnabled ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 16) = (sbyte)src.DnsServerType;
		*(int*)((byte*)t + 17) = (int)src.PrimaryServer.UiIpAddress;
		*((sbyte*)t + 21) = (src.PrimaryServer.BEnabled ? ((sbyte)1) : ((sbyte)0));
		*(int*)((byte*)t + 22) = (int)src.SecondaryServer.UiIpAddress;
		*((sbyte*)t + 26) = (src.SecondaryServer.BEnabled ? ((sbyte)1) : ((sbyte)0));
		WriteShortName((ShortNameText*)((byte*)t + 27), src.StrHostName);
		*((sbyte*)t + 59) = (src.BNetworkDiagnosis ? ((sbyte)1) : ((sbyte)0));
		*(int*)((byte*)t + 60) = src.IInterval;
		*((sbyte*)t + 64) = (sbyte)src.TargetType;
		WriteShortName((ShortNameText*)((byte*)t + 65), src.StrTargetUnit);
		return t;
	}

	/// <summary>
	/// A 4-byte entry: month, week, weekday and a time byte converted by TIMETYPEtoCHAR.
	/// </summary>
	internal static unsafe UnitFileVer1.tagWeekSpecifyData* WriteWeekSpecifyData(UnitFileVer1.tagWeekSpecifyData* t, WeekSpecifyData src)
	{
		*(sbyte*)t = (sbyte)src.MonthType;
		*((sbyte*)t + 1) = (sbyte)src.WeekType;
		*((sbyte*)t + 2) = (sbyte)src.WeekdayType;
		*((sbyte*)t + 3) = CSettingBinary.TIMETYPEtoCHAR((Enum)src.TimeType);
		return t;
	}

	/// <summary>
	/// A 3-byte entry: month, day and the converted time byte.
	/// </summary>
	internal static unsafe UnitFileVer1.tagDateSpecifyData* WriteDateSpecifyData(UnitFileVer1.tagDateSpecifyData* t, DateSpecifyData src)
	{
		*(sbyte*)t = (sbyte)src.MonthType;
		*((sbyte*)t + 1) = (sbyte)src.DayType;
		*((sbyte*)t + 2) = CSettingBinary.TIMETYPEtoCHAR((Enum)src.TimeType);
		return t;
	}

	/// <summary>
	/// Inlines the week-entry layout at offsets 0 and 4 and the date-entry layout at 8 and 11. Only
	/// elements 0 and 1 of each array are written, so both arrays need at least two non-null
	/// entries. The sync settings follow from offset 14, with the time zone as a short at 20 and
	/// the weekday flags at 31–37.
	/// </summary>
	internal static unsafe UnitFileVer1.tagTimeData* WriteTimeData(UnitFileVer1.tagTimeData* t, TimeData src)
	{
		WeekSpecifyData weekSpecifyData = src.WeekSpecifyDataArray[0];
		*(sbyte*)t = (sbyte)weekSpecifyData.MonthType;
		*((sbyte*)t + 1) = (sbyte)weekSpecifyData.WeekType;
		*((sbyte*)t + 2) = (sbyte)weekSpecifyData.WeekdayType;
		*((sbyte*)t + 3) = CSettingBinary.TIMETYPEtoCHAR((Enum)weekSpecifyData.TimeType);
		WeekSpecifyData weekSpecifyData2 = src.WeekSpecifyDataArray[1];
		*((sbyte*)t + 4) = (sbyte)weekSpecifyData2.MonthType;
		*((sbyte*)t + 4 + 1) = (sbyte)weekSpecifyData2.WeekType;
		*((sbyte*)t + 4 + 2) = (sbyte)weekSpecifyData2.WeekdayType;
		*((sbyte*)t + 4 + 3) = CSettingBinary.TIMETYPEtoCHAR((Enum)weekSpecifyData2.TimeType);
		DateSpecifyData dateSpecifyData = src.DateSpecifyDataArray[0];
		*((sbyte*)t + 8) = (sbyte)dateSpecifyData.MonthType;
		*((sbyte*)t + 8 + 1) = (sbyte)dateSpecifyData.DayType;
		*((sbyte*)t + 8 + 2) = CSettingBinary.TIMETYPEtoCHAR((Enum)dateSpecifyData.TimeType);
		DateSpecifyData dateSpecifyData2 = src.DateSpecifyDataArray[1];
		*((sbyte*)t + 11) = (sbyte)dateSpecifyData2.MonthType;
		*((sbyte*)t + 11 + 1) = (sbyte)dateSpecifyData2.DayType;
		*((sbyte*)t + 11 + 2) = CSettingBinary.TIMETYPEtoCHAR((Enum)dateSpecifyData2.TimeType);
		*((sbyte*)t + 14) = (sbyte)src.SynchronousType;
		*(int*)((byte*)t + 15) = (int)src.SntpAddress.UiIpAddress;
		*((sbyte*)t + 19) = (src.SntpAddress.BEnabled ? ((sbyte)1) : ((sbyte)0));
		*(short*)((byte*)t + 20) = (short)src.TimeZoneType;
		*((sbyte*)t + 22) = (src.BSummerTime ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 23) = (sbyte)src.SummerTimeType;
		*((sbyte*)t + 24) = (sbyte)src.SynchronousTimingType;
		*(int*)((byte*)t + 25) = src.IInterval;
		*((sbyte*)t + 29) = (sbyte)src.HourType;
		*((sbyte*)t + 30) = (sbyte)src.MinuteType;
		*((sbyte*)t + 31) = (src.BMonday ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 32) = (src.BTuesday ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 33) = (src.BWednesday ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 34) = (src.BThursday ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 35) = (src.BFriday ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 36) = (src.BSaturday ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 37) = (src.BSunday ? ((sbyte)1) : ((sbyte)0));
		return t;
	}

	/// <summary>
	/// A null src writes only the presence byte 0 at offset 0 and leaves the rest of the record
	/// untouched.
	/// </summary>
	internal static unsafe UnitFileVer1.tagAccessCpuData* WriteAccessCpuData(UnitFileVer1.tagAccessCpuData* t, AccessCpuData src)
	{
		if (src == null)
		{
			*(sbyte*)t = 0;
			return t;
		}
		*(sbyte*)t = 1;
		// The name takes offsets 1–32. The unit fields follow from 33: network and station numbers
		// as shorts, and the other unit's address as an int plus an enabled byte at 41–45.
		WriteShortName((ShortNameText*)((byte*)t + 1), src.StrAccessCpuName);
		*((sbyte*)t + 33) = (sbyte)src.AccessCpuType;
		*((sbyte*)t + 34) = (sbyte)src.PcSeriesType;
		*((sbyte*)t + 35) = (sbyte)src.OwnUnitType;
		*(short*)((byte*)t + 36) = (short)src.UiOwnUnitIo;
		*(short*)((byte*)t + 38) = (short)src.IOwnUnitStationNo;
		*((sbyte*)t + 40) = (sbyte)src.OtherUnitType;
		*(int*)((byte*)t + 41) = (int)src.OtherUnitIpAddress.UiIpAddress;
		*((sbyte*)t + 45) = (src.OtherUnitIpAddress.BEnabled ? ((sbyte)1) : ((sbyte)0));
		*(short*)((byte*)t + 46) = (short)src.IOtherUnitNetworkNo;
		*(short*)((byte*)t + 48) = (short)src.IOtherUnitStationNo;
		*((sbyte*)t + 50) = (src.BRelay ? ((sbyte)1) : ((sbyte)0));
		*((sbyte*)t + 51) = (sbyte)src.DifferentNetworkUnitType;
		*(short*)((byte*)t + 52) = (short)src.UiDifferentNetworkUnitIo;
		*(short*)((byte*)t + 54) = (short)src.IDifferentNetworkUnitNetworkNo;
		*(short*)((byte*)t + 56) = (short)src.IDifferentNetworkUnitStationNo;
		*((sbyte*)t + 58) = (sbyte)src.MultiCpuType;
		return t;
	}
}
}
