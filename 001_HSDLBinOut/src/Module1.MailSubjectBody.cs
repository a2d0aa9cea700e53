/*
 * Fills fixed-layout mail subject and body records in unmanaged memory from mail content data.
 * SetSubject and SetBody write two header bytes, the text, two attachment device indexes and a
 * list of 8-byte configuration entries. InitSubject and InitBody only stamp the record size and
 * clear the header byte at offset 4. When the source's BTag flag is set, the text is scanned for
 * tags such as <YYYY> or <DATA1>, with "<<" and ">>" standing for one literal '<' or '>', and each
 * literal run and each tag becomes one entry, followed by an ITEM_END entry. The subject and body
 * paths run in parallel; they differ in record offsets, entry byte layout and whether <EVENTNAME>
 * counts as a tag.
 */
using System;
using System.Diagnostics;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer2;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    // 構造体内のオフセット
    private const int TAG_OFFSET = 4;
    private const int TYPE_OFFSET = 5;
    private const int SUBJECT_TEXT_OFFSET = 8;
    private const int SUBJECT_DEVICE_OFFSET = 264;
    private const int SUBJECT_CONFIG_OFFSET = 272;
    private const int SUBJECT_STRUCT_SIZE = 592;
    private const int BODY_TEXT_OFFSET = 8;
    private const int BODY_DEVICE_OFFSET = 2056;
    private const int BODY_CONFIG_OFFSET = 2064;
    private const int BODY_STRUCT_SIZE = 2384;
    /// <summary>
    /// The config area runs from the config offset to the end of the record: 320 bytes in both
    /// records, which is room for 40 entries of this size.
    /// </summary>
    private const int CONFIG_ENTRY_SIZE = 8;
    /// <summary>
    /// Number of int device-index slots at the device offset. SetSubject and SetBody read this many
    /// elements of MailContentDetailDataArray, so that array needs at least two.
    /// </summary>
    private const int MAIL_ATTACH_NUM = 2;
    // 終端を除いた設定項目の最大数
    private const int SUBJECT_CONFIG_MAX = (SUBJECT_STRUCT_SIZE - SUBJECT_CONFIG_OFFSET) / CONFIG_ENTRY_SIZE - 1;
    /// <summary>
    /// Worked value: (2384 - 2064) / 8 - 1 = 39, the same as the subject's (592 - 272) / 8 - 1. The
    /// one slot held back is where ITEM_END can still land when 39 entries are used.
    /// </summary>
    private const int BODY_CONFIG_MAX = (BODY_STRUCT_SIZE - BODY_CONFIG_OFFSET) / CONFIG_ENTRY_SIZE - 1;

    // 設定項目の種別
    private const byte ITEM_END = 0;
    private const byte ITEM_YEAR4 = 1;
    private const byte ITEM_MONTH = 2;
    private const byte ITEM_DAY = 3;
    private const byte ITEM_WEEKDAY = 4;
    private const byte ITEM_HOUR = 5;
    private const byte ITEM_MINUTE = 6;
    private const byte ITEM_SECOND = 7;
    private const byte ITEM_DATA = 8;
    private const byte ITEM_FILENAME = 9;
    private const byte ITEM_EVENTNAME = 10;
    private const byte ITEM_YEAR2 = 11;
    /// <summary>
    /// Literal-text entry; the entry itself holds only a length, not the characters.
    /// </summary>
    private const byte ITEM_STRING = 255;

    /// <summary>
    /// These three arrays are parallel: position i gives a tag's text, the entry kind it maps to
    /// and the index stored with it. So &lt;DATA1&gt; and &lt;DATA2&gt; share ITEM_DATA and differ
    /// only by index 0 and 1, and the arrays must stay aligned when a tag is added.
    /// </summary>
    private static readonly string[] TAG_TEXTS = { "<YYYY>", "<YY>", "<MM>", "<DD>", "<ddd>", "<hh>", "<mm>", "<ss>", "<DATA1>", "<DATA2>", "<FILENAME>", "<EVENTNAME>" };
    private static readonly byte[] TAG_KINDS = { ITEM_YEAR4, ITEM_YEAR2, ITEM_MONTH, ITEM_DAY, ITEM_WEEKDAY, ITEM_HOUR, ITEM_MINUTE, ITEM_SECOND, ITEM_DATA, ITEM_DATA, ITEM_FILENAME, ITEM_EVENTNAME };
    private static readonly int[] TAG_INDEXES = { 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0 };

    // 先頭のタグを探し、タグの文字数を返す（該当なしは0）
    private static int FindTag(string text, bool allowEventName, out byte kind, out int index)
    {
        // Outputs default to ITEM_END and 0 so they are always assigned; callers use them only
        // when the returned length is nonzero.
        kind = ITEM_END;
        index = 0;
        // The first match in table order wins. No tag text here is a prefix of another, so the
        // order does not change the result.
        for (int i = 0; i < TAG_TEXTS.Length; i++)
        {
            // Subject parsing passes false, so there <EVENTNAME> is not a tag and its characters
            // fall through as literal text.
            if (!allowEventName && TAG_KINDS[i] == ITEM_EVENTNAME)
            {
                continue;
            }
            if (text.StartsWith(TAG_TEXTS[i]))
            {
                kind = TAG_KINDS[i];
                index = TAG_INDEXES[i];
                return TAG_TEXTS[i].Length;
            }
        }
        return 0;
    }

    /// <summary>
    /// Subject entry layout is byte 0 kind, byte 1 length, byte 2 index. The length is cast to a
    /// byte, so a text length of 300 is stored as 44 (300 - 256). The other five bytes of the
    /// 8-byte entry are left as they were.
    /// </summary>
    unsafe private static void WriteSubjectItem(byte* entry, byte kind, int length, int index)
    {
        entry[0] = kind;
        entry[1] = (byte)length;
        entry[2] = (byte)index;
    }

    /// <summary>
    /// Body entry layout differs from the subject one: byte 0 kind, byte 1 index, bytes 2-3 a
    /// 16-bit length, so lengths up to 32767 fit without wrapping. The last four bytes of the entry
    /// are not written.
    /// </summary>
    unsafe private static void WriteBodyItem(byte* entry, byte kind, int length, int index)
    {
        entry[0] = kind;
        *(short*)(entry + 2) = (short)length;
        entry[1] = (byte)index;
    }

#region tag_MAILSUBJECTCONFINGDATASTRUCT

    unsafe internal static int SetSubjectDataTag(tag_MAILSUBJECTCONFINGDATASTRUCT* t, int index) {

        // Length 7 is the character count of "<DATA1>" and "<DATA2>", matching what FindTag
        // returns for these tags. This and the other set helpers return 0 unconditionally.
        WriteSubjectItem((byte*)t, ITEM_DATA, 7, index);

        return 0;
    }

    unsafe internal static int SetSubjectFileNameTag(tag_MAILSUBJECTCONFINGDATASTRUCT* t) {

        // 10 is the character count of "<FILENAME>".
        WriteSubjectItem((byte*)t, ITEM_FILENAME, 10, 0);

        return 0;
    }

    unsafe internal static int SetSubjectString(tag_MAILSUBJECTCONFINGDATASTRUCT* t, string setString) {

        WriteSubjectItem((byte*)t, ITEM_STRING, AppUtil.GetTextBytesLength(setString), 0);

        return 0;
    }

    /// <summary>
    /// Builds the text with each "&lt;&lt;" or "&gt;&gt;" collapsed to its first character and
    /// everything else, tags included, copied unchanged, e.g. "A&lt;&lt;B&lt;MM&gt;" becomes
    /// "A&lt;B&lt;MM&gt;". The escape handling matches SetSubjectConfig, so the entries describe
    /// consecutive pieces of this same text.
    /// </summary>
    unsafe internal static int SetSubjectPlainText(tag_MAILSUBJECTDATASTRUCTEX* t, string strUserName) {

        string setText;
        string strTmp = "";

        setText = strUserName;

        // The guard is needed because the do-while body reads setText[0], which would throw on an
        // empty string; empty input writes an empty text.
        if (strUserName.Length > 0) {
            do {
                if (setText.StartsWith("<<")
                             || setText.StartsWith(">>"))
                {
                    strTmp = strTmp + setText[0];
                    setText = setText.Substring(2);
                }
                else {
                    strTmp = strTmp + setText[0];
                    setText = setText.Substring(1);
                }
            } while (setText.Length > 0);
        }
        CopySubjectText((SubjectTextBuffer*)((byte*)t + SUBJECT_TEXT_OFFSET), strTmp);
        return 0;
    }

    /// <summary>
    /// Literal characters gather in strText and are flushed as one ITEM_STRING entry just before
    /// the next tag, then the tag's entry follows. Example: "Err &lt;YYYY&gt;/&lt;MM&gt;" gives
    /// STRING("Err "), YEAR4 length 6, STRING("/"), MONTH length 4, and then ITEM_END as entry 4,
    /// at byte 272 + 4 * 8 = 304 of the record.
    /// </summary>
    unsafe internal static int SetSubjectConfig(tag_MAILSUBJECTDATASTRUCTEX* t, string strUserName)
    {

        byte* mailTitle = (byte*)t + SUBJECT_CONFIG_OFFSET;
        int dataCnt = 0;
        string strText = "";
        string setText;

        setText = strUserName;

        if (strUserName.Length > 0)
        {
            byte* p = mailTitle;
            do
            {
                // An escape pair adds one literal character and is consumed before any tag lookup,
                // so "<<YYYY>" yields the text "<YYYY>" with no year entry.
                if (setText.StartsWith("<<")
                             || setText.StartsWith(">>"))
                {
                    strText = strText + setText[0];
                    setText = setText.Substring(2);
                }
                else
                {
                    byte kind;
                    int index;
                    int tagLength = FindTag(setText, false, out kind, out index);
                    if (tagLength == 0)
                    {
                        strText = strText + setText[0];
                        setText = setText.Substring(1);
                    }
                    else
                    {
                        // A tag needs one slot, or two if pending text must be flushed first. If
                        // that would pass 39, the loop stops and the unread rest of the title gets
                        // no entry.
                        if (dataCnt + (strText.Length > 0 ? 2 : 1) > SUBJECT_CONFIG_MAX)
                        {
                            break;
                        }
                        if (strText.Length > 0)
                        {
                            SetSubjectString((tag_MAILSUBJECTCONFINGDATASTRUCT*)p, strText);
                            dataCnt++;
                            p += CONFIG_ENTRY_SIZE;
                            strText = "";
                        }
                        WriteSubjectItem(p, kind, tagLength, index);
                        dataCnt++;
                        p += CONFIG_ENTRY_SIZE;
                        setText = setText.Substring(tagLength);
                    }
                }

            } while (setText.Length > 0);
        }

        // Flushes text after the last tag, or all of it when there was no tag. After an early
        // break it is kept only if a slot below 39 remains, so dataCnt is at most 39 and the
        // ITEM_END below lands in the 40th slot at worst.
        if (strText.Length > 0 && dataCnt < SUBJECT_CONFIG_MAX)
        {
            SetSubjectString((tag_MAILSUBJECTCONFINGDATASTRUCT*)(mailTitle + dataCnt * CONFIG_ENTRY_SIZE), strText);
            dataCnt++;
        }

        WriteSubjectItem(mailTitle + dataCnt * CONFIG_ENTRY_SIZE, ITEM_END, 0, 0);

        return 0;
    }

#endregion

#region tag_MAILSUBJECTDATASTRUCTEX

    /// <summary>
    /// Stores the record size 592 in the leading int and clears the byte at TAG_OFFSET. No other
    /// byte is touched, so the text, device and entry areas keep their prior contents.
    /// </summary>
    unsafe internal static void InitSubject(tag_MAILSUBJECTDATASTRUCTEX* t)
    {
        *(int*)t = SUBJECT_STRUCT_SIZE;
        ((byte*)t)[TAG_OFFSET] = 0;

    }

    /// <summary>
    /// Sets the bytes at offsets 4 and 5 to 1 and 2, then fills the rest in one of two ways
    /// depending on BTag. Tagged titles go through escape and tag parsing. Untagged titles are
    /// copied as-is and described by one STRING entry, or only by ITEM_END when the title is empty.
    /// </summary>
    unsafe internal static void SetSubject(tag_MAILSUBJECTDATASTRUCTEX* t, MailContentData src)
    {
        byte* data = (byte*)t;
        data[TAG_OFFSET] = 1;
        data[TYPE_OFFSET] = 2;
        if (src.BTag)
        {
            SetSubjectPlainText(t, src.StrTitle);
            int* deviceAry = (int*)(data + SUBJECT_DEVICE_OFFSET);
            // Each slot starts at -1 and takes IDeviceDataIndex only when detail i exists and is
            // attached; a null detail leaves -1.
            for (int i = 0; i < MAIL_ATTACH_NUM; i++)
            {
                MailContentDetailData detail = src.MailContentDetailDataArray[i];
                *(deviceAry + i) = -1;
                if (detail != null)
                {
                    if (detail.BAttached)
                    {
                        *(deviceAry + i) = detail.IDeviceDataIndex;
                    }
                }
            }
            SetSubjectConfig(t, src.StrTitle);
        }
        else
        {
            // Untagged path: "<<" and ">>" are not collapsed and no tags are looked up, so the
            // title is copied verbatim.
            CopySubjectText((SubjectTextBuffer*)(data + SUBJECT_TEXT_OFFSET), src.StrTitle);
            *(int*)(data + SUBJECT_DEVICE_OFFSET) = -1;
            *(int*)(data + SUBJECT_DEVICE_OFFSET + 4) = -1;
            int cnt = 0;
            if (src.StrTitle.Length > 0)
            {
                string text = src.StrTitle;
                WriteSubjectItem(data + SUBJECT_CONFIG_OFFSET, ITEM_STRING, AppUtil.GetTextBytesLength(text), 0);
                cnt = 1;
            }
            // cnt places ITEM_END at entry 1 after the string entry, or at entry 0 for an empty
            // title.
            WriteSubjectItem(data + SUBJECT_CONFIG_OFFSET + cnt * CONFIG_ENTRY_SIZE, ITEM_END, 0, 0);
        }
    }

    /// <summary>
    /// Same tagged path as the MailContentData overload, reading StrMailTitle instead.
    /// </summary>
    unsafe internal static void SetSubject(tag_MAILSUBJECTDATASTRUCTEX* t, EventMailData src)
    {
        byte* data = (byte*)t;
        data[TAG_OFFSET] = 1;
        data[TYPE_OFFSET] = 2;
        if (src.BTag)
        {
            SetSubjectPlainText(t, src.StrMailTitle);
            int* deviceAry = (int*)(data + SUBJECT_DEVICE_OFFSET);
            for (int i = 0; i < MAIL_ATTACH_NUM; i++)
            {
                MailContentDetailData detail = src.MailContentDetailDataArray[i];
                *(deviceAry + i) = -1;
                if (detail != null)
                {
                    if (detail.BAttached)
                    {
                        *(deviceAry + i) = detail.IDeviceDataIndex;
                    }
                }
            }
            SetSubjectConfig(t, src.StrMailTitle);
        }
        else
        {
            // An untagged event mail is not expected. Debug builds stop at the assertion; other
            // builds reset the TAG_OFFSET byte to 0 and write no text, devices or entries, while
            // the TYPE_OFFSET byte stays 2.
            Debug.Assert(false);
            data[TAG_OFFSET] = 0;
        }
    }

    #endregion

#region tag_MAILBODYCONFINGDATASTRUCT
    /// <summary>
    /// Body helpers use the body layout, with the length at bytes 2-3. Each fixed length below is
    /// its tag's character count, e.g. 6 for "&lt;YYYY&gt;", 4 for "&lt;YY&gt;" and 5 for
    /// "&lt;ddd&gt;".
    /// </summary>
    unsafe internal static int SetBodyEnd(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_END, 0, 0);

        return 0;
    }

    unsafe internal static int SetBodyYear4(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_YEAR4, 6, 0);

        return 0;
    }

    unsafe internal static int SetBodyYear2(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_YEAR2, 4, 0);

        return 0;
    }

    unsafe internal static int SetBodyMonth(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_MONTH, 4, 0);

        return 0;
    }

    unsafe internal static int SetBodyDay(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_DAY, 4, 0);

        return 0;
    }

    unsafe internal static int SetBodyWeekday(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_WEEKDAY, 5, 0);

        return 0;
    }

    unsafe internal static int SetBodyHour(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_HOUR, 4, 0);

        return 0;
    }

    unsafe internal static int SetBodyMinute(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_MINUTE, 4, 0);

        return 0;
    }

    unsafe internal static int SetBodySecond(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_SECOND, 4, 0);

        return 0;
    }

    unsafe internal static int SetBodyDataTag(tag_MAILBODYCONFINGDATASTRUCT* t, int index) {

        WriteBodyItem((byte*)t, ITEM_DATA, 7, index);

        return 0;
    }

    unsafe internal static int SetBodyFileNameTag(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_FILENAME, 10, 0);

        return 0;
    }

    /// <summary>
    /// 11 is the character count of "&lt;EVENTNAME&gt;", a tag that only body parsing recognises.
    /// </summary>
    unsafe internal static int SetBodyEventNameTag(tag_MAILBODYCONFINGDATASTRUCT* t) {

        WriteBodyItem((byte*)t, ITEM_EVENTNAME, 11, 0);

        return 0;
    }

    unsafe internal static int SetBodyString(tag_MAILBODYCONFINGDATASTRUCT* t, string setString) {

        WriteBodyItem((byte*)t, ITEM_STRING, AppUtil.GetTextBytesLength(setString), 0);

        return 0;
    }

    /// <summary>
    /// Same escape collapsing as SetSubjectPlainText, writing through CopyBodyText into the body
    /// text area at offset 8.
    /// </summary>
    unsafe internal static int SetBodyPlainText(tag_MAILBODYDATASTRUCTEX* t, string strUserName) {

        string setText;
        string strTmp = "";

        setText = strUserName;

        if (strUserName.Length > 0) {
            do {
                if (setText.StartsWith("<<")
                             || setText.StartsWith(">>"))
                {
                    strTmp = strTmp + setText[0];
                    setText = setText.Substring(2);
                }
                else {
                    strTmp = strTmp + setText[0];
                    setText = setText.Substring(1);
                }
            } while (setText.Length > 0);
        }

        CopyBodyText((BodyTextBuffer*)((byte*)t + BODY_TEXT_OFFSET), strTmp);

        return 0;
    }

    /// <summary>
    /// Mirrors SetSubjectConfig from offset 2064, with the body entry layout and with
    /// &lt;EVENTNAME&gt; accepted as a tag. The 39-entry cap and the terminator rule are the same.
    /// </summary>
    unsafe internal static int SetBodyConfig(tag_MAILBODYDATASTRUCTEX* t, string strUserName)
    {

        byte* mailBody = (byte*)t + BODY_CONFIG_OFFSET;
        int dataCnt = 0;
        string strText = "";
        string setText;

        setText = strUserName;

        if (strUserName.Length > 0)
        {
            byte* p = mailBody;
            do
            {
                if (setText.StartsWith("<<")
                             || setText.StartsWith(">>"))
                {
                    strText = strText + setText[0];
                    setText = setText.Substring(2);
                }
                else
                {
                    byte kind;
                    int index;
                    int tagLength = FindTag(setText, true, out kind, out index);
                    if (tagLength == 0)
                    {
                        strText = strText + setText[0];
                        setText = setText.Substring(1);
                    }
                    else
                    {
                        // As in the subject version: one slot for a bare tag, two when pending
                        // text must be flushed first.
                        if (dataCnt + (strText.Length > 0 ? 2 : 1) > BODY_CONFIG_MAX)
                        {
                            break;
                        }
                        if (strText.Length > 0)
                        {
                            SetBodyString((tag_MAILBODYCONFINGDATASTRUCT*)p, strText);
                            dataCnt++;
                            p += CONFIG_ENTRY_SIZE;
                            strText = "";
                        }
                        WriteBodyItem(p, kind, tagLength, index);
                        dataCnt++;
                        p += CONFIG_ENTRY_SIZE;
                        setText = setText.Substring(tagLength);
                    }
                }
            } while (setText.Length > 0);
        }

        if (strText.Length > 0 && dataCnt < BODY_CONFIG_MAX)
        {
            SetBodyString((tag_MAILBODYCONFINGDATASTRUCT*)(mailBody + dataCnt * CONFIG_ENTRY_SIZE), strText);
            dataCnt++;
        }
        WriteBodyItem(mailBody + dataCnt * CONFIG_ENTRY_SIZE, ITEM_END, 0, 0);

        return 0;
    }

#endregion

#region tag_MAILBODYDATASTRUCTEX
    /// <summary>
    /// Stores 2384 in the leading int and clears only the TAG_OFFSET byte.
    /// </summary>
    unsafe internal static void InitBody(tag_MAILBODYDATASTRUCTEX* t)
    {
        *(int*)t = BODY_STRUCT_SIZE;
        ((byte*)t)[TAG_OFFSET] = 0;

    }
    /// <summary>
    /// Body counterpart of SetSubject(MailContentData), reading StrBody. It writes the TYPE byte
    /// before the TAG byte; both are plain stores, so the order does not change the result.
    /// </summary>
    unsafe internal static void SetBody(tag_MAILBODYDATASTRUCTEX* t, MailContentData src)
    {
        byte* data = (byte*)t;
        data[TYPE_OFFSET] = 2;
        data[TAG_OFFSET] = 1;
        if (src.BTag)
        {
            SetBodyPlainText(t, src.StrBody);
            int* deviceAry = (int*)(data + BODY_DEVICE_OFFSET);
            for (int i = 0; i < MAIL_ATTACH_NUM; i++)
            {
                MailContentDetailData detail = src.MailContentDetailDataArray[i];
                *(deviceAry + i) = -1;
                if (detail != null)
                {
                    if (detail.BAttached)
                    {
                        *(deviceAry + i) = detail.IDeviceDataIndex;
                    }
                }
            }
            SetBodyConfig(t, src.StrBody);
        }
        else
        {
            CopyBodyText((BodyTextBuffer*)(data + BODY_TEXT_OFFSET), src.StrBody);
            *(int*)(data + BODY_DEVICE_OFFSET) = -1;
            *(int*)(data + BODY_DEVICE_OFFSET + 4) = -1;
            int cnt = 0;
            if (src.StrBody.Length > 0)
            {
                string text = src.StrBody;
                WriteBodyItem(data + BODY_CONFIG_OFFSET, ITEM_STRING, AppUtil.GetTextBytesLength(text), 0);
                cnt = 1;
            }
            // ITEM_END goes right after the single string entry, or first when the body is empty.
            WriteBodyItem(data + BODY_CONFIG_OFFSET + cnt * CONFIG_ENTRY_SIZE, ITEM_END, 0, 0);
        }
    }
    #endregion

}
}
