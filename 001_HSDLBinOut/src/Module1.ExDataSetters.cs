/*
 * Fills fixed-layout unmanaged structures, reached through raw pointers, with settings for the
 * binary output: event-condition device reads, CSV header text, save-file switching, save-file
 * naming and mail-subject elements. Most settings come in pairs. A one-argument setter stamps the
 * record's iBinType code and defaults taken from a newly constructed data object. An overload that
 * takes a source object calls it first, overwrites fields from that source, and returns the same
 * pointer. File naming runs from setLoggingSaveFile into either a flag-based path or a
 * format-string parser; both write a text form to chFileFormat and a list of name-config entries
 * starting at byte offset 80, ended by an entry whose bType is 0.
 */
using System;
using System.Resources;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Runtime.InteropServices ;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    internal unsafe partial class Module1
    {
        //*************************************************************************************************/
        //機能           : ファイル格納用 共通イベント条件解析集合
        //引数           : stPRM			/格納先構造体
        //戻り値          :
        //作成日         : 2007/04/19    新規作成
        //更新日         :
        //備考           :
        //*************************************************************************************************/
        internal static void setExEventConditionDeviceBatchReadData(tag_EXEVENTCONDITIONDEVICEBATCHREADSTRUCT* stPRM)
        {
            // Only a default-constructed instance is read, so the device head and range count
            // written below come from that type's constructor, not from caller data.
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.ExEventConditionDeviceBatchReadData exEventConditionDeviceBatchReadData = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.ExEventConditionDeviceBatchReadData();
            stPRM->iBinType = 23;
            (*stPRM).bEventRangeUseType = 0;		/* 発生範囲使用方法	*/
            // The device head string goes to asciicpy with the address of the first chDeviceHead
            // element. The following (Int16) cast does no range check in an unchecked context, so
            // a Count of 40000 would be stored as -25536.
            asciicpy(&((*stPRM).stTargetDeviceData.chDeviceHead[0]), exEventConditionDeviceBatchReadData.ExDeviceInfo.DeviceHead);
            (*stPRM).sEventRangeDataCnt = (Int16)exEventConditionDeviceBatchReadData.Count;
        }
        //*************************************************************************************************/
        //機能           : ファイル格納用 ロギング書式データ集合
        //引数           : stPRM			/格納先構造体
        //戻り値         :
        //作成日         : 2007/04/19    新規作成
        //更新日         : 2007/06/19    CSVデータ解析情報集合テーブル対応。
        //更新日         :               コメント読み込み追加。
        //更新日         : 2007/07/19	  ADD上位ファイルフォーマットVer0.10→Ver0.12への対応。
        //備考           :
        //*************************************************************************************************/
        internal static tag_LOGGINGCSVDATASTRUCTEX* setLoggingCsvInfoData(tag_LOGGINGCSVDATASTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingCsvData src)
        {
            // Writes the type code and default header first, so any field the source does not
            // override keeps the value from the one-argument overload.
            setLoggingCsvInfoData(stPRM);
            (*stPRM).bCsvHeader = System.Convert.ToSByte(src.CsvHeaderData.BCsvHeader ? 1 : 0);
            // The header text is rewritten only when the source enables the header; when it is
            // disabled, chHeader keeps the default text written by the call above while bCsvHeader
            // is 0.
            if ((*stPRM).bCsvHeader > 0)
            {
                // The two header lines are joined with CR LF into one string before going to
                // asciicpy at the start of chHeader, e.g. A,B and x,y become A,B then CR LF then
                // x,y.
                asciicpy(&((*stPRM).chHeader[0]), src.CsvHeaderData.StrHeader1 + "\r\n" + src.CsvHeaderData.StrHeader2);
            }
            // Returns the pointer it was given so the call can be used inline.
            return stPRM;
        }
        /// <summary>
        /// Default setter: the source-taking overload relies on this running first to set the type
        /// code and a defined header flag and text from a fresh CsvHeaderData.
        /// </summary>
        internal static void setLoggingCsvInfoData(tag_LOGGINGCSVDATASTRUCTEX* stPRM)
        {
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.CsvHeaderData csvHeaderData = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.CsvHeaderData();
            // Type code 4103 is shared with the event CSV default setter below; the value stands
            // as given.
            stPRM->iBinType = 4103;
            (*stPRM).bCsvHeader = System.Convert.ToSByte(csvHeaderData.BCsvHeader ? 1 : 0);   // add 07/07/19
             // The header text is written regardless of the flag, unlike the overload, which only
             // rewrites it when the flag is set.
             asciicpy(&((*stPRM).chHeader[0]), csvHeaderData.StrHeader1 + "\r\n" + csvHeaderData.StrHeader2);
        }
        //*************************************************************************************************/
        //機能           : ファイル格納用 イベントCSVデータ解析情報データ集合 未使用
        //引数           : stPRM			/格納先構造体
        //戻り値         :
        //作成日         : 2007/12/25
        //備考           :
        //*************************************************************************************************/
        internal static tag_EVENTCSVDATASTRUCTEX* SetEventCsvInfoData(tag_EVENTCSVDATASTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventCsvData src)
        {
            // Same two-step pattern as the logging CSV setter: defaults first, then the source's
            // header flag and, if set, its two joined header lines.
            SetEventCsvInfoData(stPRM);
            (*stPRM).bCsvHeader = System.Convert.ToSByte(src.CsvHeaderData.BCsvHeader ? 1 : 0);
            if ((*stPRM).bCsvHeader > 0)
            {
                asciicpy(&((*stPRM).chHeader[0]), src.CsvHeaderData.StrHeader1 + "\r\n" + src.CsvHeaderData.StrHeader2);
            }
            return stPRM;
        }
        /// <summary>
        /// The body matches the logging CSV default setter, including type code 4103; only the
        /// pointer type being filled differs.
        /// </summary>
        internal static void SetEventCsvInfoData(tag_EVENTCSVDATASTRUCTEX* stPRM)
        {
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.CsvHeaderData csvHeaderData = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.CsvHeaderData();
            stPRM->iBinType = 4103;
            (*stPRM).bCsvHeader = System.Convert.ToSByte(csvHeaderData.BCsvHeader ? 1 : 0);
             asciicpy(&((*stPRM).chHeader[0]), csvHeaderData.StrHeader1 + "\r\n" + csvHeaderData.StrHeader2);
        }

        //*************************************************************************************************/
        /// <summary>
        /// 機能：ファイル格納用　ロギングファイル切り替わりタイミングデータ集合／保存のみ
        /// </summary>
        /// <param name="stPRM">格納先構造体</param>
        /// <returns></returns>
        /// <remarks>
        /// <para>
        /// 作成日：07/07/19/10:56 ファイル切り替わりタイミングで使用する構造体作成。
        /// 変更日：
        /// <para>
        /// </para>
        /// </remarks>
        internal static tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* setLoggingSaveFileSwitingTimingData(tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData src)
        {
            // Defaults first, so bFileNameAdd keeps the value from a default LoggingSaveData
            // unless the check below lets the source's value through.
            setLoggingSaveFileSwitingTimingData(stPRM);
            // The date type is copied only when DataManager.GetSaveFileNameDateTypeEnabled accepts
            // the source's name data; Convert.ToSByte throws OverflowException for a value outside
            // -128..127 instead of wrapping.
            if (DataManager.GetSaveFileNameDateTypeEnabled(src.SaveFileNameData))
            {
                (*stPRM).bFileNameAdd = System.Convert.ToSByte(src.SaveFileNameData.SaveFileNameDateType);	/*  0:試験名+日付 1:日付	*/
            }
            (*stPRM).bFileChangeLine = Convert.ToSByte(src.BFileChangeLine ? 1 : 0);	    /* 行数での切り替え	*/
            (*stPRM).bFileChangeFileSize = Convert.ToSByte(src.BFileChangeFileSize ? 1 : 0);	/* ファイルサイズでの切り替え	*/
            (*stPRM).bFileChangeCondition = Convert.ToSByte(src.BFileChangeCondition ? 1 : 0);/* ファイル保存の切替え毎に条件をリセットするか */
            (*stPRM).bFileChangeTriggerLogging = Convert.ToSByte(src.BFileChangeTriggerLogging ? 1 : 0);  /* トリガーロギングのイベント発生時にファイルを変えるかどうか */
            // By here the four switching flags reflect the source as 0 or 1, while bFileNameAdd
            // may still hold the default from the call at the top.
            return stPRM;
        }
        /// <summary>
        /// Default setter for the logging switching record: type code 9 and every field from a new
        /// LoggingSaveData, including bFileChangeTriggerLogging, which the event variant does not
        /// have.
        /// </summary>
        internal static void setLoggingSaveFileSwitingTimingData(tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX* stPRM)
        {
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData loggingSaveData = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData();
            // The flags become 0 or 1 through the conditional, so bool values are never passed to
            // Convert.ToSByte directly.
            stPRM->iBinType = 9;
            (*stPRM).bFileNameAdd = Convert.ToSByte(loggingSaveData.SaveFileNameData.SaveFileNameDateType);    	//  0:試験名+日付 1:日付
            (*stPRM).bFileChangeLine = Convert.ToSByte(loggingSaveData.BFileChangeLine ? 1 : 0);				//07/07/19
            (*stPRM).bFileChangeFileSize = Convert.ToSByte(loggingSaveData.BFileChangeFileSize ? 1 : 0);		//07/07/19
            (*stPRM).bFileChangeCondition = Convert.ToSByte(loggingSaveData.BFileChangeCondition ? 1 : 0);		//07/07/19
            (*stPRM).bFileChangeTriggerLogging = Convert.ToSByte(loggingSaveData.BFileChangeTriggerLogging ? 1 : 0);  /* トリガーロギングのイベント発生時にファイルを変えるかどうか */
        }

        //*************************************************************************************************/
        /// <summary>
        /// 機能：ファイル格納用　イベントファイル切り替わりタイミングデータ集合／保存のみ  // ADD 07/08/17
        /// </summary>
        /// <param name="stPRM">格納先構造体</param>
        /// <returns></returns>
        /// <remarks>
        /// <para>
        /// 作成日：07/08/17 ロギング情報追加ファイル切り替わりタイミングで使用する構造体作成。
        /// 変更日：
        /// <para>
        /// </para>
        /// </remarks>
        internal static tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* SetEventSaveFileSwitingTimingData(tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData src)
        {
            // Mirrors the logging switching setter for event save data, with three switching flags
            // instead of four.
            SetEventSaveFileSwitingTimingData(stPRM);
            // Same gate as the logging variant: the source's date type replaces the default only
            // when the DataManager check passes.
            if (DataManager.GetSaveFileNameDateTypeEnabled(src.SaveFileNameData))
            {
                stPRM->bFileNameAdd = System.Convert.ToSByte(src.SaveFileNameData.SaveFileNameDateType);	/*  0:試験名+日付 1:日付	*/
            }
            // These three flags are copied unconditionally, whatever the date-type check decided.
            stPRM->bFileChangeLine = Convert.ToSByte(src.BFileChangeLine ? 1 : 0);	    /* 行数での切り替え	*/
            stPRM->bFileChangeFileSize = Convert.ToSByte(src.BFileChangeFileSize ? 1 : 0);	/* ファイルサイズでの切り替え	*/
            stPRM->bFileChangeCondition = Convert.ToSByte(src.BFileChangeCondition ? 1 : 0);/* ファイル保存の切替え毎に条件をリセットするか */
            return stPRM;
        }
        /// <summary>
        /// Default setter for the event switching record: type code 8 and every field from a new
        /// EventSaveData; the source-taking overload calls it first.
        /// </summary>
        internal static void SetEventSaveFileSwitingTimingData(tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX* stPRM)
        {
            GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData eventSaveData = new GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData();
            stPRM->iBinType = 8;
            (*stPRM).bFileNameAdd = Convert.ToSByte(eventSaveData.SaveFileNameData.SaveFileNameDateType);    	//  0:試験名+日付 1:日付
            (*stPRM).bFileChangeLine = Convert.ToSByte(eventSaveData.BFileChangeLine ? 1 : 0);				//07/07/19
            (*stPRM).bFileChangeFileSize = Convert.ToSByte(eventSaveData.BFileChangeFileSize ? 1 : 0);		//07/07/19
            (*stPRM).bFileChangeCondition = Convert.ToSByte(eventSaveData.BFileChangeCondition ? 1 : 0);		//07/07/19
        }

        //*************************************************************************************************/
        //機能           : ファイル格納用 共通 装置名定義　データ集合
        //引数           : stPRM			/格納先構造体
        //戻り値          :
        //作成日         : 2007/07/11
        //備考           :
        //*************************************************************************************************/
        // blank
        internal static int setNameConfingData_NAMECONFIG_BLANK(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 0;
            (*stPRM).sLen = 0;
            *((sbyte*)stPRM + 2) = 0;
            // Each name-config setter returns 0 and writes three bytes: bType, sLen and the byte
            // at offset 2. A bType of 0, as here, is what the file-name writers use to end an
            // entry list.
            return 0;
        }
        // YYYY
        internal static int setNameConfingData_NAMECONFIG_TESTNAME(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 1;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            // bType 1 with length 4 is the pair the format parser writes for the YYYY token; the
            // next setter writes bType 1 with length 2, the pair written for YY.
            return 0;
        }
        // YY
        internal static int setNameConfingData_NAMECONFIG_PARTNUMNAME(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 1;
            (*stPRM).sLen = 2;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        // MM
        internal static int setNameConfingData_NAMECONFIG_INSPECTNAME(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 2;
            (*stPRM).sLen = 2;
            *((sbyte*)stPRM + 2) = 0;
            // The setters from here follow the parser's token table: MM is 2, DD is 3, ddd is 4
            // with length 3, hh is 5, mm is 6 and ss is 7.
            return 0;
        }
        // DD
        internal static int setNameConfingData_NAMECONFIG_TRIALNAME(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 3;
            (*stPRM).sLen = 2;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        // ddd
        internal static int setNameConfingData_NAMECONFIG_SPECIE(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 4;
            (*stPRM).sLen = 3;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        // hh
        internal static int setNameConfingData_NAMECONFIG_TYPENO(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 5;
            (*stPRM).sLen = 2;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        // mm
        internal static int setNameConfingData_NAMECONFIG_STATIONNO(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 6;
            (*stPRM).sLen = 2;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        // ss
        internal static int setNameConfingData_NAMECONFIG_INSPECTORNAME(tag_NAMECONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 7;
            (*stPRM).sLen = 2;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        // <DATAn>
        internal static int setNameConfingData_NAMECONFIG_MINRELATION(tag_NAMECONFINGDATASTRUCT* stPRM, int index)
        {
            (*stPRM).bType = 8;
            (*stPRM).sLen = 7;
            *((sbyte*)stPRM + 2) = (sbyte)index;
            // The slot index goes into the byte at offset 2. The parser distinguishes <DATA1> and
            // <DATA2> by setting chReserve to 0 or 1, and length 7 matches the seven characters of
            // either token.
            return 0;
        }
        // 文字列定義
        internal static int setNameConfingData_NAMECONFIG_SETSTRING(tag_NAMECONFINGDATASTRUCT* stPRM, string setString)
        {
            (*stPRM).bType = unchecked((sbyte)255);
            (*stPRM).sLen = (sbyte)setString.Length;
            *((sbyte*)stPRM + 2) = 0;
            // Only type 255 (stored as -1 in the sbyte) and the string's length are written; the
            // characters themselves are not placed in the entry. A length over 127 does not fit,
            // and in an unchecked context 200 becomes -56.
            return 0;
        }
        //*************************************************************************************************/
        //機能           : ファイル格納用　ロギング保存形式データ集合
        //引数           : stPRM			/格納先構造体
        //戻り値          :
        //作成日         : 2007/07/11
        //備考           :
        //*************************************************************************************************/
        internal static tag_LOGGINGSAVEDATASTRUCTEX* setLoggingSaveData(tag_LOGGINGSAVEDATASTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.LoggingSaveData src)
        {
            // The fixed part is filled through setLoggingSaveDataInfoData before the name fields,
            // so the naming data from setLoggingSaveFile is written last.
            setLoggingSaveDataInfoData(stPRM);
            setLoggingSaveFile(stPRM, src.SaveFileNameData, src.StrFileName) ;
            return stPRM;
        }
        /// <summary>
        /// Event save data is stored in the same logging save record layout, using identical steps.
        /// </summary>
        internal static tag_LOGGINGSAVEDATASTRUCTEX* setLoggingSaveData(tag_LOGGINGSAVEDATASTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.EventSaveData src)
        {
            setLoggingSaveDataInfoData(stPRM);
            setLoggingSaveFile(stPRM, src.SaveFileNameData, src.StrFileName);
            return stPRM;
        }
        /// <summary>
        /// Report save data likewise reuses the logging save record; only the source type differs.
        /// </summary>
        internal static tag_LOGGINGSAVEDATASTRUCTEX* setLoggingSaveData(tag_LOGGINGSAVEDATASTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.ReportSaveData src)
        {
            setLoggingSaveDataInfoData(stPRM);
            setLoggingSaveFile(stPRM, src.SaveFileNameData, src.StrFileName);
            return stPRM; 
        }

        /// <summary>
        /// Chooses the naming path from SaveFileNameType. Simple builds both the text form and the
        /// entry list from three flags, and any other type uses the format string. Returns 0 on
        /// every path.
        /// </summary>
        internal static int setLoggingSaveFile(tag_LOGGINGSAVEDATASTRUCTEX* stPRM, GalleRex.QD81DL96.HSDLUtil.Data.Detail.SaveFileNameData saveFileNameData, string strFileName)
        {
            // In simple mode an empty name is passed when BAddName is off, so StrFileName is
            // ignored. Data slots are not used here, which is why iD1 and iD2 are set to -1.
            if (saveFileNameData.SaveFileNameType == GalleRex.QD81DL96.HSDLUtil.Data.Common.SaveFileNameType.Simple)
            {
                // 文字列
                setFileNameFormat(stPRM,
                    saveFileNameData.BAddName,
                    saveFileNameData.BAddDate,
                    saveFileNameData.BAddTime,
                    saveFileNameData.BAddName ? strFileName : "");
                (*stPRM).iD1 = -1;
                (*stPRM).iD2 = -1;

                // 割込トリガー時
                setInterruptFileNameHead(stPRM,
                    saveFileNameData.BAddName,
                    saveFileNameData.BAddDate,
                    saveFileNameData.BAddTime,
                     saveFileNameData.BAddName ? strFileName : "");

            }
            else
            {
                // Formatに"<DATA1><DATA2><YYYY>"等があるか判断。
                string strSaveFileNameFormat = saveFileNameData.StrSaveFileNameFormat.Replace("\"", "");
                // Quotes are stripped for the stored text form, but the parser below receives the
                // original string so it can still tell quoted literals from tokens. A format of
                // "LOG"YYYY (quotes included) is stored as LOGYYYY but parsed as a literal of
                // length 3 followed by a year entry.
                asciicpy(&((*stPRM).chFileFormat[0]), strSaveFileNameFormat);

                // Elements 0 and 1 of SaveFileNameDetailDataArray supply the two data slots, so
                // the array must hold at least two entries; a detached slot is recorded as -1.
                if (saveFileNameData.SaveFileNameDetailDataArray[0].BAttached)
                {
                    (*stPRM).iD1 = saveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex;
                }
                else
                {
                    (*stPRM).iD1 = -1;
                }
                if (saveFileNameData.SaveFileNameDetailDataArray[1].BAttached)
                {
                    (*stPRM).iD2 = saveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex;
                }
                else
                {
                    (*stPRM).iD2 = -1;
                }
                // 割込トリガー時
                setInterruptFileNameHead(stPRM, saveFileNameData.StrSaveFileNameFormat);
            }
            return 0;
        }


        // ファイル名を文字列にして格納
        internal static int setFileNameFormat(tag_LOGGINGSAVEDATASTRUCTEX* stPRM,
            System.Boolean bAddName,
            System.Boolean bAddDate,
            System.Boolean bAddTime,
            string strFileName)
        {
            // 割込トリガー時にファイル名を文字列にして解析済みファイル名と渡す。
            string strFileNameHead;
            // Builds the text form from the three flags, each part followed by an underscore, then
            // drops the last character. E.g. name Test with date and time gives
            // Test_YYYYMMDD_hhmmss_ and then Test_YYYYMMDD_hhmmss.
            strFileNameHead = "";
            if (bAddName)
            {
                strFileNameHead = strFileNameHead + strFileName;
                strFileNameHead = strFileNameHead + "_";
            }
            if (bAddDate)
            {
                strFileNameHead = strFileNameHead + "YYYYMMDD_";
            }
            if (bAddTime)
            {
                strFileNameHead = strFileNameHead + "hhmmss_";
            }
            // The trim runs only when at least one part was added; with all flags false the string
            // is empty, and Substring(0, -1) would throw ArgumentOutOfRangeException.
            if (bAddName || bAddDate || bAddTime)
            {
                int iLen;
                iLen = strFileNameHead.Length;
                strFileNameHead = strFileNameHead.Substring(0, iLen - 1);
            }
            // Only the text form is written here; the entry list for the same flags comes from
            // setInterruptFileNameHead, and both must describe the same parts in the same order.
            asciicpy(&((*stPRM).chFileFormat[0]), strFileNameHead);
            return 0;
        }

        // 割込トリガー時
        internal static int setInterruptFileNameHead(tag_LOGGINGSAVEDATASTRUCTEX* stPRM,
            System.Boolean bAddName,
            System.Boolean bAddDate,
            System.Boolean bAddTime,
            string strFileName)
        {
            // Writes the entry list at byte offset 80 that matches setFileNameFormat's text, with
            // iIndex counting 8-byte entries. Each enabled part ends with a literal underscore
            // entry of length 1.
            int iIndex = 0;
 

            // The name takes entries 0 and 1: a literal with the name's length, then a literal
            // underscore. As in the string setter, only lengths are stored, and a name over 127
            // characters wraps in the sbyte cast.
            if (bAddName)
            {
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + 0 * 8)).bType = unchecked((sbyte)255);
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + 0 * 8)).sLen = (sbyte)strFileName.Length;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + 0 * 8)).chReserve = 0;

                string strData = "_";
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + 1 * 8)).bType = unchecked((sbyte)255);
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + 1 * 8)).sLen = (sbyte)strData.Length;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + 1 * 8)).chReserve = 0;
                // iIndex is assigned rather than incremented because the name block can only start
                // at entry 0.
                iIndex = 2 ;
            }
            // The date block adds year (type 1, length 4), month (type 2) and day (type 3), then
            // an underscore: four entries in all.
            if (bAddDate)
            {
                // YYYYMMDD
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 1;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 4;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 2;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 2;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 3;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 2;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
                // "_"
                string strData = "_";
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = unchecked((sbyte)255);
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = (sbyte)strData.Length;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
            }
            // The time block adds hour (type 5), minutes (type 6) and seconds (type 7), then an
            // underscore: again four entries.
            if (bAddTime)
            {
                // hhmmss
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 5;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 2;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 6;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 2;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 7;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 2;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
                // "_"
                string strData = "_";
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = unchecked((sbyte)255);
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = (sbyte)strData.Length;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex ++;
            }
            // Steps back over the last underscore entry and zeroes it so it becomes the
            // terminator. With all three flags, the name fills entries 0-1, the date 2-5 and the
            // time 6-9; iIndex reaches 10, drops to 9, and entry 9 becomes the end marker.
            if (bAddName || bAddDate || bAddTime)
            {
                // 最後の"_"を消す
                iIndex --;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 0;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 0;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                *((sbyte*)stPRM + iIndex * 9 + 80 + 3) = (sbyte)0;
            }
            (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 0;
            (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 0;
            (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;

            // With no flag set, the unconditional zeroing above makes entry 0 the terminator, so
            // the list is empty.
            return 0;
        }
        // end 07/07/19

        // 割込トリガー時
        internal static int setInterruptFileNameHead(tag_LOGGINGSAVEDATASTRUCTEX* stPRM, string strFormat)
        {
            // Parses a format string into the entry list at byte offset 80, moving the pointer one
            // entry per item. iIndex moves with the pointer so the writes after the loop, which
            // use offset 80 + iIndex * 8, land on the next free entry.
            tag_NAMECONFINGDATASTRUCT* pstConfigFileNameData = (tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80);
            // strString collects literal characters until a token or the end of input flushes them
            // as one literal entry.
            string strString = "";
            int iIndex = 0;
            // bToken is true between a pair of double quotes; inside them every character is
            // literal, even one that spells a token.
            bool bToken = false ;
            string strLocalFormat= strFormat ;

            // This check matters because the do-while reads the first character before testing the
            // length; an empty format yields only a terminator at entry 0.
            if (strFormat.Length > 0)
            {
                do
                {
                    // Each quote is consumed and flips the mode without adding to the literal
                    // text, so two quotes in a row add nothing.
                    if (strLocalFormat.StartsWith("\""))
                    {
                        strLocalFormat = strLocalFormat.Substring(1);
                        bToken = !bToken;
                    }
                    else if (bToken)
                    {
                        strString = strString + strLocalFormat[0];
                        strLocalFormat = strLocalFormat.Substring(1);
                    }
                    else
                    {
                        // YYYYを検索
                        bool bYearC = strLocalFormat.StartsWith("YYYY");

                        // YYを検索
                        bool bYearS = strLocalFormat.StartsWith("YY");

                        // MMを検索
                        bool bMonth = strLocalFormat.StartsWith("MM");

                        // DDを検索
                        bool bDay = strLocalFormat.StartsWith("DD");

                        // dddを検索
                        bool bWeek = strLocalFormat.StartsWith("ddd");

                        // hhを検索
                        bool bHour = strLocalFormat.StartsWith("hh");

                        // mmを検索
                        bool bMinutes = strLocalFormat.StartsWith("mm");

                        // ssを検索
                        bool bSecond = strLocalFormat.StartsWith("ss");

                        // <DATA1>を検索
                        bool bD1 = strLocalFormat.StartsWith("<DATA1>");

                        // <DATA2>を検索
                        bool bD2 = strLocalFormat.StartsWith("<DATA2>");
                        // Outside quotes, a character that starts no token joins the pending
                        // literal and the scan advances by one. In YYYY-MM the dash becomes a
                        // literal entry of length 1 between the year and month entries.
                        if (!bYearC && !bYearS && !bMonth && !bDay && !bWeek && !bHour && !bMinutes && !bSecond && !bD1 && !bD2)
                        {
                            strString = strString + strLocalFormat[0];
                            strLocalFormat = strLocalFormat.Substring(1);
                        }
                        else
                        {
                            // Pending literal text is flushed before the token's own entry, so
                            // entries follow the order of the format.
                            if (strString.Length > 0)
                            {
                                // 文字変換
                                setNameConfingData_NAMECONFIG_SETSTRING(pstConfigFileNameData, strString);
                                iIndex++;
                                pstConfigFileNameData++;
                                strString = "";
                            }
                            // The checks run in this order, so YYYY beats YY and consumes four
                            // characters. Case matters: MM is the month (type 2) and mm the
                            // minutes (type 6), while a lone d or dd stays literal.
                            if (bYearC)
                            {
                                // YYYY変換
                                pstConfigFileNameData->bType = 1;
                                pstConfigFileNameData->sLen = 4;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(4);
                            }
                            else if (bYearS)
                            {
                                // YY変換
                                pstConfigFileNameData->bType = 1;
                                pstConfigFileNameData->sLen = 2;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(2);
                            }
                            else if (bMonth)
                            {
                                // MM変換
                                pstConfigFileNameData->bType = 2;
                                pstConfigFileNameData->sLen = 2;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(2);
                            }
                            else if (bDay)
                            {
                                // DD変換
                                pstConfigFileNameData->bType = 3;
                                pstConfigFileNameData->sLen = 2;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(2);
                            }
                            else if (bWeek)
                            {
                                // ddd変換
                                pstConfigFileNameData->bType = 4;
                                pstConfigFileNameData->sLen = 3;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(3);
                            }
                            else if (bHour)
                            {
                                // hh変換
                                pstConfigFileNameData->bType = 5;
                                pstConfigFileNameData->sLen = 2;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(2);
                            }
                            else if (bMinutes)
                            {
                                // mm変換
                                pstConfigFileNameData->bType = 6;
                                pstConfigFileNameData->sLen = 2;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(2);
                            }
                            else if (bSecond)
                            {
                                // ss変換
                                pstConfigFileNameData->bType = 7;
                                pstConfigFileNameData->sLen = 2;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(2);
                            }
                            else if (bD1)
                            {
                                // <DATA1>変換 
                                pstConfigFileNameData->bType = 8;
                                // Both data tokens use type 8 and length 7, and chReserve tells
                                // them apart: 0 for <DATA1>, 1 for <DATA2>. The slot's device
                                // index is stored separately in iD1 or iD2 by setLoggingSaveFile.
                                pstConfigFileNameData->sLen = 7;
                                pstConfigFileNameData->chReserve = 0;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(7);
                            }
                            else if (bD2)
                            {
                                // <DATA2>変換
                                pstConfigFileNameData->bType = 8;
                                pstConfigFileNameData->sLen = 7;
                                pstConfigFileNameData->chReserve = 1;
                                iIndex++;
                                pstConfigFileNameData++;
                                strLocalFormat = strLocalFormat.Substring(7);
                            }
                        }
                    }
                }
                while (strLocalFormat.Length > 0);
            }
            // Literal text still pending at the end of input, including an unclosed quoted part,
            // becomes one last literal entry before the terminator.
            if (strString.Length > 0)
            {
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = unchecked((sbyte)255);
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = (sbyte)strString.Length;
                (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;
                iIndex++;
            }
            (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).bType = 0;
            (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).sLen = 0;
            (*(tag_NAMECONFINGDATASTRUCT*)((sbyte*)stPRM + 80 + iIndex * 8)).chReserve = 0;

            // E.g. "LOG"YYYYMMDD_<DATA1> gives a literal of length 3, then year, month, day, a
            // literal of length 1 and data slot 0, with the terminator at entry 6.
            return 0;
        }

        //*************************************************************************************************/
        //機能           : ファイル格納用　メール件名部分構成順データ集合
        //引数           : stPRM			/格納先構造体
        //戻り値          :
        //作成日         : 2007/07/24
        //備考           :
        //*************************************************************************************************/
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_BLANK(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 0;
            (*stPRM).sLen = 0;
            *((sbyte*)stPRM + 2) = 0;
            // The mail-subject setters follow the name-config pattern: each writes a bType and
            // sLen pair, clears the byte at offset 2 and returns 0. bType 0 with length 0 is the
            // blank element.
            return 0;
        }
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_NO1(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 1;
            (*stPRM).sLen = 6;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        /// <summary>
        /// The bType values do not follow declaration order: this one uses 11, while the setters
        /// after it use 2 to 7.
        /// </summary>
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_NO2(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 11;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_TESTNAME(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 2;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_CLASSIFICATION(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 3;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        /// <summary>
        /// MODEL is the only subject element with length 5; NO1 uses 6, the blank uses 0, and every
        /// other element uses 4.
        /// </summary>
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_MODEL(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 4;
            (*stPRM).sLen = 5;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_TESTMACHINENO(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 5;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_TESTEENAME(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 6;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
        internal static int setMailSubjectConfingData_MAIL_SUBJECT_ITEM7(tag_MAILSUBJECTCONFINGDATASTRUCT* stPRM)
        {
            (*stPRM).bType = 7;
            (*stPRM).sLen = 4;
            *((sbyte*)stPRM + 2) = 0;
            return 0;
        }
    }
}
