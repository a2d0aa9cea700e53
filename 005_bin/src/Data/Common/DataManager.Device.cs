/*
 * Parses one device address string, ignoring letter case, into a DeviceInfo and works out the
 * address of the last element in a block of a given number of points. CheckDevice tries a fixed
 * sequence of anchored regular expressions and returns from the first one that matches, so no
 * later pattern is tried. The matching pattern sets the radix of the number, the bit or word type,
 * the upper limit and the template used to rebuild addresses. Plain and prefixed forms ask
 * CheckDevicePcSeriesType whether the PC series accepts the device, while the K-digit and
 * bit-of-word forms refuse three listed series directly. Both the start number and the computed
 * end number must stay within the limit, and deviceEnd is written only when every check passes.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データマネージャのクラスです。
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// デバイスのチェックを行います。
        /// </summary>
        /// <param name="device">デバイス指定</param>
        /// <param name="points">ポイント数</param>
        /// <param name="pcSeriesType">使用PC種別</param>
        /// <param name="deviceEnd">デバイス指定エンド位置</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>チェック結果</returns>
        private static DataManagerCheckResult CheckDevice(string device, int points,PcSeriesType pcSeriesType, out string deviceEnd, out DeviceInfo deviceInfo)
        {
            // deviceEnd stays null on every failing path and for empty input. It is assigned only
            // just before a successful return, so a caller can read it only when the result is not
            // an error.
            deviceEnd = null;
            // deviceInfo is created before any check, so the caller gets an object even when an
            // error is returned. On range failures its fields already hold the parsed values,
            // because each branch fills it before testing the limits.
            deviceInfo = new DeviceInfo();
            // Until a pattern matches, StrDevice holds the raw input. If no pattern matches, it is
            // returned unchanged, in its original letter case, together with the 4097, 0 error.
            deviceInfo.StrDevice = device;

            // Null or empty input is not rejected. It returns the same parameterless result the
            // success paths use, with deviceEnd null and no parsing done, so callers must handle a
            // blank field themselves.
            if (string.IsNullOrEmpty(device))
            {//デバイス指定未入力
              return new DataManagerCheckResult();
            }

            // 小文字を大文字に置換
            string StrDevice = device.ToUpper();
            
            //ビット指定の処理
            System.Text.RegularExpressions.Match mat0;
            // Every rejection this method builds itself uses error code 4097, 0. The results from
            // CheckDevicePcSeriesType are passed back as they come, so any other code reaching the
            // caller comes from there.
            DataManagerCheckResult dataManagerCheckResult0;

            // ビットデバイス：SMｎ等（ｎは10進数）
            mat0 = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(SM|L|F|V|TS|TC|CS|CC|SS|SC|S)([0-9]{1,5})$");
            // The upper-cased input is tested against the patterns in a fixed order, and the first
            // match wins. For example, "sb10" becomes "SB10" and fails here, because S must be
            // followed directly by digits. It is then taken by the X|Y|SB pattern further down.
            if (mat0.Success)
            {
                // The first argument is empty because this form has no J, U or ER prefix. The
                // prefixed forms below pass their prefix letters in this slot. This series check
                // runs before any field is parsed, so a series refusal takes precedence over a
                // range error.
                dataManagerCheckResult0 = CheckDevicePcSeriesType("", mat0.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult0.IsError)
                {
                    return dataManagerCheckResult0;
                }

                // The template keeps the device letters and adds a decimal placeholder, so
                // rebuilding through string.Format drops leading zeros. For example, "SM00010" is
                // stored as StrDevice "SM10". The same template later formats the end address.
                deviceInfo.StrDeviceFormat = mat0.Groups[1].Value + "{0}";
                // BNormalOnly and BBitExpression are false in every unprefixed plain form. The J,
                // U and ER prefixed forms, the K-digit forms and the dotted bit forms below all
                // set BNormalOnly to true.
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // Five decimal digits allow up to 99999, so Convert.ToInt32 cannot overflow. The
                // IDeviceMax test below is what rejects numbers above 32767.
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat0.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                // StrDevicePartsNo keeps the matched text as typed after upper-casing, leading
                // zeros included. For "SM00010" it stays "SM00010", while StrDevice becomes
                // "SM10".
                deviceInfo.StrDevicePartsNo = mat0.Groups[1].Value + mat0.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                // A start number above IDeviceMax fails before points is considered. For example,
                // "SM40000" is rejected here whatever the point count.
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end number is inclusive. Starting at SM100 with 10 points gives 100 + 10 - 1
                // = 109.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                // The whole block must fit under the same limit. SM32760 with 8 points ends at
                // 32767 and passes, while 9 points would end at 32768 and fail.
                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end address reuses the template, so the SM100 example yields deviceEnd
                // "SM109".
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // 内部リレー：Mｎ
            System.Text.RegularExpressions.Match mat1 = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(M)([0-9]{1,5})$");
            // M has its own branch because its limit is 65535, not 32767. Since "SM" is caught by
            // the earlier pattern, only a bare M followed by digits reaches here.
            if (mat1.Success)
            {
                // The series check receives only "M" with an empty prefix, the same call shape as
                // the previous branch.
                DataManagerCheckResult dataManagerCheckResult1 = CheckDevicePcSeriesType("", mat1.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult1.IsError)
                {
                    return dataManagerCheckResult1;
                }

                deviceInfo.StrDeviceFormat = mat1.Groups[1].Value + "{0}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                // With this limit, M65530 with 6 points ends at 65535 and passes, while 7 points
                // ends at 65536 and fails the end check below.
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1.Groups[1].Value + mat1.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end arithmetic is the same as in the other plain branches: M0 with 16 points
                // ends at M15.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // 入力リレー：Xn（ｎは16進数）
            System.Text.RegularExpressions.Match mat2x = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(X|Y|SB)([0-9A-F]{1,4})$");
            // X, Y and SB numbers are hexadecimal with up to four digits. "FFFF" (65535) can be
            // typed, but the 32767 limit rejects anything above 7FFF.
            if (mat2x.Success)
            {
                DataManagerCheckResult dataManagerCheckResult2x = CheckDevicePcSeriesType("", mat2x.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult2x.IsError)
                {
                    return dataManagerCheckResult2x;
                }

                // "{0:X}" writes the number back in upper-case hex without leading zeros. For
                // example, "x001f" becomes StrDevice "X1F", and the end address is written in hex
                // the same way.
                deviceInfo.StrDeviceFormat = mat2x.Groups[1].Value + "{0:X}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // The number is parsed with radix 16 to match the pattern's hex digits. Parsing it
                // as decimal would reject or misread the digits A to F.
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat2x.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat2x.Groups[1].Value + mat2x.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end is counted on the parsed integer, then formatted back to hex. X1F with
                // 16 points gives 31 + 16 - 1 = 46, which is written "X2E".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                // Y7FF0 (32752) with 16 points ends at 32767, exactly the limit, and passes. With
                // 17 points it would fail.
                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }
            // B takes up to five hex digits, so the largest typed value is FFFFF (1048575). It has
            // its own limit of 655359, which is 9FFFF in hex.
            System.Text.RegularExpressions.Match mat2b = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(B)([0-9A-F]{1,5})$");
            if (mat2b.Success)
            {
                DataManagerCheckResult dataManagerCheckResult2b = CheckDevicePcSeriesType("", mat2b.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult2b.IsError)
                {
                    return dataManagerCheckResult2b;
                }

                deviceInfo.StrDeviceFormat = mat2b.Groups[1].Value + "{0:X}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat2b.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                // Starts above 9FFFF, such as "BA0000", fail the start check below.
                deviceInfo.IDeviceMax = 655359;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat2b.Groups[1].Value + mat2b.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // B9FFF0 is 655344, so with 16 points the end is 655359, written "B9FFFF", and
                // passes. With 17 points the end exceeds the limit.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // データレジスタ：Dｎ
            System.Text.RegularExpressions.Match mat3d = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(D)([0-9]{1,7})$");
            if (mat3d.Success)
            {
                DataManagerCheckResult dataManagerCheckResult3d = CheckDevicePcSeriesType("", mat3d.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult3d.IsError)
                {
                    return dataManagerCheckResult3d;
                }

                deviceInfo.StrDeviceFormat = mat3d.Groups[1].Value + "{0}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat3d.Groups[2].Value, 10);
                // Word type here only sets the DeviceType field. The end arithmetic stays one unit
                // per point, exactly as for the bit devices above.
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 4910079;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat3d.Groups[1].Value + mat3d.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // D4910070 with 10 points ends at 4910079, exactly the limit, and passes. With 11
                // points it would be rejected.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // ワードデバイス：SDｎ等
            System.Text.RegularExpressions.Match mat4d = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(SD|T|TN|C|CN|ST|SN|R)([0-9]{1,5})$");
            // These word devices share the 32767 limit and five decimal digits. T and C appear
            // here bare, while TS, TC, CS and CC were caught by the bit pattern. SD, ST and SN
            // cannot have matched earlier, because S there must be followed by a digit.
            if (mat4d.Success)
            {
                DataManagerCheckResult dataManagerCheckResult4d = CheckDevicePcSeriesType("", mat4d.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult4d.IsError)
                {
                    return dataManagerCheckResult4d;
                }

                deviceInfo.StrDeviceFormat = mat4d.Groups[1].Value + "{0}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // Decimal parsing means "T0100" and "T100" both become 100. StrDevice is then
                // rebuilt as "T100" in both cases.
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat4d.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat4d.Groups[1].Value + mat4d.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // T32760 with 8 points ends at T32767 and passes. Any larger count is rejected by
                // the end check.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // リンクレジスタ：Wｎ（ｎは16進数）
            System.Text.RegularExpressions.Match mat5w = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(W)([0-9A-F]{1,6})$");
            if (mat5w.Success)
            {
                DataManagerCheckResult dataManagerCheckResult5w = CheckDevicePcSeriesType("", mat5w.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult5w.IsError)
                {
                    return dataManagerCheckResult5w;
                }

                // The hex template means "w00ff" is stored as "WFF".
                deviceInfo.StrDeviceFormat = mat5w.Groups[1].Value + "{0:X}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat5w.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 4910079;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat5w.Groups[1].Value + mat5w.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // W100 is 256, so 32 points end at 256 + 32 - 1 = 287, written "W11F".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // リンク特殊レジスタ：SWｎ（ｎは16進数）
            System.Text.RegularExpressions.Match mat6w = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(SW)([0-9A-F]{1,4})$");
            if (mat6w.Success)
            {
                DataManagerCheckResult dataManagerCheckResult6w = CheckDevicePcSeriesType("", mat6w.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult6w.IsError)
                {
                    return dataManagerCheckResult6w;
                }

                deviceInfo.StrDeviceFormat = mat6w.Groups[1].Value + "{0:X}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // SW numbers are parsed in hex like W, so "SW10" is 16, not 10.
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat6w.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat6w.Groups[1].Value + mat6w.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // SW7FF0 (32752) with 16 points ends at 32767, written "SW7FFF", and passes.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // インデックスレジスタ：Zｎ（ｎは10進数）
            System.Text.RegularExpressions.Match mat71 = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(Z)([0-9]{1,2})$");
            if (mat71.Success)
            {
                DataManagerCheckResult dataManagerCheckResult71 = CheckDevicePcSeriesType("", mat71.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult71.IsError)
                {
                    return dataManagerCheckResult71;
                }

                deviceInfo.StrDeviceFormat = mat71.Groups[1].Value + "{0}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat71.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                // With this limit, Z0 with 20 points ends at 0 + 20 - 1 = 19 and passes. Z10 with
                // 11 points ends at 20 and fails.
                deviceInfo.IDeviceMax = 19;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat71.Groups[1].Value + mat71.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // ファイルレジスタ：ZRｎ（ｎは10進数）
            System.Text.RegularExpressions.Match mat72 = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(ZR)([0-9]{1,7})$");
            if (mat72.Success)
            {
                DataManagerCheckResult dataManagerCheckResult72 = CheckDevicePcSeriesType("", mat72.Groups[1].Value, pcSeriesType);
                if (dataManagerCheckResult72.IsError)
                {
                    return dataManagerCheckResult72;
                }

                deviceInfo.StrDeviceFormat = mat72.Groups[1].Value + "{0}";
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat72.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                // ZR has its own limit of 4849663, below D and W, although both ZR and D accept
                // seven decimal digits.
                deviceInfo.IDeviceMax = 4849663;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat72.Groups[1].Value + mat72.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // ZR4849660 with 4 points ends at 4849663 and passes. With 5 points it ends one
                // past the limit and fails.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // リンクダイレクト
            System.Text.RegularExpressions.Match mat1Jx = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(X|Y|SB)([0-9A-F]{1,4})$");
            if (mat1Jx.Success)
            {
                // The prefix letter (group 1) and the device letters (group 4) go to the series
                // check together, so it can judge the combination rather than the device alone.
                DataManagerCheckResult dataManagerCheckResult1Jx = CheckDevicePcSeriesType(mat1Jx.Groups[1].Value, mat1Jx.Groups[4].Value, pcSeriesType);
                if (dataManagerCheckResult1Jx.IsError)
                {
                    return dataManagerCheckResult1Jx;
                }

                // The number after J is parsed in decimal, separately from the device number. It
                // is used both in the rebuilt template and in the range check below.
                int iStationNo = System.Convert.ToInt32(mat1Jx.Groups[2].Value, 10);

                // The template embeds the decimal number as parsed, so "J001\X10" is rebuilt as
                // "J1\X10". StrDevicePartsLink on the next lines keeps the typed "J001\".
                deviceInfo.StrDeviceFormat = mat1Jx.Groups[1].Value + iStationNo + mat1Jx.Groups[3].Value + mat1Jx.Groups[4].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1Jx.Groups[5].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                // The link part is stored as typed and without normalising, including the trailing
                // backslash. StrDevicePartsNo holds only the device letters and number.
                deviceInfo.StrDevicePartsLink = mat1Jx.Groups[1].Value + mat1Jx.Groups[2].Value + mat1Jx.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1Jx.Groups[4].Value + mat1Jx.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";

                // Five digits reach 99999, so values from 32768 up are rejected here. This test
                // runs after deviceInfo is filled, so the failed call still leaves the parsed
                // fields in deviceInfo.
                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // Only the device number moves with points; the J number stays fixed. J1\X0 with
                // 16 points ends at "J1\XF".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // Same layout for B, but with four hex digits, unlike the five of the plain B form.
            // Four hex digits cannot exceed FFFF (65535), which equals this limit, so only the end
            // check can reject a start here.
            System.Text.RegularExpressions.Match mat1Jb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(B)([0-9A-F]{1,4})$");
            if (mat1Jb.Success)
            {
                DataManagerCheckResult dataManagerCheckResult1Jb = CheckDevicePcSeriesType(mat1Jb.Groups[1].Value, mat1Jb.Groups[4].Value, pcSeriesType);
                if (dataManagerCheckResult1Jb.IsError)
                {
                    return dataManagerCheckResult1Jb;
                }

                int iStationNo = System.Convert.ToInt32(mat1Jb.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat1Jb.Groups[1].Value + iStationNo + mat1Jb.Groups[3].Value + mat1Jb.Groups[4].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1Jb.Groups[5].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                // For example, J2\BFFF0 is 65520, so 16 points end at 65535 and pass, while 17
                // points are rejected.
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat1Jb.Groups[1].Value + mat1Jb.Groups[2].Value + mat1Jb.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1Jb.Groups[4].Value + mat1Jb.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // The W address after J takes up to five hex digits (FFFFF = 1048575) and has a limit
            // of 131071, which is 1FFFF in hex. It is typed Word, like the plain W form.
            System.Text.RegularExpressions.Match mat1Jw = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(W)([0-9A-F]{1,5})$");
            if (mat1Jw.Success)
            {
                DataManagerCheckResult dataManagerCheckResult1Jw = CheckDevicePcSeriesType(mat1Jw.Groups[1].Value, mat1Jw.Groups[4].Value, pcSeriesType);
                if (dataManagerCheckResult1Jw.IsError)
                {
                    return dataManagerCheckResult1Jw;
                }

                int iStationNo = System.Convert.ToInt32(mat1Jw.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat1Jw.Groups[1].Value + iStationNo + mat1Jw.Groups[3].Value + mat1Jw.Groups[4].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1Jw.Groups[5].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                // J1\W1FFF0 is 131056, so 16 points end at 131071, written "J1\W1FFFF", and pass.
                deviceInfo.IDeviceMax = 131071;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat1Jw.Groups[1].Value + mat1Jw.Groups[2].Value + mat1Jw.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1Jw.Groups[4].Value + mat1Jw.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // SW after J takes four hex digits and has a 32767 limit. Its group 4 is "SW", so the
            // series check receives "J" and "SW".
            System.Text.RegularExpressions.Match mat1Jwb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(SW)([0-9A-F]{1,4})$");
            if (mat1Jwb.Success)
            {
                DataManagerCheckResult dataManagerCheckResult1Jwb = CheckDevicePcSeriesType(mat1Jwb.Groups[1].Value, mat1Jwb.Groups[4].Value, pcSeriesType);
                if (dataManagerCheckResult1Jwb.IsError)
                {
                    return dataManagerCheckResult1Jwb;
                }

                int iStationNo = System.Convert.ToInt32(mat1Jwb.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat1Jwb.Groups[1].Value + iStationNo + mat1Jwb.Groups[3].Value + mat1Jwb.Groups[4].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1Jwb.Groups[5].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat1Jwb.Groups[1].Value + mat1Jwb.Groups[2].Value + mat1Jwb.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1Jwb.Groups[4].Value + mat1Jwb.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // J3\SW7FFE with 2 points ends at "J3\SW7FFF", the last address the limit allows.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // U is followed by a hex number and G by a decimal one, the reverse of the J forms.
            // The U and G letters are passed to the series check the same way J and its device
            // letters are.
            System.Text.RegularExpressions.Match mat1Ug = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(U)([0-9A-F]{1,4})(\\)(G)([0-9]{1,5})$");
            if (mat1Ug.Success)
            {
                DataManagerCheckResult dataManagerCheckResult1Ug = CheckDevicePcSeriesType(mat1Ug.Groups[1].Value, mat1Ug.Groups[4].Value, pcSeriesType);
                if (dataManagerCheckResult1Ug.IsError)
                {
                    return dataManagerCheckResult1Ug;
                }

                // The number after U is parsed in hex. Four hex digits reach FFFF (65535), so the
                // 32767 check below rejects U8000 and above.
                int iStaticNo = System.Convert.ToInt32(mat1Ug.Groups[2].Value, 16);
                
                // Unlike the J and ER forms, the template copies the U number as typed. So
                // "U0A\G0005" is rebuilt as "U0A\G5": the leading zero after U stays, while the G
                // number is normalised.
                deviceInfo.StrDeviceFormat = mat1Ug.Groups[1].Value + mat1Ug.Groups[2].Value + mat1Ug.Groups[3].Value + mat1Ug.Groups[4].Value + "{0}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                // G takes up to five decimal digits, so G65536 to G99999 parse but fail the 65535
                // limit.
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1Ug.Groups[5].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat1Ug.Groups[1].Value + mat1Ug.Groups[2].Value + mat1Ug.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1Ug.Groups[4].Value + mat1Ug.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStaticNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // U0\G65530 with 6 points ends at "U0\G65535" and passes.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // ER takes a decimal number of up to three digits and an R address of up to five
            // decimal digits. The check below accepts ER numbers up to 256, so ER257 to ER999 are
            // rejected.
            System.Text.RegularExpressions.Match mat1ERg = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(ER)([0-9]{1,3})(\\)(R)([0-9]{1,5})$");
            if (mat1ERg.Success)
            {
                DataManagerCheckResult dataManagerCheckResult1ERg = CheckDevicePcSeriesType(mat1ERg.Groups[1].Value, mat1ERg.Groups[4].Value, pcSeriesType);
                if (dataManagerCheckResult1ERg.IsError)
                {
                    return dataManagerCheckResult1ERg;
                }

                int iStationNo = System.Convert.ToInt32(mat1ERg.Groups[2].Value, 10);

                // As in the J forms, the ER number is normalised in the template, so "ER007\R10"
                // becomes "ER7\R10". StrDevicePartsLink still holds "ER007\".
                deviceInfo.StrDeviceFormat = mat1ERg.Groups[1].Value + iStationNo + mat1ERg.Groups[3].Value + mat1ERg.Groups[4].Value + "{0}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat1ERg.Groups[5].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat1ERg.Groups[1].Value + mat1ERg.Groups[2].Value + mat1ERg.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat1ERg.Groups[4].Value + mat1ERg.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (256 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // ER1\R100 with 50 points ends at "ER1\R149".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // 桁指定
            System.Text.RegularExpressions.Match mat3Td = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([1-4])(SM|L|F|V)([0-9]{1,5})$");
            if (mat3Td.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                   return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The digit count is always a single character 1 to 8, so parsing it cannot fail.
                // It is rebuilt into the template as typed.
                int iDegit = System.Convert.ToInt32(mat3Td.Groups[2].Value, 10);

                // The template keeps K, the digit count and the device letters. For example,
                // "k4sm0010" becomes StrDevice "K4SM10".
                deviceInfo.StrDeviceFormat = mat3Td.Groups[1].Value + iDegit + mat3Td.Groups[3].Value + "{0}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat3Td.Groups[4].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                // IDeviceDegit counts four bits per digit: K1 gives 4 and K4 gives 16. Only these
                // K branches set it; elsewhere it keeps whatever the new DeviceInfo holds.
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                // The K part is stored separately from the device part, so "K4SM10" splits into
                // "K4" and "SM10".
                deviceInfo.StrDevicePartsDegit = mat3Td.Groups[1].Value + mat3Td.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat3Td.Groups[3].Value + mat3Td.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end is counted in device numbers and does not depend on IDeviceDegit. K4SM0
                // with 10 points ends at "K4SM9".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // This branch has the same body as the K1 to K4 branch above; only the digit range in
            // the pattern differs. K5 to K8 give IDeviceDegit values of 20 to 32.
            System.Text.RegularExpressions.Match mat3Tm = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([5-8])(SM|L|F|V)([0-9]{1,5})$");
            if (mat3Tm.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat3Tm.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat3Tm.Groups[1].Value + iDegit + mat3Tm.Groups[3].Value + "{0}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat3Tm.Groups[4].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                // K8 gives 8 * 4 = 32, the largest value this field takes anywhere in the method.
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat3Tm.Groups[1].Value + mat3Tm.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat3Tm.Groups[3].Value + mat3Tm.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // K with M uses M's 65535 limit and decimal numbers. It is a separate pattern from the
            // SM|L|F|V branch for the same reason the plain M form is.
            System.Text.RegularExpressions.Match mat4Td = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([1-4])(M)([0-9]{1,5})$");
            if (mat4Td.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat4Td.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat4Td.Groups[1].Value + iDegit + mat4Td.Groups[3].Value + "{0}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat4Td.Groups[4].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 65535;
                // K3M100 gives IDeviceDegit 12, and 10 points end at "K3M109".
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat4Td.Groups[1].Value + mat4Td.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat4Td.Groups[3].Value + mat4Td.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // Same body as the K1 to K4 M branch, for digit counts 5 to 8.
            System.Text.RegularExpressions.Match mat4Tm = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([5-8])(M)([0-9]{1,5})$");
            if (mat4Tm.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat4Tm.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat4Tm.Groups[1].Value + iDegit + mat4Tm.Groups[3].Value + "{0}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat4Tm.Groups[4].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat4Tm.Groups[1].Value + mat4Tm.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat4Tm.Groups[3].Value + mat4Tm.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // K with X, Y or SB: the device number is hexadecimal, with up to four digits and the
            // 32767 limit of the plain form.
            System.Text.RegularExpressions.Match mat5Tx = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([1-4])(X|Y|SB)([0-9A-F]{1,4})$");
            if (mat5Tx.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat5Tx.Groups[2].Value, 10);

                // Only the device number is hex in the template; the digit count stays a literal
                // decimal character. "K4X010" becomes "K4X10".
                deviceInfo.StrDeviceFormat = mat5Tx.Groups[1].Value + iDegit + mat5Tx.Groups[3].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat5Tx.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat5Tx.Groups[1].Value + mat5Tx.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat5Tx.Groups[3].Value + mat5Tx.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // K4X0 with 32 points ends at 31, written "K4X1F".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }
            // Same body as the K1 to K4 X|Y|SB branch, for digit counts 5 to 8.
            System.Text.RegularExpressions.Match mat5Tb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([5-8])(X|Y|SB)([0-9A-F]{1,4})$");
            if (mat5Tb.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat5Tb.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat5Tb.Groups[1].Value + iDegit + mat5Tb.Groups[3].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat5Tb.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat5Tb.Groups[1].Value + mat5Tb.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat5Tb.Groups[3].Value + mat5Tb.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                };

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // K with B keeps the plain B form's five hex digits and 655359 limit.
            System.Text.RegularExpressions.Match mat6Tx = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([1-4])(B)([0-9A-F]{1,5})$");
            if (mat6Tx.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat6Tx.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat6Tx.Groups[1].Value + iDegit + mat6Tx.Groups[3].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat6Tx.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 655359;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat6Tx.Groups[1].Value + mat6Tx.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat6Tx.Groups[3].Value + mat6Tx.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // K2B9FFFE with 2 points ends at 655359, written "K2B9FFFF", and passes.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // Same body as the K1 to K4 B branch, for digit counts 5 to 8.
            System.Text.RegularExpressions.Match mat6Tb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(K)([5-8])(B)([0-9A-F]{1,5})$");
            if (mat6Tb.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDegit = System.Convert.ToInt32(mat6Tb.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat6Tb.Groups[1].Value + iDegit + mat6Tb.Groups[3].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat6Tb.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 655359;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = mat6Tb.Groups[1].Value + mat6Tb.Groups[2].Value;
                deviceInfo.StrDevicePartsNo = mat6Tb.Groups[3].Value + mat6Tb.Groups[4].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // ワードデバイスのビット指定
            System.Text.RegularExpressions.Match mat7D = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(D)([0-9]{1,7})(\.)([0-9A-F])$");
            if (mat7D.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The template has two placeholders: the word number in decimal and the bit in
                // hex. For example, "d0100.e" becomes "D100.E".
                deviceInfo.StrDeviceFormat = mat7D.Groups[1].Value + "{0}" + mat7D.Groups[3].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat7D.Groups[2].Value, 10);
                // The bit is a single hex digit, so IDeviceBit is always 0 to 15. These dotted
                // branches are the only ones that set it.
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat7D.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 4910079;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat7D.Groups[1].Value + mat7D.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = mat7D.Groups[3].Value + mat7D.Groups[4].Value;

                // Only the word number is checked here. The bit needs no range check, because the
                // pattern allows one hex digit only.
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The bit offset runs across words of 16 bits each. D100.E with 5 points gives 14
                // + 5 - 1 = 18, so the end word is 100 + 18 / 16 = 101 and the end bit is 18 % 16
                // = 2.
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                // Only the end word is tested against the limit, since the modulo keeps the end
                // bit within 0 to F.
                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end address is formatted with both values, so the example yields "D101.2".
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // SD and R share one bit-of-word pattern with five decimal digits and a 32767 limit,
            // matching their plain word form above.
            System.Text.RegularExpressions.Match mat8D = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(SD|R)([0-9]{1,5})(\.)([0-9A-F])$");
            if (mat8D.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceInfo.StrDeviceFormat = mat8D.Groups[1].Value + "{0}" + mat8D.Groups[3].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat8D.Groups[2].Value, 10);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat8D.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat8D.Groups[1].Value + mat8D.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = mat8D.Groups[3].Value + mat8D.Groups[4].Value;

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // R32767.0 with 16 points ends at R32767.F and passes. With 17 points the end word
                // becomes 32768 and is rejected.
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // For W, both the word number and the bit are hex in the template, so "W01F.A" becomes
            // "W1F.A".
            System.Text.RegularExpressions.Match mat9D = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(W)([0-9A-F]{1,6})(\.)([0-9A-F])$");
            if (mat9D.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceInfo.StrDeviceFormat = mat9D.Groups[1].Value + "{0:X}" + mat9D.Groups[3].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat9D.Groups[2].Value, 16);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat9D.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 4910079;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat9D.Groups[1].Value + mat9D.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = mat9D.Groups[3].Value + mat9D.Groups[4].Value;

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // W1F.F with 2 points gives 15 + 2 - 1 = 16, so the end word is 31 + 1 = 32 and
                // the end bit is 0, written "W20.0".
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // SW with a bit has four hex digits and a 32767 limit. The word number and the bit are
            // both rendered in hex.
            System.Text.RegularExpressions.Match mat10D = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(SW)([0-9A-F]{1,4})(\.)([0-9A-F])$");
            if (mat10D.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceInfo.StrDeviceFormat = mat10D.Groups[1].Value + "{0:X}" + mat10D.Groups[3].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat10D.Groups[2].Value, 16);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat10D.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat10D.Groups[1].Value + mat10D.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = mat10D.Groups[3].Value + mat10D.Groups[4].Value;

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // SW0.0 with 32 points gives 31, so the end word is 1 and the end bit is 15,
                // written "SW1.F".
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // ZR with a bit keeps ZR's seven decimal digits and 4849663 limit. The bit is still
            // hex.
            System.Text.RegularExpressions.Match mat11D = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(ZR)([0-9]{1,7})(\.)([0-9A-F])$");
            if (mat11D.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceInfo.StrDeviceFormat = mat11D.Groups[1].Value + "{0}" + mat11D.Groups[3].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat11D.Groups[2].Value, 10);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat11D.Groups[4].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 4849663;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat11D.Groups[1].Value + mat11D.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = mat11D.Groups[3].Value + mat11D.Groups[4].Value;

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // ZR10.8 with 10 points gives 8 + 10 - 1 = 17, so the end is "ZR11.1".
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // Link-direct plus K digits: J, the J number, a backslash, K with 1 to 4, then an X, Y
            // or SB hex address. It refuses the three series directly instead of calling
            // CheckDevicePcSeriesType.
            System.Text.RegularExpressions.Match mat2Tx = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(K)([1-4])(X|Y|SB)([0-9A-F]{1,4})$");
            if (mat2Tx.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iStationNo = System.Convert.ToInt32(mat2Tx.Groups[2].Value, 10);
                // The J number and the digit count are both parsed in decimal and written back
                // into the template. So "J01\K4X0" becomes "J1\K4X0".
                int iDegit = System.Convert.ToInt32(mat2Tx.Groups[5].Value, 10);

                deviceInfo.StrDeviceFormat = mat2Tx.Groups[1].Value + iStationNo + mat2Tx.Groups[3].Value + mat2Tx.Groups[4].Value + iDegit + mat2Tx.Groups[6].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat2Tx.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                // IDeviceDegit follows the same four-bits-per-digit rule as the unprefixed K
                // forms.
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat2Tx.Groups[1].Value + mat2Tx.Groups[2].Value + mat2Tx.Groups[3].Value;
                // The parts are split three ways: link "J01\", digit "K4" and number "X0", each
                // kept as typed.
                deviceInfo.StrDevicePartsDegit = mat2Tx.Groups[4].Value + mat2Tx.Groups[5].Value;
                deviceInfo.StrDevicePartsNo = mat2Tx.Groups[6].Value + mat2Tx.Groups[7].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end ignores the digit width, as in the other K forms: J1\K4X0 with 4 points
                // ends at "J1\K4X3".
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // Same body as the previous J, K1 to K4, X|Y|SB branch, for digit counts 5 to 8.
            System.Text.RegularExpressions.Match mat2Tm = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(K)([5-8])(X|Y|SB)([0-9A-F]{1,4})$");
            if (mat2Tm.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iStationNo = System.Convert.ToInt32(mat2Tm.Groups[2].Value, 10);
                int iDegit = System.Convert.ToInt32(mat2Tm.Groups[5].Value, 10);

                deviceInfo.StrDeviceFormat = mat2Tm.Groups[1].Value + iStationNo + mat2Tm.Groups[3].Value + mat2Tm.Groups[4].Value + iDegit + mat2Tm.Groups[6].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat2Tm.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat2Tm.Groups[1].Value + mat2Tm.Groups[2].Value + mat2Tm.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = mat2Tm.Groups[4].Value + mat2Tm.Groups[5].Value;
                deviceInfo.StrDevicePartsNo = mat2Tm.Groups[6].Value + mat2Tm.Groups[7].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // J with K and B allows four hex digits, fewer than the five of the unprefixed K B
            // form, and uses the 65535 limit of the plain J B form.
            System.Text.RegularExpressions.Match mat2Tb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(K)([1-4])(B)([0-9A-F]{1,4})$");
            if (mat2Tb.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iStationNo = System.Convert.ToInt32(mat2Tb.Groups[2].Value, 10);
                int iDegit = System.Convert.ToInt32(mat2Tb.Groups[5].Value, 10);

                deviceInfo.StrDeviceFormat = mat2Tb.Groups[1].Value + iStationNo + mat2Tb.Groups[3].Value + mat2Tb.Groups[4].Value + iDegit + mat2Tb.Groups[6].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat2Tb.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat2Tb.Groups[1].Value + mat2Tb.Groups[2].Value + mat2Tb.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = mat2Tb.Groups[4].Value + mat2Tb.Groups[5].Value;
                deviceInfo.StrDevicePartsNo = mat2Tb.Groups[6].Value + mat2Tb.Groups[7].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // J1\K4BFFF0 is 65520, so 16 points end at 65535 and pass.
                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // Same body as the previous J, K1 to K4, B branch, for digit counts 5 to 8.
            System.Text.RegularExpressions.Match mat2Tb2 = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(K)([5-8])(B)([0-9A-F]{1,4})$");
            if (mat2Tb2.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iStationNo = System.Convert.ToInt32(mat2Tb2.Groups[2].Value, 10);
                int iDegit = System.Convert.ToInt32(mat2Tb2.Groups[5].Value, 10);

                deviceInfo.StrDeviceFormat = mat2Tb2.Groups[1].Value + iStationNo + mat2Tb2.Groups[3].Value + mat2Tb2.Groups[4].Value + iDegit + mat2Tb2.Groups[6].Value + "{0:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat2Tb2.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.IDeviceDegit = iDegit * 4;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = mat2Tb2.Groups[1].Value + mat2Tb2.Groups[2].Value + mat2Tb2.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = mat2Tb2.Groups[4].Value + mat2Tb2.Groups[5].Value;
                deviceInfo.StrDevicePartsNo = mat2Tb2.Groups[6].Value + mat2Tb2.Groups[7].Value;
                deviceInfo.StrDevicePartsBit = "";

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iDevicetEnd = deviceInfo.IDeviceNo + points - 1;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd);

                return new DataManagerCheckResult();
            }

            // Link-direct W with a bit: J, the J number, a backslash, a W address of up to five
            // hex digits, a dot and a hex bit. It uses the 131071 limit of the plain J W form.
            System.Text.RegularExpressions.Match mat3Tw = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(W)([0-9A-F]{1,5})(\.)([0-9A-F])$");
            if (mat3Tw.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iStationNo = System.Convert.ToInt32(mat3Tw.Groups[2].Value, 10);

                // The template carries the normalised J number followed by two hex placeholders.
                // So "J001\W0A.3" becomes "J1\WA.3".
                deviceInfo.StrDeviceFormat = mat3Tw.Groups[1].Value + iStationNo + mat3Tw.Groups[3].Value + mat3Tw.Groups[4].Value + "{0:X}" + mat3Tw.Groups[6].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat3Tw.Groups[5].Value, 16);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat3Tw.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 131071;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = mat3Tw.Groups[1].Value + mat3Tw.Groups[2].Value + mat3Tw.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat3Tw.Groups[4].Value + mat3Tw.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = mat3Tw.Groups[6].Value + mat3Tw.Groups[7].Value;

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // The end uses the same word and bit spill as the unprefixed dotted forms.
                // J1\W10.C with 8 points gives 12 + 8 - 1 = 19, so the end is "J1\W11.3".
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // Link-direct SW with a bit has four hex digits and a 32767 limit, and is otherwise
            // built like the J W bit branch.
            System.Text.RegularExpressions.Match mat3Twb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(J)([0-9]{1,5})(\\)(SW)([0-9A-F]{1,4})(\.)([0-9A-F])$");
            if (mat3Twb.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                int iStationNo = System.Convert.ToInt32(mat3Twb.Groups[2].Value, 10);

                deviceInfo.StrDeviceFormat = mat3Twb.Groups[1].Value + iStationNo + mat3Twb.Groups[3].Value + mat3Twb.Groups[4].Value + "{0:X}" + mat3Twb.Groups[6].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat3Twb.Groups[5].Value, 16);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat3Twb.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 32767;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = mat3Twb.Groups[1].Value + mat3Twb.Groups[2].Value + mat3Twb.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat3Twb.Groups[4].Value + mat3Twb.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = mat3Twb.Groups[6].Value + mat3Twb.Groups[7].Value;

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // J1\SW7FFF.0 with 16 points ends at "J1\SW7FFF.F". One more point would move the
                // end word past 32767.
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // U, G and a bit: the hex number after U, a backslash, a decimal G address, a dot and
            // a hex bit. If this last pattern also fails, the method falls through to the final
            // 4097, 0 rejection, with StrDevice still holding the raw input.
            System.Text.RegularExpressions.Match mat3Ugb = System.Text.RegularExpressions.Regex.Match(StrDevice, @"^(U)([0-9A-F]{1,4})(\\)(G)([0-9]{1,5})(\.)([0-9A-F])$");
            if (mat3Ugb.Success)
            {
                if (
                        (pcSeriesType == PcSeriesType.QCpuA) ||
                        (pcSeriesType == PcSeriesType.QnaCpu) ||
                        (pcSeriesType == PcSeriesType.ACpu)
                    )
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // As in the plain U G form, the U number is parsed in hex and checked against
                // 32767. Four hex digits allow values up to FFFF.
                int iStationNo = System.Convert.ToInt32(mat3Ugb.Groups[2].Value, 16);

                // The U number is copied into the template as typed, while the G number and the
                // bit are normalised. So "U0A\G0010.f" becomes "U0A\G10.F".
                deviceInfo.StrDeviceFormat = mat3Ugb.Groups[1].Value + mat3Ugb.Groups[2].Value + mat3Ugb.Groups[3].Value + mat3Ugb.Groups[4].Value + "{0}" + mat3Ugb.Groups[6].Value + "{1:X}";
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceNo = System.Convert.ToInt32(mat3Ugb.Groups[5].Value, 10);
                deviceInfo.IDeviceBit = System.Convert.ToInt32(mat3Ugb.Groups[7].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = 65535;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);
                deviceInfo.StrDevicePartsLink = mat3Ugb.Groups[1].Value + mat3Ugb.Groups[2].Value + mat3Ugb.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mat3Ugb.Groups[4].Value + mat3Ugb.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = mat3Ugb.Groups[6].Value + mat3Ugb.Groups[7].Value;

                if (32767 < iStationNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // U0\G65535.0 with 16 points ends at "U0\G65535.F". With 17 points the end word
                // becomes 65536 and is rejected.
                int iDevicetEnd = deviceInfo.IDeviceNo + (deviceInfo.IDeviceBit + points - 1) / 16;
                int iDeviceBitEnd = (deviceInfo.IDeviceBit + points - 1) % 16;

                if (deviceInfo.IDeviceMax < iDevicetEnd)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
                }

                // This is the last success path. Every other input either met an earlier return or
                // reaches the unconditional error after this branch.
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, iDevicetEnd, iDeviceBitEnd);

                return new DataManagerCheckResult();
            }

            // エラー表示
            return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(4097, 0)));
        }
    }
}
