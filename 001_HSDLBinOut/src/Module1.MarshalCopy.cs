/*
 * Copies settings in both directions between managed settings objects and fixed-layout unmanaged
 * structs reached through pointers. The settings covered are CSV headers, save-file switching
 * timing and save-file naming. Each MarshalCopyToTag first fills the struct with defaults taken
 * from a newly constructed managed object, then overwrites it from the source, so any field the
 * copy skips keeps its default. Each MarshalCopyToSource reads the struct into the object it is
 * given and returns that same object. Booleans are stored as bytes 1 or 0, and any nonzero byte
 * reads back as true.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtilBase;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
	/// <summary>
	/// Resets an extended event condition struct: records its size, clears the enabled byte, and
	/// copies the event name and both monitoring blocks from a newly constructed
	/// ExEventConditionData. It then initializes ten consecutive current-value entries, starting at
	/// CurrentValue.
	/// </summary>
	internal static unsafe void InitializeExEventConditionStruct( tag_EXEVENTCONDITIONSTRUCT* pSrc )
	{
		// nSize holds the struct's byte size as computed by sizeof in this unsafe context.
		pSrc->nSize				= sizeof( tag_EXEVENTCONDITIONSTRUCT );
        pSrc->bEnabled          = 0;

        var _sampleData = new ExEventConditionData();
        MarshalCopy(&pSrc->EventName, _sampleData.EventName);
        ExEventConditionMonitoringTostruct(&pSrc->MonitoringData1, _sampleData.MonitoringData1);
        ExEventConditionMonitoringTostruct(&pSrc->MonitoringData2, _sampleData.MonitoringData2);

        for (int i = 0; i < 10; ++i)
        {
            // CurrentValue is cast to an element pointer, so "+ i" advances by whole entries: i =
            // 3 addresses the fourth entry, not the fourth byte.
            InitExEventConditionCurrentValueData((tag_EXEVENTCONDITIONCURRENTVALUESTRUCT*)pSrc->CurrentValue + i);
        }
	}

    /// <summary>
    /// Writes a logging CSV header into the struct and returns the same pointer. The header text is
    /// written only when the header flag is set; otherwise the default text from initialization
    /// remains. Example: StrHeader1 "A" and StrHeader2 "B" are stored as the single string
    /// "A\r\nB".
    /// </summary>
    internal static unsafe tag_LOGGINGCSVDATASTRUCTEX* MarshalCopyToTag(tag_LOGGINGCSVDATASTRUCTEX* pDst, LoggingCsvData src)
    {
        InitializeCSVLoggingCsvDataStruct(pDst);
        var CsvHeader = src.CsvHeaderData.BCsvHeader ? (byte)1 : (byte)0;
        pDst->CsvHeader = CsvHeader;
        if (CsvHeader != 0)
            MarshalCopy(&pDst->Header, string.Format("{0}\r\n{1}", src.CsvHeaderData.StrHeader1, src.CsvHeaderData.StrHeader2));
        return pDst;
    }

    /// <summary>
    /// When IsCsvHeaderEnabled is false, the struct is ignored and dst receives the defaults of a
    /// new CsvHeaderData. When it is true, the flag comes from the struct and the stored text is
    /// split at its first CRLF. Example: "A\r\nB\r\nC" gives StrHeader1 "A" and StrHeader2
    /// "B\r\nC".
    /// </summary>
    internal static unsafe LoggingCsvData MarshalCopyToSource(tag_LOGGINGCSVDATASTRUCTEX* pSrc, LoggingCsvData dst)
    {
        if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
        {
            var _matchHeader = MarshalToStringLimit(&pSrc->Header);
            var _headerIndex = _matchHeader.IndexOf("\r\n");
            // The flag is taken from the struct before the split, so it keeps the stored value
            // even when the text has no CRLF and falls back to default strings.
            dst.CsvHeaderData.BCsvHeader = (0 == pSrc->CsvHeader) ? false : true;
            if (_headerIndex > -1)
            {
                dst.CsvHeaderData.StrHeader1 = _matchHeader.Substring(0, _headerIndex);
                // The + 2 skips both the carriage return and the line feed of the separator.
                dst.CsvHeaderData.StrHeader2 = _matchHeader.Substring(_headerIndex + 2);
            }else
            {
                // Text without CRLF cannot be split into two lines, so both header strings revert
                // to the defaults of a new CsvHeaderData.
                var _defaultCsvHeader = new CsvHeaderData();
                dst.CsvHeaderData.StrHeader1 = _defaultCsvHeader.StrHeader1;
                dst.CsvHeaderData.StrHeader2 = _defaultCsvHeader.StrHeader2;
            }
        }
        else
        {
            CsvHeaderData _csvHeaderData = new CsvHeaderData();
            dst.CsvHeaderData.BCsvHeader = _csvHeaderData.BCsvHeader;
            dst.CsvHeaderData.StrHeader1 = _csvHeaderData.StrHeader1;
            dst.CsvHeaderData.StrHeader2 = _csvHeaderData.StrHeader2;
        }

        return dst;
    }

    /// <summary>
    /// Puts default values into the logging CSV struct: its size, the default header flag, and the
    /// default two header lines joined by CRLF. MarshalCopyToTag relies on this to give the header
    /// text a value when the flag is off.
    /// </summary>
    internal static unsafe void InitializeCSVLoggingCsvDataStruct(tag_LOGGINGCSVDATASTRUCTEX* pSrc)
    {
        pSrc->nSize = sizeof(tag_LOGGINGCSVDATASTRUCTEX);
        var _defaultCsvHeader = new CsvHeaderData();
        pSrc->CsvHeader = (byte)(_defaultCsvHeader.BCsvHeader ? 1 : 0);
        MarshalCopy(&pSrc->Header, string.Format("{0}\r\n{1}", _defaultCsvHeader.StrHeader1, _defaultCsvHeader.StrHeader2));
    }

    /// <summary>
    /// Event counterpart of the logging CSV copy, with the same rule that the header text is
    /// written only when the flag is set.
    /// </summary>
    internal static unsafe tag_EVENTCSVDATASTRUCTEX* MarshalCopyToTag(tag_EVENTCSVDATASTRUCTEX* pDst, EventCsvData src)
    {
        InitializeCSVEventCsvDataStruct(pDst);
        var CsvHeader = src.CsvHeaderData.BCsvHeader ? (byte)1 : (byte)0;
        pDst->CsvHeader = CsvHeader;
        if (CsvHeader != 0)
            MarshalCopy(&pDst->Header, string.Format("{0}\r\n{1}", src.CsvHeaderData.StrHeader1, src.CsvHeaderData.StrHeader2));
        return pDst;
    }

    /// <summary>
    /// Event counterpart of the logging CSV read. The global IsCsvHeaderEnabled switch decides
    /// between the stored values and the defaults in the same way.
    /// </summary>
    internal static unsafe EventCsvData MarshalCopyToSource(tag_EVENTCSVDATASTRUCTEX* pSrc, EventCsvData dst)
    {
        if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
        {
            var _matchHeader = MarshalToStringLimit(&pSrc->Header);
            var _headerIndex = _matchHeader.IndexOf("\r\n");
            dst.CsvHeaderData.BCsvHeader = (0 == pSrc->CsvHeader) ? false : true;
            if (_headerIndex > -1)
            {
                dst.CsvHeaderData.StrHeader1 = _matchHeader.Substring(0, _headerIndex);
                dst.CsvHeaderData.StrHeader2 = _matchHeader.Substring(_headerIndex + 2);
            }
            else
            {
                var _defaultCsvHeader = new CsvHeaderData();
                dst.CsvHeaderData.StrHeader1 = _defaultCsvHeader.StrHeader1;
                dst.CsvHeaderData.StrHeader2 = _defaultCsvHeader.StrHeader2;
            }
        }
        else
        {
            CsvHeaderData _csvHeaderData = new CsvHeaderData();
            dst.CsvHeaderData.BCsvHeader = _csvHeaderData.BCsvHeader;
            dst.CsvHeaderData.StrHeader1 = _csvHeaderData.StrHeader1;
            dst.CsvHeaderData.StrHeader2 = _csvHeaderData.StrHeader2;
        }

        return dst;
    }

    /// <summary>
    /// Puts default values into the event CSV struct, using the same CRLF-joined default header as
    /// the logging version.
    /// </summary>
    internal static unsafe void InitializeCSVEventCsvDataStruct(tag_EVENTCSVDATASTRUCTEX* pSrc)
    {
        pSrc->nSize = sizeof(tag_EVENTCSVDATASTRUCTEX);
        var _defaultCsvHeader = new CsvHeaderData();
        pSrc->CsvHeader = (byte)(_defaultCsvHeader.BCsvHeader ? 1 : 0);
        MarshalCopy(&pSrc->Header, string.Format("{0}\r\n{1}", _defaultCsvHeader.StrHeader1, _defaultCsvHeader.StrHeader2));
    }

    /// <summary>
    /// Copies logging save-file switching settings into the struct. The date type is written only
    /// when DataManager reports it enabled for this SaveFileNameData; otherwise the default from
    /// initialization remains. All four change-trigger flags are always written.
    /// </summary>
    internal static unsafe tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* MarshalCopyToTag(tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* pDst, LoggingSaveData src)
    {
        InitializeCSVLoggingSaveFileSwitchingTimingStruct(pDst);

		if ( DataManager.GetSaveFileNameDateTypeEnabled( src.SaveFileNameData ) )	{	pDst->SaveFileNameDataType		= ( byte )src.SaveFileNameData.SaveFileNameDateType;		}
        pDst->SaveFileChangingChkLine           = src.BFileChangeLine ? (byte)1 : (byte)0;
        pDst->SaveFileChangingChkFileSize       = src.BFileChangeFileSize ? (byte)1 : (byte)0;
        pDst->SaveFileChangingChkCondition      = src.BFileChangeCondition ? (byte)1 : (byte)0;
        pDst->SaveFileChangingChkTriggerLogging = src.BFileChangeTriggerLogging ? (byte)1 : (byte)0;
        return pDst;
    }

    /// <summary>
    /// Reads the date type byte and casts it to SaveFileNameDateType as it is, whatever its value.
    /// It also reads the four change flags, treating any nonzero byte as true.
    /// </summary>
    internal static unsafe LoggingSaveData MarshalCopyToSource(tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* pSrc, LoggingSaveData dst)
    {
        dst.SaveFileNameData.SaveFileNameDateType = ( SaveFileNameDateType )pSrc->SaveFileNameDataType;

        dst.BFileChangeLine = 0 == pSrc->SaveFileChangingChkLine ? false : true;
        dst.BFileChangeFileSize = 0 == pSrc->SaveFileChangingChkFileSize ? false : true;
        dst.BFileChangeCondition = 0 == pSrc->SaveFileChangingChkCondition ? false : true;
        dst.BFileChangeTriggerLogging = 0 == pSrc->SaveFileChangingChkTriggerLogging ? false : true;

        return dst;
    }

    /// <summary>
    /// Puts the defaults of a new LoggingSaveData into the switching struct, including the
    /// trigger-logging flag that only the logging variant carries.
    /// </summary>
    internal static unsafe void InitializeCSVLoggingSaveFileSwitchingTimingStruct(tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* pSrc)
    {
        pSrc->nSize = sizeof(tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX);

        LoggingSaveData _saveData = new LoggingSaveData();
        pSrc->SaveFileNameDataType = (byte)_saveData.SaveFileNameData.SaveFileNameDateType;

        pSrc->SaveFileChangingChkLine           = (byte)(_saveData.BFileChangeLine ? 1 : 0);
        pSrc->SaveFileChangingChkFileSize       = (byte)(_saveData.BFileChangeFileSize ? 1 : 0);
        pSrc->SaveFileChangingChkCondition      = (byte)(_saveData.BFileChangeCondition ? 1 : 0);
        pSrc->SaveFileChangingChkTriggerLogging = (byte)(_saveData.BFileChangeTriggerLogging ? 1 : 0);
    }

    /// <summary>
    /// Event version of the switching copy. It has three flags and no trigger-logging flag, and it
    /// uses the same conditional rule for the date type.
    /// </summary>
    internal static unsafe tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* MarshalCopyToTag(tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* pDst, EventSaveData src)
    {
        InitializeCSVEventSaveFileSwitchingTimingStruct(pDst);

		if ( DataManager.GetSaveFileNameDateTypeEnabled( src.SaveFileNameData ) )	{	pDst->SaveFileNameDataType		= ( byte )src.SaveFileNameData.SaveFileNameDateType;		}
        pDst->SaveFileChangingChkLine = src.BFileChangeLine ? (byte)1 : (byte)0;
        pDst->SaveFileChangingChkFileSize = src.BFileChangeFileSize ? (byte)1 : (byte)0;
        pDst->SaveFileChangingChkCondition = src.BFileChangeCondition ? (byte)1 : (byte)0;
        return pDst;
    }

    /// <summary>
    /// Reads the event switching struct into dst: the date type cast as it is and three change
    /// flags.
    /// </summary>
    internal static unsafe EventSaveData MarshalCopyToSource(tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* pSrc, EventSaveData dst)
    {
        dst.SaveFileNameData.SaveFileNameDateType = ( SaveFileNameDateType )pSrc->SaveFileNameDataType;

        dst.BFileChangeLine = 0 == pSrc->SaveFileChangingChkLine ? false : true;
        dst.BFileChangeFileSize = 0 == pSrc->SaveFileChangingChkFileSize ? false : true;
        dst.BFileChangeCondition = 0 == pSrc->SaveFileChangingChkCondition ? false : true;

        return dst;
    }

    /// <summary>
    /// Puts the defaults of a new EventSaveData into the event switching struct, for the three
    /// flags its layout carries.
    /// </summary>
    internal static unsafe void InitializeCSVEventSaveFileSwitchingTimingStruct(tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* pSrc)
    {
        pSrc->nSize = sizeof(tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX);

        EventSaveData _saveData = new EventSaveData();
        pSrc->SaveFileNameDataType = (byte)_saveData.SaveFileNameData.SaveFileNameDateType;

        pSrc->SaveFileChangingChkLine = (byte)(_saveData.BFileChangeLine ? 1 : 0);
        pSrc->SaveFileChangingChkFileSize = (byte)(_saveData.BFileChangeFileSize ? 1 : 0);
        pSrc->SaveFileChangingChkCondition = (byte)(_saveData.BFileChangeCondition ? 1 : 0);
    }

	/// <summary>
	/// Fills the save-file name fields from a new SaveFileNameData: the name type, the three add
	/// flags, the format string, and one folder/index pair per entry of the default detail array.
	/// It does not set nSize and always returns 0. MarshalCopyToTag calls it after
	/// InitializeLoggingSaveDataStruct.
	/// </summary>
	internal static unsafe int InitializeCSVLoggingSaveDataStruct( tag_LOGGINGSAVEDATASTRUCTEX* pSrc )
	{
		//  ファイル名生成情報
        var _saveFileNameData = new SaveFileNameData();

        pSrc->SaveFileNameType = (byte)_saveFileNameData.SaveFileNameType;

        pSrc->SaveAddName = _saveFileNameData.BAddName ? (byte)1 : (byte)0;
        pSrc->SaveAddDate = _saveFileNameData.BAddDate ? (byte)1 : (byte)0;
        pSrc->SaveAddTime = _saveFileNameData.BAddTime ? (byte)1 : (byte)0;

        MarshalCopy(&pSrc->SaveFileName, _saveFileNameData.StrSaveFileNameFormat);

        for (int i = 0; i < _saveFileNameData.SaveFileNameDetailDataArray.Length; ++i)
        {
            // A byte of 1 in SaveFolder marks a detail entry as attached, and SaveFileName at the
            // same index holds its device data index.
            pSrc->SaveFileNameDetailData.SaveFolder[i] = (byte)(_saveFileNameData.SaveFileNameDetailDataArray[i].BAttached ? 1 : 0);
            pSrc->SaveFileNameDetailData.SaveFileName[i] = _saveFileNameData.SaveFileNameDetailDataArray[i].IDeviceDataIndex;
        }

		return 0;
	}

    /// <summary>
    /// Overwrites the naming fields according to the name type. Only detail slots 0 and 1 are
    /// touched, so SaveFileNameDetailDataArray must have at least two entries for the non-Simple
    /// path. The method always returns 0.
    /// </summary>
    internal static unsafe int MarshalCopySaveFileNameDataToTag(tag_LOGGINGSAVEDATASTRUCTEX* pDst, SaveFileNameData saveFileNameData, string strFileName)
    {
        pDst->SaveFileNameType = (byte)saveFileNameData.SaveFileNameType;
        // For Simple, only the three add flags are copied and both detail slots are cleared to 0
        // and -1. The format string is not written, so it keeps the value set by the initializer.
        if (saveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
        {
            pDst->SaveAddName = saveFileNameData.BAddName ? (byte)1 : (byte)0;
            pDst->SaveAddDate = saveFileNameData.BAddDate ? (byte)1 : (byte)0;
            pDst->SaveAddTime = saveFileNameData.BAddTime ? (byte)1 : (byte)0;

            pDst->SaveFileNameDetailData.SaveFolder[0] = (byte)0;
            pDst->SaveFileNameDetailData.SaveFolder[1] = (byte)0;
            pDst->SaveFileNameDetailData.SaveFileName[0] = -1;
            pDst->SaveFileNameDetailData.SaveFileName[1] = -1;
        }
        else
        {
            // For any other name type, the format string and detail slots are written, while the
            // add flags keep their earlier values.
            MarshalCopy(&pDst->SaveFileName, saveFileNameData.StrSaveFileNameFormat);
            if (saveFileNameData.SaveFileNameDetailDataArray[0].BAttached)
            {
                // This branch runs only when BAttached is true, so the stored byte here is always
                // 1.
                pDst->SaveFileNameDetailData.SaveFolder[0] = (byte)(saveFileNameData.SaveFileNameDetailDataArray[0].BAttached ? 1 : 0);
                pDst->SaveFileNameDetailData.SaveFileName[0] = saveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex;
            }
            else
            {
                // A slot that is not attached is stored as folder 0 with index -1, the same
                // cleared pair used in the Simple branch.
                pDst->SaveFileNameDetailData.SaveFolder[0] = (byte)0;
                pDst->SaveFileNameDetailData.SaveFileName[0] = -1;
            }

            if (saveFileNameData.SaveFileNameDetailDataArray[1].BAttached)
            {
                pDst->SaveFileNameDetailData.SaveFolder[1] = (byte)(saveFileNameData.SaveFileNameDetailDataArray[1].BAttached ? 1 : 0);
                pDst->SaveFileNameDetailData.SaveFileName[1] = saveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex;
            }
            else
            {
                pDst->SaveFileNameDetailData.SaveFolder[1] = (byte)0;
                pDst->SaveFileNameDetailData.SaveFileName[1] = -1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Shared sequence for logging, event and report save data: base initialization, then default
    /// naming fields, then the copy from the source's SaveFileNameData. Keeping this order matters,
    /// because the copy leaves some fields unwritten and relies on the defaults already being in
    /// place.
    /// </summary>
    internal static unsafe tag_LOGGINGSAVEDATASTRUCTEX* MarshalCopyToTag(tag_LOGGINGSAVEDATASTRUCTEX* pDst, LoggingSaveData src)
    {
        InitializeLoggingSaveDataStruct(pDst);
        InitializeCSVLoggingSaveDataStruct(pDst);
        MarshalCopySaveFileNameDataToTag(pDst, src.SaveFileNameData, src.StrFileName);
        return pDst;
    }

    internal static unsafe tag_LOGGINGSAVEDATASTRUCTEX* MarshalCopyToTag(tag_LOGGINGSAVEDATASTRUCTEX* pDst, EventSaveData src)
    {
        InitializeLoggingSaveDataStruct(pDst);
        InitializeCSVLoggingSaveDataStruct(pDst);
        MarshalCopySaveFileNameDataToTag(pDst, src.SaveFileNameData, src.StrFileName);
        return pDst;
    }

    internal static unsafe tag_LOGGINGSAVEDATASTRUCTEX* MarshalCopyToTag(tag_LOGGINGSAVEDATASTRUCTEX* pDst, ReportSaveData src)
    {
        InitializeLoggingSaveDataStruct(pDst);
        InitializeCSVLoggingSaveDataStruct(pDst);
        MarshalCopySaveFileNameDataToTag(pDst, src.SaveFileNameData, src.StrFileName);
        return pDst;
    }

    /// <summary>
    /// Reads every naming field whatever the name type. This differs from the write path, so a
    /// Simple entry can read back a format string and detail values that were never written for it.
    /// </summary>
    internal static unsafe LoggingSaveData MarshalCopyToSource(tag_LOGGINGSAVEDATASTRUCTEX* pSrc, LoggingSaveData dst)
    {
        int i;

        // ファイル名生成情報
        SaveFileNameData _sourceData = dst.SaveFileNameData;
        _sourceData.SaveFileNameType = (SaveFileNameType)pSrc->SaveFileNameType;

        _sourceData.BAddName = 0 == pSrc->SaveAddName ? false : true;
        _sourceData.BAddDate = 0 == pSrc->SaveAddDate ? false : true;
        _sourceData.BAddTime = 0 == pSrc->SaveAddTime ? false : true;

        _sourceData.StrSaveFileNameFormat = MarshalToStringLimit(&pSrc->SaveFileName);

        // The number of detail entries read comes from nDeviceDataCount in the struct, not from
        // the length of the managed array. A count of 0 leaves the managed detail entries
        // unchanged.
        for (i = 0; i < pSrc->nDeviceDataCount; ++i)
        {
            _sourceData.SaveFileNameDetailDataArray[i].BAttached = 0 == pSrc->SaveFileNameDetailData.SaveFolder[i] ? false : true;
            _sourceData.SaveFileNameDetailDataArray[i].IDeviceDataIndex = pSrc->SaveFileNameDetailData.SaveFileName[i];
        }

        return dst;
    }

    /// <summary>
    /// Same read-back as the LoggingSaveData overload, applied to the SaveFileNameData of an
    /// EventSaveData.
    /// </summary>
    internal static unsafe EventSaveData MarshalCopyToSource(tag_LOGGINGSAVEDATASTRUCTEX* pSrc, EventSaveData dst)
    {
        int i;

        // ファイル名生成情報
        SaveFileNameData _sourceData = dst.SaveFileNameData;
        _sourceData.SaveFileNameType = (SaveFileNameType)pSrc->SaveFileNameType;

        _sourceData.BAddName = 0 == pSrc->SaveAddName ? false : true;
        _sourceData.BAddDate = 0 == pSrc->SaveAddDate ? false : true;
        _sourceData.BAddTime = 0 == pSrc->SaveAddTime ? false : true;

        _sourceData.StrSaveFileNameFormat = MarshalToStringLimit(&pSrc->SaveFileName);

        // As in the logging overload, nDeviceDataCount sets how many entries are read.
        for (i = 0; i < pSrc->nDeviceDataCount; ++i)
        {
            _sourceData.SaveFileNameDetailDataArray[i].BAttached = 0 == pSrc->SaveFileNameDetailData.SaveFolder[i] ? false : true;
            _sourceData.SaveFileNameDetailDataArray[i].IDeviceDataIndex = pSrc->SaveFileNameDetailData.SaveFileName[i];
        }
        return dst;
    }

    /// <summary>
    /// Same read-back, applied to the SaveFileNameData of a ReportSaveData, with the loop bounded
    /// by nDeviceDataCount from the struct.
    /// </summary>
    internal static unsafe ReportSaveData MarshalCopyToSource(tag_LOGGINGSAVEDATASTRUCTEX* pSrc, ReportSaveData dst)
    {
        int i;

        // ファイル名生成情報
        SaveFileNameData _sourceData = dst.SaveFileNameData;
        _sourceData.SaveFileNameType = (SaveFileNameType)pSrc->SaveFileNameType;

        _sourceData.BAddName = 0 == pSrc->SaveAddName ? false : true;
        _sourceData.BAddDate = 0 == pSrc->SaveAddDate ? false : true;
        _sourceData.BAddTime = 0 == pSrc->SaveAddTime ? false : true;

        _sourceData.StrSaveFileNameFormat = MarshalToStringLimit(&pSrc->SaveFileName);

        for (i = 0; i < pSrc->nDeviceDataCount; ++i)
        {
            _sourceData.SaveFileNameDetailDataArray[i].BAttached = 0 == pSrc->SaveFileNameDetailData.SaveFolder[i] ? false : true;
            _sourceData.SaveFileNameDetailDataArray[i].IDeviceDataIndex = pSrc->SaveFileNameDetailData.SaveFileName[i];
        }
        return dst;
    }
}
}
