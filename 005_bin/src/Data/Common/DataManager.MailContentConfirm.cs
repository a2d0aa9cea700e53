/*
 * Builds the preview strings shown when mail and save settings are confirmed. It produces the
 * recipient list, subject and body of a logging, event or report transfer mail or of an event
 * mail, with tags in the text replaced by sample values. The settings-reading methods fetch the
 * shared DataManager instance and select one entry of the logging, event or report setting array
 * by settingIndex, so that index must be valid for the array matching settingType. Subject and
 * body text goes through GetMailContentConfirmText, which walks the text against the table from
 * GetMailContentTagMap and asks GetMailContentConfirmDataOutputText for data placeholders. Other
 * helpers collect filter and file-change conditions, decide whether a save file name uses date or
 * time parts, and format device addresses and millisecond values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 各データの操作クラス
    /// </summary>
    public partial class DataManager
    {
        #region データ内容確認

        /// <summary>
        /// メール宛先の文字列を取得します。
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="mailType">MailType</param>
        /// <returns></returns>
        public static string GetMailContentConfirmDestination(SettingType settingType, int settingIndex, MailType mailType)
        {
            // Recipient slots hold indexes into the system mail group array, not addresses; they
            // are resolved to group names only at the end of the method.
            DataManager dataManager = DataManager.GetInstance();
            // Collects the configured slot values in slot order; -1 marks an unused slot and is
            // never added, so all three unused gives an empty string.
            List<int> imailDetailDataIndexList = new List<int>();

            // Only an Event setting combined with MailType.EventMail uses the event mail's own
            // three slots; an Event setting with any other mail type falls to the switch and lists
            // the transfer recipients.
            if (settingType == SettingType.Event && mailType == MailType.EventMail)
            {
                EventMailData eventMailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;
                if (eventMailData.IMailDetailDataIndex1 != -1)
                {
                    imailDetailDataIndexList.Add(eventMailData.IMailDetailDataIndex1);
                }
                if (eventMailData.IMailDetailDataIndex2 != -1)
                {
                    imailDetailDataIndexList.Add(eventMailData.IMailDetailDataIndex2);
                }
                if (eventMailData.IMailDetailDataIndex3 != -1)
                {
                    imailDetailDataIndexList.Add(eventMailData.IMailDetailDataIndex3);
                }
            }
            else
            {
                // A setting type other than the three handled cases leaves the list empty, and the
                // method then returns an empty string.
                switch (settingType)
                {
                    case SettingType.Logging:
                        LoggingTransferData loggingTransferData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData;
                        if (loggingTransferData.IMailDetailDataIndex1 != -1)
                        {
                            imailDetailDataIndexList.Add(loggingTransferData.IMailDetailDataIndex1);
                        }
                        if (loggingTransferData.IMailDetailDataIndex2 != -1)
                        {
                            imailDetailDataIndexList.Add(loggingTransferData.IMailDetailDataIndex2);
                        }
                        if (loggingTransferData.IMailDetailDataIndex3 != -1)
                        {
                            imailDetailDataIndexList.Add(loggingTransferData.IMailDetailDataIndex3);
                        }
                        break;
                    case SettingType.Event:
                        EventTransferData eventTransferData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData;
                        if (eventTransferData.IMailDetailDataIndex1 != -1)
                        {
                            imailDetailDataIndexList.Add(eventTransferData.IMailDetailDataIndex1);
                        }
                        if (eventTransferData.IMailDetailDataIndex2 != -1)
                        {
                            imailDetailDataIndexList.Add(eventTransferData.IMailDetailDataIndex2);
                        }
                        if (eventTransferData.IMailDetailDataIndex3 != -1)
                        {
                            imailDetailDataIndexList.Add(eventTransferData.IMailDetailDataIndex3);
                        }
                        break;
                    case SettingType.Report:
                        ReportTransferData reportTransferData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData;
                        if (reportTransferData.IMailDetailDataIndex1 != -1)
                        {
                            imailDetailDataIndexList.Add(reportTransferData.IMailDetailDataIndex1);
                        }
                        if (reportTransferData.IMailDetailDataIndex2 != -1)
                        {
                            imailDetailDataIndexList.Add(reportTransferData.IMailDetailDataIndex2);
                        }
                        if (reportTransferData.IMailDetailDataIndex3 != -1)
                        {
                            imailDetailDataIndexList.Add(reportTransferData.IMailDetailDataIndex3);
                        }
                        break;
                }
            }

            // Removes repeats while keeping first-seen order, e.g. slots 2, -1, 2 give [2, 2]
            // above and [2] here, so a group chosen in two slots is listed once.
            List<int> iMailDetailDataIndexDistinctList = new List<int>();
            foreach (int iMailDetailDataIndex in imailDetailDataIndexList)
            {
                if (!iMailDetailDataIndexDistinctList.Contains(iMailDetailDataIndex))
                {
                    iMailDetailDataIndexDistinctList.Add(iMailDetailDataIndex);
                }
            }

            StringBuilder confirmation = new StringBuilder();
            MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
            foreach (int iMailDetailDataIndex in iMailDetailDataIndexDistinctList)
            {
                // The separator is added before every entry except the first, so the result is the
                // entries joined by ", " with no trailing separator.
                if (!string.IsNullOrEmpty(confirmation.ToString()))
                {
                    confirmation.Append(", ");
                }
                // The stored index is 0-based and used directly into MailDetailDataArray, so it
                // must be within that array; the displayed number is index + 1 with that group's
                // name, e.g. index 2 shows as number 3.
                confirmation.Append(string.Format(Resources.MailTitleFormat, iMailDetailDataIndex + 1, mailDetailDataArray[iMailDetailDataIndex].StrGroupName));
            }
            return confirmation.ToString();
        }

        /// <summary>
        /// メール件名の文字列を取得します。
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="mailType">MailType</param>
        /// <returns></returns>
        public static string GetMailContentConfirmSubject(SettingType settingType, int settingIndex, MailType mailType)
        {
            DataManager dataManager = DataManager.GetInstance();
            StringBuilder confirmation = new StringBuilder();

            // As with the recipients, only an Event setting with MailType.EventMail uses the event
            // mail title; an Event setting with another mail type reads its transfer mail content
            // instead.
            if (settingType == SettingType.Event && mailType == MailType.EventMail)
            {
                EventMailData eventMailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;
                string strMailTitle = eventMailData.StrMailTitle;
                bool bTag = eventMailData.BTag;
                // With BTag off the title is shown exactly as stored, so any tag text stays
                // literal; with it on, every recognised tag is replaced by a sample value.
                if (!bTag)
                {
                    confirmation.Append(strMailTitle);
                }
                else
                {
                    string title = GetMailContentConfirmText(settingType, settingIndex, mailType, strMailTitle);
                    confirmation.Append(title);
                }
            }
            else
            {
                // 標準のメール件名が存在する場合は変換後に付加する
                string strTitle = string.Empty;
                // 標準種別
                MailContentType mailContentType = MailContentType.Detail;
                // 使用フラグ
                bool bTag = false;
                // Only the three setting types load content; for any other type the defaults above
                // stay in place, so the Detail branch appends an empty title and the result is
                // empty.
                switch (settingType)
                {
                    case SettingType.Logging:
                        // Each case copies the same three fields from the MailContentData of its
                        // transfer data, so the branches after the switch do not depend on the
                        // setting type.
                        MailContentData mailContentDataLogging = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData.MailContentData;
                        strTitle = mailContentDataLogging.StrTitle;
                        mailContentType = mailContentDataLogging.MailContentType;
                        bTag = mailContentDataLogging.BTag;
                        break;
                    case SettingType.Event:
                        MailContentData mailContentDataEvent = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData.MailContentData;
                        strTitle = mailContentDataEvent.StrTitle;
                        mailContentType = mailContentDataEvent.MailContentType;
                        bTag = mailContentDataEvent.BTag;
                        break;
                    case SettingType.Report:
                        MailContentData mailContentDataReport= dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData.MailContentData;
                        strTitle = mailContentDataReport.StrTitle;
                        mailContentType = mailContentDataReport.MailContentType;
                        bTag = mailContentDataReport.BTag;
                        break;
                }
                // 標準種別がSimpleの場合
                if (mailContentType == MailContentType.Simple)
                {
                    // 保存ファイル名：例
                    string saveFileName = GetSaveFileNameExampleText(settingType, settingIndex);
                    // 保存日時
                    string fileChangeDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    // 件名を編集
                    confirmation.Append(string.Format("{0} {1}", saveFileName, fileChangeDate));
                }
                // 標準種別がDetailの場合
                else if (mailContentType == MailContentType.Detail)
                {
                    // Detail content shows the stored title, raw or tag-converted depending on
                    // BTag, the same rule the event mail title follows.
                    if (!bTag)
                    {
                        confirmation.Append(strTitle );
                    }
                    else
                    {
                        string title = GetMailContentConfirmText(settingType, settingIndex, mailType, strTitle);
                        confirmation.Append(title );
                    }
                }
            }
            // The result is empty when the content type is neither Simple nor Detail. For Simple
            // it is the example save file name, a space and the current local time, and the '/'
            // and ':' in that pattern are the current culture's date and time separators.
            return confirmation.ToString();
        }

        /// <summary>
        /// メール本文の文字列を取得します。
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="mailType">MailType</param>
        /// <returns></returns>
        public static string GetMailContentConfirmBody(SettingType settingType, int settingIndex, MailType mailType)
        {
            DataManager dataManager = DataManager.GetInstance();
            StringBuilder confirmation = new StringBuilder();

            // The event mail body is assembled from a header, a condition line and a footer by
            // GetEventMailBody; every other case uses the single stored body text of the transfer
            // content.
            if (settingType == SettingType.Event && mailType == MailType.EventMail)
            {
                EventMailData eventMailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;
                string strHeader = eventMailData.StrMailHeader;
                string strFooter = eventMailData.StrMailFooter;
                bool bTag = eventMailData.BTag;
                if (!bTag)
                {
                    string body = GetEventMailBody(settingType, settingIndex, strHeader, strFooter);
                    confirmation.Append(body);
                }
                else
                {
                    // With BTag on, header and footer are tag-converted separately before
                    // assembly, so the condition name and comment inserted between them are never
                    // tag-processed.
                    string header = GetMailContentConfirmText(settingType, settingIndex, mailType, strHeader);
                    string footer = GetMailContentConfirmText(settingType, settingIndex, mailType, strFooter);
                    string body = GetEventMailBody(settingType, settingIndex, header, footer);
                    confirmation.Append(body);
                }
            }
            else
            {
                // 標準のメール本文が存在する場合は変換後に付加する
                string strBody = string.Empty;
                // 標準種別
                MailContentType mailContentType = MailContentType.Detail;
                // 使用フラグ
                bool bTag = false;
                // Same field selection as the subject, reading StrBody instead of StrTitle; an
                // unknown setting type keeps the empty Detail default and yields an empty body.
                switch (settingType)
                {
                    case SettingType.Logging:
                        MailContentData mailContentDataLogging = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData.MailContentData;
                        strBody = mailContentDataLogging.StrBody;
                        mailContentType = mailContentDataLogging.MailContentType;
                        bTag = mailContentDataLogging.BTag;
                        break;
                    case SettingType.Event:
                        MailContentData mailContentDataEvent = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData.MailContentData;
                        strBody = mailContentDataEvent.StrBody;
                        mailContentType = mailContentDataEvent.MailContentType;
                        bTag = mailContentDataEvent.BTag;
                        break;
                    case SettingType.Report:
                        MailContentData mailContentDataReport = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData.MailContentData;
                        strBody = mailContentDataReport.StrBody;
                        mailContentType = mailContentDataReport.MailContentType;
                        bTag = mailContentDataReport.BTag;
                        break;
                }
                // 標準種別がSimpleの場合
                if (mailContentType == MailContentType.Simple)
                {
                    // 保存ファイル名：例
                    string saveFileName = GetSaveFileNameExampleText(settingType, settingIndex);
                    // 保存日時
                    string fileChangeDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    // 本文を編集
                    confirmation.Append(string.Format("{0} {1}", saveFileName, fileChangeDate));
                }
                // 標準種別がDetailの場合
                else if (mailContentType == MailContentType.Detail)
                {
                    if (!bTag)
                    {
                        confirmation.Append(strBody);
                    }
                    else
                    {
                        string body = GetMailContentConfirmText(settingType, settingIndex, mailType, strBody);
                        confirmation.Append(body);
                    }
                }
            }
            // Simple content yields the same save-file-name-and-time text as the Simple subject,
            // with the time taken again at this call.
            return confirmation.ToString();
        }

        /// <summary>
        /// イベント標準メールの本文の文字列を取得します。
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="strHeader">ヘッダー文字列</param>
        /// <param name="strFooter">フッター文字列</param>
        /// <returns></returns>
        private static string GetEventMailBody(SettingType settingType, int settingIndex, string strHeader, string strFooter)
        {
            // Parts are joined with CRLF only between non-empty parts, so empty parts leave no
            // blank lines: an empty header, condition name "A" with comment "B", and footer "F"
            // give "A B\r\nF".
            DataManager dataManager = DataManager.GetInstance();
            StringBuilder body = new StringBuilder();
            EventMailData eventMailData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData;

            // ヘッダー文字列が設定されている場合
            if (!string.IsNullOrEmpty(strHeader))
            {
                // ヘッダー文字列を編集
                body.Append(strHeader);
            }

            // ？？条件データ？？データ取得
            string strEventName = string.Empty;
            string strOccurrenceComment = string.Empty;
            // Only the first non-null condition is examined; if its name or comment is empty no
            // condition line is written, even when a later condition has both.
            foreach (EventConditionData eventConditionData in dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray)
            {
                if (eventConditionData != null)
                {
                    strEventName = eventConditionData.StrEventName;
                    strOccurrenceComment = eventConditionData.StrOccurrenceComment;
                    break;
                }
            }
            // Both name and comment must be non-empty, and the line is the name, one space, then
            // the comment.
            if (!string.IsNullOrEmpty(strEventName) && !string.IsNullOrEmpty(strOccurrenceComment))
            {
                // 改行が必要な場合は改行を挿入
                if (!string.IsNullOrEmpty(body.ToString()))
                {
                    body.Append("\r\n");
                }
                // 先頭条件名とコメントを編集
                body.Append(string.Format("{0} {1}", strEventName, strOccurrenceComment));
            }

            // イベント標準メール設定データ-フッター文字列
            string strMailFooter = eventMailData.StrMailFooter;
            // フッター文字列が設定されている場合
            if (!string.IsNullOrEmpty(strFooter))
            {
                // 改行が必要な場合は改行を挿入
                if (!string.IsNullOrEmpty(body.ToString()))
                {
                    // The line break is skipped when nothing precedes the footer, so a body made
                    // of the footer alone has no leading CRLF.
                    body.Append("\r\n");
                }
                // フッター文字列を編集
                body.Append(strFooter);
            }
            return body.ToString();
        }

        /// <summary>
        /// タグを変換した文字列を取得します。
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="mailType">MailType</param>
        /// <param name="tagText">タグを含む文字列</param>
        /// <returns></returns>
        public static string GetMailContentConfirmText(SettingType settingType, int settingIndex, MailType mailType, string tagText)
        {
            DataManager dataManager = DataManager.GetInstance();
            StringBuilder confirmation = new StringBuilder();

            // 現在日時
            System.DateTime now = System.DateTime.Now;
            // デバイスデータ配列
            DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
            // メール内容詳細データ配列
            MailContentDetailData[] mailContentDetailDataArray = new MailContentDetailData[2];
            // Picks the two data-tag slots of the setting's transfer content. If settingType is
            // none of the three, the placeholder array of two null entries stays, and <DATA1> and
            // <DATA2> then produce nothing.
            switch (settingType)
            {
                case SettingType.Logging:
                    mailContentDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTransferData.MailContentData.MailContentDetailDataArray;
                    break;
                case SettingType.Event:
                    mailContentDetailDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventTransferData.MailContentData.MailContentDetailDataArray;
                    break;
                case SettingType.Report:
                    mailContentDetailDataArray = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTransferData.MailContentData.MailContentDetailDataArray;
                    break;
            }
            // イベントメール」の場合
            if (settingType == SettingType.Event && mailType == MailType.EventMail)
            {
                // The event mail keeps its own data-tag slots, which replace the transfer slots
                // chosen by the switch.
                mailContentDetailDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventMailData.MailContentDetailDataArray;
            }
            // メール内容タグ種別マップ
            Dictionary<string, string> mailContentTagMap = GetMailContentTagMap(mailType);

            // タグを含む文字列が空になるまで繰り返し
            while (tagText.Length > 0)
            {
                // タグの存在フラグ
                bool existFlag = false;
                // タグを含む文字列が タグ定義処理（メール内容タグ種別マップ）に含まれるかを繰り返してチェック
                foreach (string key in mailContentTagMap.Keys)
                {
                    // タグを含む文字列がタグの先頭から始まっている場合
                    if (tagText.StartsWith(key))
                    {
                        // メールで使用するタグが「<DATA1>」「<DATA2>」の場合
                        if (key == "<DATA1>" || key == "<DATA2>")
                        {
                            // <DATA1> reads slot 0 and <DATA2> slot 1, so the selected detail
                            // array must have at least two entries.
                            int index = 0;
                            // メールで使用するタグが「<DATA2>」の場合
                            if (key == "<DATA2>")
                            {
                                index = 1;
                            }
                            // メール内容詳細データ
                            MailContentDetailData mailContentDetailData = mailContentDetailDataArray[index];
                            // A null slot or a device index of -1 writes nothing, so the tag
                            // simply disappears. Otherwise the slot's device index selects an
                            // entry of GetDeviceDataArray, which must cover that index, and a
                            // placeholder shaped by that device's settings is written.
                            if (mailContentDetailData != null)
                            {
                                // デバイスデータインデックスが-1でない場合
                                if (mailContentDetailData.IDeviceDataIndex != -1)
                                {
                                    // メールで使用するデバイスデータを取得
                                    DeviceData deviceData = deviceDataArray[mailContentDetailData.IDeviceDataIndex];
                                    // タグの出力文字列を取得
                                    string withTagText = DataManager.GetMailContentConfirmDataOutputText(deviceData);
                                    // 編集タグの編集
                                    confirmation.Append(withTagText );
                                }
                            }
                        }
                        // メールで使用するタグが「<FILENAME>」の場合
                        else if (key.Equals("<FILENAME>"))
                        {
                            // 「<FILENAME>」の保存ファイル名：例
                            confirmation.Append(GetSaveFileNameExampleText(settingType, settingIndex));
                        }
                        else if (key == "<<")
                        {
                            // "<<" and ">>" are escapes for literal angle brackets, e.g.
                            // "<<YYYY>>" previews as "<YYYY>" rather than as a year, because "<<"
                            // is consumed before "<YYYY>" can match.
                            confirmation.Append("<" );
                        }
                        else if (key == ">>")
                        {
                            // After the escapes, any other key is a date or time tag whose map
                            // value is a DateTime custom format. It formats the single timestamp
                            // taken before the loop with the en-US culture, so every tag in one
                            // text shows the same instant and <hh> gives a 24-hour hour.
                            confirmation.Append(">" );
                        }
                        // その他の場合
                        else
                        {
                            // 時刻データの取得
                            string dateTimeString = now.ToString(mailContentTagMap[key], new System.Globalization.CultureInfo("en-US"));
                            // 時刻データの編集
                            confirmation.Append(dateTimeString);
                        }
                        // タグを含む文字列の先頭からタグと同じ文字数分削除
                        tagText = tagText.Substring(key.Length);
                        // タグの存在フラグ
                        existFlag = true;
                        // Scanning stops at the first key that matches. No key is a prefix of
                        // another, so at most one key can match at a position and the result does
                        // not depend on the dictionary's enumeration order.
                        break;
                    }
                }
         
                // タグの存在フラグがfalseの場合
                if (!existFlag)
                {
                    // タグを含む文字列の先頭を編集
                    confirmation.Append(tagText.Substring(0, 1));
                    // タグを含む文字列の先頭から1文字削除
                    tagText = tagText.Substring(1);
                }
            }

            // Characters that do not start a tag are copied one at a time, and each pass removes
            // at least one character, so the loop ends. For example "Log<YYYY><<x" becomes "Log",
            // the four-digit year, then "<x"; "<FILENAME>" in text for a mail type other than
            // Transfer is not in the map and stays literal.
            return confirmation.ToString();
        }

        /// <summary>
        /// メール本文で使用するタグのCSV出力データを取得します
        /// </summary>
        /// <param name="deviceData">デバイスデータ</param>
        /// <returns></returns>
        private static string GetMailContentConfirmDataOutputText(DeviceData deviceData)
        {
            // The placeholder is built only from the device's data type and output settings, never
            // from a read value; a data type not listed in the switch returns an empty string.
            StringBuilder dataOutputText = new StringBuilder();

            // タグで指定したデータ種別    
            switch (deviceData.DataType)
            {
                // ビットデータ
                case DataType.Bit:
                    // ビット出力規定がデータ取出規定
                    if (deviceData.OutputTypeData.BitOutputType == BitOutputType.Default)
                    {
                        // メールで送信するデータへ「1」で設定
                        dataOutputText.Append("1");
                    }
                    else if (deviceData.OutputTypeData.BitOutputType == BitOutputType.Specify)
                    {
                        // メールで送信するデータをデバイスデータのビット-ONに下記の値で設定
                       dataOutputText.Append(deviceData.OutputTypeData.StrOn);
                    }
                    // A Bit device whose output type is neither Default nor Specify writes
                    // nothing.
                    break;
                // 数値データ
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Real:
                case DataType.DReal:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    // 数値出力規定が10進
                    if (deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Decimal)
                    {
                        // Decimal form is "0", then a point and IDigit zeros when IDigit is
                        // positive, e.g. IDigit 2 gives "0.00" and IDigit 0 gives "0".
                        dataOutputText.Append("0");
                        if (deviceData.OutputTypeData.IDigit > 0)
                        {
                            dataOutputText.Append(".");
                        }
                        for (int i = 0; i < deviceData.OutputTypeData.IDigit; i++)
                        {
                            dataOutputText.Append("0");
                        }
                    }
                    // 数値出力規定が指数
                    else if (deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Index)
                    {
                        // Exponent form is the decimal pattern followed by "E0", e.g. IDigit 2
                        // gives "0.00E0".
                        dataOutputText.Append("0");
                        if (deviceData.OutputTypeData.IDigit > 0)
                        {
                            dataOutputText.Append(".");
                        }
                        for (int i = 0; i < deviceData.OutputTypeData.IDigit; i++)
                        {
                            dataOutputText.Append("0");
                        }
                        dataOutputText.Append("E0");
                    }
                    // 数値出力規定が16進
                    else if (deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Hex)
                    {
                        // Hex width is four zeros per point from GetDeviceDataPoints, doubled once
                        // into iHexSize and again by the loop bound, e.g. 2 points give 8 zeros;
                        // IDigit plays no part here.
                        int iPoints = GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                        int iHexSize = iPoints * 2;
                        for (int j = 0; j < iHexSize * 2; j++)
                        {
                            dataOutputText.Append("0");
                        }
                    }
                    // A numeric output type other than Decimal, Index or Hex writes nothing.
                    break;
                // 文字列データ
                case DataType.String:
                    // One 'S' per unit of ISize, e.g. ISize 4 gives "SSSS", and ISize 0 gives an
                    // empty string.
                    for (int i = 0; i < deviceData.ISize; i++)
                    {
                        dataOutputText.Append("S");
                    }
                    break;
                // 16進ダンプデータ
                case DataType.Binary:
                    // Two zeros per unit of ISize, e.g. ISize 3 gives "000000".
                    for (int i = 0; i < deviceData.ISize * 2; i++)
                    {
                        dataOutputText.Append("0");
                    }
                    break;
            }
            return dataOutputText.ToString();
        }

        /// <summary>
        /// メール内容タグ種別のMapを取得します。
        /// </summary>
        /// <param name="mailType">メールで使用するタグの範囲</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetMailContentTagMap(MailType mailType)
        {
            // A new dictionary is built on each call, so changes one caller makes to it do not
            // reach another.
            Dictionary<string, string> mailContentTagMap = new Dictionary<string, string>();

            // Keys with an empty value are recognised by key in GetMailContentConfirmText; only
            // the date and time keys use their value, as a format string.
            mailContentTagMap.Add("<<", "");
            mailContentTagMap.Add(">>", "");

            // <FILENAME> is a tag only for Transfer mail; for other mail types it is absent from
            // the map and passes through as plain text.
            if (mailType == MailType.Transfer)
            {
                mailContentTagMap.Add("<FILENAME>", "");
            }

            mailContentTagMap.Add("<YYYY>", "yyyy");
            mailContentTagMap.Add("<YY>", "yy");
            mailContentTagMap.Add("<MM>", "MM");
            mailContentTagMap.Add("<DD>", "dd");
            // <hh> maps to the 24-hour "HH" pattern; <mm> is minutes and <MM> is month, told apart
            // by case because matching is case-sensitive.
            mailContentTagMap.Add("<hh>", "HH");
            mailContentTagMap.Add("<mm>", "mm");
            mailContentTagMap.Add("<ss>", "ss");
            mailContentTagMap.Add("<DATA1>", "");
            mailContentTagMap.Add("<DATA2>", "");

            return mailContentTagMap;
        }

        /// <summary>
        /// フィルタ条件のリストを取得します。
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="isHighSpeed">高速化周期検査中指定</param>
        /// <returns></returns>
        public static List<FilterDetailData> GetFilterDetailDataList(SettingType settingType, int settingIndex, bool isHighSpeed)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<FilterDetailData> filterDetailDataList = new List<FilterDetailData>();

            // フィルタ条件詳細データ配列
            FilterDetailData[] filterDetailDataArray = null;
            // The filter array is used only when the filter data exists and BFilter is set;
            // otherwise, or for an unknown setting type, the result is an empty list.
            switch (settingType)
            {
                case SettingType.Logging:
                    // ロギング詳細データ-フィルタチューニングデータ
                    LoggingFilterData loggingFilterData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData;
                    // 使用フラグがtrue場合
                    if (loggingFilterData != null && loggingFilterData.BFilter)
                    {
                        filterDetailDataArray = loggingFilterData.FilterDetailDataArray;
                    }
                    break;
                case SettingType.Event:
                    // イベント詳細データ-フィルタチューニングデータ
                    EventFilterData eventFilterData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventFilterData;
                    // 使用フラグがtrue場合
                    if (eventFilterData != null && eventFilterData.BFilter)
                    {
                        filterDetailDataArray = eventFilterData.FilterDetailDataArray;
                    }
                    break;
                case SettingType.Report:
                    // 定時レポート詳細データ-フィルタチューニングデータ
                    ReportFilterData reportFilterData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData;
                    // 使用フラグがtrue場合
                    if (reportFilterData != null && reportFilterData.BFilter)
                    {
                        filterDetailDataArray = reportFilterData.FilterDetailDataArray;
                    }
                    break;
            }

            if (filterDetailDataArray != null)
            {
                for (int i = 0; i < filterDetailDataArray.Length; i++)
                {
                    // In high-speed mode only slots 0 to 3 are considered, and null slots are
                    // skipped without changing order, e.g. six slots with slot 1 null give slots
                    // 0, 2 and 3.
                    if (isHighSpeed && i >= 4)
                    {
                        break;
                    }
                    FilterDetailData filterDetailData = filterDetailDataArray[i];
                    if (filterDetailData != null)
                    {
                        filterDetailDataList.Add(filterDetailData);
                    }
                }
            }
            return filterDetailDataList;
        }

        /// <summary>
        /// 条件データを取得します。（保存-ファイル変更条件 条件データのリスト）
        /// </summary>
        /// <param name="settingType">SettingType</param>
        /// <param name="settingIndex">設定番号</param>
        /// <param name="isHighSpeed">高速化周期検査中指定</param>
        /// <returns></returns>
        public static List<TriggerConditionCompareData> GetSaveConditionCompareDataList(SettingType settingType, int settingIndex, bool isHighSpeed)
        {
            DataManager dataManager = DataManager.GetInstance();
            List<TriggerConditionCompareData> saveConditionCompareDataList = new List<TriggerConditionCompareData>();

            // Only Logging and Event settings have save conditions; a Report or any other setting
            // type returns an empty list.
            switch (settingType)
            {
                case SettingType.Logging:
                    // ログデータ保存先設定データ保存専用データ
                    LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    // ファイル変更条件有効フラグがtrueの場合
                    if (loggingSaveData != null && loggingSaveData.BFileChangeCondition)
                    {
                        // 複雑指定がfalseの場合
                        if (!loggingSaveData.BComplex)
                        {
                            // 簡易条件データが設定されている場合
                            TriggerConditionCompareData triggerConditionCompareDataSimple = loggingSaveData.SimpleConditionData;
                            // Simple mode contributes the single simple condition, if set, and
                            // does not look at the array or the high-speed limit.
                            if (triggerConditionCompareDataSimple != null)
                            {
                                // ？？条件データ？？
                                saveConditionCompareDataList.Add(triggerConditionCompareDataSimple);
                            }
                        }
                        // 複雑指定がtrueの場合
                        else
                        {
                            // 条件位置詳細データ「0」～「5」分
                            for (int i = 0; i < loggingSaveData.ConditionCompareDataArray.Length; i++)
                            {
                                // 高速化周期検査中指定がtrue、かつ、条件位置詳細データが「4」～「5」の場合
                                if (isHighSpeed && i >= 4)
                                {
                                    // As with filters, high-speed mode keeps only slots 0 to 3 of
                                    // the complex array, and null slots are skipped.
                                    break;
                                }
                                TriggerConditionCompareData triggerConditionCompareData = loggingSaveData.ConditionCompareDataArray[i];
                                // トリガー条件比較データ
                                if (triggerConditionCompareData != null)
                                {
                                    // ？？条件データ？？
                                    saveConditionCompareDataList.Add(triggerConditionCompareData);
                                }
                            }
                        }
                    }
                    break;
                // The Event branch follows the same rules as Logging, reading the event's save
                // data instead.
                case SettingType.Event:
                    // イベント詳細データ-保存専用データ
                    EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData;
                    // ファイル変更条件有効フラグがtrueの場合
                    if (eventSaveData != null && eventSaveData.BFileChangeCondition)
                    {
                        // 複雑指定がfalseの場合
                        if (!eventSaveData.BComplex)
                        {
                            // 簡易条件データが設定されている場合
                            TriggerConditionCompareData triggerConditionCompareDataSimple = eventSaveData.SimpleConditionData;
                            if (triggerConditionCompareDataSimple != null)
                            {
                                // 条件比較データ配列
                                saveConditionCompareDataList.Add(triggerConditionCompareDataSimple);
                            }
                        }
                        // 複雑指定がtrueの場合
                        else
                        {
                            // 条件位置データ「0」～「5」分
                            for (int i = 0; i < eventSaveData.ConditionCompareDataArray.Length; i++)
                            {
                                // 高速化周期検査中指定がtrue、かつ、条件位置データが「4」～「5」の場合
                                if (isHighSpeed && i >= 4)
                                {
                                    break;
                                }
                                TriggerConditionCompareData triggerConditionCompareData = eventSaveData.ConditionCompareDataArray[i];
                                if (triggerConditionCompareData != null)
                                {
                                    // ？？条件比較データ？？リスト
                                    saveConditionCompareDataList.Add(triggerConditionCompareData);
                                }
                            }
                        }
                    }
                    break;
            }

            return saveConditionCompareDataList;
        }

        #endregion

        /// <summary>
        /// 起動条件ファイル周期の文字列を取得します。
        /// </summary>
        /// <param name="intervalTime">時刻</param>
        /// <param name="timeUnitType">時刻単位種別</param>
        /// <returns></returns>
        public static string GetIntervalTimeSummary(int intervalTime, TimeUnitType timeUnitType)
        {
            // The unit text is looked up by the enum's numeric value 0 to 3, and the table is
            // rebuilt on each call.
            SortedList<int, string> timeUnitMap = new SortedList<int, string>();
            timeUnitMap.Add(0, Resources.TimeUnitTypeNoneText);
            timeUnitMap.Add(1, Resources.TimeUnitTypeHourText);
            timeUnitMap.Add(2, Resources.TimeUnitTypeMinuteText);
            timeUnitMap.Add(3, Resources.TimeUnitTypeSecondText);

            // The enum is cast to sbyte and widened to the int key; a value outside 0 to 3 makes
            // the SortedList indexer throw KeyNotFoundException.
            string timeUnitString = timeUnitMap[(sbyte)timeUnitType];
            // The interval and the unit text are passed as arguments 0 and 1 to the resource
            // format string.
            string result = string.Format(Resources.TriggerConditionTypeIntervalFormat, intervalTime, timeUnitString);

            return result;
        }

        /// <summary>
        ///  保存ファイル名の日時区分入力の有効/無効設定します。
        /// </summary>
        /// <param name="saveFileNameData">ロギング詳細データ-ファイル名データ</param>
        public static bool GetSaveFileNameDateTypeEnabled(SaveFileNameData saveFileNameData)
        {
            // 使用フラグ
            bool enabledSaveFileDateTimeType = false;
            // 保存ファイル名「簡易」の場合
            if (saveFileNameData.SaveFileNameType == SaveFileNameType.Simple)
            {
                // 日付を付加する指定フラグがtrueの場合、
                // もしくは
                // 時刻を付加する指定フラグがtrueの場合
                if (saveFileNameData.BAddDate || saveFileNameData.BAddTime)
                {
                    // 使用フラグはtrue
                    enabledSaveFileDateTimeType = true;
                }
                else
                {
                    // 使用フラグはfalse
                    enabledSaveFileDateTimeType = false;
                }
            }
            // 保存ファイル名「詳細」の場合
            else if (saveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
            {
                // タグ確認リスト
                List<string> tagCheckList = new List<string> { "YYYY", "YY", "MM", "DD", "ddd", "hh", "mm", "ss" };
                // タグ処理
                Dictionary<string, string> tagMap = new Dictionary<string, string>();
                // Only this map's keys are used below. Tags are bare letters, not bracketed,
                // except the two data tags, which are consumed whole without enabling the date
                // setting.
                tagMap.Add("YYYY", "yyyy");
                tagMap.Add("YY", "yy");
                tagMap.Add("MM", "MM");
                tagMap.Add("DD", "dd");
                // Matching is case-sensitive: lowercase "hh", "mm", "ss" and "ddd" count, but "HH"
                // or a lone "dd" do not.
                tagMap.Add("ddd", "ddd");
                tagMap.Add("hh", "HH");
                tagMap.Add("mm", "mm");
                tagMap.Add("ss", "ss");
                tagMap.Add("<DATA1>", "");
                tagMap.Add("<DATA2>", "");

                // 保存ファイル名書式
                string text = saveFileNameData.StrSaveFileNameFormat;

                // 保存ファイル名書式が「""」で構成されているかのチェック
                DataManagerCheckResult checkResult = CheckSaveFileNameFormat(text);
                // A format rejected by CheckSaveFileNameFormat returns false before any scanning.
                if (checkResult.IsError)
                {
                    return false;
                }

                // 保存ファイル名書式
                while (text.Length > 0)
                {
                    // 「""」で括られた文字列かチェック
                    Match match = System.Text.RegularExpressions.Regex.Match(text, "^\"[^\"]*\"");
                    // 「""」で括られた文字列の場合
                    if (match.Success)
                    {
                        // 先頭の「""」の中を削除
                        text = text.Substring(match.Value.Length);
                        // A double-quoted segment at the front is skipped whole, so tag letters
                        // inside quotes do not count: "\"YYYY\"abc" gives false while
                        // "\"LOG\"YYYYMMDD" gives true.
                        continue;
                    }

                    // 使用フラグ
                    bool flag = false;
                    // 保存ファイル名書式をタグ処理の保存ファイル名書式に対してチェック
                    foreach (string key in tagMap.Keys)
                    {
                        // テキストがタグ処理の保存ファイル名書式から始まっている場合
                        if (text.StartsWith(key))
                        {
                            // テキストがタグ確認リストの保存ファイル名書式から始まっている場合
                            if (tagCheckList.Contains(key))
                            {
                                /*時刻を付加する」が有効かどうか*/
                                enabledSaveFileDateTimeType = true;
                            }
                            // テキストの先頭から保存ファイル名書式の文字列の長さ分削除
                            text = text.Substring(key.Length);
                            // 使用フラグをtrueに設定
                            flag = true;
                            // The first matching key is consumed; any date or time tag found
                            // outside quotes enables the setting, and nothing later can turn it
                            // off.
                            break;
                        }
                    }
                    // 使用フラグがfalse
                    if (!flag)
                    {
                        // テキストの先頭から1文字削除
                        text = text.Substring(1);
                    }
                }
            }

            // Simple names enable the setting when either the date or the time is appended; a name
            // type other than Simple or Detail leaves the result false.
            return enabledSaveFileDateTimeType;
        }

        /// <summary>
        /// ファイル変更条件「行数」の初期値を取得します。
        /// </summary>
        /// <returns></returns>
        public static int GetFileChangeLineDefault()
        {
            // Fixed default, independent of any setting.
            int fileChangeLine = 65535;
            return fileChangeLine;
        }

        /// <summary>
        /// ファイル変更条件「ファイルサイズ[kByte]」の初期値を取得します。
        /// </summary>
        /// <param name="bMailSend">メール送信の有無</param>
        /// <returns></returns>
        public static int GetFileChangeFileSizeDefault(bool bMailSend)
        {
            // メール送信「有」の場合
            if (bMailSend)
            {
                // The default size limit is 512 kByte when mail is sent and 16384 kByte otherwise.
                return 512;
            }
            // メール送信「無」の場合
            else
            {
                return 16384;
            }
        }

        /// <summary>
        /// 拡張デバイス情報から文字列(例：B1F.F)を取得します。
        /// </summary>
        /// <param name="exDeviceInfo">拡張デバイス情報</param>
        /// <param name="offset">比較を行うオフセット値</param>
        /// <returns></returns>
        public static string GetExDeviceText(ExDeviceInfo exDeviceInfo, int offset)
        {
            // デバイス番号
            int deviceNo = exDeviceInfo.DeviceNo;
            // デバイスビット番号
            int deviceBitNo = exDeviceInfo.DeviceBitNo;

            //デバイス種別
            if (exDeviceInfo.DeviceType == DeviceType.None)
            {
                // A device type of None yields an empty string before any offset or prefix is
                // applied.
                return string.Empty;
            }

            //オフセットが０より大きい場合
            if (offset > 0)
            {
                //ビット式の場合
                if (exDeviceInfo.IsBitExpression)
                {
                    //デバイス番号 = デバイス番号 + (ビット番号 + オフセット値) / 16
                    deviceNo = exDeviceInfo.DeviceNo + ((exDeviceInfo.DeviceBitNo + offset) / 16);
                    //デバイスビット番号 = (ビット番号 + オフセット) % 16
                    deviceBitNo = (exDeviceInfo.DeviceBitNo + offset) % 16;
                }
                else
                {
                    //デバイス番号 = デバイス番号 + オフセット値
                    deviceNo = exDeviceInfo.DeviceNo + offset;
                }
            }
            // An offset of zero or less leaves number and bit unchanged. For a bit expression the
            // offset is added to the bit and carried into the number per 16 bits, e.g. number
            // 0x10, bit 14, offset 5 gives sum 19, number 0x11, bit 3; otherwise the offset is
            // added to the number.
            StringBuilder text = new StringBuilder();

            // リンクデバイス指定がTrueの場合
            if (exDeviceInfo.IsLinkDevice)
            {
                // 自局形式がDec(10進)
                String linkFormatString = exDeviceInfo.DeviceLinkNoType == ExNumberType.Dec ? "{0}{1}\\" : "{0}{1:X}\\";
                // A link device gets a prefix of link code, link number in decimal or hex per
                // DeviceLinkNoType, then a backslash.
                text.Append(string.Format(linkFormatString, exDeviceInfo.DeviceLinkCode, exDeviceInfo.DeviceLinkNo));
            }

            // 桁指定デバイス指定がTrueの場合
            if (exDeviceInfo.IsDegitSpecify)
            {
                // A digit-specified device adds "K" and DeviceDegitNo ahead of the device code.
                text.Append(string.Format("K{0}", exDeviceInfo.DeviceDegitNo));
            }

            // デバイス番号表示がHex(16進)
            if (exDeviceInfo.DeviceNoType == ExNumberType.Hex)
            {
                // The device number follows DeviceCode, printed in hex or decimal according to
                // DeviceNoType.
                text.Append(string.Format("{0}{1:X}", exDeviceInfo.DeviceCode, deviceNo));
            }
            // 10進
            else
            {
                text.Append(string.Format("{0}{1}", exDeviceInfo.DeviceCode, deviceNo));
            }

            if (exDeviceInfo.IsBitExpression)
            {
                // The bit number is always printed in hex after a dot, e.g. code B, hex number
                // 0x1F, bit 15 gives "B1F.F"; parts stack in the order link prefix, K part,
                // device, bit.
                text.Append(string.Format(".{0:X}", deviceBitNo));
            }

            return text.ToString();
        }

        /// <summary>
        /// 拡張ロギング標準の1000分秒を整数に変換して取得します。
        /// </summary>
        /// <param name="text">対象の文字列</param>
        /// <returns></returns>
        public static int GetExNormalLoggingValue(string text)
        {
            //数値チェック
            int valueInt = 0;
            // Invalid text and a valid zero both return 0, so the result alone does not show which
            // happened.
            DataManagerCheckResult checkResult = DataManager.CheckNumberExNormalLogging(text, out valueInt);

            //エラーの場合 初期値0を返却
            if (checkResult.IsError)
            {
                return 0;
            }
            else
            {
                return valueInt;
            }
        }

        /// <summary>
        /// 拡張ロギング標準の1000分秒を文字列に変換して取得します。
        /// </summary>
        /// <param name="value">対象の整数値</param>
        /// <returns></returns>
        public static string GetExNormalLoggingValueText(int value)
        {
            // Converting to decimal first avoids integer division, so the quotient keeps its
            // fraction before rounding to one place. For example 1234 gives "1.2" and 1260 gives
            // "1.3", and the decimal separator follows the current culture.
            Decimal valueDecimal = value;

            //1000で除算し小数点以下1桁にして、文字列化する。（4桁目を四捨五入）
            String valueText = string.Format("{0:f1}", (valueDecimal / 1000));

            return valueText;
        }
    }
}
