/*
 * Writes a logging layout into either the project-file or the unit-file struct, using the same
 * byte positions. Bytes 0–3 hold the direction, output-direction, title and source-file codes,
 * bytes 7–10 hold the logging number, and a list of 4-byte device numbers starts at 11. The device
 * count follows the list. Lists longer than the struct allows are cut to its capacity.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using Common = GalleRex.QD81DL96.HSDLUtil.Data.Common;
using Ver2 = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    internal partial class Module1
    {
        // ロギングレイアウトデータを構造体へ (読出し ReadLoggingLayoutData と同じ配置)
        internal static unsafe _LOGGINGLAYOUTDATASTRUCT* WriteLoggingLayoutData(_LOGGINGLAYOUTDATASTRUCT* t, LoggingLayoutData src)
        {
            *((sbyte*)t + 0) = (sbyte)src.LoggingDirectionType;
            *((sbyte*)t + 1) = (sbyte)src.OutputDirectionType;
            *((sbyte*)t + 2) = (sbyte)(src.BOutputTitle ? 1 : 0);
            // Saved is stored as 1, Accumulating as 2, and any other value as 0.
            switch (src.OutputSourceFileType)
            {
                case Common.OutputSourceFileType.Saved:
                    *((byte*)t + 3) = 1;
                    break;
                case Common.OutputSourceFileType.Accumulating:
                    *((byte*)t + 3) = 2;
                    break;
                default:
                    *((byte*)t + 3) = 0;
                    break;
            }
            *(int*)((byte*)t + 7) = src.ILoggingNum;

            // The device list fills bytes 11 to 1066, so (1067 − 11) / 4 = 264 entries fit, and
            // the count goes at 1067.
            const int outputDeviceCapacity = (1067 - 11) / 4;
            // Example: 300 devices are cut to 264; the stored count is 264 and the rest are
            // dropped.
            int outputDeviceCount = src.OutputDeviceDataList.Count < outputDeviceCapacity ? src.OutputDeviceDataList.Count : outputDeviceCapacity;
            for (int loopCounter = 0; loopCounter < outputDeviceCount; loopCounter++)
            {
                *(int*)((byte*)t + 11 + (loopCounter * 4)) = src.OutputDeviceDataList[loopCounter];
            }
            *(int*)((byte*)t + 1067) = outputDeviceCount;
            return t;
        }

        // ロギングレイアウトデータをユニット設定構造体へ (WriteLoggingLayoutData と同じ並び, 出力デバイス数は構造体の大きさまで)
        internal static unsafe UnitFileVer1._LOGGINGLAYOUTDATASTRUCT* WriteLoggingLayoutData(UnitFileVer1._LOGGINGLAYOUTDATASTRUCT* t, LoggingLayoutData src)
        {
            *((sbyte*)t + 0) = (sbyte)src.LoggingDirectionType;
            *((sbyte*)t + 1) = (sbyte)src.OutputDirectionType;
            *((sbyte*)t + 2) = (sbyte)(src.BOutputTitle ? 1 : 0);
            *((byte*)t + 3) = (byte)(src.OutputSourceFileType == Common.OutputSourceFileType.Saved ? 1 : src.OutputSourceFileType == Common.OutputSourceFileType.Accumulating ? 2 : 0);
            *(int*)((byte*)t + 7) = src.ILoggingNum;
            // In the unit struct the count occupies the last 4 bytes, so capacity is derived from
            // the struct size. Example: a 1071-byte struct gives count offset 1067 and capacity
            // 264, the same as the project layout.
            int countOffset = sizeof(UnitFileVer1._LOGGINGLAYOUTDATASTRUCT) - 4;
            int capacity = (countOffset - 11) / 4;
            int count = src.OutputDeviceDataList.Count < capacity ? src.OutputDeviceDataList.Count : capacity;
            for (int i = 0; i < count; i++)
            {
                *(int*)((byte*)t + 11 + (i * 4)) = src.OutputDeviceDataList[i];
            }
            *(int*)((byte*)t + countOffset) = count;
            return t;
        }
    }
}
