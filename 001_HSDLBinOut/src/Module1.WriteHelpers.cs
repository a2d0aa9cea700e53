/*
 * Fills fixed-layout binary setting blocks from settings objects by storing values at fixed byte
 * offsets through raw pointers. Each Write method takes a block the caller has allocated, sets
 * only the bytes it knows and returns the same pointer, so other bytes keep their prior content.
 * The two initializers zero the whole block before setting its size field and defaults, so they
 * must run before any partial writes to that block.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using U2 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2;
using Ver2 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    // 書込み側が欠けていた変換 (対になる読出し側・初期化側と同じ配置)
    internal partial class Module1
    {
        // メール内容 → プロジェクトファイル形式 (読出し FromProjectFile(tag_MAILDATASTRUCTEX*) の対)
        internal static unsafe Ver2.tag_MAILDATASTRUCTEX* WriteMailContentData(Ver2.tag_MAILDATASTRUCTEX* t, MailContentData src)
        {
            // Layout traced from the offsets: type byte at 4, 256-byte title at 23 to 278,
            // 2048-byte body at 279 to 2326, flag at 2327, then two 10-byte detail slots ending at
            // 2348, the full struct size; bytes 0 to 3 and 5 to 22 are not written here.
            byte* p = (byte*)t;
            *(sbyte*)(p + 4) = (sbyte)src.MailContentType;
            WriteText256((Text256*)(p + 23), src.StrTitle);
            WriteText2048((Text2048*)(p + 279), src.StrBody);
            *(sbyte*)(p + 2327) = (sbyte)(src.BTag ? 1 : 0);
            byte* pDeviceData = p + 2328;
            // Exactly two detail slots are written, so MailContentDetailDataArray needs at least
            // two elements or indexing throws.
            for (int iCount = 0; iCount < 2; iCount++)
            {
                ToProjectFile((Ver2.tag_MAILCONTENTDETAILDATA*)pDeviceData, src.MailContentDetailDataArray[iCount]);
                pDeviceData += 10;
            }
            return t;
        }

        // 保存ファイル名構造体の初期化 (サイズ設定, 名前構成クリア)
        internal static unsafe void setLoggingSaveDataInfoData(U2.tag_LOGGINGSAVEDATASTRUCTEX* stPRM)
        {
            byte* p = (byte*)stPRM;
            // Every byte is cleared before the size and the two -1 values are set, so nothing
            // stale remains in the rest of the block.
            for (int i = 0; i < sizeof(U2.tag_LOGGINGSAVEDATASTRUCTEX); i++)
            {
                p[i] = 0;
            }
            stPRM->iBinType = sizeof(U2.tag_LOGGINGSAVEDATASTRUCTEX);
            stPRM->iD1 = -1;
            stPRM->iD2 = -1;
        }

        // デバイス出力形式 (先頭 1 バイト: bit7 = CSV, bit0-6 = ゼロ埋め桁数; 読出し FromProjectFile(tag_DEVICEDATASTRUCTEX*) の対)
        internal static unsafe U2.tag_DEVICEDATASTRUCTEX* WriteDeviceData(U2.tag_DEVICEDATASTRUCTEX* t, DeviceData src)
        {
            // Stays 0 when src is null, so a missing device still writes a defined header byte.
            byte header = 0;
            if (src != null)
            {
                if (src.OutputTypeData.SaveFileOutputType == SaveFileOutputType.Hex)
                {
                    header |= 0x80;
                }
                if (src.OutputTypeData.BZeroPadding)
                {
                    // Only the low seven bits of the digit count fit beside the top flag bit: 10
                    // gives 0x0A, 200 is masked to 72, and 5 digits with the top bit also set give
                    // 0x85.
                    header |= (byte)(src.OutputTypeData.IZeroPaddingDigit & 0x7F);
                }
            }
            *(byte*)t = header;
            return t;
        }

        // デバイス出力形式 (プロジェクトファイル Ver2, ユニット用と同じ 1 バイト)
        internal static unsafe Ver2.tag_DEVICEDATASTRUCTEX* WriteDeviceData(Ver2.tag_DEVICEDATASTRUCTEX* t, DeviceData src)
        {
            // Reuses the unit-file writer through a pointer cast, so only the first of the eight
            // bytes is written.
            WriteDeviceData((U2.tag_DEVICEDATASTRUCTEX*)t, src);
            return t;
        }

        // 保存ファイル名構造体のクリア (サイズ, デバイス指定 2 点)
        internal static unsafe void InitializeLoggingSaveDataStruct(Ver2.tag_LOGGINGSAVEDATASTRUCTEX* pSrc)
        {
            byte* p = (byte*)pSrc;
            for (int i = 0; i < sizeof(Ver2.tag_LOGGINGSAVEDATASTRUCTEX); i++)
            {
                p[i] = 0;
            }
            // With Pack = 1 the sequential fields add up to 4 + 4 + 64 + 4 + 10, so nSize becomes
            // 86.
            pSrc->nSize = sizeof(Ver2.tag_LOGGINGSAVEDATASTRUCTEX);
            pSrc->nDeviceDataCount = 2;
        }

        // メール再送設定 (読出し ReadMailSetting の対)
        internal static unsafe Ver2.tagMailSettingDataStruct* WriteMailSetting(Ver2.tagMailSettingDataStruct* t, MailData src)
        {
            *(int*)t = sizeof(Ver2.tagMailSettingDataStruct);
            *((sbyte*)t + 4) = (sbyte)(src.BResend ? 1 : 0);
            *(int*)((byte*)t + 8) = src.IResendBuffer;
            // Writes size 12 at offset 0, the resend flag as 0 or 1 at 4 and IResendBuffer at 8;
            // bytes 5 to 7 keep their prior content.
            return t;
        }

        // FTP 再送・転送完了設定 (読出し ReadFtpSetting の対)
        internal static unsafe Ver2.tagFTPSettingDataStruct* WriteFtpSetting(Ver2.tagFTPSettingDataStruct* t, FtpCommonData src)
        {
            *(int*)t = sizeof(Ver2.tagFTPSettingDataStruct);
            *((sbyte*)t + 4) = (sbyte)(src.BResend ? 1 : 0);
            *((sbyte*)t + 5) = (sbyte)(src.BComplete ? 1 : 0);
            *(int*)((byte*)t + 8) = src.IResendBuffer;
            // Same pattern with two 0/1 flag bytes at 4 and 5 and IResendBuffer at 8; bytes 12 to
            // 59 of the 60-byte block are not touched.
            return t;
        }

        // アカウント拡張権限 (読出し ReadAccountDetail の対)
        internal static unsafe Ver2.tagAccountDetailData* WriteAccountDetail(Ver2.tagAccountDetailData* t, AccountDetailData src)
        {
            *(int*)t = sizeof(Ver2.tagAccountDetailData);
            *((sbyte*)t + 4) = (sbyte)(src.BRecipe ? 1 : 0);
            *((sbyte*)t + 5) = (sbyte)(src.BExEvent ? 1 : 0);
            // Size 8 at offset 0 and two 0/1 flags at 4 and 5; bytes 6 and 7 keep their prior
            // content.
            return t;
        }
    }
}
