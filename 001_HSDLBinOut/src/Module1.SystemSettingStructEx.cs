/*
 * Fills caller-supplied native memory from managed settings objects. Each block starts with an int
 * holding its size, followed by flags, values and nested blocks at fixed byte offsets.
 * SetReportSettingStruct builds a report block from save conditions, 256 device entries, mail data
 * and an interval block, handing sub-blocks to helpers such as WriteDeviceData, SetSubject,
 * SetBody and SetIntervalData. SetSystemSettingStruct calls SetCapacitySettingStruct and
 * SetFtpTransCompleteStruct, and writes the mail, FTP, account and operation-mode parts inline
 * with the same layouts as the standalone helpers. The caller owns the memory, and each method
 * returns the pointer it was given.
 */
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

partial class Module1
{
    internal static unsafe tag_REPORTSETTINGDATASTRUCTEX* SetReportSettingStruct(
            tag_REPORTSETTINGDATASTRUCTEX* t,
            ReportSettingData src)
    {
        // 構造体サイズの設定
        *((int*)t) = 6040;
        // レポート保存条件
        tag_LOGGINGSAVEDATASTRUCTEX* pReportSave;
        // The save-condition block begins right after the 4-byte size field at offset 0.
        pReportSave = (tag_LOGGINGSAVEDATASTRUCTEX*)((byte*)t + sizeof(int));
        setLoggingSaveDataInfoData(pReportSave);
        setLoggingSaveFile(pReportSave, src.ReportSaveData.SaveFileNameData, src.ReportSaveData.StrFileName);
        // デバイス情報
        *(int*)((byte*)t + 340) = 8;
        int i;
        // Device entries are 8 bytes each, so 256 of them run from 344 to 2391 and end exactly
        // where the mail block at 2392 begins.
        tag_DEVICEDATASTRUCTEX* pDevice = (tag_DEVICEDATASTRUCTEX*)((byte*)t + 344);
        for (i = 0; i < 256; i++)
        {
            // src.DeviceDataArray needs at least 256 elements, or indexing throws.
            WriteDeviceData(pDevice, src.DeviceDataArray[i]);
            pDevice = (tag_DEVICEDATASTRUCTEX*)((byte*)pDevice + 8);
        }
        // メール情報
        tag_REPORTSETTINGDATASTRUCTEX* p1 = (tag_REPORTSETTINGDATASTRUCTEX*)((byte*)t + 2392);
        tag_MAILDATASTRUCTEX* pMail = (tag_MAILDATASTRUCTEX*)p1;
        *(int*)pMail = 2984;
        *(bool*)((byte*)pMail + 0x04) = false;
        *(bool*)((byte*)pMail + 0x07) = true;
        *(int*)((byte*)pMail + 8) = 592;
        *(bool*)((byte*)pMail + 0x08 + 0x04) = false;
        *(int*)((byte*)pMail + 600) = 2384;
        *(bool*)((byte*)pMail + 600 + 0x04) = false;
        // Default sizes and flags for the mail, subject and body blocks are written first, so the
        // block is complete even without sending. Only a Detail-type send sets the send flag and
        // fills the subject at +8 and the body at +600. The mail block ends at 2392 + 2984 = 5376,
        // where the interval block starts.
        if (src.ReportTransferData.BMailSend &&
            src.ReportTransferData.MailContentData.MailContentType == MailContentType.Detail)
        {
            ReportTransferData transferData = src.ReportTransferData;
            tag_MAILDATASTRUCTEX* pMailSend = (tag_MAILDATASTRUCTEX*)p1;
            *(bool*)(((byte*)pMailSend) + 4) = true;
            *(bool*)(((byte*)pMailSend) + 7) = true;
            SetSubject((tag_MAILSUBJECTDATASTRUCTEX*)(((byte*)pMailSend) + 8), transferData.MailContentData);
            SetBody((tag_MAILBODYDATASTRUCTEX*)(((byte*)pMailSend) + 600), transferData.MailContentData);
        }
        // レポート間隔
        tag_REPORTSETTINGDATASTRUCTEX* p2 = (tag_REPORTSETTINGDATASTRUCTEX*)((byte*)t + 5376);
        tag_LOGGINGINTERVALDATASTRUCTEX* pRepInt = (tag_LOGGINGINTERVALDATASTRUCTEX*)p2;
        *((int*)(pRepInt)) = 664;
        *((bool*)(((byte*)pRepInt) + 0x04)) = false;
        // For other interval settings, the 664-byte interval block keeps only its size and a false
        // flag. 5376 + 664 = 6040, the total size written at offset 0.
        if (src.ReportIntervalData.CollectionIntervalType == CollectionIntervalType.Normal &&
            src.ReportIntervalData.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
        {
            SetIntervalData((tag_LOGGINGINTERVALDATASTRUCTEX*)p2, src.ReportIntervalData);
        }
        return t;
    }


    internal static unsafe tag_CAPACITYSETTINGDATASTRUCT* SetCapacitySettingStruct(tag_CAPACITYSETTINGDATASTRUCT* t, CompactFlashData src)
    {
        *((int*)t) = 12;
        *(bool*)((byte*)t + 4) = false;
        *(byte*)((byte*)t + 5) = 0;
        *(short*)((byte*)t + 6) = 0;
        *(int*)((byte*)t + 8) = 0;
        *(bool*)((byte*)t + 4) = src.BFreeSpace;
        if (src.BFreeSpace == true)
        {
            // All fields are cleared first, so a free-space type other than Percent or Size leaves
            // mode 0 with no value. Percent writes mode 1 and a short at +6; Size writes mode 2
            // and an int at +8.
            if (src.FreeSpaceType == FreeSpaceType.Percent)
            {
                *(byte*)((byte*)t + 5) = 0x01;
                *(short*)((byte*)t + 6) = (short)src.IPercent;
            }
            else if (src.FreeSpaceType == FreeSpaceType.Size)
            {
                *(byte*)((byte*)t + 5) = 0x02;
                *(int*)((byte*)t + 8) = src.ISize;
            }
        }

        return t;
    }
    
    internal static unsafe tagMailSettingReSendStruct* SetMailReSendStruct(tagMailSettingReSendStruct* t, MailData src)
    {
        *((int*)t) = 12;
        // A null src leaves only the size written, and bytes 4 to 11 are not cleared.
        if (src == null)
        {
            return t;
        }
        *(bool*)((byte*)t + 4) = src.BResend;
        *(int*)((byte*)t + 8) = src.IResendBuffer;
        return t;
    }
    

    internal static unsafe tagMailSettingDataStruct* SetMailSettingStruct(tagMailSettingDataStruct* t, MailData src)
    {
        *((int*)t) = 12;
        if (src == null)
        {
            return t;
        }
        *(bool*)((byte*)t + 4) = src.BResend;
        *(int*)((byte*)t + 8) = src.IResendBuffer;
        return t;
    }
    
    internal static unsafe tagFTPSettingReTransDataStruct* SetFtpReTransStruct(tagFTPSettingReTransDataStruct* t, FtpCommonData src)
    {
        *((int*)t) = 12;
        if (src == null)
        {
            return t;
        }
        *(bool*)((byte*)t + 4) = src.BResend;
        *(int*)((byte*)t + 8) = src.IResendBuffer;
        return t;
    }
    
    /// <summary>
    /// The three 16-byte Text16 fields at 8, 24 and 40 are written before the null check, so they
    /// are present even when src is null.
    /// </summary>
    internal static unsafe tagFTPSettingTransCompleteDataStruct* SetFtpTransCompleteStruct(tagFTPSettingTransCompleteDataStruct* t, FtpCommonData src)
    {
        *((int*)t) = 56;
        WriteText16((Text16*)((byte*)t + 8), ".CTC");
        WriteText16((Text16*)((byte*)t + 24), ".BTC");
        WriteText16((Text16*)((byte*)t + 40), ".XTC");
        if (src == null)
        {
            return t;
        }
        *(bool*)((byte*)t + 4) = src.BComplete;
        return t;
    }
    
    internal static unsafe tagFTPSettingDataStruct* SetFtpSettingStruct(tagFTPSettingDataStruct* t, FtpCommonData src)
    {
        *((int*)t) = 12;
        if (src != null)
        {
            *(bool*)((byte*)t + 4) = src.BResend;
            *(int*)((byte*)t + 8) = src.IResendBuffer;
        }
        // The completion block follows the 12-byte FTP block and is filled even for a null src.
        SetFtpTransCompleteStruct((tagFTPSettingTransCompleteDataStruct*)((byte*)t + 12), src);
        return t;
    }
    
    /// <summary>
    /// The three flags are written only for ReadWrite accounts; other entries keep only the size.
    /// </summary>
    internal static unsafe tagAccountDetailDataExStruct* SetAccountDetailStruct(tagAccountDetailDataExStruct* t, AccountDetailData src)
    {
        *((int*)t) = 9;
        if ((src != null) && (src.AuthorityType == AuthorityType.ReadWrite))
        {
            *(bool*)((byte*)t + 4) = true;
            *(bool*)((byte*)t + 5) = src.BRecipe;
            *(bool*)((byte*)t + 6) = src.BExEvent;
        }
        return t;
    }
    /// <summary>
    /// Layout traced by offset: capacity at 4 (12 bytes), mail at 16 (12 bytes), FTP at 28 (12 + 56
    /// bytes), 16 account entries at 96 (144 bytes), and operation mode at 240 (8 bytes). Together
    /// these total the 248 written at offset 0.
    /// </summary>
    internal static unsafe tag_SYSTEMSETTINGDATAEX* SetSystemSettingStruct(tag_SYSTEMSETTINGDATAEX* t, SystemSettingData src)
    {
        AccountDetailData src1;
        tagFTPSettingDataStruct* t2;
        FtpCommonData src2;

        *((int*)t) = 248;
        SetCapacitySettingStruct((tag_CAPACITYSETTINGDATASTRUCT*)((byte*)t + 4), src.CompactFlashData);
        // メール設定
        *((int*)((byte*)t + 16)) = 12;
        if (src.MailData != null)
        {
            *(bool*)((byte*)t + 16 + 0x04) = src.MailData.BResend;
            *(int*)((byte*)t + 16 + 8) = src.MailData.IResendBuffer;
        }
        // FTP設定
        src2 = src.FtpCommonData;
        t2 = (tagFTPSettingDataStruct*)((byte*)t + 28);
        *((int*)t2) = 12;
        if (src2 != null)
        {
            *(bool*)((byte*)t2 + 0x04) = src2.BResend;
            *(int*)((byte*)t2 + 8) = src2.IResendBuffer;
        }
        SetFtpTransCompleteStruct((tagFTPSettingTransCompleteDataStruct*)((byte*)t2 + 12), src2);

        // アカウント情報 アカウント認証有の場合のみ設定する
        if (src.AccountData.BAuthentication == true)
        {
            int i2 = 0;
            // The pointer starts 5 bytes into the first 9-byte entry at 96. Size is therefore
            // written at -5, the ReadWrite flag at -1, and the recipe and ex-event flags at 0 and
            // +1. Without authentication, the account area is not written at all.
            tag_SYSTEMSETTINGDATAEX* t21 = (tag_SYSTEMSETTINGDATAEX*)((byte*)t + 101);
            do
            {
                src1 = src.AccountData.AccountDetailDataArray[i2];
                *((int*)(((byte*)t21) - 0x05)) = 9;
                if ((src1 != null) && (src1.AuthorityType == AuthorityType.ReadWrite))
                {
                    *(bool*)(((byte*)t21) - 0x01) = true;
                    *(bool*)(((byte*)t21)) = src1.BRecipe;
                    *(bool*)(((byte*)t21) + 0x01) = src1.BExEvent;
                }
                i2 = i2 + 1;
                t21 = (tag_SYSTEMSETTINGDATAEX*)((byte*)t21 + 9);
            } while (i2 < 16);
        }
        // src.OperationModeData must not be null, because its BExEventMode is read below.
        OperationModeData operationModeData = src.OperationModeData;

        *((int*)((byte*)t + 240)) = 8;
        OperationModeData operationModeData1 = new OperationModeData();
        *(bool*)((byte*)t + 240 + 0x04) = operationModeData1.BExEventMode;
        *(bool*)((byte*)t + 240 + 0x04) = operationModeData.BExEventMode;

        return t;
    }
}
}
