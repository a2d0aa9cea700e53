/*
 * Converts connection settings and assert records to and from fixed byte layouts, using raw byte
 * offsets instead of struct fields. An assert record is a presence flag, a number, four text
 * fields and a date. An assert block is a total count plus two lists of up to 10 records, each
 * list followed by its own count. Writers fill caller-supplied memory and return the same pointer.
 * Readers build new objects from the stored counts and flags.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;

// 接続設定・アサート情報の変換: BOM__/module1.cs (C++/CLI 起動コード, ビルド対象外) の同名メソッドの複製
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {
internal unsafe partial class Module1
{
    /// <summary>
    /// Bytes per assert record, as implied by the offsets used below: 1 flag + 4 number + four
    /// 512-byte texts (5, 517, 1029, 1541) + 64-byte date at 2053 = 2117.
    /// </summary>
    private const int AssertInfoSize = 2117;

    internal unsafe static tagAssertInfo* ToNativeAssertInfo(tagAssertInfo* t, AssertInfo src)
    {
        byte* ptr = (byte*)t;
        // A null record is stored as flag 0 only; the rest of its bytes are left as they were.
        if (ReferenceEquals(src, null))
        {
            *(sbyte*)ptr = 0;
            return t;
        }

        *(sbyte*)ptr = 1;

        *(int*)(ptr + 1) = src.IAssertNo;

        WriteAssertText((AssertText*)(ptr + 5), src.StrClassName);

        WriteAssertText((AssertText*)(ptr + 517), src.StrFunctionName);

        WriteAssertText((AssertText*)(ptr + 1029), src.StrFunctionProcessName);

        WriteAssertText((AssertText*)(ptr + 1541), src.StrAssertMessage);

        WriteAssertDate((AssertDateText*)(ptr + 2053), src.StrDate);

        return t;
    }

    internal unsafe static AssertInfo FromNativeAssertInfo(tagAssertInfo* t)
    {
        byte* ptr = (byte*)t;
        // Flag 0 means an empty slot and reads back as null, so the lists can hold null entries.
        if (*(sbyte*)ptr == 0)
        {
            return null;
        }

        AssertInfo result = new AssertInfo(ReadAssertText((AssertText*)(ptr + 5)), ReadAssertText((AssertText*)(ptr + 517)), ReadAssertText((AssertText*)(ptr + 1029)), ReadAssertText((AssertText*)(ptr + 1541)))
        {
            IAssertNo = *(int*)(ptr + 1),
            StrDate = ReadAssertDate((AssertDateText*)(ptr + 2053))
        };
        return result;
    }

    internal unsafe static tagAssertData* ToNativeAssertData(tagAssertData* t, AssertData src)
    {
        byte* ptr = (byte*)t;
        *(int*)ptr = src.IAssertCount;

        byte* entry = ptr + 4;
        // Each list has 10 slots. The first list's count sits after its slots at 4 + 10 × 2117 =
        // 21174. The second list starts 4 bytes later at 21178, and its count is at 21178 + 10 ×
        // 2117 = 42348.
        for (int index = 0; index < src.FirstAssertInfoList.Count; index++)
        {
            ToNativeAssertInfo((tagAssertInfo*)entry, src.FirstAssertInfoList[index]);
            entry += AssertInfoSize;
        }
        *(int*)(ptr + 21174) = src.FirstAssertInfoList.Count;

        entry = ptr + 21178;
        for (int index = 0; index < src.LastAssertInfoList.Count; index++)
        {
            ToNativeAssertInfo((tagAssertInfo*)entry, src.LastAssertInfoList[index]);
            entry += AssertInfoSize;
        }
        *(int*)(ptr + 42348) = src.LastAssertInfoList.Count;
        return t;
    }

    internal unsafe static AssertData FromNativeAssertData(tagAssertData* t)
    {
        byte* ptr = (byte*)t;
        AssertData result = new AssertData
        {
            IAssertCount = *(int*)ptr
        };

        byte* entry = ptr + 4;
        // The loop bound comes from the stored count, not the list capacity, so the number of
        // entries read depends on the bytes in the block.
        for (int index = 0; index < *(int*)(ptr + 21174); index++)
        {
            result.FirstAssertInfoList.Add(FromNativeAssertInfo((tagAssertInfo*)entry));
            entry += AssertInfoSize;
        }

        entry = ptr + 21178;
        for (int index = 0; index < *(int*)(ptr + 42348); index++)
        {
            result.LastAssertInfoList.Add(FromNativeAssertInfo((tagAssertInfo*)entry));
            entry += AssertInfoSize;
        }
        return result;
    }

    internal unsafe static tagConnectSettingData* ToNativeConnectSettingData(tagConnectSettingData* t, ConnectSettingData src)
    {
        // A new default object supplies the IP address and user name when they do not apply, so
        // the stored bytes hold defaults rather than the caller's unused values.
        ConnectSettingData defaultValue = new ConnectSettingData();

        sbyte* ptr = (sbyte*)t;

        *ptr = (sbyte)((int)src.ConnectType);

        // Layout: connect type at byte 0, IP address as an int at 1, enabled flag at 5, certify
        // flag at 6, user name text at 7.
        sbyte* ptr2 = ptr + 1 / sizeof(sbyte);

        if (src.ConnectType == ConnectType.Ip)
        {
            IpAddressData connectIpAddress = src.ConnectIpAddress;
            *(int*)ptr2 = (int)connectIpAddress.UiIpAddress;
            *(sbyte*)(ptr2 + 4 / sizeof(sbyte)) = (sbyte)(connectIpAddress.BEnabled ? 1 : 0);
        }
        else
        {
            IpAddressData connectIpAddress2 = defaultValue.ConnectIpAddress;
            *(int*)ptr2 = (int)connectIpAddress2.UiIpAddress;
            *(sbyte*)(ptr2 + 4 / sizeof(sbyte)) = (sbyte)(connectIpAddress2.BEnabled ? 1 : 0);
        }

        sbyte* ptr3 = ptr2 + 5 / sizeof(sbyte);
        *ptr3 = (sbyte)(src.BCertify ? 1 : 0);

        sbyte* ptr4 = ptr3 + 1 / sizeof(sbyte);

        // The user name is stored only when certification is on; otherwise the default object's
        // name is written.
        if (src.BCertify)
        {
            WriteText32((Text32*)ptr4, src.StrUserName);
        }
        else
        {
            WriteText32((Text32*)ptr4, defaultValue.StrUserName);
        }

        return t;
    }

    /// <summary>
    /// Reads the same offsets the writer uses. All fields are read back whatever the connect type
    /// or certify flag is.
    /// </summary>
    internal unsafe static ConnectSettingData FromNativeConnectSettingData(tagConnectSettingData* t)
    {
        sbyte* ptr = (sbyte*)t;

        ConnectSettingData result = new ConnectSettingData
        {
            ConnectType = (ConnectType)(*ptr),
            ConnectIpAddress = new IpAddressData
            {
                UiIpAddress = (uint)(*(int*)(ptr + 1 / sizeof(sbyte))),
                BEnabled = (*(ptr + 5 / sizeof(sbyte)) != 0)
            },
            BCertify = (*(ptr + 6 / sizeof(sbyte)) != 0),
            StrUserName = ReadText32((Text32*)(ptr + 7 / sizeof(sbyte)))
        };
        return result;
    }
}
}
