/*
 * Provides opaque fixed-size text areas used inside the binary setting blocks, and the helpers
 * that convert strings to and from them. Most Module1 helpers are thin wrappers that pass each
 * area's byte size to WriteText or ReadText, which bound every copy and keep a zero terminator.
 * TextEncode, asciicpy and ModBuf's sbyte overloads instead copy the whole encoded string plus a
 * terminator with no size limit, so the caller must supply a large enough destination. Text goes
 * through Encoding.Default except in asciicpy, so the bytes depend on the runtime's default
 * encoding.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// 構造体内の固定長文字列領域 (終端 NUL 付き, 1バイト境界)
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 512)] internal struct AssertText { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 64)] internal struct AssertDateText { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)] internal struct Text32 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)] internal struct Text256 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 64)] internal struct Text64 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)] internal struct Text16 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 512)] internal struct Text512 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)] internal struct CString { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 800)] internal struct Text800 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 2048)] internal struct Text2048 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)] internal struct String16Struct { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)] internal struct String32Struct { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)] internal struct tag_AD_STR_16 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)] internal struct tag_AD_STR_32 { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 2048)] internal struct ProjectPathText { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)] internal struct ShortNameText { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 800)] internal struct LabelNameText { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 256)] internal struct SubjectTextBuffer { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 2048)] internal struct BodyTextBuffer { }

    internal unsafe partial class Module1
    {
        /// <summary>文字列を固定長領域へ (領域長-1 バイトまで, 残りは 0)</summary>
        internal static void WriteText(byte* dst, int size, string src)
        {
            // Clears the whole area first, so a shorter or null string leaves no bytes from the
            // old content.
            for (int i = 0; i < size; i++)
            {
                dst[i] = 0;
            }
            if (src == null)
            {
                return;
            }
            // Truncation is by byte count: a 300-byte encoding written to a 256-byte area keeps
            // 255 bytes and the last byte stays 0, and a multibyte character may be cut in the
            // middle.
            byte[] bytes = Encoding.Default.GetBytes(src);
            Marshal.Copy(bytes, 0, (IntPtr)dst, Math.Min(bytes.Length, size - 1));
        }

        /// <summary>固定長領域の NUL 終端文字列</summary>
        internal static string ReadText(byte* src, int size)
        {
            int length = 0;
            // Stops at the first zero or at size, so a completely filled area with no terminator
            // still yields size bytes and is never read past.
            while (length < size && src[length] != 0)
            {
                length++;
            }
            return Encoding.Default.GetString(src, length);
        }

        /// <summary>
        /// The length each wrapper passes must equal its area's declared size; a larger value would
        /// write past it into the next field.
        /// </summary>
        internal static void WriteAssertText(AssertText* t, string s) { WriteText((byte*)t, 512, s); }
        internal static string ReadAssertText(AssertText* t) { return ReadText((byte*)t, 512); }
        internal static void WriteAssertDate(AssertDateText* t, string s) { WriteText((byte*)t, 64, s); }
        internal static string ReadAssertDate(AssertDateText* t) { return ReadText((byte*)t, 64); }
        internal static void WriteText32(Text32* t, string s) { WriteText((byte*)t, 32, s); }
        internal static string ReadText32(Text32* t) { return ReadText((byte*)t, 32); }
        internal static void WriteText256(Text256* t, string s) { WriteText((byte*)t, 256, s); }
        internal static string ReadText256(Text256* t) { return ReadText((byte*)t, 256); }
        internal static void WriteText64(Text64* t, string s) { WriteText((byte*)t, 64, s); }
        internal static string ReadText64(Text64* t) { return ReadText((byte*)t, 64); }
        internal static void WriteText16(Text16* t, string s) { WriteText((byte*)t, 16, s); }
        internal static string ReadText16(Text16* t) { return ReadText((byte*)t, 16); }
        internal static void WriteText512(Text512* t, string s) { WriteText((byte*)t, 512, s); }
        internal static string ReadText512(Text512* t) { return ReadText((byte*)t, 512); }
        internal static void WriteText800(Text800* t, string s) { WriteText((byte*)t, 800, s); }
        internal static string ReadText800(Text800* t) { return ReadText((byte*)t, 800); }
        internal static void WriteText2048(Text2048* t, string s) { WriteText((byte*)t, 2048, s); }
        internal static string ReadText2048(Text2048* t) { return ReadText((byte*)t, 2048); }
        internal static void WriteCString(CString* t, string s) { WriteText((byte*)t, 32, s); }
        internal static string ReadCString(CString* t) { return ReadText((byte*)t, 32); }
        internal static void SetString16(String16Struct* t, string s) { WriteText((byte*)t, 16, s); }
        internal static string GetString16(String16Struct* t) { return ReadText((byte*)t, 16); }
        internal static void SetString32(String32Struct* t, string s) { WriteText((byte*)t, 32, s); }
        internal static string GetString32(String32Struct* t) { return ReadText((byte*)t, 32); }
        internal static void StringToString16(tag_AD_STR_16* t, string s) { WriteText((byte*)t, 16, s); }
        internal static string String16ToString(tag_AD_STR_16* t) { return ReadText((byte*)t, 16); }
        internal static void StringToString32(tag_AD_STR_32* t, string s) { WriteText((byte*)t, 32, s); }
        internal static string String32ToString(tag_AD_STR_32* t) { return ReadText((byte*)t, 32); }
        internal static void WriteProjectPath(ProjectPathText* t, string s) { WriteText((byte*)t, 2048, s); }
        internal static string ReadProjectPath(ProjectPathText* t) { return ReadText((byte*)t, 2048); }
        internal static void WriteShortName(ShortNameText* t, string s) { WriteText((byte*)t, 32, s); }
        internal static string ReadLabelName(LabelNameText* t) { return ReadText((byte*)t, 800); }
        internal static void CopySubjectText(SubjectTextBuffer* t, string s) { WriteText((byte*)t, 256, s); }
        internal static void CopyBodyText(BodyTextBuffer* t, string s) { WriteText((byte*)t, 2048, s); }

        /// <summary>
        /// These use sizeof of the area type, 64 and 4098 bytes, so the limit follows the struct
        /// definitions.
        /// </summary>
        internal static void MarshalCopy(ProjectFileVer2.SaveFileNameText* t, string s) { WriteText((byte*)t, sizeof(ProjectFileVer2.SaveFileNameText), s); }
        internal static void MarshalCopy(ProjectFileVer2.CsvHeaderText* t, string s) { WriteText((byte*)t, sizeof(ProjectFileVer2.CsvHeaderText), s); }
        internal static void MarshalCopy(tag_AD_STR_32* t, string s) { WriteText((byte*)t, 32, s); }
        internal static string MarshalToStringLimit(ProjectFileVer2.SaveFileNameText* t) { return ReadText((byte*)t, sizeof(ProjectFileVer2.SaveFileNameText)); }
        internal static string MarshalToStringLimit(ProjectFileVer2.CsvHeaderText* t) { return ReadText((byte*)t, sizeof(ProjectFileVer2.CsvHeaderText)); }

        /// <summary>ASCII 文字列を終端 NUL 付きで複写</summary>
        internal static void asciicpy(sbyte* dst, string src)
        {
            // Characters outside ASCII become '?' under Encoding.ASCII's default replacement, and
            // null is treated as empty, so only the terminator is written.
            byte[] bytes = Encoding.ASCII.GetBytes(src ?? string.Empty);
            Marshal.Copy(bytes, 0, (IntPtr)dst, bytes.Length);
            // The destination must have room for bytes.Length + 1 bytes: "ABC" writes four.
            dst[bytes.Length] = 0;
        }
    }
}

namespace GalleRex.QD81DL96.HSDLUtil.Code
{
    /// <summary>設定文字列 ⇔ 構造体文字列 (NUL 終端)</summary>
    internal static unsafe class TextEncode
    {
        internal static void DataToStructStr(sbyte* dst, string src)
        {
            // Same copy as asciicpy but with Encoding.Default, so with a multibyte encoding the
            // byte count can exceed the character count.
            byte[] bytes = Encoding.Default.GetBytes(src ?? string.Empty);
            Marshal.Copy(bytes, 0, (IntPtr)dst, bytes.Length);
            dst[bytes.Length] = 0;
        }

        internal static string StructStrToDataStr(sbyte* src)
        {
            int length = 0;
            // Scans with no upper bound, so the source must hold a zero byte; the count found
            // becomes the number of bytes decoded.
            while (src[length] != 0)
            {
                length++;
            }
            return Encoding.Default.GetString((byte*)src, length);
        }
    }
}

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    /// <summary>ユニット設定構造体の文字列領域への書込み (終端 NUL 付き)</summary>
    internal static unsafe class ModBuf
    {
        internal static void SetString(sbyte* dst, string src)
        {
            // Delegates to TextEncode, so the same unbounded copy and terminator rules apply.
            Code.TextEncode.DataToStructStr(dst, src);
        }

        /// <summary>数値領域 (監視値 8 + 復帰値 8 バイト) を文字列領域として使う場合</summary>
        internal static void SetString(double* dst, string src)
        {
            // Bounded to 16 bytes over the two doubles, so at most 15 text bytes plus a zero are
            // written and both numeric values are overwritten.
            Module1.WriteText((byte*)dst, 2 * sizeof(double), src);
        }

        /// <summary>複数行の文字列 (改行区切り)</summary>
        internal static void SetStringList(sbyte* dst, string src)
        {
            // Line breaks in src are copied as their encoded bytes, so the list is stored as one
            // terminated string.
            Code.TextEncode.DataToStructStr(dst, src);
        }
    }
}
