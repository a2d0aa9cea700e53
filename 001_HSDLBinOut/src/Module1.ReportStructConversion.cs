/*
 * Copies report settings and extended-event settings between managed data objects and packed
 * binary blocks by writing and reading values at fixed byte offsets through raw pointers. Each
 * writer (named ...Tostruct) has a reader (structTo...) that uses the same offsets, and larger
 * blocks are built by calling the smaller converters at computed sub-offsets, such as the Excel
 * info block at +256 inside the Excel data block. The Ver2 writers for current-value, monitoring
 * and condition blocks first call an Init or Initialize method so that every field holds a
 * default, then overwrite fields from the source only when it is non-null. No converter checks
 * bounds, so callers must pass pointers to buffers that cover every offset used.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using Ver1 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using Ver2 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    // 報告書設定データを構造体へコピー
    // 報告書Excel情報
    internal static unsafe Ver1._REPORTEXCELINFOSTRUCT* ReportExcelInfoTostruct(Ver1._REPORTEXCELINFOSTRUCT* T, ReportExcelInfo src)
    {
        *((sbyte*)T + 0) = (sbyte)((src.B1904Date == false) ? 0 : 1);
        *(int*)((byte*)T + 1) = src.ISSTOffet;
        *(int*)((byte*)T + 5) = src.IStringAddOffset;
        *(int*)((byte*)T + 9) = src.IWorkbookSizeOffset;
        *(int*)((byte*)T + 13) = src.IWorkbookCurrentSize;
        *(int*)((byte*)T + 17) = src.IWorkbookLimitSize;
        *(int*)((byte*)T + 21) = src.IWorkbookSheetOffset;
        *(int*)((byte*)T + 25) = src.IEXTSSTOffet;
        // The same pointer is returned so that calls can be nested. The block is packed with no
        // padding: one flag byte at 0, then seven ints at 1, 5, 9, 13, 17, 21 and 25, so it spans
        // 29 bytes and each int is unaligned.
        return T;
    }
    // 構造体から報告書設定データへコピー
    // 報告書Excel情報
    internal static unsafe ReportExcelInfo structToReportExcelInfo(Ver1._REPORTEXCELINFOSTRUCT* T)
    {
        // This is the reader for the layout written by ReportExcelInfoTostruct, using the same
        // offsets.
        ReportExcelInfo r = new ReportExcelInfo();
        // Any nonzero flag byte reads back as true, not only the 1 that the writer stores.
        r.B1904Date = ((0 == *((sbyte*)T + 0)) ? false : true);
        r.ISSTOffet = *(int*)((byte*)T + 1);
        r.IStringAddOffset = *(int*)((byte*)T + 5);
        r.IWorkbookSizeOffset = *(int*)((byte*)T + 9);
        r.IWorkbookCurrentSize = *(int*)((byte*)T + 13);
        r.IWorkbookLimitSize = *(int*)((byte*)T + 17);
        r.IWorkbookSheetOffset = *(int*)((byte*)T + 21);
        r.IEXTSSTOffet = *(int*)((byte*)T + 25);
        return r;
    }
    // 報告書設定データを構造体へコピー
    // 報告書Excel設定
    internal static unsafe Ver1._REPORTEXCELDATASTRUCT* ReportExcelDataTostruct(Ver1._REPORTEXCELDATASTRUCT* T, ReportExcelData src)
    {
        // Exactly 64 ints are copied into bytes 0 to 255, so IFileOffsetArray must have at least
        // 64 elements or the indexing throws.
        int i = 0;
        do
        {
            *(int*)((int)i * 4 + (byte*)T + 0) = src.IFileOffsetArray[i];
            i = i + 1;
        }
        while (i < 64);
        // The info block starts at 256, directly after 64 × 4 bytes of offsets.
        ReportExcelInfoTostruct((Ver1._REPORTEXCELINFOSTRUCT*)((byte*)T + 256), src.ReportExcelInfo);
        return T;
    }
    // 構造体から報告書設定データへコピー
    // 報告書Excel設定
    internal static unsafe ReportExcelData structToReportExcelData(Ver1._REPORTEXCELDATASTRUCT* T)
    {
        int i;
        ReportExcelData r = new ReportExcelData();
        i = 0;
        do
        {
            // The reader relies on the new ReportExcelData already holding an IFileOffsetArray
            // with at least 64 slots.
            r.IFileOffsetArray[i] = *(int*)((int)i * 4 + (byte*)T + 0);
            i = i + 1;
        }
        while (i < 64);
        r.ReportExcelInfo = structToReportExcelInfo((Ver1._REPORTEXCELINFOSTRUCT*)((byte*)T + 256));
        return r;
    }
    // 報告書設定データを構造体へコピー
    // 報告書設定
    internal static unsafe Ver1._REPORTSETTINGDATASTRUCT* ReportSettingDataTostruct(Ver1._REPORTSETTINGDATASTRUCT* T, ReportSettingData src)
    {
        // The layout is a presence byte at 0, a 32-byte name at 1, an int at 33, and 256 device
        // records of 111 bytes from 37. That gives 37 + 256 × 111 = 28453, where the interval
        // block starts. The interval block takes 12 bytes, which puts the 64 layout records of
        // 1450 bytes at 28465, and 28465 + 92800 = 121265, where the trigger block starts.
        int i;

        // 報告書設定データ
        if (src == null)
        {
            // 空白
            *((sbyte*)T + 0) = 0;
            // A null source clears only the presence byte and leaves the rest of the buffer as it
            // was. The reader returns null when it sees this 0, so the remaining bytes are never
            // read.
            return T;
        }
        else
        {
            *((sbyte*)T + 0) = 1;
        }
        // Fields begin at offset 1 because byte 0 is the presence flag.
        StringToString32((tag_AD_STR_32*)((byte*)T + 1), src.StrReportName);
        *(int*)((byte*)T + 33) = src.ISameTimeForwardGroupNo;

        Ver1._DEVICEDATASTRUCT* pTagDeviceDataS = (Ver1._DEVICEDATASTRUCT*)((byte*)T + 37);
        i = 0;
        do
        {
            // Each entry of DeviceDataArray is passed as is, so DeviceDataArray must have at least
            // 256 elements.
            SetDeviceData(pTagDeviceDataS, src.DeviceDataArray[i]);
            i = i + 1;
            // The pointer is moved by a byte cast, so the record stride is exactly 111 bytes
            // whatever the declared struct size.
            pTagDeviceDataS = (Ver1._DEVICEDATASTRUCT*)((byte*)pTagDeviceDataS + 111);

        }
        while (i < 256);

        // For devices attached to a mail, a second pass writes the output-type data again. It runs
        // after the device loop, so its writes are the last ones to those bytes.
        if (src.ReportTransferData.BMailSend == true && src.ReportTransferData.MailContentData.BTag == true)
        {
            i = 0;
            while (i < src.ReportTransferData.MailContentData.MailContentDetailDataArray.Length)
            {
                if (src.ReportTransferData.MailContentData.MailContentDetailDataArray[i].BAttached == true)
                {
                    // Negative indices mean no device and are skipped. Null device entries are
                    // also skipped.
                    int deviceDataIndex = src.ReportTransferData.MailContentData.MailContentDetailDataArray[i].IDeviceDataIndex;
                    if (deviceDataIndex >= 0)
                    {
                        DeviceData dd = src.DeviceDataArray[deviceDataIndex];
                        if (dd != null)
                        {
                            // Device record k starts at 37 + k × 111, so offset k × 111 + 109 is
                            // field offset 72 within that record. For example, index 2 gives 331 =
                            // 37 + 222 + 72.
                            Ver1._OUTPUTTYPEDATASTRUCT* pOutputTypeData = (Ver1._OUTPUTTYPEDATASTRUCT*)((byte*)T + deviceDataIndex * 111 + 109);
                            SetOutputTypeData(pOutputTypeData, dd.OutputTypeData);
                        }
                    }
                }
                i = i + 1;
            }
        }

        // The interval block sits straight after the last device record, at 37 + 256 × 111.
        WriteReportIntervalData((Ver1._REPORTINTERVALDATASTRUCT*)((byte*)T + 28453), src.ReportIntervalData);

        // 帳票レイアウトデータ
        i = 0;
        // This pointer is only used as a byte cursor. It is cast to the layout struct for each
        // call and moved by 1450 bytes each time.
        Ver1._REPORTSETTINGDATASTRUCT* pTagReportSettingDataS = (Ver1._REPORTSETTINGDATASTRUCT*)((byte*)T + 28465);
        do
        {
            // ReportLayoutDataArray must have at least 64 elements.
            WriteReportLayoutData((Ver1._REPORTLAYOUTDATASTRUCT*)pTagReportSettingDataS, src.ReportLayoutDataArray[i]);
            i = i + 1;
            pTagReportSettingDataS = (Ver1._REPORTSETTINGDATASTRUCT*)((byte*)pTagReportSettingDataS + 1450);

        }
        while (i < 64);

        // トリガ設定データを追加
        WriteReportTriggerData((Ver1._REPORTTRIGGERDATASTRUCT*)((byte*)T + 121265), src.ReportTriggerData);

        // フィルタ設定データを追加
        WriteReportFilterData((Ver1._REPORTFILTERDATASTRUCT*)((byte*)T + 122135), src.ReportFilterData);

        // 保存設定データ
        Ver1._REPORTSAVEDATASTRUCT* pTagReportSaveDataS;
        // The save block at 122585 holds a 32-byte file name at 0, an add-name flag at 32, two
        // zero bytes at 33 and 34, an int file count at 35 and an excess-type byte at 39. That
        // totals 40 bytes, so it ends at 122625, where the transfer block begins.
        ReportSaveData rsd = src.ReportSaveData;
        pTagReportSaveDataS = (Ver1._REPORTSAVEDATASTRUCT*)((byte*)T + 122585);
        // The trigger block (870 bytes from 121265) and the filter block (450 bytes from 122135)
        // end exactly at 122585.
        StringToString32((tag_AD_STR_32*)pTagReportSaveDataS, rsd.StrFileName);
        *((sbyte*)pTagReportSaveDataS + 32) = (sbyte)((rsd.SaveFileNameData.BAddName == false) ? 0 : 1);
        *((sbyte*)pTagReportSaveDataS + 32 + 0 + 1) = 0;
        *((sbyte*)pTagReportSaveDataS + 32 + 0 + 2) = 0;
        *(int*)((sbyte*)pTagReportSaveDataS + 32 + 1 + 2) = rsd.IFileCount;
        *((sbyte*)pTagReportSaveDataS + 32 + 1 + 2 + 4) = (sbyte)rsd.FileExcessType;

        // 報告書転送データ
        WriteReportTransferData((Ver1._REPORTTRANSFERDATASTRUCT*)((byte*)T + 122625), src.ReportTransferData);


        // The Excel data is written inline with the same layout as ReportExcelDataTostruct, so
        // structToReportExcelData reads it back. It starts at 122651, which is 26 bytes after the
        // transfer block.
        Ver1._REPORTEXCELDATASTRUCT* pTagReportExcelDataS;

        // 報告書Excelデータ
        ReportExcelData red = src.ReportExcelData;
        pTagReportExcelDataS = (Ver1._REPORTEXCELDATASTRUCT*)((byte*)T + 122651);
        i = 0;
        do
        {
            *(int*)((int)i * 4 + (byte*)pTagReportExcelDataS + 0) = red.IFileOffsetArray[i];
            i = i + 1;
        }
        while (i < 64);
        // The Excel info block lies 256 bytes after the start of the Excel data, directly after
        // the 64 file offsets.
        ReportExcelInfoTostruct((Ver1._REPORTEXCELINFOSTRUCT*)((byte*)pTagReportExcelDataS + 256), red.ReportExcelInfo);
        return T;
    }
    // 構造体から報告書設定データへコピー
    // 報告書設定
    internal static unsafe ReportSettingData structToReportSettingData(Ver1._REPORTSETTINGDATASTRUCT* T)
    {
        // Every offset below matches ReportSettingDataTostruct, so one write followed by this read
        // returns the same field values. The mail-attachment pass of the writer has no separate
        // step here.
        int i;
        Ver1._REPORTSETTINGDATASTRUCT* pTagReportSettingDataS;

        // 報告書設定データ
        if (*((sbyte*)T + 0) == 0)
        {
            // 未設定
            return null;
        }

        // From here on the presence byte is known to be nonzero, so every section is read.
        ReportSettingData r = new ReportSettingData();
        // The name starts at offset 1, directly after the presence flag.
        r.StrReportName = String32ToString((tag_AD_STR_32*)((byte*)T + 1));
        r.ISameTimeForwardGroupNo = *(int*)((byte*)T + 33);

        Ver1._DEVICEDATASTRUCT* pTagDeviceDataS = (Ver1._DEVICEDATASTRUCT*)((byte*)T + 37);
        i = 0;
        do
        {
            // The new object must already hold a DeviceDataArray of at least 256 slots, because
            // each slot is assigned by index.
            r.DeviceDataArray[i] = GetDeviceData(pTagDeviceDataS);
            i = i + 1;
            pTagDeviceDataS = (Ver1._DEVICEDATASTRUCT*)((byte*)pTagDeviceDataS + 111);

        }
        while (i < 256);

        // The interval block follows the 256 device records of 111 bytes each.
        r.ReportIntervalData = ReadReportIntervalData((Ver1._REPORTINTERVALDATASTRUCT*)((byte*)T + 28453));
        i = 0;
        // The layout cursor starts at 28465 and steps 1450 bytes, the same as in the writer.
        pTagReportSettingDataS = (Ver1._REPORTSETTINGDATASTRUCT*)((byte*)T + 28465);
        do
        {
            // ReportLayoutDataArray must already exist with at least 64 slots.
            r.ReportLayoutDataArray[i] = ReadReportLayoutData((Ver1._REPORTLAYOUTDATASTRUCT*)pTagReportSettingDataS);
            i = i + 1;
            pTagReportSettingDataS = (Ver1._REPORTSETTINGDATASTRUCT*)((byte*)pTagReportSettingDataS + 1450);

        }
        while (i < 64);


        // トリガ設定データ
        r.ReportTriggerData = ReadReportTriggerData((Ver1._REPORTTRIGGERDATASTRUCT*)((byte*)T + 121265));


        // フィルタ設定データ
        r.ReportFilterData = ReadReportFilterData((Ver1._REPORTFILTERDATASTRUCT*)((byte*)T + 122135));

        // 保存設定データ
        r.ReportSaveData = ReadReportSaveData((Ver1._REPORTSAVEDATASTRUCT*)((byte*)T + 122585));

        // 報告書転送データ
        r.ReportTransferData = ReadReportTransferData((Ver1._REPORTTRANSFERDATASTRUCT*)((byte*)T + 122625));

        // 報告書Excelデータ
        r.ReportExcelData = structToReportExcelData((Ver1._REPORTEXCELDATASTRUCT*)((byte*)T + 122651));

        // The Excel data is read through structToReportExcelData at 122651, the same place the
        // writer filled inline.
        return r;
    }
    /// <summary>
    /// The block holds an int 8 at offset 0 and an event-mode flag byte at 4. The default flag is
    /// written and then overwritten, so only the src value remains. src must be non-null.
    /// </summary>
    internal static unsafe Ver2.tag_OPERATIONMODEDATASTRUCT* OperationModeDataTostruct(Ver2.tag_OPERATIONMODEDATASTRUCT* T, OperationModeData src)
    {
        *(int*)((byte*)T + 0) = 8;
        // A fresh instance supplies the default value.
        OperationModeData def = new OperationModeData();
        // --------------------------------------------------        
        *((sbyte*)T + 0 + 4) = (sbyte)((def.BExEventMode == false) ? 0 : 1);
        *((sbyte*)T + 0 + 4) = (sbyte)((src.BExEventMode == false) ? 0 : 1);

        // The same pointer is returned to allow nesting.
        return T;
    }
    /// <summary>
    /// The reader fills the caller's object instead of creating one and does not read the int at
    /// offset 0.
    /// </summary>
    internal static unsafe OperationModeData structToOperationModeData(Ver2.tag_OPERATIONMODEDATASTRUCT* T, OperationModeData r)
    {
        // Any nonzero byte counts as true.
        byte b = (byte)((*((sbyte*)T + 0 + 4) == 0) ? 0 : 1);

        r.BExEventMode = (b != 0);
        return r;
    }
    /// <summary>
    /// This writes the same int 8 and the default flag that OperationModeDataTostruct starts from,
    /// without needing a source object.
    /// </summary>
    internal static unsafe void InitOperationModeData(Ver2.tag_OPERATIONMODEDATASTRUCT* T)
    {
        *(int*)((byte*)T + 0) = 8;
        // Defaults come from a freshly constructed OperationModeData.
        OperationModeData def = new OperationModeData();
        // --------------------------------------------------        
        *((sbyte*)T + 0 + 4) = (sbyte)((def.BExEventMode == false) ? 0 : 1);
    }
    /// <summary>
    /// The block is a type byte at 0 and an int digit count at 1, five bytes in all. Defaults are
    /// written first. The src digit count then replaces the default only for Decimal or Index, so
    /// for any other type the default IDigit remains in the buffer.
    /// </summary>
    internal static unsafe Ver2.tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* EventOutputWordTypeDataTostruct(Ver2.tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* T, OutputTypeData src)
    {
        // These defaults are what remain when src leaves a field unwritten.
        OutputTypeData def = new OutputTypeData();
        // --------------------------------------------------        
        *((sbyte*)T + 0) = (sbyte)def.NumberCsvOutputType;
        *(int*)((byte*)T + 0 + 1) = def.IDigit;

        *((sbyte*)T + 0) = (sbyte)src.NumberCsvOutputType;
        // 符号ありのみ
        if (src.NumberCsvOutputType == NumberCsvOutputType.Decimal || src.NumberCsvOutputType == NumberCsvOutputType.Index)
        {
            *(int*)((byte*)T + 0 + 1) = src.IDigit;
        }

        // The same pointer is returned to allow nesting.
        return T;
    }
    /// <summary>
    /// Both fields are read whatever the type, so a non-Decimal, non-Index block yields the default
    /// digit count written earlier.
    /// </summary>
    internal static unsafe OutputTypeData structToOutputTypeData(Ver2.tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* T, OutputTypeData r)
    {
        // The type byte is cast back to the enum through int, the reverse of the writer's sbyte
        // cast.
        r.NumberCsvOutputType = (NumberCsvOutputType)(int)(*((sbyte*)T + 0));
        r.IDigit = *(int*)((byte*)T + 0 + 1);
        return r;
    }
    /// <summary>
    /// This writes the same defaults as the first two writes of EventOutputWordTypeDataTostruct.
    /// </summary>
    internal static unsafe void InitEventOutputWordTypeData(Ver2.tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* T)
    {
        // Defaults come from a freshly constructed OutputTypeData.
        OutputTypeData def = new OutputTypeData();
        // --------------------------------------------------        
        *((sbyte*)T + 0) = (sbyte)def.NumberCsvOutputType;
        *(int*)((byte*)T + 0 + 1) = def.IDigit;
    }
    /// <summary>
    /// The layout is an int 29 at 0, a presence byte at 4, a 16-byte device name at 5, a data-type
    /// byte at 21, a short size at 22 and the 5-byte output type at 24. The fields span 29 bytes.
    /// </summary>
    internal static unsafe Ver2.tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* ExEventConditionCurrentValueTostruct(Ver2.tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* T, ExEventConditionCurrentValueData src)
    {
        // Init runs first so that a null src still leaves a complete default block with the
        // presence byte at 0.
        InitExEventConditionCurrentValueData(T);

        // --------------------------------------------------
        if (src != null)
        {
            *((sbyte*)T + 0 + 4) = 1;
            // Marking the presence byte 1 lets structToExEventCondition decide whether to rebuild
            // this slot.
            StringToString16((tag_AD_STR_16*)((byte*)T + 0 + 5), src.DeviceData.StrDeviceStart);
            *((sbyte*)T + 0 + 5 + 16) = (sbyte)src.DeviceData.DataType;
            // The size is stored only for String data. For any other type the default size from
            // Init remains.
            if (src.DeviceData.DataType == DataType.String)
            {
                *(short*)((byte*)T + 0 + 5 + 16 + 1) = (short)src.DeviceData.ISize;

            }
            // The output type is stored only for these four types. For all others the default
            // output type from Init remains.
            if (src.DeviceData.DataType == DataType.DInt ||
                src.DeviceData.DataType == DataType.DWord ||
                src.DeviceData.DataType == DataType.Real ||
                src.DeviceData.DataType == DataType.DReal)
            {
                // The output type sits at 24, after the 5 + 16 + 1 + 2 bytes before it.
                EventOutputWordTypeDataTostruct((Ver2.tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT*)((byte*)T + 0 + (5 + 16 + 1 + 2)), src.DeviceData.OutputTypeData);
            }
        }

        // The same pointer is returned to allow nesting.
        return T;
    }
    /// <summary>
    /// The reader does not check the presence byte; structToExEventCondition checks it before
    /// calling. Size and output type are read whatever the data type, so they hold whatever the
    /// writer or Init left.
    /// </summary>
    internal static unsafe ExEventConditionCurrentValueData structToExEventConditionCurrentValue(Ver2.tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* T, ExEventConditionCurrentValueData r)
    {
        // --------------------------------------------------
        r.DeviceData.StrDeviceStart = String16ToString((tag_AD_STR_16*)((byte*)T + 0 + 5));
        r.DeviceData.DataType = (DataType)(int)(*((sbyte*)T + 0 + 5 + 16));
        // The stored short is widened back to the int ISize.
        r.DeviceData.ISize = (int)(*(short*)((byte*)T + 0 + 5 + 16 + 1));
        // The output type is copied to a local, updated and assigned back through the property.
        // This makes the change stick whether OutputTypeData is a class or a struct.
        OutputTypeData outputTypeData = r.DeviceData.OutputTypeData;
        outputTypeData.NumberCsvOutputType = (NumberCsvOutputType)(int)(*((sbyte*)T + 0 + (5 + 16 + 1 + 2)));
        outputTypeData.IDigit = *(int*)((byte*)T + 0 + (5 + 16 + 1 + 2) + 1);
        r.DeviceData.OutputTypeData = outputTypeData;

        // The caller's object is returned after being updated in place.
        return r;
    }
    /// <summary>
    /// This writes the header and a full set of defaults with the presence byte 0, which marks the
    /// slot as unused.
    /// </summary>
    internal static unsafe void InitExEventConditionCurrentValueData(Ver2.tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* T)
    {
        *(int*)((byte*)T + 0) = 29;
        // Defaults come from a freshly constructed ExEventConditionCurrentValueData.
        ExEventConditionCurrentValueData def = new ExEventConditionCurrentValueData();
        // --------------------------------------------------        
        *((sbyte*)T + 0 + 4) = 0;
        // The default device name is written at the same offset 5 that the writer and reader use.
        StringToString16((tag_AD_STR_16*)((byte*)T + 0 + 5), def.DeviceData.StrDeviceStart);
        *((sbyte*)T + 0 + 5 + 16) = (sbyte)def.DeviceData.DataType;
        *(short*)((byte*)T + 0 + 5 + 16 + 1) = (short)def.DeviceData.ISize;

        // The default output type is written through the same helper, so this region matches a
        // written block.
        EventOutputWordTypeDataTostruct((Ver2.tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT*)((byte*)T + 0 + (5 + 16 + 1 + 2)), def.DeviceData.OutputTypeData);
    }
    /// <summary>
    /// The layout is an int 59 at 0, a 16-byte device name at 4, a data-type byte at 20, a
    /// compare-type byte at 21, an int word value at 22, a bit-value byte at 26 and a 32-byte
    /// comment at 27. The fields span 59 bytes.
    /// </summary>
    internal static unsafe Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT* ExEventConditionMonitoringTostruct(Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT* T, ExEventConditionMonitoringData src)
    {
        // Init fills all defaults first, so any field skipped below keeps its default.
        InitExEventConditionMonitoringData(T);

        // -------------------------------------------------
        if (src != null)
        {
            // The device type comes from the device name, not from DataType, and decides which
            // value field is stored.
            DeviceType deviceType = DataManager.GetExDeviceInfo(src.DeviceData.StrDeviceStart, ExEventDeviceType.Monitoring).DeviceType;

            // The device name goes at offset 4, directly after the int header.
            StringToString16((tag_AD_STR_16*)((sbyte*)T + 0 + 4), src.DeviceData.StrDeviceStart);
            *((sbyte*)T + 0 + 4 + 16) = (sbyte)src.DeviceData.DataType;
            *((sbyte*)T + 0 + 4 + 16 + 1) = (sbyte)src.CompareConditionType;
            // For ValueChanged neither the word value nor the bit value is written, so both keep
            // their defaults.
            if (CompareConditionType.ValueChanged == src.CompareConditionType)
            {
                // 導入方針3「○」に相当する処理のために判定追加
            }
            else
            {
                // The word value is stored only for Word devices.
                if (deviceType == DeviceType.Word)
                {
                    *(int*)((sbyte*)T + 0 + 4 + 16 + 1 + 1) = src.WordValue;
                }
            }
            if (CompareConditionType.ValueChanged == src.CompareConditionType)
            {
                // 導入方針3「○」に相当する処理のために判定追加
            }
            else
            {
                // The bit value is stored only for Bit devices.
                if (deviceType == DeviceType.Bit)
                {
                    *((sbyte*)T + 0 + 4 + 16 + 1 + 1 + 4) = (sbyte)src.BitValueType;
                }
            }
            // The comment starts at 27, after the 4 + 16 + 1 + 1 + 4 + 1 bytes before it.
            StringToString32((tag_AD_STR_32*)((sbyte*)T + 0 + (4 + 16 + 1 + 1 + 4 + 1)), src.Comment);
        }

        // The same pointer is returned to allow nesting.
        return T;
    }
    /// <summary>
    /// Every field is read unconditionally, so for fields the writer skipped this returns the
    /// defaults that Init stored.
    /// </summary>
    internal static unsafe ExEventConditionMonitoringData structToExEventConditionMonitoring(Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT* T, ExEventConditionMonitoringData r)
    {
        // -------------------------------------------
        r.DeviceData.StrDeviceStart = String16ToString((tag_AD_STR_16*)((sbyte*)T + 0 + 4));
        // Each enum is stored as one byte and cast back through int.
        r.DeviceData.DataType = (DataType)(int)(*((sbyte*)T + 0 + 4 + 16));
        r.CompareConditionType = (CompareConditionType)(int)(*((sbyte*)T + 0 + 4 + 16 + 1));
        // The word value is read from the unaligned int at offset 22.
        r.WordValue = *(int*)((sbyte*)T + 0 + 4 + 16 + 1 + 1);
        // The bit value byte sits at offset 26, directly after the word value.
        r.BitValueType = (BitValueType)(int)(*((sbyte*)T + 0 + 4 + 16 + 1 + 1 + 4));
        // The comment is read from offset 27, the same place the writer used.
        r.Comment = String32ToString((tag_AD_STR_32*)((sbyte*)T + 0 + (4 + 16 + 1 + 1 + 4 + 1)));
        // The caller's object is returned after being updated in place.
        return r;
    }
    /// <summary>
    /// This writes the int 59 and every default field at the offsets the writer and reader use.
    /// </summary>
    internal static unsafe void InitExEventConditionMonitoringData(Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT* T)
    {
        *(int*)((byte*)T + 0) = 59;
        // Defaults come from a freshly constructed ExEventConditionMonitoringData.
        ExEventConditionMonitoringData def = new ExEventConditionMonitoringData();
        // -------------------------------------------------
        StringToString16((tag_AD_STR_16*)((sbyte*)T + 0 + 4), def.DeviceData.StrDeviceStart);
        *((sbyte*)T + 0 + 4 + 16) = (sbyte)def.DeviceData.DataType;
        *((sbyte*)T + 0 + 4 + 16 + 1) = (sbyte)def.CompareConditionType;
        *(int*)((sbyte*)T + 0 + 4 + 16 + 1 + 1) = def.WordValue;
        *((sbyte*)T + 0 + 4 + 16 + 1 + 1 + 4) = (sbyte)def.BitValueType;
        // The default comment fills the 32 bytes from offset 27.
        StringToString32((tag_AD_STR_32*)((sbyte*)T + 0 + (4 + 16 + 1 + 1 + 4 + 1)), def.Comment);
    }
    /// <summary>
    /// The layout is a presence byte at 4, a 32-byte event name at 5, two 59-byte monitoring blocks
    /// at 37 and 96, then ten 29-byte current-value slots from 155.
    /// </summary>
    internal static unsafe Ver2.tag_EXEVENTCONDITIONSTRUCT* ExEventConditionTostruct(Ver2.tag_EXEVENTCONDITIONSTRUCT* T, ExEventConditionData src)
    {
        // The struct is initialised before any field is set, so a null src leaves the block
        // exactly as InitializeExEventConditionStruct wrote it.
        InitializeExEventConditionStruct(T);

        // --------------------------------------------------
        if (src != null)
        {
            *((sbyte*)T + 0 + 4) = 1;
            // A presence byte of 1 marks the condition as set, and the event name follows at
            // offset 5.
            StringToString32((tag_AD_STR_32*)((sbyte*)T + 0 + 5), src.EventName);
            // MonitoringData1 is written at 37, which is 5 + 32.
            ExEventConditionMonitoringTostruct((Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT*)((sbyte*)T + 0 + (5 + 32)), src.MonitoringData1);
            // The second monitoring block starts one 59-byte block later, at 96.
            ExEventConditionMonitoringTostruct((Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT*)((sbyte*)T + 0 + (5 + 32 + (4 + 16 + 1 + 1 + 4 + 1 + 32))), src.MonitoringData2);

            // The slot cursor starts at 155, after both 59-byte monitoring blocks.
            int i = 0;
            Ver2.tag_EXEVENTCONDITIONSTRUCT* pTagExEventCondition = (Ver2.tag_EXEVENTCONDITIONSTRUCT*)((sbyte*)T + 0 + (5 + 32 + (4 + 16 + 1 + 1 + 4 + 1 + 32) + (4 + 16 + 1 + 1 + 4 + 1 + 32)));

            do
            {
                // Null entries are skipped, so those slots keep whatever the condition initialiser
                // left there.
                if (src.CurrentValueDataArray[i] != null)
                {
                    ExEventConditionCurrentValueTostruct((Ver2.tag_EXEVENTCONDITIONCURRENTVALUESTRUCT*)pTagExEventCondition, src.CurrentValueDataArray[i]);
                }
                // The loop covers exactly ten slots, so CurrentValueDataArray needs at least ten
                // elements.
                i = i + 1;
                // The cursor is moved by a byte cast of 29 bytes (4 + 16 + 1 + 2 + 6), the size of
                // one current-value block.
                pTagExEventCondition = (Ver2.tag_EXEVENTCONDITIONSTRUCT*)((sbyte*)pTagExEventCondition + (4 + 16 + 1 + 2 + 6));

            } while (i < 10);
        }

        // The same pointer is returned to allow nesting.
        return T;
    }
    /// <summary>
    /// The reader builds and returns a new ExEventConditionData. It fills MonitoringData1 and
    /// MonitoringData2 in place, so the constructor must have created both.
    /// </summary>
    internal static unsafe ExEventConditionData structToExEventCondition(Ver2.tag_EXEVENTCONDITIONSTRUCT* T, ExEventConditionData r)
    {
        // This new object receives all the data read below.
        ExEventConditionData condition = new ExEventConditionData();
        // --------------------------------------------------
        condition.EventName = String32ToString((tag_AD_STR_32*)((sbyte*)T + 0 + 5));
        // MonitoringData1 is read from offset 37, the same place the writer used.
        structToExEventConditionMonitoring((Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT*)((sbyte*)T + 0 + (5 + 32)), condition.MonitoringData1);
        // MonitoringData2 is read from offset 96, one 59-byte block after the first.
        structToExEventConditionMonitoring((Ver2.tag_EXEVENTCONDITIONMONITORINGSTRUCT*)((sbyte*)T + 0 + (5 + 32 + (4 + 16 + 1 + 1 + 4 + 1 + 32))), condition.MonitoringData2);

        int i = 0;
        // This cursor uses the same start (155) and stride (29) as the writer.
        Ver2.tag_EXEVENTCONDITIONSTRUCT* pTagExEventCondition = (Ver2.tag_EXEVENTCONDITIONSTRUCT*)((sbyte*)T + 0 + (5 + 32 + (4 + 16 + 1 + 1 + 4 + 1 + 32) + (4 + 16 + 1 + 1 + 4 + 1 + 32)));
        do
        {
            // Only slots whose presence byte at +4 is nonzero are rebuilt. Slots left by the
            // initialiser keep whatever the constructor put in the array.
            if (*((sbyte*)pTagExEventCondition + 0 + 4) != 0)
            {
                // A fresh object is created for each present slot before its fields are read into
                // it.
                condition.CurrentValueDataArray[i] = new ExEventConditionCurrentValueData();
                structToExEventConditionCurrentValue((Ver2.tag_EXEVENTCONDITIONCURRENTVALUESTRUCT*)pTagExEventCondition, condition.CurrentValueDataArray[i]);
            }

            // The loop covers exactly ten slots, as in the writer.
            i = i + 1;
            // The cursor steps 29 bytes to the next current-value slot.
            pTagExEventCondition = (Ver2.tag_EXEVENTCONDITIONSTRUCT*)((sbyte*)pTagExEventCondition + (4 + 16 + 1 + 2 + 6));
        }
        while (i < 10);

        // The new object is returned.
        return condition;
    }
}
}
