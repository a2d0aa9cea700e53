/*
 * Compares two event settings, a source and a target, and returns a list of CompareErrorItem
 * entries, one for each setting that differs. CompareAll is the only public entry point. It builds
 * a root path from the event-settings text and the event number given to the constructor, then
 * calls one private method per section in a fixed order, so the list order follows that order.
 * Each error path is made by joining resource texts with Resources.PartString, adding one segment
 * per nesting level. Most sections report a differing enable flag and compare the settings under
 * it only when both sides have it on.
 */
using System;
using GalleRex.QD81DL96.HSDLUtilBase;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
	/// <summary>
	/// イベント設定定義情報クラス
	/// </summary>
	public class CompareEventSettingData : CompareCommonSettingData
	{
		/// <summary>
		/// イベント設定定義情報
		/// </summary>
		private EventSettingData sourceEventSettingData;

		/// <summary>
		/// イベント設定定義情報
		/// </summary>
		private EventSettingData targetEventSettingData;

		/// <summary>コンペア元イベント設定番号を保持する変数</summary>
		private string eventNum = "";
	
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">source</param>
		/// <param name="target">target</param>        
		public CompareEventSettingData(EventSettingData source, EventSettingData target, string _eventNum)
            : base(source.DeviceDataArray, source.FileTypeData, target.DeviceDataArray, target.FileTypeData, SettingType.Event)
		{
			// Both whole settings are kept because the section methods read parts that are not
			// passed to the base constructor. CompareEventConditionCompareData also looks up each
			// side's DeviceDataArray through these fields. The base call above dereferences source
			// and target, so neither argument may be null.
			this.sourceEventSettingData = source;
			this.targetEventSettingData = target;
            // The event number is used only as the last segment of the root path built in
            // CompareAll, where it labels which event every reported error belongs to. It is never
            // parsed or checked here.
            this.eventNum = _eventNum;
            
		}

		/// <summary>
		/// 全比較メソッド
		/// </summary>
		/// <returns>エラー項目リスト</returns>
		public List<CompareErrorItem> CompareAll()
		{
			// Root of every path in this class. For example, with eventNum "3" the result is the
			// event-settings text, the PartString separator and "3". Each section method appends
			// its own segments after this.
			string parentSettingName = Resources.CompareText_EventSettingData + Resources.PartString + eventNum;

			// The result list is filled in call order. An empty list returned at the end means
			// that no compared field differed.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();
			// This holder is reused for every section result. Each call returns a fresh list that
			// is appended straight away, so no items are carried over from one section to the
			// next.
			List<CompareErrorItem> addErrorItemList = null;

			//イベント名が等価かチェック
			if (sourceEventSettingData.StrEventName != targetEventSettingData.StrEventName)
			{
				// The event name is compared with string !=, which compares content, so null
				// equals null but null differs from an empty string. The name is reported under
				// the root path rather than inside a section.
				errorItemList.Add(new CompareErrorItem(parentSettingName + Resources.PartString + Resources.CompareText_StrEventSettingDataName));
			}

			// The file type section is always compared, whatever the output flags are. The CSV and
			// binary checks below depend on the BCsv and BBinary flags of this same FileTypeData.
			addErrorItemList = CompareEventTypeData(sourceEventSettingData.FileTypeData, targetEventSettingData.FileTypeData, parentSettingName);
			errorItemList.AddRange(addErrorItemList);

			// The interval, condition and filter sections run unconditionally, and their results
			// are appended in this order.
			addErrorItemList = CompareEventIntervalData(sourceEventSettingData.EventIntervalData, targetEventSettingData.EventIntervalData, parentSettingName);
			errorItemList.AddRange(addErrorItemList);

			// Compares the fixed 64-slot condition array. One-sided slots and per-slot field
			// differences all come back in this one list.
			addErrorItemList = CompareEventConditionDataArray(sourceEventSettingData.EventConditionDataArray, targetEventSettingData.EventConditionDataArray, parentSettingName);
			errorItemList.AddRange(addErrorItemList);

			// Filter details are compared only when both sides have filtering on. A differing
			// on/off state gives a single error.
			addErrorItemList = CompareEventFilterData(sourceEventSettingData.EventFilterData, targetEventSettingData.EventFilterData, parentSettingName);
			errorItemList.AddRange(addErrorItemList);

			//CSV出力パラメータチェック
			if (sourceEventSettingData.FileTypeData.BCsv && targetEventSettingData.FileTypeData.BCsv )
			{
				// CSV fields are compared only when both sides output CSV. If either side has CSV
				// off, no CSV field is compared at all, even if the fields differ.
				addErrorItemList = CompareEventCsvData(sourceEventSettingData.EventCsvData, targetEventSettingData.EventCsvData, parentSettingName);
				errorItemList.AddRange(addErrorItemList);
			}

			// The save section runs before the transfer section. The transfer paths are nested
			// under the save data and file change setting texts, so these two sections' errors sit
			// next to each other in the list.
			addErrorItemList = CompareEventSaveData(sourceEventSettingData.EventSaveData, targetEventSettingData.EventSaveData, parentSettingName);
			errorItemList.AddRange(addErrorItemList);

			// Transfer settings are always compared. The FTP and mail sub-fields inside them are
			// gated by their own flags.
			addErrorItemList = CompareEventTransferData(sourceEventSettingData.EventTransferData, targetEventSettingData.EventTransferData, parentSettingName);
			errorItemList.AddRange(addErrorItemList);

			//バイナリ出力パラメータチェック
			if (sourceEventSettingData.FileTypeData.BBinary && targetEventSettingData.FileTypeData.BBinary)
			{
				// Binary options are compared only when both sides output binary, in the same way
				// as the CSV check above.
				addErrorItemList = CompareEventBinaryData(sourceEventSettingData.EventBinaryData, targetEventSettingData.EventBinaryData, parentSettingName);
				errorItemList.AddRange(addErrorItemList);
			}

            // Mail settings are compared last and unconditionally. Their details depend on
            // BMailSend inside EventMailData.
            addErrorItemList = CompareEventMailData(sourceEventSettingData.EventMailData, targetEventSettingData.EventMailData, parentSettingName);
            errorItemList.AddRange(addErrorItemList);

			// The list holds the errors of every section in the order the sections were called
			// above.
			return errorItemList;
		}
		/// <summary>
		/// イベント記録種類等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースFileTypeData</param>
		/// <param name="target">ターゲットFileTypeData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventTypeData(
			FileTypeData source,
			FileTypeData target,
			string parentSettingName)
		{
			//ロギング設定情報親設定名等価文字列取得
			string loggingParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_LoggingFileType;

			// A local list is filled and returned so the result has the same shape as the other
			// section methods, even though it holds only the base comparison's items.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();

			List<CompareErrorItem> addItemList = null;

			// The whole file type comparison is delegated to the inherited CompareFileTypeData.
			// Its parent path ends with the logging file type text, and this event file type text
			// is passed as the setting name.
			string settingName = Resources.CompareText_EventFileType;
			addItemList = CompareFileTypeData(source, target, loggingParentSettingName, settingName);
			errorItemList.AddRange(addItemList);

			return errorItemList;
		}

		/// <summary>
		/// イベント記録データ送信設定等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventTransferData</param>
		/// <param name="target">ターゲットEventTransferData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventTransferData(
			EventTransferData source,
			EventTransferData target,
			string parentSettingName)
		{
			//イベント記録データ送信設定情報親設定名等価文字列取得
			string eventTransferDataParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventSaveData + Resources.PartString
				+ Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString + Resources.CompareText_EventTransferData;

			// The parent path includes the save data and file change setting segments, so transfer
			// errors show as part of the save settings rather than as their own top-level section.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();

			//FTP送信実行
			if (source.BFtpTransfer != target.BFtpTransfer)
			{
				// A differing FTP on/off flag gives one error. The destination indexes below are
				// then skipped, because they are compared only when both sides are on.
				errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString
					+ Resources.CompareText_BEventFtpTransfer));
			}

			// With both sides sending by FTP, each of the three destination indexes is checked
			// separately. For example, if indexes 1 and 3 differ, two errors are added.
			if(source.BFtpTransfer && target.BFtpTransfer)
			{
				// Index 1 is compared first. Its error path extends the flag path with the index 1
				// text, and the same pattern is used for indexes 2 and 3.
				if(source.IFtpDataIndex1 != target.IFtpDataIndex1)
				{
					errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString
						+ Resources.CompareText_BEventFtpTransfer + Resources.PartString + Resources.CompareText_IEventFtpDataIndex1));
				}
				if(source.IFtpDataIndex2 != target.IFtpDataIndex2)
				{
					errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString
						+ Resources.CompareText_BEventFtpTransfer + Resources.PartString + Resources.CompareText_IEventFtpDataIndex2));
				}
				if(source.IFtpDataIndex3 != target.IFtpDataIndex3)
				{
					errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_FtpTransfer + Resources.PartString
						+ Resources.CompareText_BEventFtpTransfer + Resources.PartString + Resources.CompareText_IEventFtpDataIndex3));
				}
			}

			//メール送信実行
			if (source.BMailSend != target.BMailSend)
			{
				// Mail sending is handled like FTP. A differing flag is reported once here, and
				// the indexes and content are compared only when both sides send.
				errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString
					+ Resources.CompareText_BEventMailSend));
			}

			// Both sides send mail, so the three recipient indexes and the mail content become
			// comparable.
			if(source.BMailSend && target.BMailSend)
			{
				// Each recipient index gives its own error, in index order 1, 2, 3.
				if(source.IMailDetailDataIndex1 != target.IMailDetailDataIndex1)
				{
					errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString
						+ Resources.CompareText_BEventMailSend + Resources.PartString + Resources.CompareText_IEventMailDetailDataIndex1));
				}
				if(source.IMailDetailDataIndex2 != target.IMailDetailDataIndex2)
				{
					errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString
						+ Resources.CompareText_BEventMailSend + Resources.PartString + Resources.CompareText_IEventMailDetailDataIndex2));
				}
				if(source.IMailDetailDataIndex3 != target.IMailDetailDataIndex3)
				{
					errorItemList.Add(new CompareErrorItem(eventTransferDataParentSettingName + Resources.PartString + Resources.CompareText_MailSend + Resources.PartString
						+ Resources.CompareText_BEventMailSend + Resources.PartString + Resources.CompareText_IEventMailDetailDataIndex3));
				}

				// The mail content comparison is delegated to the inherited
				// CompareMailContentData. Its path ends with the CompareText_BMailSend text rather
				// than the BEventMailSend text used in the index paths above.
				List<CompareErrorItem> addItemList = null;
				//送信メール内容比較
				addItemList = CompareMailContentData(source.MailContentData, target.MailContentData, eventTransferDataParentSettingName + Resources.PartString
					+ Resources.CompareText_MailSend + Resources.PartString + Resources.CompareText_BMailSend);
				// The content differences are appended after the index differences, so index
				// errors always come first for this transfer.
				errorItemList.AddRange(addItemList);
			}

			// FTP errors come before mail errors, and each group lists its flag error or its field
			// errors in the order checked.
			return errorItemList;
		}

        /// <summary>
        /// イベント記録ファイル保存設定情報等価チェックメソッド
        /// </summary>
        /// <param name="source">ソースEventSaveData</param>
        /// <param name="target">ターゲットEventSaveData</param>
        /// <param name="parentSettingName">親設定名</param>
        /// <returns>エラー項目リスト</returns>
        private List<CompareErrorItem> CompareEventSaveData(
            EventSaveData source,
            EventSaveData target,
            string parentSettingName)
        {
            //イベント記録ファイル保存設定情報親設定名等価文字列取得
            string eventSaveDataParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventSaveData;
            // The file name, the three change flags, the change parameters, the save file name,
            // the file count and the excess action are checked in that order.
            List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();

            //イベント記録ファイル名称比較
            if (source.StrFileName != target.StrFileName)
            {
                // The file name is compared unconditionally and reported under the save file text.
                errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveFile
                + Resources.PartString + Resources.CompareText_StrEventSaveDataFileName));
            }

            //イベント記録ファイル変更種別—行比較
            if (source.BFileChangeLine != target.BFileChangeLine)
            {
                // The three change-type flags are independent and each is reported on its own. For
                // example, if the source has line and size on and the target has only size on,
                // only this line-flag error is added.
                errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString + Resources.CompareText_EventSaveFileChangeTypeLine));
            }

            //イベント記録データファイル容量(KByte)比較
            if (source.BFileChangeFileSize != target.BFileChangeFileSize)
            {
                // The file size flag gives its own error, with the file size type text as the last
                // segment.
                errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString + Resources.CompareText_EventSaveFileChangeTypeFileSize));
            }
            //イベント記録データファイル変更条件比較
            if (source.BFileChangeCondition != target.BFileChangeCondition)
            {
                // The condition flag also gives its own error. The condition details further down
                // are compared only when both sides have it on.
                errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString +
                    Resources.CompareText_EventSaveFileChangeType + Resources.PartString + Resources.CompareText_EventSaveFileChangeTypeCondition));
            }

            //行数有効状態チェック
            if (source.BFileChangeLine && target.BFileChangeLine)
            {
                //イベント記録データファイル変更種別—行比較
                if (source.ILineSize != target.ILineSize)
                {
                    // The line count is compared only when both sides change files by line count.
                    // If only one side does, the flag error above already covers it.
                    errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting
                        + Resources.PartString
                        + Resources.CompareText_EventSaveFileChangeType
                        + Resources.PartString
                        + Resources.CompareText_IEventSaveDataLineSize));

                }
            }

            //ファイル容量有効状態チェック
            if (source.BFileChangeFileSize && target.BFileChangeFileSize)
            {
                //イベント記録データファイル変更種別—ファイル容量比較
                if (source.IFileSize != target.IFileSize)
                {
                    // The file size limit is compared only when both sides change files by size.
                    errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting
                        + Resources.PartString
                        + Resources.CompareText_EventSaveFileChangeType
                        + Resources.PartString + Resources.CompareText_IEventSaveDataFileSize));
                }

            }

            //変更条件有効状態チェック
            if (source.BFileChangeCondition && target.BFileChangeCondition)
            {
                // This is the common prefix for every file-change-condition error below.
                string fileChangeTypeParentSettingName = eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting
                    + Resources.PartString
                    + Resources.CompareText_EventSaveFileChangeType;
                // This holder receives the result of whichever condition comparison runs, simple
                // or compound, and is then appended.
                List<CompareErrorItem> fileChangeConditionErrorList = null;
                //単一／複合比較
                if (source.BComplex != target.BComplex)
                {
                    // When one side uses a simple condition and the other a compound one, this
                    // single error is the only condition result. The condition contents are not
                    // compared.
                    errorItemList.Add(new CompareErrorItem(fileChangeTypeParentSettingName + Resources.PartString + Resources.CompareText_EventSaveFileChangeCondition
                        + Resources.PartString + Resources.CompareText_SingleCompound));
                }
                else
                {
                    //シンプル条件比較
                    if (!source.BComplex && !target.BComplex)
                    {
                        // 部分
                        // 	トリガ条件共通部
                        // 		トリガ条件詳細
                        // 条件データ

                        fileChangeConditionErrorList = CompareTriggerConditionCompareData(
                            source.SimpleConditionData,
                            target.SimpleConditionData,
                            fileChangeTypeParentSettingName,
                            Resources.CompareText_EventSaveFileChangeCondition + Resources.PartString + Resources.CompareText_SimpleCondition,
                            string.Empty,
                            Resources.CompareText_ConditionData);

                        // The simple condition is compared by the inherited
                        // CompareTriggerConditionCompareData. It gets the common prefix, the
                        // condition and simple-condition texts, an empty string and the condition
                        // data text as name parts.
                        errorItemList.AddRange(fileChangeConditionErrorList);
                    }

                    //複合条件比較
                    if (source.BComplex && target.BComplex)
                    {
                        // Path for the compound-condition results below. It is also reported on
                        // its own when the combination types differ.
                        string conditionParentSettingName = fileChangeTypeParentSettingName + Resources.PartString + Resources.CompareText_EventSaveFileChangeCondition
                            + Resources.PartString + Resources.CompareText_CompoundCondition;

                        //結合方法比較
                        if (source.CombinationType != target.CombinationType)
                        {
                            // A differing combination type is reported with the compound path
                            // alone, and the condition array is not compared in that case.
                            errorItemList.Add(new CompareErrorItem(conditionParentSettingName));
                        }
                        else
                        {
                            // The child segment name depends on the shared combination type, and
                            // the next lines choose it.
                            string childSettingName = "";
                            // And gives the condition data text as the child name. Any other
                            // combination type gives the condition type text.
                            if (source.CombinationType == CombinationType.And)
                            {
                                //全てにあてはめる場合
                                childSettingName = Resources.CompareText_ConditionData;
                            }
                            else
                            {
                                //それ以外の場合
                                childSettingName = Resources.CompareText_ConditionType;
                            }

                            // Both arrays are compared by the inherited
                            // CompareTrigerConditionCompareDataArray, with ComplexType.Compare
                            // given for both sides. The chosen child name is passed as the last
                            // argument.
                            fileChangeConditionErrorList = CompareTrigerConditionCompareDataArray(source.ConditionCompareDataArray, ComplexType.Compare, 
                                target.ConditionCompareDataArray, ComplexType.Compare, conditionParentSettingName, Resources.CompareText_ConditionType, childSettingName);

                            errorItemList.AddRange(fileChangeConditionErrorList);
                        }
                    }
                }
            }

            // Path for the save file name settings, under the file change setting and file change
            // name texts.
            string saveFileParentSettingName = eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString
                + Resources.CompareText_EventSaveFileChangeName;

            List<CompareErrorItem> errorList = null;
            // The save file name settings are compared through the inherited
            // CompareSaveFileNameData on every call, whatever the change flags are.
            errorList = CompareSaveFileNameData(source.SaveFileNameData, target.SaveFileNameData, saveFileParentSettingName);
            errorItemList.AddRange(errorList);

            //ファイル保存数比較
            if (source.IFileCount != target.IFileCount)
            {
                // The number of saved files is compared unconditionally, under the file change
                // setting path.
                errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString
                    + Resources.CompareText_IEventSaveDataFileCount + Resources.PartString
                    + Resources.CompareText_IEventSaveDataFileCount));
            }

            //保存ファイル一定量超過時の動作比較
            if (source.FileExcessType != target.FileExcessType)
            {
                // The action taken when the saved-file limit is exceeded is compared
                // unconditionally. Its path shares the file count segment with the error above.
                errorItemList.Add(new CompareErrorItem(eventSaveDataParentSettingName + Resources.PartString + Resources.CompareText_EventSaveDataFileChangeSetting + Resources.PartString
                    + Resources.CompareText_IEventSaveDataFileCount + Resources.PartString
                    + Resources.CompareText_EventSaveDataFileExcess));
            }

            // An empty list means the name, flags, enabled parameters, save file name, count and
            // excess action all matched.
            return errorItemList;
        }

		/// <summary>
		/// イベントCSV出力情報設定等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventCsvData</param>
		/// <param name="target">ターゲットEventCsvData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventCsvData(
			EventCsvData source,
			EventCsvData target,
			string parentSettingName)
		{

			// This is called only when both sides output CSV, so the method does not check BCsv
			// itself.
			string eventCsvParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventCsvData;

			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();


			//データ種別出力比較
			if (source.BDateFormat != target.BDateFormat)
			{
				// The date output flag is reported on its own. The title and format are compared
				// only when both sides have it on.
				errorItemList.Add(new CompareErrorItem(eventCsvParentSettingName + Resources.PartString + Resources.CompareText_EventDateOutputLine + Resources.PartString
					+ Resources.CompareText_BEventDataFormat));
			}

			// When both sides output the date, the title and format strings are compared
			// separately.
			if(source.BDateFormat && target.BDateFormat)
			{
				// The date title and then the date format each give their own error. Both are
				// compared with string !=.
				if (source.StrDateTitle != target.StrDateTitle)
				{
					errorItemList.Add(new CompareErrorItem(eventCsvParentSettingName + Resources.PartString + Resources.CompareText_EventDateOutputLine + Resources.PartString
						+ Resources.CompareText_BEventDataFormat + Resources.PartString + Resources.CompareText_StrEvebtDateTitle));
				}
				if (source.StrDateFormat != target.StrDateFormat)
				{
					errorItemList.Add(new CompareErrorItem(eventCsvParentSettingName + Resources.PartString + Resources.CompareText_EventDateOutputLine + Resources.PartString
						+ Resources.CompareText_BEventDataFormat + Resources.PartString + Resources.CompareText_StrEventDataFormat));
				}
			}


			
			// Header settings are compared only while the application-wide IsCsvHeaderEnabled flag
			// from the AppBaseManager instance is set. When it is off, header differences are
			// never reported, even if the data differ.
			if (AppBaseManager.GetInstance().IsCsvHeaderEnabled)
			{
				//ヘッダ指定比較
				if (source.CsvHeaderData.BCsvHeader != target.CsvHeaderData.BCsvHeader)
				{
					// A differing header on/off flag is reported once. Header texts are compared
					// only when both sides have headers on.
					errorItemList.Add(new CompareErrorItem(eventCsvParentSettingName + Resources.PartString + Resources.CompareText_CsvHeader + Resources.PartString
						+ Resources.CompareText_CsvHeaderSpecify));
				}

				// Both sides specify headers, so the two header text lines are compared.
				if(source.CsvHeaderData.BCsvHeader && target.CsvHeaderData.BCsvHeader)
				{
					if (source.CsvHeaderData.StrHeader1 != target.CsvHeaderData.StrHeader1)
					{
						errorItemList.Add(new CompareErrorItem(eventCsvParentSettingName + Resources.PartString + Resources.CompareText_CsvHeader + Resources.PartString
							+ Resources.CompareText_CsvHeaderSpecify + Resources.PartString + Resources.CompareText_CsvHeaderText1));
					}
					if (source.CsvHeaderData.StrHeader2 != target.CsvHeaderData.StrHeader2)
					{
						errorItemList.Add(new CompareErrorItem(eventCsvParentSettingName + Resources.PartString + Resources.CompareText_CsvHeader + Resources.PartString
							+ Resources.CompareText_CsvHeaderSpecify + Resources.PartString + Resources.CompareText_CsvHeaderText2));
					}

				}
			}

			// The list holds date errors first, then header errors when the header feature is
			// enabled.
			return errorItemList;
		}

		/// <summary>
		/// イベントフィルタ情報設定等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventFilterData</param>
		/// <param name="target">ターゲットEventFilterData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventFilterData(EventFilterData source, EventFilterData target, string parentSettingName)
		{
			// This plain filter text is passed to the array comparison as its name argument,
			// separately from the full parent path.
			string eventFilterName = Resources.CompareText_EventFilterData;

			//イベントフィルタ情報親設定名
			string eventFilterParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventFilterData;

			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();


			List<CompareErrorItem> logParametersErrorList = null;

			//フィルタリング有効状態比較
			if (source.BFilter != target.BFilter)
			{
				// When only one side filters, this single error is the whole result. The else-if
				// below means the details are compared only when both flags are true, and nothing
				// is compared when both are false.
				errorItemList.Add(new CompareErrorItem(eventFilterParentSettingName + Resources.PartString + Resources.CompareText_EventFilterBFilter));
			}
			else if (source.BFilter && target.BFilter)
			{

				//実行単位区分比較
				if (source.ExeType != target.ExeType)
				{
					// The execution unit type is compared first among the filter details.
					errorItemList.Add(new CompareErrorItem(eventFilterParentSettingName + Resources.PartString + Resources.CompareText_EventFilterExeType));
				}

				//結合方法比較
				if (source.FilterCombinationType != target.FilterCombinationType)
				{
					// The filter combination type is compared independently of the execution unit.
					// Neither check stops the detail array comparison.
					errorItemList.Add(new CompareErrorItem(eventFilterParentSettingName + Resources.PartString + Resources.CompareText_EventFilterCombinationType));
				}

				//フィルタ詳細情報配列比較
				logParametersErrorList = CompareFilterDetailDataArray(source.FilterDetailDataArray, target.FilterDetailDataArray, eventFilterParentSettingName, eventFilterName);
				// The filter detail arrays are compared by the inherited
				// CompareFilterDetailDataArray, and its errors follow the execution unit and
				// combination errors.
				errorItemList.AddRange(logParametersErrorList);
			}

			// The list holds either the one flag error or the detail errors, never both.
			return errorItemList;
		}

		/// <summary>
		/// イベント記録タイミング情報設定情報等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventInterval</param>
		/// <param name="target">ターゲットEventInterval</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventIntervalData(EventIntervalData source, EventIntervalData target, string parentSettingName)
		{
			//記録間隔の親設定名等価文字列取得
			string eventIntervalParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventIntervalData;

			// The interval type decides which detail block runs. Each block requires both sides to
			// have that same type.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();

			//記録間隔区分比較
			if (source.EventIntervalType != target.EventIntervalType)
			{
				// A differing interval type is reported with the interval path alone. Neither
				// block below runs, because each needs both sides to match.
				errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName));
			}

			// High-speed details: the unit type, the millisecond value under the millisecond unit,
			// and the continuous flag.
			if (source.EventIntervalType == EventIntervalType.HighSpeed && target.EventIntervalType == EventIntervalType.HighSpeed)
			{
				//記録間隔単位区分比較
				if (source.EventUnitType != target.EventUnitType)
				{
					// A differing unit type gives one error. The millisecond value is then
					// skipped, because the check below needs both sides to use milliseconds.
					errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName + Resources.PartString + Resources.CompareText_EventIntervalHigh + Resources.PartString
						+ Resources.CompareText_EventUnit));
				}

				// The millisecond value is compared only when both sides use the millisecond unit.
				if (source.EventUnitType == EventUnitType.MilliSecond && target.EventUnitType == EventUnitType.MilliSecond)
				{
					if (source.IMilliSecond != target.IMilliSecond)
					{
						// This path extends the unit path with the millisecond text.
						errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName + Resources.PartString + Resources.CompareText_EventIntervalHigh + Resources.PartString
							+ Resources.CompareText_EventUnit + Resources.PartString + Resources.CompareText_IEventMilliSecond));
					}
				}

				//連続記録比較
				if (source.BContinuous != target.BContinuous)
				{
					// The continuous recording flag is compared whatever the unit is, so it can be
					// reported together with a unit error.
					errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName + Resources.PartString + Resources.CompareText_EventIntervalHigh + Resources.PartString
						+ Resources.CompareText_BEventContinuous));
				}

			}
			// Normal-interval details: the general unit type, then a value that depends on that
			// unit.
			if (source.EventIntervalType == EventIntervalType.Normal && target.EventIntervalType == EventIntervalType.Normal)
			{
				//記録間隔一般単位区分比較
				if (source.EventGeneralUnitType != target.EventGeneralUnitType)
				{
					// A differing general unit gives one error, and the else branch skips the
					// values, since they are not comparable across units.
					errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName + Resources.PartString + Resources.CompareText_EventIntervalLow + Resources.PartString
						+ Resources.CompareText_SamplingInterval));
				}
				else
				{

					//時刻指定比較
					if (source.EventGeneralUnitType == EventGeneralUnitType.Second && target.EventGeneralUnitType == EventGeneralUnitType.Second)
					{
						// For the time-of-day unit, only ISecond is compared.
						if (source.ISecond != target.ISecond)
						{
							errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName + Resources.PartString + Resources.CompareText_EventIntervalLow + Resources.PartString
								+ Resources.CompareText_SamplingInterval + Resources.PartString + Resources.CompareText_TimeSpecification));
						}
					}

					//一定間隔指定比較
					if (source.EventGeneralUnitType == EventGeneralUnitType.Interval && target.EventGeneralUnitType == EventGeneralUnitType.Interval)
					{
						// For the fixed-interval unit, the value and its time unit are compared
						// together and give at most one error. For example, 10 with a seconds unit
						// against 10 with a minutes unit gives a single error.
						if (source.IIntervalTime != target.IIntervalTime || source.IntervalTimeUnitType != target.IntervalTimeUnitType)
						{
							errorItemList.Add(new CompareErrorItem(eventIntervalParentSettingName + Resources.PartString + Resources.CompareText_EventIntervalLow + Resources.PartString + Resources.CompareText_SamplingInterval + Resources.PartString
								+ Resources.CompareText_TimeIntervalSpecification));
						}
					}
				}

			}
			// The list holds at most the type error, or the errors of the one block that matched.
			return errorItemList;
		}

		/// <summary>
		/// イベント条件別等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventConditionData配列</param>
		/// <param name="target">ターゲットEventConditionData配列</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventConditionDataArray(EventConditionData[] source, EventConditionData[] target, string parentSettingName)
		{
			//イベント記録用設定の親設定名等価文字列
			string eventConditionSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventConditionDataArray;

			// This holder is reused for every nested comparison inside the loop, and each result
			// is appended straight away.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();
			List<CompareErrorItem> addItemList = null;

			// Exactly 64 slots are visited, so both arrays must have at least 64 elements. Any
			// elements past 64 are ignored.
			for (int index = 0; index < 64; index++)
			{
				// Slots that are null on both sides are skipped without any error.
				if (source[index] != null || target[index] != null)
				{
					// This label is set by the two checks below. It stays null when both slots
					// exist and the source name is null or empty.
					string strEventName = null;

					//ソースorデスティネーションがnull
					if (source[index] == null || target[index] == null)
					{
						// When one side is missing the slot, the label is the two-digit slot
						// number. For example, index 4 gives "05".
						strEventName = string.Format("{0:D2}", index + 1);
					}

					//ソースが空文字でない
					if (source[index] != null && source[index].StrEventName != null && source[index].StrEventName != "")
					{
						// A non-empty source name is appended after the number and the colon text,
						// replacing the bare number. The target's name is never used in the label.
						strEventName = string.Format("{0:D2}", index + 1) + Resources.CompareText_colon + source[index].StrEventName;
					}

					// When the label is still null, C# concatenation adds nothing, so the path
					// ends with the separator.
					string eventConditionParameterSettingName = eventConditionSettingName + Resources.PartString + strEventName;

					//nullチェック
					if (source[index] == null || target[index] == null)
					{
						// A slot present on only one side gives this single error, and none of its
						// fields are compared.
						errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName));
					}
					else
					{
						//イベント名比較
						if (source[index].StrEventName != target[index].StrEventName)
						{
							// The event name is compared with string !=, so null and an empty
							// string are treated as different.
							errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_StrEventSettingDataEventName));
						}

						//発生時コメント本文比較
						if (source[index].StrOccurrenceComment != target[index].StrOccurrenceComment)
						{
							// The occurrence comment is always compared when both slots exist.
							errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventSettingComment + Resources.PartString + Resources.CompareText_StrOccurrenceComment));
						}

						//イベント条件がレベル型か確認
						if (DataManager.IsEventConditionLevel(source[index]) && DataManager.IsEventConditionLevel(target[index]))
						{
							//復帰時コメント本文比較
							if (source[index].StrRestorationComment != target[index].StrRestorationComment)
							{
								// The restoration comment is compared only when
								// DataManager.IsEventConditionLevel reports both conditions as
								// level type. Otherwise its difference is not reported.
								errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventSettingComment + Resources.PartString + Resources.CompareText_StrRestorationComment));
							}
						}
						//出力値比較
						if (source[index].BOutput != target[index].BOutput)
						{
							// The output flag is compared unconditionally within the slot.
							errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventSettingOutput + Resources.PartString + Resources.CompareText_BEventOutput));
						}
						//単一／複合比較
						if (source[index].BComplex != target[index].BComplex)
						{
							// When one slot uses a simple condition and the other a compound one,
							// this single error replaces all condition comparisons.
							errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_SingleCompound));
						}
						else
						{
							//イベント発生条件(シンプル条件)比較
							if (!source[index].BComplex && !target[index].BComplex)
							{
								// Both conditions are simple, so the single condition is compared
								// through CompareSimpleConditionData.
								addItemList = CompareSimpleConditionData(source[index].SimpleConditionData, target[index].SimpleConditionData, eventConditionParameterSettingName);
								errorItemList.AddRange(addItemList);
							}

							//イベント発生条件(複合条件)比較
							if (source[index].BComplex && target[index].BComplex)
							{
								//複合の種類比較
								if (source[index].ComplexType != target[index].ComplexType)
								{
									// A differing compound kind is reported here. The check below
									// then skips everything else, because it needs equal kinds.
									errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex));
								}

								// With equal kinds, the mode field of that kind is compared first,
								// then the kind's own data in the switch below.
								if (source[index].ComplexType == target[index].ComplexType)
								{
									if (source[index].ComplexType == ComplexType.Compare)
									{
										//結合方法比較
										if (source[index].CombinationType != target[index].CombinationType)
										{
											// For Compare, only the combination type is the mode
											// field checked here.
											errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex + Resources.PartString
												+ Resources.CompareText_EventCombination));
										}
									}
									else if (source[index].ComplexType == ComplexType.Count)
									{
										//カウント区分比較
										if (source[index].CountType != target[index].CountType)
										{
											// For Count, the count type is compared here, and the
											// count value and condition type are compared in the
											// switch.
											errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex + Resources.PartString
												+ Resources.CompareText_EventCount + Resources.PartString
												+ Resources.CompareText_EventCountType));
										}
									}
									else if (source[index].ComplexType == ComplexType.Order)
									{
										//オーダ区分比較
										if (source[index].OrderType != target[index].OrderType)
										{
											// For Order, the order type is compared here, and the
											// timeout flag and order array are compared in the
											// switch.
											errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex + Resources.PartString
												+ Resources.CompareText_EventOrder + Resources.PartString
												+ Resources.CompareText_EventOrderType));
										}
									}

									//複合条件用配列比較
									switch (source[index].ComplexType)
									{
										//結合の場合
										case ComplexType.Compare:
											// The Compare kind uses the fixed 4-entry array
											// comparison defined below.
											addItemList = CompareEventConditionCompareDataArray(source[index].ConditionCompareDataArray, target[index].ConditionCompareDataArray,
												eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex);
											errorItemList.AddRange(addItemList);
											break;

										//カウントの場合
										case ComplexType.Count:
											//カウント等価チェック
											if (source[index].ICount != target[index].ICount)
											{
												// The count value and the count condition type each
												// give their own error.
												errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex + Resources.PartString
													+ Resources.CompareText_EventCount + Resources.PartString
													+ Resources.CompareText_IEventCount));
											}

											//条件種別一致チェック
											if (source[index].CountConditionType != target[index].CountConditionType)
											{
												// The condition type of the count is compared next,
												// under the same count path.
												errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex + Resources.PartString
													+ Resources.CompareText_EventCount + Resources.PartString
													+ Resources.CompareText_EventCountConditionType));
											}

											//トリガ条件に合致するデバイスデータ配列比較
											addItemList = CompareConditionDataArray(source[index].ConditionCountDataArray, source[index].ComplexType,
												target[index].ConditionCountDataArray, target[index].ComplexType, eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex, Resources.CompareText_ConditionType);
											// The count-condition arrays are compared first by the
											// inherited CompareConditionDataArray, using each
											// side's ComplexType, and their errors are appended
											// here.
											errorItemList.AddRange(addItemList);
											break;

										// Order compares the timeout flag and then the order
										// array.
										case ComplexType.Order:
											//タイムアウト使用比較
											if (source[index].BTimeout != target[index].BTimeout)
											{
												// Only the timeout flag is compared here. No timeout
												// value is read in this method.
												errorItemList.Add(new CompareErrorItem(eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex + Resources.PartString
													+ Resources.CompareText_EventOrder + Resources.PartString
													+ Resources.CompareText_BEventTimeout));
											}

											//トリガ条件に合致するデバイスデータ配列比較
											addItemList = CompareConditionOrderDataArray(source[index].ConditionOrderDataArray, source[index].ComplexType,
												target[index].ConditionOrderDataArray, target[index].ComplexType, eventConditionParameterSettingName + Resources.PartString + Resources.CompareText_EventComplex, Resources.CompareText_ConditionType);
											// The order arrays are compared by the inherited
											// CompareConditionOrderDataArray, with each side's
											// ComplexType and the condition type text.
											errorItemList.AddRange(addItemList);

											break;

										// Any other compound kind adds nothing beyond the kind and
										// mode checks above.
										default:
											break;
									}

								}
							}
						}
					}
				}
			}
			// Errors are grouped by slot in ascending slot order.
			return errorItemList;
		}

		/// <summary>
		/// イベント条件用シンプル条件データ等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventConditionCompareData</param>
		/// <param name="target">ターゲットEventConditionCompareData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareSimpleConditionData(EventConditionCompareData source, EventConditionCompareData target, string parentSettingName)
		{
			//イベント条件用シンプル条件データ親設定名等価文字列
			string eventSimpleConditionDataSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventSimpleConditionData;

			// One more path segment is added for the simple condition, and the work is delegated
			// to the shared single-entry comparison.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();
			List<CompareErrorItem> ecciErrorList = null;
			//基本イベント条件用配列比較
			ecciErrorList = CompareEventConditionCompareData(source, target, eventSimpleConditionDataSettingName);
			errorItemList.AddRange(ecciErrorList);

			return errorItemList;
		}

		/// <summary>
		/// イベント条件用条件データ配列等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventConditionCompareData配列</param>
		/// <param name="target">ターゲットEventConditionCompareData配列</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventConditionCompareDataArray(EventConditionCompareData[] source, EventConditionCompareData[] target, string parentSettingName)
		{
			//イベント条件用条件データ配列親設定名等価文字列
			string eventConditionCompareDataArraySettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventConditionCompareDataArray;

			// This holder receives each non-null pair's result inside the loop.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();
			List<CompareErrorItem> ecciErrorList = null;

			//イベント条件用条件データ配列マスタ数だけループ
			for (int childIndex = 0; childIndex < 4; childIndex++)
			{
				// Exactly 4 entries are visited, so both arrays need at least 4 elements. Pairs
				// that are null on both sides are skipped.
				if (source[childIndex] != null || target[childIndex] != null)
				{
					//イベント条件用条件データ配列子設定名
					string eventConditionCompareDataArrayChildSettingName = string.Format(Resources.CompareText_NumberFormat, childIndex + 1);

					//イベント条件用条件データ配列親設定名等価文字列
					string eventConditionCompareDataArrayParentSettingName = eventConditionCompareDataArraySettingName + Resources.PartString + eventConditionCompareDataArrayChildSettingName;

					//nullチェック
					if (source[childIndex] == null || target[childIndex] == null)
					{
						//エラー項目リスト追加
						errorItemList.Add(new CompareErrorItem(eventConditionCompareDataArrayParentSettingName));
					}
					else
					{
						//基本イベント条件用配列比較
						ecciErrorList = CompareEventConditionCompareData(source[childIndex], target[childIndex], eventConditionCompareDataArrayParentSettingName);
						// Entries present on both sides are compared field by field. Entries
						// present on one side only were reported as a whole just above.
						errorItemList.AddRange(ecciErrorList);
					}
				}
			}
			// Errors are in entry order 1 to 4.
			return errorItemList;
		}

		/// <summary>
		/// イベント条件用条件データ等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventConditionCompareData</param>
		/// <param name="target">ターゲットEventConditionCompareData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventConditionCompareData(EventConditionCompareData source, EventConditionCompareData target, string parentSettingName)
		{
			// The parent path is used unchanged as this entry's base, with no extra segment added.
			string eventConditionCompareDataSettingName = parentSettingName;

			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();
			List<CompareErrorItem> deviceErrorList = null;
			

			// Device errors go under the device text. Other errors use the bare entry path.
			string deviceParentSettingName = eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventSettingDevice;

			//デバイスデータ配列位置比較
			deviceErrorList = CompareDeviceData(source.IDeviceDataIndex, target.IDeviceDataIndex, deviceParentSettingName);
			// The device indexes are compared by the inherited CompareDeviceData before any
			// observed value is checked.
			errorItemList.AddRange(deviceErrorList);

			//トリガ条件比較
			if (source.CompareConditionType != target.CompareConditionType)
			{
				// A differing condition type is reported, but the checks below still run and
				// follow the source's condition type.
				errorItemList.Add(new CompareErrorItem(eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventConditionCompareConditionType));
			}


			//ソースターゲットのデバイスデータの種別を取得
			DataType sourceDataType = sourceEventSettingData.DeviceDataArray[source.IDeviceDataIndex].DataType;
			// Each side's index is looked up in its own DeviceDataArray through the fields set in
			// the constructor. Both indexes must be valid for their arrays, because the lookup
			// runs even after a device mismatch.
			DataType targetDataType = targetEventSettingData.DeviceDataArray[target.IDeviceDataIndex].DataType;

			//どちらのデバイスもビットデバイスだったら
			if (sourceDataType == DataType.Bit && targetDataType == DataType.Bit)
			{
				// Only the source's condition type is switched on, so if the types differ, the
				// values are compared as the source's condition requires.
				switch (source.CompareConditionType)
				{
					//条件によって
					case CompareConditionType.Equal:
					// For bit devices, only equality conditions carry an observed value to
					// compare.
					case CompareConditionType.NotEqual:
						//ビット観測値比較
						if (source.BitObservedValueType != target.BitObservedValueType)
						{
							// The bit observed value type is compared only for Equal and NotEqual
							// on two bit devices.
							errorItemList.Add(new CompareErrorItem(eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventSettingObservedValue + Resources.PartString
								+ Resources.CompareText_BitObservedValueType));
						}
						break;
					// Other condition types on bit devices compare nothing more.
					default:
						break;
				}
			}
			//どちらのデバイスもビットデバイスでなかったら
			else if (sourceDataType != DataType.Bit && targetDataType != DataType.Bit )
			{

				// This is reached only when neither device is a bit device. When one is a bit
				// device and the other is not, no observed value or restore setting is compared.
				switch (source.CompareConditionType)
				{
					case CompareConditionType.Equal:
					// For equality conditions on word devices, only the observed value string is
					// compared.
					case CompareConditionType.NotEqual:

						//観測値比較(文字列)
                        if (source.StrObservedValue != target.StrObservedValue)
                        {
                            // Observed values are compared as strings, so "10" and "010" count as
                            // different even though they look numerically equal.
                            errorItemList.Add(new CompareErrorItem(eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventSettingObservedValue + Resources.PartString
								+ Resources.CompareText_StrObservedValue));
						}
						break;

					case CompareConditionType.GreaterThan:
					case CompareConditionType.LessThan:
					case CompareConditionType.GreaterThanOrEqual:
					// Relational conditions compare the observed value and also the restore
					// settings.
					case CompareConditionType.LessThanOrEqual:

                        //観測値比較(文字列)
                        if (source.StrObservedValue != target.StrObservedValue)
                        {
                            errorItemList.Add(new CompareErrorItem(eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventSettingObservedValue + Resources.PartString
                                + Resources.CompareText_StrObservedValue));
                        }

						//復帰の有効状態比較
						if (source.BRestore != target.BRestore)
						{
							// A differing restore flag is reported once. The restored value is
							// compared only when both sides restore.
							errorItemList.Add(new CompareErrorItem(eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventSettingObservedValue + Resources.PartString
								+ Resources.CompareText_BRestore));
						}
						//復帰の有効状態比較
						if (source.BRestore && target.BRestore)
						{
							//復帰観測値比較
							if (source.StrRestoredValue != target.StrRestoredValue)
							{
								// The restored value is compared as a string, like the observed
								// value.
								errorItemList.Add(new CompareErrorItem(eventConditionCompareDataSettingName + Resources.PartString + Resources.CompareText_EventSettingObservedValue + Resources.PartString
									+ Resources.CompareText_BRestore + Resources.PartString + Resources.CompareText_StrRestoredValue));
							}
						}

						break;

					// Any other condition type compares only the device and condition type checked
					// above.
					default:

						break;
				}

			}

			// The list holds the device errors first, then any condition type and value errors.
			return errorItemList;
		}

		/// <summary>
		/// イベント記録用バイナリデータ設定等価チェックメソッド
		/// </summary>
		/// <param name="source">ソースEventBinaryData</param>
		/// <param name="target">ターゲットEventBinaryData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventBinaryData(EventBinaryData source, EventBinaryData target, string parentSettingName)
		{
			//イベント記録用バイナリデータ親設定名等価文字列
			string eventBinaryDataSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventBinaryData;

			// This is called only when both sides output binary. All five fields are compared
			// independently, with no nesting between them.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();

			//イベント名出力設定比較
			if (source.BHeaderEventNameOutput != target.BHeaderEventNameOutput)
			{
				// The header event-name output and the record event-name output are separate
				// flags, and each gives its own error.
				errorItemList.Add(new CompareErrorItem(eventBinaryDataSettingName + Resources.PartString + Resources.CompareText_EventBinaryEventNameOutput + Resources.PartString
					+ Resources.CompareText_BEventHeaderNameOutput));
			}

			//イベント名出力設定比較
			if (source.BRecordEventNameOutput != target.BRecordEventNameOutput)
			{
				// The record event-name output flag uses the same event-name output segment as the
				// header flag above.
				errorItemList.Add(new CompareErrorItem(eventBinaryDataSettingName + Resources.PartString + Resources.CompareText_EventBinaryEventNameOutput + Resources.PartString
					+ Resources.CompareText_BEventRecordNameOutput));
			}

			//データ名出力比較
			if (source.BDataNameOutput != target.BDataNameOutput)
			{
				// The data name output flag is compared next.
				errorItemList.Add(new CompareErrorItem(eventBinaryDataSettingName + Resources.PartString + Resources.CompareText_EventBinaryDataNameOutput + Resources.PartString
					+ Resources.CompareText_BEventDataNameOutput));
			}

			//単位有効無効比較
			if (source.UnitType != target.UnitType)
			{
				// A differing unit type is reported with a single-segment path under the binary
				// data text.
				errorItemList.Add(new CompareErrorItem(eventBinaryDataSettingName + Resources.PartString + Resources.CompareText_EventBinaryDateOutput));
			}

			//コメント出力比較
			if (source.BCommentOutput != target.BCommentOutput)
			{
				// The comment output flag is the last binary field compared.
				errorItemList.Add(new CompareErrorItem(eventBinaryDataSettingName + Resources.PartString + Resources.CompareText_EventBinaryCommentOutput + Resources.PartString
					+ Resources.CompareText_BEventCommentOutput));
			}


			// The list holds at most five errors, one per differing field.
			return errorItemList;
		}

		/// <summary>
		/// イベントメール送信用データ設定情報
		/// </summary>
		/// <param name="source">ソースEventMailData</param>
		/// <param name="target">ターゲットEventMailData</param>
		/// <param name="parentSettingName">親設定名</param>
		/// <returns>エラー項目リスト</returns>
		private List<CompareErrorItem> CompareEventMailData(EventMailData source, EventMailData target, string parentSettingName)
		{
			//イベントメール送信用データ設定親設定名等価文字列取得
			string eventMailDataParentSettingName = parentSettingName + Resources.PartString + Resources.CompareText_EventMail;
			// All detail checks below need both sides to send mail. A differing send flag is the
			// only result otherwise.
			List<CompareErrorItem> errorItemList = new List<CompareErrorItem>();

			//メール送信実行
			if (source.BMailSend != target.BMailSend)
			{
				// The send flag is reported once. The title, header, footer, tags and recipients
				// are then skipped unless both are on.
				errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
					+ Resources.CompareText_BEventDataMailSend));
			}

			// Both sides send, so every mail field below is comparable.
			if(source.BMailSend && target.BMailSend)
			{
				//メールタイトル
				if (source.StrMailTitle != target.StrMailTitle)
				{
					// The title, header and footer are compared with string != and each gives its
					// own error.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString + Resources.CompareText_StrEventDataMailTitle));
				}

				//メールヘッダ
				if (source.StrMailHeader != target.StrMailHeader)
				{
					// The mail header text is compared next.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString + Resources.CompareText_StrEventDataMailHeader));
				}

				//メールフッタ
				if (source.StrMailFooter != target.StrMailFooter)
				{
					// The mail footer text is compared last among the text fields.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString + Resources.CompareText_StrEventDataMailFooter));
				}

				//タグ有効状態比較
				if (source.BTag != target.BTag)
				{
					// A differing tag flag is reported, and the else branch then skips all
					// attachment checks.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString + Resources.CompareText_UseTags));
				}
				else
				{
					// This holder receives the device comparison result of whichever attachment
					// slot is compared.
					List<CompareErrorItem> deviceErrorList = null;
					// Attachments are compared only when both sides use tags. When both are off,
					// nothing else in this branch runs.
					if (source.BTag && target.BTag)
					{
						//DATA1添付有効状態比較
						if (source.MailContentDetailDataArray[0].BAttached != target.MailContentDetailDataArray[0].BAttached)
						{
							// Slot 0 is DATA1 and slot 1 is DATA2, so MailContentDetailDataArray
							// must have at least two elements on both sides.
							errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
								+ Resources.CompareText_BEventDataMailSend + Resources.PartString
								+ Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA1));
						}
						else
						{
							//DATA1添付有効状態比較
							if (source.MailContentDetailDataArray[0].BAttached && target.MailContentDetailDataArray[0].BAttached)
							{
								// This path is used only for the DATA1 device comparison below.
								string dataParentSettingName = eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
									+ Resources.CompareText_BEventDataMailSend + Resources.PartString + Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA1;

								//DEVICE1データ比較
								deviceErrorList = CompareDeviceData(source.MailContentDetailDataArray[0].IDeviceDataIndex,
									target.MailContentDetailDataArray[0].IDeviceDataIndex, dataParentSettingName, CompareCommonSettingData.CompareDeviceDataType.MailNotice);
								// The DATA1 devices are compared by the inherited
								// CompareDeviceData in its MailNotice mode. This runs only when
								// both sides attach DATA1.
								errorItemList.AddRange(deviceErrorList);
							}
						}

						//DATA2添付有効状態比較
						if (source.MailContentDetailDataArray[1].BAttached != target.MailContentDetailDataArray[1].BAttached)
						{
							// DATA2 is handled exactly like DATA1, using slot 1.
							errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
								+ Resources.CompareText_BEventDataMailSend + Resources.PartString
								+ Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA2));
						}
						else
						{
							//DATA2添付有効状態比較
							if (source.MailContentDetailDataArray[1].BAttached && target.MailContentDetailDataArray[1].BAttached)
							{
								// This path is used only for the DATA2 device comparison below.
								string dataParentSettingName = eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
									+ Resources.CompareText_BEventDataMailSend + Resources.PartString + Resources.CompareText_DataSetting + Resources.PartString + Resources.CompareText_DATA2;

								//DEVICE2データ比較
								deviceErrorList = CompareDeviceData(source.MailContentDetailDataArray[1].IDeviceDataIndex,
									target.MailContentDetailDataArray[1].IDeviceDataIndex, dataParentSettingName, CompareCommonSettingData.CompareDeviceDataType.MailNotice);
								// The DATA2 device differences are appended after any DATA1
								// results.
								errorItemList.AddRange(deviceErrorList);
							}
						}
					}
				}
				//送信先1添付有効状態比較
				if (source.IMailDetailDataIndex1 != target.IMailDetailDataIndex1)
				{
					// The recipient indexes are compared whenever both sides send mail, whatever
					// the tag and attachment settings are.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString
						+ Resources.CompareText_EventMailTarget + Resources.PartString + Resources.CompareText_IEventDataMailDetailDataIndex1));
				}

				//送信先2添付有効状態比較
				if (source.IMailDetailDataIndex2 != target.IMailDetailDataIndex2)
				{
					// Recipient 2 is compared independently of recipient 1.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString
						+ Resources.CompareText_EventMailTarget + Resources.PartString + Resources.CompareText_IEventDataMailDetailDataIndex2));
				}

				//送信先3添付有効状態比較
				if (source.IMailDetailDataIndex3 != target.IMailDetailDataIndex3)
				{
					// Recipient 3 is the last field compared in this section.
					errorItemList.Add(new CompareErrorItem(eventMailDataParentSettingName + Resources.PartString + Resources.CompareText_EventMailDataSetting + Resources.PartString
						+ Resources.CompareText_BEventDataMailSend + Resources.PartString
						+ Resources.CompareText_EventMailTarget + Resources.PartString + Resources.CompareText_IEventDataMailDetailDataIndex3));
				}
				
			}
			// The list order is: send flag or text fields, then tags and attachments, then
			// recipients 1 to 3.
			return errorItemList;
		}

	}
	
}
