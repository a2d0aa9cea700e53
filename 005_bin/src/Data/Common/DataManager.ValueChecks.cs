/*
 * Validation routines for values typed into settings screens: template file sizes, IPv4 address,
 * subnet mask, gateway, an address/mask pair, directory paths, bounded integers, the logging
 * interval, a hex head IO number, comma counts and device strings. Each one returns a
 * DataManagerCheckResult. The no-argument constructor means success, and the error-argument
 * constructor carries an error object built with DataManagerErrorCode(CLASS_CODE, 0). Most checks
 * accept null or empty input as success. The ones with an out parameter zero it first, and the
 * address checks assign it only once every test has passed. The device checks delegate to a
 * five-argument CheckDevice overload and differ only in how they pick the series type and treat
 * its result.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// デフォルトクラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1001;

        /// <summary>
        /// 設定値の最大スタック数
        /// </summary>
        private const int STACK_MAXLENGTH = 30;

        /// <summary>
        /// プロジェクトファイルヘッダデータ
        /// </summary>
        protected ProjectFileHeaderData _projectFileHeaderData;

        /// <summary>
        /// 正常終了時の処理時点の設定値
        /// </summary>
        protected SettingData _confirmedData;

        /// <summary>
        /// 処理途中の戻り処理に使用するコンテナ
        /// </summary>
        private Stack<SettingData> _stackWorkData;

        /// <summary>
        /// 付随データ
        /// </summary>
        private AttachedData _attachedData;

        /// <summary>
        /// Excel軽量化テンプレートファイルのサイズチェックを行います。
        /// </summary>
        /// <returns>サイズチェック結果（エラー情報を含む）</returns>
        public static DataManagerCheckResult CheckExcelTemplateFileSize()
        {
            // The singleton is used only to read SettingData; the size lookups themselves are
            // static calls.
            DataManager dataManager = DataManager.GetInstance();

            // テンプレートファイルの合計のサイズチェック
            if (DataManager.GetExcelTemplateFileTotalSize() > 10485760)
            {
                // Reached when the combined size returned by GetExcelTemplateFileTotalSize exceeds
                // 10485760 (10 × 1024 × 1024). This check runs before the per-report loop, so an
                // oversized total is reported even when no report sends mail.
                DataManagerCheckResult result = new DataManagerCheckResult
                    (new ExcelTemplateFileSizeCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                return result;
            }

            // メール送信先が存在する場合は、テンプレートファイルサイズチェック。
            for (var i = 0; i < dataManager.SettingData.ReportSettingDataArray.Length; i++)
            {
                // The loop index i is also the argument to GetExcelTemplateFileSize, so each
                // template size is looked up by the report's position in ReportSettingDataArray.
                ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[i];

                // Null slots are skipped, and only reports with BMailSend set are held to the
                // tighter per-report limit.
                if ((reportSettingData != null) && reportSettingData.ReportTransferData.BMailSend)
                {
                    // The per-report limit is 524288 (512 × 1024), one twentieth of the total
                    // limit. The first offending report ends the scan, so at most one mail error
                    // is returned.
                    if (DataManager.GetExcelTemplateFileSize(i) > 524288)
                    {
                        DataManagerCheckResult result = new DataManagerCheckResult
                          (new ExcelTemplateFileSizeCheckMailError(new DataManagerErrorCode(CLASS_CODE, 0)));
                        return result;
                    }
                }
            }

            // Success when the total is within its limit and no mail-sending report exceeds its
            // own, which includes an empty report array.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// IPアドレスをチェックする
        /// </summary>
        /// <param name="text">IPアドレスを文字列に変換した値</param>
        /// <param name="value">戻り値が正常時の時のみ正数値。それ以外は0。</param>
        /// <returns>IPアドレスのチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckIpAddress(string text, out uint value)
        {
            // The out value is zeroed before any return, so callers see 0 for empty input and for
            // every failure.
            value = uint.MinValue;
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            Match match = Regex.Match(text, "^[0-9]{1,3}\\.[ ]*[0-9]{1,3}\\.[ ]*[0-9]{1,3}\\.[ ]*[0-9]{1,3}$");
            if (!match.Success)
            {
                return new DataManagerCheckResult(new IpAddressFormatError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            string[] values = text.Split('.');
            // After the pattern match there are exactly three dots, so this split length guard
            // cannot fail for matched text.
            if (values.Length != 4)
            {
                return new DataManagerCheckResult(new IpAddressFormatError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            uint ip = 0;
            for (int i = 0; i < values.Length; i++)
            {
                try
                {
                    // Trim strips the spaces the pattern allows after each dot. A part has at most
                    // three digits, so the parsed value is at most 999.
                    uint address = (UInt32)Int32.Parse(values[i].Trim());
                    if (255 < address)
                    {
                        // An out-of-range first octet gets its own error type; later octets share
                        // AddressRangeError. Both carry the offending value.
                        if (i == 0)
                        {
                            return new DataManagerCheckResult(new IpAddressTopRangeError(new DataManagerErrorCode(CLASS_CODE, 0), address));
                        }
                        else
                        {
                            return new DataManagerCheckResult(new AddressRangeError(new DataManagerErrorCode(CLASS_CODE, 0), address));
                        }
                    }
                    ip += address << (24 - 8 * i);
                }
                catch (System.Exception)
                {
                    // Any parse exception is recorded as assert info on the singleton and reported
                    // as IpAddressCheckError instead of propagating.
                    DataManager.GetInstance().AddAssertInfo(new AssertInfo("DataManager", "CheckIpAddress", "", Resources.IpAddressInvalidAssertMessage));
                    return new DataManagerCheckResult(new IpAddressCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                }
            }

            // All four octets parsed in the loop, so re-parsing the first cannot throw here. First
            // octets 0, 127 and 224–255 are rejected: the IPv4 this-network, loopback and
            // multicast/reserved blocks.
            if (Int32.Parse(values[0].Trim()) == 0)
            {
                return new DataManagerCheckResult(new IpAddressCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            else if (Int32.Parse(values[0].Trim()) == 127)
            {
                return new DataManagerCheckResult(new IpAddressCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            else if ((UInt32)Int32.Parse(values[0].Trim()) > 223)
            {
                return new DataManagerCheckResult(new IpAddressCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // value is written only on this path, so a nonzero value implies the address passed
            // every check.
            value = ip;
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// サブネットマスクをチェックする
        /// </summary>
        /// <param name="text">サブネットマスクを文字列に変換した値</param>
        /// <param name="value">戻り値が正常時の時のみ正数値。それ以外は0。</param>
        /// <returns>サブネットマスクのチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckSubnetMask(string text, out uint value)
        {
            value = uint.MinValue;
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            Match match = Regex.Match(text, "^[0-9]{1,3}\\.[ ]*[0-9]{1,3}\\.[ ]*[0-9]{1,3}\\.[ ]*[0-9]{1,3}$");
            if (!match.Success)
            {
                return new DataManagerCheckResult(new SubnetMaskFormatError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            string[] values = text.Split('.');
            if (values.Length != 4)
            {
                return new DataManagerCheckResult(new SubnetMaskFormatError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            uint ip = 0;
            for (int i = 0; i < values.Length; i++)
            {
                try
                {
                    // Unlike the address checks, the first octet gets no separate error; any octet
                    // above 255 yields AddressRangeError.
                    uint address = (UInt32)Int32.Parse(values[i].Trim());
                    if (255 < address)
                    {
                        return new DataManagerCheckResult(new AddressRangeError(new DataManagerErrorCode(CLASS_CODE, 0), address));
                    }
                    ip += address << (24 - 8 * i);
                }
                catch (System.Exception)
                {
                    DataManager.GetInstance().AddAssertInfo(new AssertInfo("DataManager", "CheckSubnetMask", "", Resources.IpAddressInvalidAssertMessage));
                    return new DataManagerCheckResult(new SubnetMaskCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                }
            }

            if ((ip & 0x80000000) == 0)
            {
                return new DataManagerCheckResult(new SubnetMaskCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            bool workFlag = true;
            for (int i = 1; i < 31; i++)
            {
                if (workFlag)
                {
                    // Math.Pow returns a double; casting to UInt32 yields the single-bit mask
                    // 2^(31−i), exact for these powers of two.
                    if ((ip & (UInt32)Math.Pow(2, 31 - i)) != (UInt32)Math.Pow(2, 31 - i))
                    {
                        workFlag = false;
                    }
                }
                else
                {
                    if ((ip & (UInt32)Math.Pow(2, 31 - i)) == (UInt32)Math.Pow(2, 31 - i))
                    {
                        return new DataManagerCheckResult(new SubnetMaskCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                    }
                }
            }

            // Rejecting a set lowest bit excludes 255.255.255.255. Together with the top-bit test,
            // only prefix lengths 1 to 31 pass, e.g. 0x80000000 and 0xFFFFFFFE.
            if ((ip & 0x00000001) == 1)
            {
                return new DataManagerCheckResult(new SubnetMaskCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }


            value = ip;
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// デフォルトゲートウェイのチェックを行います。
        /// </summary>
        /// <param name="text">デフォルトゲートウェイを文字列に変換した値</param>
        /// <param name="value">デフォルトゲートウェイを正数値に変換した値</param>
        /// <returns>デフォルトゲートウェイのチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckGateway(string text, out uint value)
        {
            value = uint.MinValue;
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            Match match = Regex.Match(text, "^[0-9]{1,3}\\.[ ]*[0-9]{1,3}\\.[ ]*[0-9]{1,3}\\.[ ]*[0-9]{1,3}$");
            if (!match.Success)
            {
                return new DataManagerCheckResult(new GatewayFormatError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            string[] values = text.Split('.');
            if (values.Length != 4)
            {
                return new DataManagerCheckResult(new GatewayFormatError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            uint address = 0;
            for (int i = 0; i < values.Length; i++)
            {
                try
                {
                    // Here ip holds one octet and address the running total, the reverse of the
                    // naming in CheckIpAddress. The range and packing rules are the same.
                    uint ip = (UInt32)Int32.Parse(values[i].Trim());
                    if (255 < ip)
                    {
                        if (i == 0)
                        {
                            return new DataManagerCheckResult(new GatewayTopRangeError(new DataManagerErrorCode(CLASS_CODE, 0), ip));
                        }
                        else
                        {
                            return new DataManagerCheckResult(new AddressRangeError(new DataManagerErrorCode(CLASS_CODE, 0), ip));
                        }
                    }
                    address += ip << (24 - 8 * i);
                }
                catch (System.Exception)
                {
                    DataManager.GetInstance().AddAssertInfo(new AssertInfo("DataManager", "CheckGateway", "", Resources.IpAddressInvalidAssertMessage));
                    return new DataManagerCheckResult(new GatewayCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                }
            }

            // Same first-octet rules as CheckIpAddress: 0, 127 and 224–255 are rejected for a
            // gateway.
            if (Int32.Parse(values[0].Trim()) == 0)
            {
                return new DataManagerCheckResult(new GatewayCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            else if (Int32.Parse(values[0].Trim()) == 127)
            {
                return new DataManagerCheckResult(new GatewayCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }
            else if ((UInt32)Int32.Parse(values[0].Trim()) > 223)
            {
                return new DataManagerCheckResult(new GatewayCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            value = address;
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// IPアドレスとサブネットマスクのチェックを行います。
        /// </summary>
        /// <param name="textip">IPアドレスを文字列に変換した値</param>
        /// <param name="textsub">サブネットマスクを文字列に変換した値</param>
        /// <returns>IPアドレスとサブネットマスクのチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckIpAddressAndSubnetMask(string textip, string textsub)
        {
            // There are no empty or format guards, and Int32.Parse throws on empty or non-numeric
            // parts. Both strings must therefore already have passed CheckIpAddress and
            // CheckSubnetMask.
            string[] ipValues = textip.Split('.');
            string[] subValues = textsub.Split('.');
            uint ip = 0;
            uint sub = 0;
            // Octets are packed the same way as in CheckIpAddress, so ip and sub are comparable
            // 32-bit values.
            for (int i = 0; i < ipValues.Length; i++)
            {
                uint ipBlk = (UInt32)Int32.Parse(ipValues[i].Trim());
                ip += ipBlk << (24 - 8 * i);
            }
            for (int i = 0; i < subValues.Length; i++)
            {
                uint subBlk = (UInt32)Int32.Parse(subValues[i].Trim());
                sub += subBlk << (24 - 8 * i);
            }
            if (((ip & sub) == sub) || ((ip & sub) == 0))
            {
                 DataManagerCheckResult result =
                     new DataManagerCheckResult(new IpAddressAndSubnetMaskCheckNetworkAddressError(new DataManagerErrorCode(CLASS_CODE, 0)));
                return result;
            }

            if (((ip & ~sub) == ~sub) || ((ip & ~sub) == 0))
            {
                DataManagerCheckResult result =
                    new DataManagerCheckResult(new IpAddressAndSubnetMaskCheckHostAddressError(new DataManagerErrorCode(CLASS_CODE, 0)));
                return result;
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ディレクトリのチェックを行います。
        /// </summary>
        /// <param name="text">ディレクトリを文字列に変換した値</param>
        /// <returns>ディレクトリのチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckDirectory(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            // Only the first character is tested: it must be '/' or '\', and the rest is
            // unchecked. "/logs" and "\logs" pass, "logs" fails.
            Match match = Regex.Match(text, "^[/\\\\].*$");
            if (!match.Success)
            {
                return new DataManagerCheckResult(new DirectoryCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 数字のチェックを行います。
        /// </summary>
        /// <param name="text">数値文字列</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>数字チェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckNumber(string text, long min, long max)
        {
            long number = 0;
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            try
            {
                // Int64.Parse accepts surrounding whitespace and a leading sign. Non-numeric text
                // and values outside the long range throw, and both become NumberCheckError.
                number = Int64.Parse(text);
            }
            catch (System.Exception)
            {
                return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(CLASS_CODE, 0), min, max));
            }

            // Bounds are inclusive. The parse error and the range error both carry min and max, so
            // the message can state the allowed range.
            if ((number < min) || (number > max))
            {
                return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(CLASS_CODE, 0), min, max));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 通常ロギングの数字のチェックを行います。
        /// </summary>
        /// <param name="text">数値文字列</param>
        /// <param name="value">戻り値が正常時の時のみ数値を1000倍した値。それ以外は0。</param>
        /// <returns>通常ロギングの数字チェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckNumberNormalLogging(string text, out int value)
        {
            decimal number = new decimal(0);
            value = 0;
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            // Up to five integer digits with an optional fraction of up to five digits; signs,
            // spaces and exponents are rejected before parsing.
            Match match = Regex.Match(text, "^([0-9]{1,5}(\\.[0-9]{1,5})?)$");
            if (!match.Success)
            {
                return new DataManagerCheckResult(new NumberGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            try
            {
                number = decimal.Parse(text);
            }
            catch (System.Exception)
            {
                return new DataManagerCheckResult(new NumberGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // The accepted range is 0.1 to 32767 inclusive; new decimal(0.1) rounds the double to
            // exactly 0.1.
            if ((number < (new decimal(0.1))) || (number > (new decimal(32767))))
            {
                return new DataManagerCheckResult(new NumberGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // Below 1, the value must be a multiple of 0.1, so "0.5" passes and "0.25" fails. From
            // 1 upward it must be whole: "1.5" fails, but "2.0" passes because 2.0 % 1 is 0.
            if (number < 1)
            {
                if ((number % (new decimal(0.1))) != 0)
                {
                    return new DataManagerCheckResult(new NumberGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                }
            }
            else
            {
                if ((number % 1) != 0)
                {
                    return new DataManagerCheckResult(new NumberGeneralLoggingCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                }
            }

            // The value is scaled by 1000: "0.5" gives 500 and "32767" gives 32767000, which stays
            // inside int range.
            value = (int)(number * 1000);

            return new DataManagerCheckResult();

        }

        /// <summary>
        /// 先頭ＩＯ番号上段のチェックを行います。
        /// </summary>
        /// <param name="text">16進表記の先頭IO</param>
        /// <param name="value">先頭IOを正数値に変換した値</param>
        /// <returns>数字のチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckIoNumber(string text, out uint value)
        {
            value = uint.MinValue;
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }

            try
            {
                // Convert.ToUInt32 with base 16 accepts hex digits with an optional 0x prefix;
                // invalid text or overflow throws.
                value = Convert.ToUInt32(text, 16);
            }
            catch (System.Exception)
            {
                return new DataManagerCheckResult(new NumberHeadIoCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // The value must be a multiple of 0x10, i.e. its last hex digit must be 0. Here value
            // keeps the parsed number even when this or the next test fails.
            if ((value % 0x10) != 0)
            {
                return new DataManagerCheckResult(new NumberHeadIoCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // The highest accepted value is 0xFE0, so "FE0" passes and "FF0" fails.
            if (value > 0xFE0)
            {
                return new DataManagerCheckResult(new NumberHeadIoCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 日時の形式での値を指定する項目において、はじめの項目と、以降のコンマ区切りの項目の数が
        /// 等しいことをチェックします。
        /// </summary>
        /// <param name="title">はじめの項目の文字列</param>
        /// <param name="text">以降のコンマ区切りの項目の文字列</param>
        /// <returns>日時の形式での値を格納したデータチェック結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckDateFormatCommaCount(string title, string text)
        {
            // Literal commas are counted in each string. "a,b" against "x,y" passes (1 = 1),
            // "a,b,c" against "x,y" fails, and two strings without commas pass.
            int titleCommaCount = Regex.Matches(title, ",").Count;
            int textCommaCount = Regex.Matches(text, ",").Count;
            if (titleCommaCount != textCommaCount)
            {
                return new DataManagerCheckResult(new DateFormatCommaCountCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// デバイス入力欄に入力された文字列を検査します。
        /// </summary>
        /// <param name="device">検査する文字列</param>
        /// <returns>検査結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckDevice(string device)
        {
            string message;
            DeviceInfo deviceInfo;
            DataManagerCheckResult result;
            PcSeriesType pcSeriesType;
            // The registry setting chooses the series type: when enabled, None is passed;
            // otherwise QCpuQ.
            if (AppUtil.GetRegistryPcSeriesTypeEnabled())
            {
                pcSeriesType = PcSeriesType.None;
            }
            else
            {
                pcSeriesType = PcSeriesType.QCpuQ;
            }

            // The message and deviceInfo outputs are discarded, and the overload's result is
            // returned unchanged.
            result = DataManager.CheckDevice(device, 1, pcSeriesType, out message, out deviceInfo);

            return result;
        }

        /// <summary>
        /// 帳票レイアウト設定画面のデバイス入力欄に入力された文字列を検査します。
        /// </summary>
        /// <param name="device">検査する文字列</param>
        /// <returns>検査結果（アプリケーションエラー情報を含む）</returns>
        public static DataManagerCheckResult CheckReportLayoutDevice(string device)
        {
            string message;
            DeviceInfo deviceInfo;
            PcSeriesType pcSeriesType;
            // The series type here is fixed to None, whatever the registry setting.
            pcSeriesType = PcSeriesType.None;

            DataManagerCheckResult checkResult = DataManager.CheckDevice(device, 1, pcSeriesType, out message, out deviceInfo);

            // Any failure from the overload is replaced by a generic DeviceCheckError, so its
            // specific error is not passed on.
            if (checkResult.IsError)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            // deviceInfo is read only after a successful parse. A digit specification is rejected
            // first, then a bit expression.
            if (deviceInfo.IDeviceDegit > 0)
            {
                return new DataManagerCheckResult(new ReportLayoutDeviceCheckDigitSpecificationError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            if (deviceInfo.BBitExpression)
            {
                return new DataManagerCheckResult(new ReportLayoutDeviceCheckBitSpecificationError(new DataManagerErrorCode(CLASS_CODE, 0)));
            }

            return new DataManagerCheckResult();

        }
    }
}
