
/*
 * Copies managed report-setting and extended-event objects into fixed-layout unmanaged structs
 * through raw pointers, with one writer per struct. WriteReportSettingData is the top-level
 * writer: it fills the report header, 256 device entries, interval fields and 64 layout entries,
 * then calls the trigger, filter, save, transfer and Excel writers on its embedded sub-structs.
 * Repeated elements are reached by fixed byte strides from the first element (59, 52, 86, 566, 26
 * and 29 bytes), so those strides must match the struct layouts. The extended-event writers first
 * fill defaults taken from a freshly constructed source object, then overwrite them with the
 * supplied data when it is not null. The filter writer also reports a missing-condition case to
 * the DataManager singleton.
 */
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer1;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {


internal partial class Module1
{
    #region REPORTTRIGGERDATA
    /// <summary>
    /// Booleans become 1 or 0 and the enum fields are narrowed to sbyte. After the header, only one
    /// condition area is written, chosen by BComplex and ComplexType; the other areas keep whatever
    /// bytes they already held. The same pointer t is returned.
    /// </summary>
    internal unsafe static _REPORTTRIGGERDATASTRUCT* WriteReportTriggerData(_REPORTTRIGGERDATASTRUCT* t, ReportTriggerData src)
    {
        t->_BSYNCHRONOUS = src.BSynchronous ? (sbyte)1 : (sbyte)0;
        t->_BCOMPLEX = src.BComplex ? (sbyte)1 : (sbyte)0;
        t->_ICOMPLEXTYPE = (sbyte)src.ComplexType;
        t->_ICOMBINATIONTYPE = (sbyte)src.CombinationType;
        t->_ICOUNTTYPE = (sbyte)src.CountType;
        t->_ICOUNTCONDITIONTYPE = (sbyte)src.CountConditionType;
        t->_ICOUNT = src.ICount;
        t->_IORDERTYPE = (sbyte)src.OrderType;
        // The BTimeout flag is stored in the _IRESERVE3 slot.
        t->_IRESERVE3 = src.BTimeout ? (sbyte)1 : (sbyte)0;
        if (!src.BComplex)
        {
            #region REPORTTRIGGERDATA_SIMPLE
            ConvertTriggerConditionCompareData(&t->SC, src.SimpleConditionData);
            #endregion
        }
        else
        {
            #region REPORTTRIGGERDATA_COMPLEX
            // There is no default case, so a ComplexType other than Compare, Count or Order writes
            // no condition data at all.
            switch (src.ComplexType)
            {
                case ComplexType.Compare:
                    #region COMPLEX_COMPARE

                    // Eight compare entries, each 59 bytes from the start of _COMPARE_ARRAY, so
                    // entry 7 begins at byte 413. ConditionCompareDataArray must hold at least
                    // eight elements or the index throws.
                    for (int i = 0; i < 8; i++)
                    {
                        _TRIGGERCONDITIONCOMPAREDATASTRUCT* ptrBuf = (_TRIGGERCONDITIONCOMPAREDATASTRUCT*)((byte*)&t->_COMPARE_ARRAY + (i * 59));
                        ConvertTriggerConditionCompareData(ptrBuf, src.ConditionCompareDataArray[i]);
                    }
                    #endregion
                    break;

                case ComplexType.Count:
                    #region COMPLEX_COUNT

                    // Three count entries. Unlike the byte strides used elsewhere, this step is
                    // typed pointer arithmetic, so conAry advances by sizeof(_CONDITIONDATASTRUCT)
                    // per entry. The base pointer is taken again on each pass.
                    for (int i = 0; i < 3; i++)
                    {
                        _CONDITIONDATASTRUCT* conAry = (&t->_CONDITIONCOUNT_ARRAY._CONDITION);
                        conAry += i;
                        ConvertConditionData(conAry, src.ConditionCountDataArray[i]);
                    }
                    #endregion
                    break;

                case ComplexType.Order:
                    #region COMPLEX_ORDER
                    // Four order entries of 26 bytes each: a used-flag byte at offset 0, condition
                    // data from offset 1 and the timeout at offset 22. Entry 2 therefore starts at
                    // byte 52 and its timeout at byte 74. A null entry only clears the flag byte
                    // and leaves the rest of its bytes unchanged.
                    for (int i = 0; i < 4; i++)
                    {
                        sbyte* opt = (sbyte*)((byte*)&t->_CONDITIONORDER_ARRAY + (i * 26));

                        var ary_CondOrder = src.ConditionOrderDataArray[i];

                        if (ary_CondOrder == null)
                        {
                            //情報なし　ブランクセット
                            *opt = 0;
                        }
                        else
                        {
                            //情報あり
                            *opt = 1;

                            //条件書式
                            _CONDITIONDATASTRUCT* conAry = (_CONDITIONDATASTRUCT*)((byte*)opt + sizeof(byte));
                            ConvertConditionData(conAry, ary_CondOrder.ConditionData);

                            //タイムアウト値
                            *(int*)(opt + 22) = ary_CondOrder.ITimeout;
                        }

                    }

                    #endregion

                    break;
            }
            #endregion
        }
        return t;
    }
    #endregion

    #region REPORTFILTERDATA
    internal unsafe static _REPORTFILTERDATASTRUCT* WriteReportFilterData(_REPORTFILTERDATASTRUCT* t, ReportFilterData src)
    {
        // Every field is first written from a new ReportFilterData, so the struct holds defined
        // default values even when the source is rejected or filtering is off.
        ReportFilterData defData = new ReportFilterData();
        t->_IEXETYPE = (sbyte)defData.ExeType;
        t->_IFILTERCOMBINATIONTYPE = (sbyte)defData.FilterCombinationType;
        for (int i = 0; i < 8; i++)
        {
            // Eight detail entries, 52 bytes apart.
            _FILTERDETAILDATASTRUCT* ptrFltDtl = (_FILTERDETAILDATASTRUCT*)((byte*)&t->_DETAIL + (i * 52));
            WriteFilterDetailData(ptrFltDtl, defData.FilterDetailDataArray[i]);
        }
        // With filtering on, at least one of the eight detail entries must be non-null. If all are
        // null, an assertion record is queued and the defaults stay in place. Otherwise the source
        // values replace them, and null entries are passed on as they are.
        if (src.BFilter)
        {
            bool existCond = false;
            for (int i = 0; i < 8; i++)
            {
                if (src.FilterDetailDataArray[i] != null)
                {
                    existCond = true;
                    break;
                }
            }
            if (existCond == false)
            {
                AssertInfo asrt = new AssertInfo("REPORTFILTERDATASTRUCT(UNIT)", "FILTER DATA OUTPUT", "", "CONDITION NOT FOUNT");
                DataManager mgr = DataManager.GetInstance();
                mgr.AddAssertInfo(asrt);
            }
            else
            {
                t->_IEXETYPE = ((sbyte)src.ExeType);
                t->_IFILTERCOMBINATIONTYPE = ((sbyte)src.FilterCombinationType);
                for (int i = 0; i < 8; i++)
                {
                    _FILTERDETAILDATASTRUCT* ptrFltDtl = (_FILTERDETAILDATASTRUCT*)((byte*)&t->_DETAIL+(i*52));
                    WriteFilterDetailData(ptrFltDtl,src.FilterDetailDataArray[i]);
                }

            }
        }
        else
        {
            // With filtering off, only the execution type is changed, to 2. The combination type
            // and detail entries keep their defaults.
            t->_IEXETYPE = (sbyte)2;
        }
        return t;
    }
    #endregion

    #region REPORTSAVEDATA
    /// <summary>
    /// Only BAddName is taken from SaveFileNameData. _IRESERVE1 and _SZADDSTRING are always zeroed,
    /// whatever the source holds.
    /// </summary>
    internal unsafe static _REPORTSAVEDATASTRUCT* WriteReportSaveData(_REPORTSAVEDATASTRUCT* t, ReportSaveData src)
    {
        WriteText32((Text32*)t->_SZFILENAME, src.StrFileName);

        t->_FILENAMEDATA._BADDNAME = src.SaveFileNameData.BAddName ? (sbyte)1 : (sbyte)0;
        t->_FILENAMEDATA._IRESERVE1 = 0;
        t->_FILENAMEDATA._SZADDSTRING = 0;
        t->_IFILECOUNT = src.IFileCount;
        t->_IFILEEXCESSTYPE = (sbyte)src.FileExcessType;
        return t;
    }
    #endregion

    #region REPORTTRANSFERDATA
    internal unsafe static _REPORTTRANSFERDATASTRUCT* WriteReportTransferData(_REPORTTRANSFERDATASTRUCT* t, ReportTransferData src)
    {
        // A direct field copy: the two flags become 1 or 0, and the three FTP indices and three
        // mail indices are copied unchanged.
        t->_BFTPTRANSFER = src.BFtpTransfer ? (sbyte)1 : (sbyte)0;
        t->_IFTPDATAINDEX1 = src.IFtpDataIndex1;
        t->_IFTPDATAINDEX2 = src.IFtpDataIndex2;
        t->_IFTPDATAINDEX3 = src.IFtpDataIndex3;
        t->_BMAILSEND = src.BMailSend ? (sbyte)1 : (sbyte)0;
        t->_IMAILDETAILDATAINDEX1 = src.IMailDetailDataIndex1;
        t->_IMAILDETAILDATAINDEX2 = src.IMailDetailDataIndex2;
        t->_IMAILDETAILDATAINDEX3 = src.IMailDetailDataIndex3;
        return t;
    }
    #endregion

    #region  REPORTEXCELINFO
    /// <summary>
    /// Copies the Excel workbook offsets and sizes straight across; only B1904Date is converted, to
    /// 1 or 0.
    /// </summary>
    internal unsafe static _REPORTEXCELINFOSTRUCT* WriteReportExcelInfo(_REPORTEXCELINFOSTRUCT* t, ReportExcelInfo src)
    {
        t->_B1904DATE = src.B1904Date ? (sbyte)1 : (sbyte)0;
        t->_ISSTOFFSET = src.ISSTOffet;
        t->_ISTRINGADDOFFSET = src.IStringAddOffset;
        t->_IWORKBOOKSIZEOFFSET = src.IWorkbookSizeOffset;
        t->_IWORKBOOKCURRENTSIZE = src.IWorkbookCurrentSize;
        t->_IWORKBOOKLIMITSIZE = src.IWorkbookLimitSize;
        t->_IWORKBOOKSHEETOFFSET = src.IWorkbookSheetOffset;
        t->_IEXTSSTOFFSET = src.IEXTSSTOffet;
        return t;
    }
    #endregion

    #region REPORTEXCELDATA
    internal unsafe static _REPORTEXCELDATASTRUCT* WriteReportExcelData(_REPORTEXCELDATASTRUCT* t, ReportExcelData src)
    {
        // IFileOffsetArray must hold at least 64 values. The embedded Excel info is written after
        // the offsets.
        for (int i = 0; i < 64; i++)
        {
            t->_FILEOFFSET_ARRAY[i] = src.IFileOffsetArray[i];
        }
        WriteReportExcelInfo(&t->_EXCELINFO, src.ReportExcelInfo);

        return t;
    }
    #endregion

    #region REPORTSETTINGDATA
    internal unsafe static _REPORTSETTINGDATASTRUCT* WriteReportSettingData(_REPORTSETTINGDATASTRUCT* t, ReportSettingData src)
    {
        WriteText32((Text32*)t->_SZREPORTNAME, src.StrReportName);
        t->_ISAMETIMEFORWARDGROUPNO = src.ISameTimeForwardGroupNo;

        // 256 device entries 86 bytes apart; the last one starts at byte 21930 of
        // _DEVSETTINGS_ARRAY. DeviceDataArray must hold 256 elements.
        for (int i = 0; i < 256; i++)
        {
            _DEVICEDATASTRUCT* opt = (_DEVICEDATASTRUCT*)((byte*)&t->_DEVSETTINGS_ARRAY + (i * 86));
            ConvertDeviceData(opt, src.DeviceDataArray[i]);
        }

        ReportIntervalData rptItv = src.ReportIntervalData;
        // The interval enums are narrowed to sbyte, and BContinuous becomes 1 or 0 in
        // _IEVENTREPEATSETTING.
        t->_IREPORTINTERVALTIME = (sbyte)rptItv.CollectionIntervalType;
        t->_ITESTINTERVALTIME = (sbyte)rptItv.CheckIntervalType;
        t->_ITIMINGUNIT = (sbyte)rptItv.CollectionUnitType;
        t->_IMILLISEC = rptItv.IMilliSecond;
        t->_ISEC = rptItv.ISecond;
        t->_IEVENTREPEATSETTING = (sbyte)(rptItv.BContinuous ? 1 : 0);

        for (int i = 0; i < 64; i++)
        {
            // 64 layout entries 566 bytes apart, so entry 63 starts at byte 35658 of
            // _REPORTLAYOUT_ARRAY.
            _REPORTLAYOUTDATASTRUCT* opt = (_REPORTLAYOUTDATASTRUCT*)((byte*)&t->_REPORTLAYOUT_ARRAY + (i * 566));
            WriteReportLayoutData(opt, src.ReportLayoutDataArray[i]);
        }

        // Each sub-writer fills its embedded struct in place; the returned pointers are not used.
        WriteReportTriggerData(&t->_REPORTTRIGGERDATA, src.ReportTriggerData);

        WriteReportFilterData(&t->_REPORTFILTERDATA, src.ReportFilterData);

        WriteReportSaveData(&t->_REPORTSAVEDATA, src.ReportSaveData);

        WriteReportTransferData(&t->_REPORTTRANSFERDATA, src.ReportTransferData);

        WriteReportExcelData(&t->_REPORTEXCELDATA, src.ReportExcelData);

        return t;
    }
    #endregion

    #region OPERATIONMODEDATASTRUCT
    internal unsafe static tag_OPERATIONMODEDATASTRUCT* WriteOperationModeData(tag_OPERATIONMODEDATASTRUCT* t, OperationModeData src)
    {
        // _ISIZE records the byte size of the struct itself. The default flag is written and then
        // replaced at once by the source's, so the stored value comes from src, which must not be
        // null.
        t->_ISIZE = (sizeof(tag_OPERATIONMODEDATASTRUCT));
        OperationModeData def = new OperationModeData();
        t->_BEXEVENTMODE = def.BExEventMode ? (sbyte)1 : (sbyte)0;
        t->_BEXEVENTMODE = src.BExEventMode ? (sbyte)1 : (sbyte)0;
        return t;
    }
    #endregion

    #region OPERATIONMODEDATASTRUCT_DEF
    internal unsafe static void SetDefaultOperationModeData(tag_OPERATIONMODEDATASTRUCT* t)
    {
        // Writes the same size header and default flag as WriteOperationModeData, without any
        // source object.
        t->_ISIZE = (sizeof(tag_OPERATIONMODEDATASTRUCT));
        OperationModeData def = new OperationModeData();
        t->_BEXEVENTMODE = def.BExEventMode ? (sbyte)1 : (sbyte)0;
    }
    #endregion

    #region EXEVENTOUTPUTWORDTYPEDATASTRUCT
    internal unsafe static tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* WriteOutputTypeData(tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* t, OutputTypeData src)
    {
        // The defaults are overwritten by the source values on the next lines, so the result
        // depends only on src, which must not be null.
        OutputTypeData def = new OutputTypeData();
        t->_INUMBERCSVOUTPUTTYPE = (sbyte)def.NumberCsvOutputType;
        t->_IDIGIT = def.IDigit;

        t->_INUMBERCSVOUTPUTTYPE = (sbyte)src.NumberCsvOutputType;
        t->_IDIGIT = src.IDigit;

        return t;
    }
    #endregion

    #region EXEVENTOUTPUTWORDTYPEDATASTRUCT_DEF
    internal unsafe static void SetDefaultOutputTypeData(tag_EXEVENTOUTPUTWORDTYPEDATASTRUCT* t)
    {
        // Fills only the default numeric output type and digit count.
        OutputTypeData def = new OutputTypeData();
        t->_INUMBERCSVOUTPUTTYPE = (sbyte)def.NumberCsvOutputType;
        t->_IDIGIT = def.IDigit;
    }
    #endregion
    #region EXEVENTCONDITIONCURRENTVALUESTRUCT
    internal unsafe static tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* WriteExEventConditionCurrentValueData(tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* t, ExEventConditionCurrentValueData src)
    {
        // Defaults are written first, so a null src leaves an unused entry (_BUSED 0) holding
        // default device fields.
        SetDefaultExEventConditionCurrentValueData(t);


        if (src != null)
        {
            // デバイスデータ有り
            t->_BUSED = 1;

            DeviceData DevDataBuf = src.DeviceData;

            // デバイス指定
            WriteText16((Text16*)t->_DEVICESTR, DevDataBuf.StrDeviceStart);

            // データタイプ
            t->_IDATATYPE = (sbyte)DevDataBuf.DataType;

            // サイズ
            if (DevDataBuf.DataType == DataType.String)
            {
                // Word文字列の場合
                t->_ISTRLEN = (short)(DevDataBuf.ISize);
            }
            else
            {
                // その他
                t->_ISTRLEN = 0;
            }

            // 出力フォーマット
            OutputTypeData typeDef = new OutputTypeData();
            OutputTypeData typeDs = DevDataBuf.OutputTypeData;
            // The output format is set to its defaults and then to the device's own values.
            t->_OUTPUTTYPEDATASTRUCT._INUMBERCSVOUTPUTTYPE = (sbyte)typeDef.NumberCsvOutputType;
            t->_OUTPUTTYPEDATASTRUCT._IDIGIT = typeDef.IDigit;
            t->_OUTPUTTYPEDATASTRUCT._INUMBERCSVOUTPUTTYPE = (sbyte)typeDs.NumberCsvOutputType;
            t->_OUTPUTTYPEDATASTRUCT._IDIGIT = typeDs.IDigit;
        }

        return t;
    }
    #endregion

    #region EXEVENTCONDITIONCURRENTVALUESTRUCT_DEF
    internal unsafe static void SetDefaultExEventConditionCurrentValueData(tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* t)
    {
        // Fills the size header, marks the entry unused and copies the default device fields. Here
        // ISize is copied without the String check used by the writer.
        t->_ISIZE = (sizeof(tag_EXEVENTCONDITIONCURRENTVALUESTRUCT));

        ExEventConditionCurrentValueData currentValDef = new ExEventConditionCurrentValueData();
        t->_BUSED = 0;
        DeviceData DevDef = currentValDef.DeviceData;
        OutputTypeData OutDef = DevDef.OutputTypeData;

        WriteText16((Text16*)t->_DEVICESTR, DevDef.StrDeviceStart);

        t->_IDATATYPE = (sbyte)DevDef.DataType;
        t->_ISTRLEN = (short)DevDef.ISize;

        t->_OUTPUTTYPEDATASTRUCT._INUMBERCSVOUTPUTTYPE = (sbyte)OutDef.NumberCsvOutputType;
        t->_OUTPUTTYPEDATASTRUCT._IDIGIT = OutDef.IDigit;

    }
    #endregion

    #region EXEVENTCONDITIONMONITORINGSTRUCT
    internal unsafe static tag_EXEVENTCONDITIONMONITORINGSTRUCT* WriteExEventConditionMonitoringData(tag_EXEVENTCONDITIONMONITORINGSTRUCT* t, ExEventConditionMonitoringData src)
    {
        // Defaults come first. This struct has no used flag, so a null src is indistinguishable
        // from a default entry. The group indices and offset are narrowed to short and the type
        // fields to sbyte.
        SetDefaultExEventConditionMonitoringData(t);

        if (src != null)
        {
            WriteText16((Text16*)t->_DEVICESTR, src.DeviceData.StrDeviceStart);
            t->_IDATATYPE = (sbyte)src.DeviceData.DataType;
            t->_ICOMPARECONDITIONTYPE = (sbyte)src.CompareConditionType;
            t->_IWORDVAL = src.WordValue;
            t->_IBITVALUETYPE = (sbyte)src.BitValueType;

            WriteText32((Text32*)t->_SZCOMMENT, src.Comment);

            t->_IMONITORINGDEVICEREADTYPE = (sbyte)src.DeviceTypeData.MonitoringDeviceReadType;
            t->_IRANDOMREADGROUPREFERENCEINDEX = (short)src.DeviceTypeData.RandomReadGroupReferenceIndex;
            t->_IRANDOMREADGROUPREFERENCETYPE = (sbyte)src.DeviceTypeData.RandomReadGroupReferenceType;
            t->_IBATCHREADGROUPINDEX = (short)src.DeviceTypeData.BatchReadGroupIndex;
            t->_IBATCHREADDEVICEOFFSET = (short)src.DeviceTypeData.BatchReadDeviceOffset;
        }
        return t;
    }
    #endregion

    #region EXEVENTCONDITIONMONITORINGSTRUCT_DEF
    internal unsafe static void SetDefaultExEventConditionMonitoringData(tag_EXEVENTCONDITIONMONITORINGSTRUCT* t)
    {
        // Every field comes from a new ExEventConditionMonitoringData; the comment field goes
        // through WriteText32 like the writer's.
        t->_ISIZE = (sizeof(tag_EXEVENTCONDITIONMONITORINGSTRUCT));

        ExEventConditionMonitoringData monitorDataDef = new ExEventConditionMonitoringData();

        WriteText16((Text16*)t->_DEVICESTR, monitorDataDef.DeviceData.StrDeviceStart);

        t->_IDATATYPE = (sbyte)monitorDataDef.DeviceData.DataType;
        t->_ICOMPARECONDITIONTYPE = (sbyte)monitorDataDef.CompareConditionType;
        t->_IWORDVAL = monitorDataDef.WordValue;
        t->_IBITVALUETYPE = (sbyte)monitorDataDef.BitValueType;

        WriteText32((Text32*)t->_SZCOMMENT, monitorDataDef.Comment);

        t->_IMONITORINGDEVICEREADTYPE = (sbyte)monitorDataDef.DeviceTypeData.MonitoringDeviceReadType;
        t->_IRANDOMREADGROUPREFERENCEINDEX = (short)monitorDataDef.DeviceTypeData.RandomReadGroupReferenceIndex;
        t->_IRANDOMREADGROUPREFERENCETYPE = (sbyte)monitorDataDef.DeviceTypeData.RandomReadGroupReferenceType;
        t->_IBATCHREADGROUPINDEX = (short)monitorDataDef.DeviceTypeData.BatchReadGroupIndex;
        t->_IBATCHREADDEVICEOFFSET = (short)monitorDataDef.DeviceTypeData.BatchReadDeviceOffset;
    }
    #endregion

    #region EXEVENTCONDITIONSTRUCT
    internal unsafe static tag_EXEVENTCONDITIONSTRUCT* WriteExEventConditionData(tag_EXEVENTCONDITIONSTRUCT* t, ExEventConditionData src)
    {
        // Defaults are written first, including all ten current-value entries. _BUSED becomes 1
        // only for a non-null src.
        SetDefaultExEventConditionData(t);

        if (src != null)
        {
            t->_BUSED = 1;

            WriteText32((Text32*)t->_SZEVENTNAME, src.EventName);

            WriteExEventConditionMonitoringData(&t->_MONITORDATA1, src.MonitoringData1);
            WriteExEventConditionMonitoringData(&t->_MONITORDATA2, src.MonitoringData2);

            // Ten current-value entries 29 bytes apart. A null element is skipped, so it keeps the
            // default contents written by SetDefaultExEventConditionData.
            for (int i = 0; i < 10; i++)
            {
                tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* ptrBuf;
                unsafe
                {
                    ptrBuf = (tag_EXEVENTCONDITIONCURRENTVALUESTRUCT*)((byte*)&t->_CURRENTVALUEDATA + (i * 29));
                }
                if (src.CurrentValueDataArray[i] != null)
                {

                    WriteExEventConditionCurrentValueData(ptrBuf, src.CurrentValueDataArray[i]);
                }


            }
        }
        return t;
    }
    #endregion

    #region EXEVENTCONDITIONSTRUCT_DEF
    internal unsafe static void SetDefaultExEventConditionData(tag_EXEVENTCONDITIONSTRUCT* t)
    {
        // Marks the condition unused and fills the event name and both monitoring blocks from a
        // new ExEventConditionData. The monitoring writer applies its own defaults before copying.
        t->_ISIZE = (sizeof(tag_EXEVENTCONDITIONSTRUCT));

        t->_BUSED = 0;

        ExEventConditionData condDef = new ExEventConditionData();

        WriteText32((Text32*)t->_SZEVENTNAME, condDef.EventName);

        WriteExEventConditionMonitoringData(&t->_MONITORDATA1, condDef.MonitoringData1);
        WriteExEventConditionMonitoringData(&t->_MONITORDATA2, condDef.MonitoringData2);
        unsafe
        {
            // The ten entries are reached by typed pointer increments of
            // sizeof(tag_EXEVENTCONDITIONCURRENTVALUESTRUCT) starting at _VALSTRUCT, while the
            // writer uses a 29-byte stride from _CURRENTVALUEDATA; both walks must land on the
            // same entries.
            tag_EXEVENTCONDITIONCURRENTVALUESTRUCT* ptrBuf = (&t->_CURRENTVALUEDATA._VALSTRUCT);

            for (uint uiLoop = 0; uiLoop < 10; uiLoop++)
            {
                SetDefaultExEventConditionCurrentValueData(ptrBuf);
                ptrBuf += 1;
            }


        }
    }
    #endregion

    #region EXEVENTCONDITIONDEVICEBATCHREADSTRUCT
    internal unsafe static tag_EXEVENTCONDITIONDEVICEBATCHREADSTRUCT* WriteExEventConditionDeviceBatchReadData(tag_EXEVENTCONDITIONDEVICEBATCHREADSTRUCT* t, ExEventConditionDeviceBatchReadData src)
    {
        // iBinType is always set to 23. The range-use flag, device head and count start from a new
        // ExEventConditionDeviceBatchReadData. A non-null src sets the flag to 1 and replaces the
        // head and count, with the count narrowed to short.
        t->iBinType = 23;

        ExEventConditionDeviceBatchReadData dataDef = new ExEventConditionDeviceBatchReadData();

        t->bEventRangeUseType = 0;

        WriteText16((Text16*)t->stTargetDeviceData.chDeviceHead, dataDef.ExDeviceInfo.DeviceHead);

        t->sEventRangeDataCnt = (short)dataDef.Count;

        if (src != null)
        {
            t->bEventRangeUseType = 1;
            WriteText16((Text16*)t->stTargetDeviceData.chDeviceHead, src.ExDeviceInfo.DeviceHead);
            t->sEventRangeDataCnt = (short)src.Count;
        }

        return t;
    }
    #endregion
}
}
