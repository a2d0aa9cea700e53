/*
 * Converts logging, event and report setting objects, plus report transfer data, to and from
 * fixed-layout unmanaged blocks, using hard-coded byte offsets from the start of each block. Each
 * write method first puts a fixed int at offset 0 and fills the save-data header at offset 4. It
 * then walks the 256-entry device array twice, writing 8-byte device slots from offset 94 and
 * 806-byte label-relation slots from 2157, before writing its section-specific blocks. The read
 * methods are split by section (general, detail, save, CSV), and each one fills only its own part
 * of the passed-in object and returns it, so a complete object needs several of them run over the
 * same block. Offsets in a write method must match those in its read methods, and DeviceDataArray
 * must hold at least 256 entries.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    internal partial class Module1
    {
        /// <summary>
        /// Writes a fixed int at offset 0 and the mail content block at offset 4, then returns the
        /// same pointer it was given.
        /// </summary>
        internal static unsafe tag_REPORTTRANSFERDATASTRUCTEX* ReportTransferDataConvert(tag_REPORTTRANSFERDATASTRUCTEX* t, ReportTransferData src)
        {
            *(int*)t = 2352;

            // Mail content from a freshly constructed ReportTransferData is written first, so the
            // block holds default content when mail sending is off; when BMailSend is set, the
            // caller's content is written over the same block.
            var mailData = new ReportTransferData();
            var p = (tag_MAILDATASTRUCTEX*)((byte*)t + 4);
            WriteMailContentData(p, mailData.MailContentData);

            if (src.BMailSend)
            {
                WriteMailContentData(p, src.MailContentData);
            }

            return t;
        }

        /// <summary>
        /// Reads only the mail content at offset 4 back into src; every other field of src keeps
        /// its current value.
        /// </summary>
        internal static unsafe ReportTransferData ReportTransferStructConvert(tag_REPORTTRANSFERDATASTRUCTEX* t, ReportTransferData src)
        {
            src.MailContentData = FromProjectFile((tag_MAILDATASTRUCTEX*)((byte*)t + 4), src.MailContentData);

            return src;
        }

        internal static unsafe tag_LOGGINGSETTINGDATASTRUCTEX* LoggingSettingDataConvert(tag_LOGGINGSETTINGDATASTRUCTEX* t, LoggingSettingData src)
        {
            *(int*)t = 215771;

            // Both initializers run on the save struct before the file name is copied into it, so
            // the name lands on top of whatever they set.
            var saveData = src.LoggingSaveData;
            var saveDataStruct = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + 4);
            InitializeLoggingSaveDataStruct(saveDataStruct);
            InitializeCSVLoggingSaveDataStruct(saveDataStruct);
            MarshalCopySaveFileNameDataToTag(saveDataStruct, saveData.SaveFileNameData, saveData.StrFileName);
            *(int*)((byte*)t + 90) = 8;

            // Writes 256 device slots of 8 bytes each from offset 94; 94 + 256 × 8 = 2142, which
            // is exactly where the interval block starts. Entries are passed on without a null
            // check, and an array shorter than 256 throws an index exception partway through the
            // write.
            var workInt = 0;
            var pDtCr = (byte*)t + 94;
            do
            {
                WriteDeviceData((tag_DEVICEDATASTRUCTEX*)pDtCr, src.DeviceDataArray[workInt]);
                workInt++;
                pDtCr += 8;
            } while (workInt < 256);

            ToProjectFile((tag_LOGGINGINTERVALDATESTRUCT*)((byte*)t + 2142), src.LoggingIntervalData);

            // Label-relation slots are 806 bytes wide from offset 2157; 2157 + 256 × 806 = 208493,
            // the offset of the trigger block that follows.
            workInt = 0;
            var pDt = (byte*)t + 2157;

            //lpDeviceDataLabelRelationArray
            do
            {
                ToProjectFile((tag_DEVICEDATALABELRELATIONSTRUCT*)pDt, src.DeviceDataArray[workInt]);

                workInt++;
                pDt += 806;
            } while (workInt < 256);

            // The trigger block is written whatever the logging type is, while the detail reader
            // reads it back only for LoggingType.Trigger.
            ToProjectFile((tag_LOGGINGTRIGGERDATASTRUCTEX*)((byte*)t + 208493), src.LoggingTriggerData);

            var transferData = src.LoggingTransferData;

            //LoggingTransfer
            var pLTrans = (tag_LOGGINGTRANSFERDATASTRUCTEX*)((byte*)t + 208623);
            *(int*)pLTrans = 2352;

            // Same default-then-overwrite pattern as the report transfer, here for the transfer
            // block at 208623, whose mail content sits 4 bytes in at 208627.
            var mailData = new LoggingTransferData();
            var pTrans = (tag_MAILDATASTRUCTEX*)((byte*)pLTrans + 4);

            WriteMailContentData(pTrans, mailData.MailContentData);

            if (transferData.BMailSend)
            {
                WriteMailContentData(pTrans, transferData.MailContentData);
            }

            // Save condition, file-switching timing and CSV blocks follow at 210975, 211659 and
            // 211668; the first two are both filled from LoggingSaveData.
            ToProjectFile((tag_LOGGINGSAVEDATACONDITIONEX*)((byte*)t + 210975), src.LoggingSaveData);

            MarshalCopyToTag((tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX*)((byte*)t + 211659), src.LoggingSaveData);

            MarshalCopyToTag((tag_LOGGINGCSVDATASTRUCTEX*)((byte*)t + 211668), src.LoggingCsvData);

            return t;
        }

        /// <summary>
        /// Reads back the save-data header and the device slots only; interval, labels, trigger and
        /// mail are read by the detail method.
        /// </summary>
        internal static unsafe LoggingSettingData LoggingSettingStructConvert(tag_LOGGINGSETTINGDATASTRUCTEX* t, LoggingSettingData src)
        {
            var loggingSaveDataStruct = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + 4);
            src.LoggingSaveData = MarshalCopyToSource(loggingSaveDataStruct, src.LoggingSaveData);

            var workInt = 0;
            var pDt = (byte*)t + 94;
            do
            {
                // Null entries are skipped and stay null, so only devices already present in the
                // array are updated from their slots.
                if (src.DeviceDataArray[workInt] != null)
                {
                    src.DeviceDataArray[workInt] = FromProjectFile((tag_DEVICEDATASTRUCTEX*)pDt, src.DeviceDataArray[workInt]);
                }

                workInt++;
                pDt += 8;
            } while (workInt < 256);

            return src;
        }

        internal static unsafe LoggingSettingData LoggingSettingDetailStructConvert(tag_LOGGINGSETTINGDATASTRUCTEX* t, LoggingSettingData src)
        {
            var intervalData = src.LoggingIntervalData;
            var pInterval = (byte*)t + 2142;
            // Inside the interval block at 2142, the unit type is a signed byte at +4, the
            // interval time a 4-byte int at +5 (read unaligned), and the time unit a signed byte
            // at +9; bytes 0 to 3 are not read here.
            intervalData.LoggingGeneralUnitType = (LoggingGeneralUnitType)(*(sbyte*)(pInterval + 4));
            intervalData.IIntervalTime = *(int*)(pInterval + 5);
            intervalData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(pInterval + 9));
            src.LoggingIntervalData = intervalData;

            var workInt = 0;
            // Starts 5 bytes into the first label-relation slot (2157 + 5 = 2162), so pDt - 1 is
            // the slot's byte at +4, the relation type is at +5 and the name text at +6.
            var pDt = (byte*)t + 2162;
            do
            {
                if (src.DeviceDataArray[workInt] != null)
                {
                    var deviceData = src.DeviceDataArray[workInt];
                    // When that byte is zero, the device keeps its existing label relation data.
                    if (*(sbyte*)(pDt - 1) != 0)
                    {
                        deviceData.LabelRelationData.LabelRelationType = (LabelRelationType)(*(sbyte*)pDt);
                        deviceData.LabelRelationData.StrLabelName = ReadLabelName((LabelNameText*)(pDt + 1));
                    }

                    // Stores the device back into the array after its label fields have been
                    // updated.
                    src.DeviceDataArray[workInt] = deviceData;
                }

                workInt++;
                pDt += 806;
            } while (workInt < 256);

            // Only trigger-type logging reads the trigger block; any other type leaves
            // LoggingTriggerData as it was.
            if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                src.LoggingTriggerData = FromProjectFile((tag_LOGGINGTRIGGERDATASTRUCTEX*)((byte*)t + 208493), src.LoggingTriggerData);
            }

            var transferData = src.LoggingTransferData;
            // 208627 is the transfer block at 208623 plus its 4-byte leading int, the same spot
            // the writer used for mail content.
            transferData.MailContentData = FromProjectFile((tag_MAILDATASTRUCTEX*)((byte*)t + 208627), transferData.MailContentData);
            src.LoggingTransferData = transferData;

            src.LoggingSaveData = ReadLoggingSaveData((tag_LOGGINGSAVEDATACONDITIONEX*)((byte*)t + 210975), src.LoggingSaveData);

            return src;
        }

        /// <summary>
        /// Reads file-switching timing first, then the save condition; each call receives the
        /// LoggingSaveData returned by the one before, so fields from both blocks accumulate.
        /// </summary>
        internal static unsafe LoggingSettingData LoggingSettingSaveStructConvert(tag_LOGGINGSETTINGDATASTRUCTEX* t, LoggingSettingData src)
        {
            src.LoggingSaveData = MarshalCopyToSource((tag_LOGGINGSAVEFILESWITINGTIMINGSTRUCTEX*)((byte*)t + 211659), src.LoggingSaveData);

            src.LoggingSaveData = ReadLoggingSaveData((tag_LOGGINGSAVEDATACONDITIONEX*)((byte*)t + 210975), src.LoggingSaveData);

            return src;
        }

        /// <summary>
        /// Reads only the CSV block at 211668 into LoggingCsvData.
        /// </summary>
        internal static unsafe LoggingSettingData LoggingSettingCsvStructConvert(tag_LOGGINGSETTINGDATASTRUCTEX* t, LoggingSettingData src)
        {
            src.LoggingCsvData = MarshalCopyToSource((tag_LOGGINGCSVDATASTRUCTEX*)((byte*)t + 211668), src.LoggingCsvData);

            return src;
        }

        /// <summary>
        /// Matches the logging layout through the label-relation slots ending at 208493. After that
        /// come the event save block at 208493, the transfer block at 209177 with its mail at
        /// 209181, event mail at 211529, switching timing at 211554 and CSV at 211562.
        /// </summary>
        internal static unsafe tag_EVENTSETTINGDATASTRUCTEX* EventSettingDataConvert(tag_EVENTSETTINGDATASTRUCTEX* t, EventSettingData src)
        {
            *(int*)t = 215665;

            var saveData = src.EventSaveData;
            var saveDataStruct = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + 4);
            InitializeLoggingSaveDataStruct(saveDataStruct);
            InitializeCSVLoggingSaveDataStruct(saveDataStruct);
            MarshalCopySaveFileNameDataToTag(saveDataStruct, saveData.SaveFileNameData, saveData.StrFileName);
            *(int*)((byte*)t + 90) = 8;

            var workInt = 0;
            var pDtCr = (byte*)t + 94;
            do
            {
                WriteDeviceData((tag_DEVICEDATASTRUCTEX*)pDtCr, src.DeviceDataArray[workInt]);
                workInt++;
                pDtCr += 8;
            } while (workInt < 256);

            WriteEventIntervalData((tag_EVENTINTERVALDATESTRUCT*)((byte*)t + 2142), src.EventIntervalData);

            workInt = 0;
            var pDt = (byte*)t + 2157;

            //lpDeviceDataLabelRelationArray
            do
            {
                ToProjectFile((tag_DEVICEDATALABELRELATIONSTRUCT*)pDt, src.DeviceDataArray[workInt]);

                workInt++;
                pDt += 806;
            } while (workInt < 256);

            // The event save block spans 684 bytes, from 208493 up to the transfer block at
            // 209177.
            WriteEventSaveData((tag_EVENTSAVEDATASTRUCTEX*)((byte*)t + 208493), src.EventSaveData);

            var transferData = src.EventTransferData;

            //EventTransfer
            var pLTrans = (tag_EVENTTRANSFERDATASTRUCTEX*)((byte*)t + 209177);
            *(int*)pLTrans = 2352;

            var mailData = new EventTransferData();
            var pTrans = (tag_MAILDATASTRUCTEX*)((byte*)pLTrans + 4);

            WriteMailContentData(pTrans, mailData.MailContentData);

            if (transferData.BMailSend)
            {
                WriteMailContentData(pTrans, transferData.MailContentData);
            }

            WriteEventMailData((tag_EVENTMAILDATASTRUCTEX*)((byte*)t + 211529), src.EventMailData);

            // The switching-timing block is filled from EventSaveData, the same source object as
            // the save block written above.
            MarshalCopyToTag((tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX*)((byte*)t + 211554), src.EventSaveData);

            MarshalCopyToTag((tag_EVENTCSVDATASTRUCTEX*)((byte*)t + 211562), src.EventCsvData);

            return t;
        }

        /// <summary>
        /// Event counterpart of the logging general reader: reads the save-data header at offset 4
        /// and updates non-null device entries from the 8-byte slots at 94.
        /// </summary>
        internal static unsafe EventSettingData EventSettingStructConvert(tag_EVENTSETTINGDATASTRUCTEX* t, EventSettingData src)
        {
            var evSaveDataStruct = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + 4);
            src.EventSaveData = MarshalCopyToSource(evSaveDataStruct, src.EventSaveData);

            var workInt = 0;
            var pDt = (byte*)t + 94;
            do
            {
                if (src.DeviceDataArray[workInt] != null)
                {
                    src.DeviceDataArray[workInt] = FromProjectFile((tag_DEVICEDATASTRUCTEX*)pDt, src.DeviceDataArray[workInt]);
                }

                workInt++;
                pDt += 8;
            } while (workInt < 256);

            return src;
        }

        /// <summary>
        /// Reads interval and label relations exactly as the logging detail reader does. It has no
        /// trigger block; instead it reads event save data, the transfer mail at 209181 and event
        /// mail at 211529.
        /// </summary>
        internal static unsafe EventSettingData EventSettingDetailStructConvert(tag_EVENTSETTINGDATASTRUCTEX* t, EventSettingData src)
        {
            var intervalData = src.EventIntervalData;
            var pInterval = (byte*)t + 2142;
            intervalData.EventGeneralUnitType = (EventGeneralUnitType)(*(sbyte*)(pInterval + 4));
            intervalData.IIntervalTime = *(int*)(pInterval + 5);
            intervalData.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(pInterval + 9));
            src.EventIntervalData = intervalData;

            var workInt = 0;
            var pDt = (byte*)t + 2162;
            do
            {
                if (src.DeviceDataArray[workInt] != null)
                {
                    var deviceData = src.DeviceDataArray[workInt];
                    // A zero byte at slot offset +4 leaves that device's label relation unchanged.
                    if (*(sbyte*)(pDt - 1) != 0)
                    {
                        deviceData.LabelRelationData.LabelRelationType = (LabelRelationType)(*(sbyte*)pDt);
                        deviceData.LabelRelationData.StrLabelName = ReadLabelName((LabelNameText*)(pDt + 1));
                    }

                    src.DeviceDataArray[workInt] = deviceData;
                }

                workInt++;
                pDt += 806;
            } while (workInt < 256);

            src.EventSaveData = ReadEventSaveData((tag_EVENTSAVEDATASTRUCTEX*)((byte*)t + 208493), src.EventSaveData);

            var evTransferData = src.EventTransferData;
            evTransferData.MailContentData = FromProjectFile((tag_MAILDATASTRUCTEX*)((byte*)t + 209181), evTransferData.MailContentData);
            src.EventTransferData = evTransferData;

            src.EventMailData = ReadEventMailData((tag_EVENTMAILDATASTRUCTEX*)((byte*)t + 211529), src.EventMailData);

            return src;
        }

        /// <summary>
        /// Timing at 211554 is read before the save block at 208493, with each call passing the
        /// updated EventSaveData on to the next.
        /// </summary>
        internal static unsafe EventSettingData EventSettingSaveStructConvert(tag_EVENTSETTINGDATASTRUCTEX* t, EventSettingData src)
        {
            src.EventSaveData = MarshalCopyToSource((tag_EVENTSAVEFILESWITINGTIMINGSTRUCTEX*)((byte*)t + 211554), src.EventSaveData);

            src.EventSaveData = ReadEventSaveData((tag_EVENTSAVEDATASTRUCTEX*)((byte*)t + 208493), src.EventSaveData);

            return src;
        }

        /// <summary>
        /// Reads only the CSV block at 211562 into EventCsvData.
        /// </summary>
        internal static unsafe EventSettingData EventSettingCsvStructConvert(tag_EVENTSETTINGDATASTRUCTEX* t, EventSettingData src)
        {
            src.EventCsvData = MarshalCopyToSource((tag_EVENTCSVDATASTRUCTEX*)((byte*)t + 211562), src.EventCsvData);

            return src;
        }

        /// <summary>
        /// Uses the same layout as the logging writer up to the transfer block at 208623, and
        /// writes nothing after the transfer mail content.
        /// </summary>
        internal static unsafe tag_REPORTSETTINGDATASTRUCTEX* ReportSettingDataConvert(tag_REPORTSETTINGDATASTRUCTEX* t, ReportSettingData src)
        {
            *(int*)t = 210975;

            var saveData = src.ReportSaveData;
            var saveDataStruct = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + 4);
            InitializeLoggingSaveDataStruct(saveDataStruct);
            InitializeCSVLoggingSaveDataStruct(saveDataStruct);
            MarshalCopySaveFileNameDataToTag(saveDataStruct, saveData.SaveFileNameData, saveData.StrFileName);
            *(int*)((byte*)t + 90) = 8;

            var workInt = 0;
            var pDtCr = (byte*)t + 94;
            do
            {
                WriteDeviceData((tag_DEVICEDATASTRUCTEX*)pDtCr, src.DeviceDataArray[workInt]);
                workInt++;
                pDtCr += 8;
            } while (workInt < 256);

            WriteReportIntervalData((tag_REPORTINTERVALDATESTRUCT*)((byte*)t + 2142), src.ReportIntervalData);

            workInt = 0;
            var pDt = (byte*)t + 2157;

            //lpDeviceDataLabelRelationArray
            do
            {
                ToProjectFile((tag_DEVICEDATALABELRELATIONSTRUCT*)pDt, src.DeviceDataArray[workInt]);

                workInt++;
                pDt += 806;
            } while (workInt < 256);

            // The report trigger block goes to 208493, the same offset the logging writer uses for
            // its trigger block.
            WriteReportTriggerData((tag_REPORTTRIGGERDATASTRUCTEX*)((byte*)t + 208493), src.ReportTriggerData);

            var transferData = src.ReportTransferData;

            //ReportTransfer
            var pLTrans = (tag_REPORTTRANSFERDATASTRUCTEX*)((byte*)t + 208623);
            *(int*)pLTrans = 2352;

            var mailData = new ReportTransferData();
            var pTrans = (tag_MAILDATASTRUCTEX*)((byte*)pLTrans + 4);

            WriteMailContentData(pTrans, mailData.MailContentData);

            if (transferData.BMailSend)
            {
                WriteMailContentData(pTrans, transferData.MailContentData);
            }

            return t;
        }

        /// <summary>
        /// Report counterpart of the general readers: reads the save-data header and updates only
        /// the non-null device entries.
        /// </summary>
        internal static unsafe ReportSettingData ReportSettingStructConvert(tag_REPORTSETTINGDATASTRUCTEX* t, ReportSettingData src)
        {
            var loggingSaveDataStruct = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + 4);
            src.ReportSaveData = MarshalCopyToSource(loggingSaveDataStruct, src.ReportSaveData);

            var workInt = 0;
            var pDt = (byte*)t + 94;
            do
            {
                if (src.DeviceDataArray[workInt] != null)
                {
                    src.DeviceDataArray[workInt] = FromProjectFile((tag_DEVICEDATASTRUCTEX*)pDt, src.DeviceDataArray[workInt]);
                }

                workInt++;
                pDt += 8;
            } while (workInt < 256);

            return src;
        }
    }
}
