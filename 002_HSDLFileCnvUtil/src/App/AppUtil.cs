/*
 * Shared helpers for the forms: they keep the option settings in the current user's registry, move
 * tables between the clipboard and tab-separated text, build CSV lines, pick names that do not
 * clash, measure and encode text in a code page, and convert numbers to and from decimal or hex
 * text. LoadRegistry and SaveRegistry both work on the OptionInfo held by AppManager's single
 * instance and use the same value names, so a saved set reads back unchanged. The clipboard reader
 * and writer share one quoting rule: a cell is wrapped in quotes and its inner quotes are doubled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
	/// <summary>
	/// アプリケーションのユーティリティクラス。
	/// </summary>
	public static class AppUtil
	{
		/// <summary>
		/// オプション情報を保存するレジストリキー（HKEY_CURRENT_USER 配下）。
		/// </summary>
		private const string RegistryKeyName = @"Software\Example Vendor Ltd.\HSDLFileCnvUtil\Option";

		/// <summary>
		/// レジストリからオプション情報を読み込む。値が無い項目は既定値とする。
		/// </summary>
		public static void LoadRegistry()
		{
			// Start from a fresh OptionInfo so that every value missing from the registry keeps
			// the default that OptionInfo gives it.
			OptionInfo info = new OptionInfo();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
			{
				// With no key at all, for example on first run, the defaults alone are stored
				// below.
				if (key != null)
				{
					info.DateName = (string)key.GetValue("DateName", info.DateName);
					info.DateFormat = (string)key.GetValue("DateFormat", info.DateFormat);
					info.TriggerName = (string)key.GetValue("TriggerName", info.TriggerName);
					info.TriggerRise = (string)key.GetValue("TriggerRise", info.TriggerRise);
					info.TriggerFall = (string)key.GetValue("TriggerFall", info.TriggerFall);
					// Enums are kept as integers, and the stored integer is cast back to the enum
					// type without a range check.
					info.OutputFormatBitInfo.OutputFormatBitType = (OutputFormatBitType)(int)key.GetValue("BitType", (int)info.OutputFormatBitInfo.OutputFormatBitType);
					info.OutputFormatBitInfo.BitOnText = (string)key.GetValue("BitOnText", info.OutputFormatBitInfo.BitOnText);
					info.OutputFormatBitInfo.BitOffText = (string)key.GetValue("BitOffText", info.OutputFormatBitInfo.BitOffText);
					foreach (KeyValuePair<DataType, OutputFormatNumberInfo> pair in info.OutputFormatNumberInfoMap)
					{
						// Value names per data type are the enum name plus a suffix, built the
						// same way as in SaveRegistry.
						pair.Value.OutputFormatNumberType = (OutputFormatNumberType)(int)key.GetValue(pair.Key + "NumberType", (int)pair.Value.OutputFormatNumberType);
						pair.Value.NumberDigit = (int)key.GetValue(pair.Key + "NumberDigit", pair.Value.NumberDigit);
					}
				}
			}
			// The loaded set replaces the held OptionInfo even when the key is absent, so callers
			// always find options after this call.
			AppManager.Instance.RegistryInfo.OptionInfo = info;
		}

		/// <summary>
		/// オプション情報をレジストリに保存する。
		/// </summary>
		public static void SaveRegistry()
		{
			OptionInfo info = AppManager.Instance.RegistryInfo.OptionInfo;
			// CreateSubKey opens the key if it exists and creates it otherwise, so saving works on
			// first run.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyName))
			{
				key.SetValue("DateName", info.DateName);
				key.SetValue("DateFormat", info.DateFormat);
				key.SetValue("TriggerName", info.TriggerName);
				key.SetValue("TriggerRise", info.TriggerRise);
				key.SetValue("TriggerFall", info.TriggerFall);
				key.SetValue("BitType", (int)info.OutputFormatBitInfo.OutputFormatBitType);
				key.SetValue("BitOnText", info.OutputFormatBitInfo.BitOnText);
				key.SetValue("BitOffText", info.OutputFormatBitInfo.BitOffText);
				foreach (KeyValuePair<DataType, OutputFormatNumberInfo> pair in info.OutputFormatNumberInfoMap)
				{
					key.SetValue(pair.Key + "NumberType", (int)pair.Value.OutputFormatNumberType);
					key.SetValue(pair.Key + "NumberDigit", pair.Value.NumberDigit);
				}
			}
		}

		/// <summary>
		/// クリップボードのテキスト（タブ区切り、改行で行区切り、"で囲んだ値）を表の形で取得する。
		/// </summary>
		/// <param name="textArray">取得した表（行ごとのセル文字列）。</param>
		/// <returns>テキストが無い場合エラー。</returns>
		public static AppResult GetTextFromClipboard(out string[][] textArray)
		{
			// On the error path the out table stays null.
			textArray = null;
			string text = Clipboard.GetText();
			if (string.IsNullOrEmpty(text))
			{
				// Empty and missing clipboard text are both reported as an error.
				return new AppResult(new AppError());
			}

			List<string[]> rowList = new List<string[]>();
			List<string> cellList = new List<string>();
			StringBuilder cell = new StringBuilder();
			// Parse states: New at the start of a cell, Quote inside quotes, Escape just after a
			// closing quote, Edit after a plain character, and Return after a line end.
			TextParseStatusType status = TextParseStatusType.New;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (status == TextParseStatusType.Quote)
				{
					// Inside quotes, tabs and line ends are kept as cell text; only a quote leaves
					// the quoted part.
					if (c == '"') status = TextParseStatusType.Escape;
					else cell.Append(c);
					continue;
				}
				if (status == TextParseStatusType.Escape && c == '"')
				{
					// "" は " 1文字
					cell.Append(c);
					status = TextParseStatusType.Quote;
					continue;
				}
				// A quote opens a quoted part only in New status, which the start of text and each
				// tab set; elsewhere it is plain text.
				if (c == '"' && status == TextParseStatusType.New)
				{
					status = TextParseStatusType.Quote;
				}
				else if (c == '\t')
				{
					cellList.Add(cell.ToString());
					cell.Length = 0;
					status = TextParseStatusType.New;
				}
				else if (c == '\r' || c == '\n')
				{
					// CRLF counts as one line end, and a lone CR or LF also ends a row. For
					// example, a<TAB>"b""c" followed by CRLF gives the single row [a, b"c].
					if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
					cellList.Add(cell.ToString());
					cell.Length = 0;
					rowList.Add(cellList.ToArray());
					cellList.Clear();
					status = TextParseStatusType.Return;
				}
				else
				{
					cell.Append(c);
					status = TextParseStatusType.Edit;
				}
			}
			// Text without a final line end still yields its last row, whereas a final line end
			// adds no empty row.
			if (status != TextParseStatusType.Return)
			{
				cellList.Add(cell.ToString());
				rowList.Add(cellList.ToArray());
			}
			textArray = rowList.ToArray();
			return new AppResult();
		}

		/// <summary>
		/// 表をタブ区切りテキストにしてクリップボードに設定する。
		/// </summary>
		/// <param name="textArray">表（行ごとのセル文字列）。</param>
		public static void SetTextToClipboard(string[][] textArray)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string[] row in textArray)
			{
				for (int col = 0; col < row.Length; col++)
				{
					// A null cell is written as empty.
					string text = row[col] ?? string.Empty;
					if (text.IndexOfAny(new char[] { '\t', '\r', '\n', '"' }) >= 0)
					{
						text = "\"" + text.Replace("\"", "\"\"") + "\"";
					}
					sb.Append(col > 0 ? "\t" : string.Empty).Append(text);
				}
				// Every row, the last included, ends with CRLF, which GetTextFromClipboard reads
				// back without an extra row.
				sb.Append("\r\n");
			}
			// Clipboard.SetText rejects an empty string, so nothing is set for a table with no
			// rows.
			if (sb.Length > 0)
			{
				Clipboard.SetText(sb.ToString());
			}
		}

		/// <summary>
		/// 空文字列の表を取得する。
		/// </summary>
		public static string[][] GetClearTextArray(int rowCount, int colCount)
		{
			// Zero rows gives an empty array, and each cell holds an empty string rather than
			// null.
			string[][] textArray = new string[rowCount][];
			for (int row = 0; row < rowCount; row++)
			{
				textArray[row] = new string[colCount];
				for (int col = 0; col < colCount; col++)
				{
					textArray[row][col] = string.Empty;
				}
			}
			return textArray;
		}

		/// <summary>
		/// 既存の名前と重複しない名前を取得する。重複する場合は "名前(n)" とし、最大長に収まるよう名前を切り詰める。
		/// </summary>
		/// <param name="nameList">既存の名前リスト。</param>
		/// <param name="name">名前。</param>
		/// <param name="maxLength">最大文字数。</param>
		/// <param name="maxCount">連番の最大値。</param>
		/// <returns>重複しない名前（見つからない場合は元の名前）。</returns>
		public static string GetFilePathNotDuplicateName(List<string> nameList, string name, int maxLength, int maxCount)
		{
			if (!ContainsName(nameList, name))
			{
				return name;
			}
			// Example: "data" with "DATA" and "data(1)" taken and maxLength 7 gives "data(2)";
			// "sample" with maxLength 7 is cut to "samp" so that "samp(1)" fits.
			for (int i = 1; i <= maxCount; i++)
			{
				string suffix = string.Format(CultureInfo.InvariantCulture, "({0})", i);
				// When the suffix alone is longer than maxLength, the base becomes empty and the
				// result is only the suffix.
				string baseName = name.Length + suffix.Length > maxLength ? name.Substring(0, Math.Max(0, maxLength - suffix.Length)) : name;
				if (!ContainsName(nameList, baseName + suffix))
				{
					return baseName + suffix;
				}
			}
			// If every number up to maxCount is taken, or maxCount is below 1, the name comes back
			// unchanged and still clashes.
			return name;
		}

		/// <summary>
		/// 名前リストに名前が含まれるか（大文字小文字を区別しない）。
		/// </summary>
		private static bool ContainsName(List<string> nameList, string name)
		{
			return nameList.Exists(delegate(string item) { return string.Compare(item, name, StringComparison.OrdinalIgnoreCase) == 0; });
		}

		/// <summary>
		/// 1行分のデータをCSVテキスト（改行付き）に変換する。カンマ・"・改行を含む値は"で囲む。
		/// </summary>
		public static string ConvertCsvDataToText(string[] data)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < data.Length; i++)
			{
				string text = data[i] ?? string.Empty;
				if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
				{
					// Example: [a, b,c, x"y] becomes a,"b,c","x""y" followed by CRLF; an empty
					// array gives just CRLF.
					text = "\"" + text.Replace("\"", "\"\"") + "\"";
				}
				sb.Append(i > 0 ? "," : string.Empty).Append(text);
			}
			sb.Append("\r\n");
			return sb.ToString();
		}

		/// <summary>
		/// テキストのバイト数（ツールのコードページ）を取得する。
		/// </summary>
		public static int GetTextLength(string text)
		{
			return GetTextLength(text, AppManager.Instance.ToolInfo.CodePage);
		}

		/// <summary>
		/// テキストのバイト数（指定コードページ）を取得する。
		/// </summary>
		public static int GetTextLength(string text, int codePage)
		{
			// A null text counts as zero bytes.
			return Encoding.GetEncoding(codePage).GetByteCount(text ?? string.Empty);
		}

		/// <summary>
		/// テキストを指定コードページのバイト列にする。表せない文字がある場合エラー。
		/// </summary>
		public static AppResult GetTextBytes(string text, int codePage, out byte[] bytes)
		{
			bytes = null;
			try
			{
				// The exception fallback makes a character the code page cannot hold throw, rather
				// than be replaced by a substitute byte.
				Encoding encoding = Encoding.GetEncoding(codePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
				bytes = encoding.GetBytes(text);
				return new AppResult();
			}
			catch (EncoderFallbackException)
			{
				// Only the encoder fallback failure becomes an error result; other exceptions pass
				// to the caller.
				return new AppResult(new AppError());
			}
		}

		/// <summary>
		/// 16進数を選択できるデータ型か（浮動小数点型は不可）。
		/// </summary>
		public static bool IsHexadecimalRadioButtonEnabled(DataType dataType)
		{
			return dataType != DataType.Float && dataType != DataType.Double;
		}

		/// <summary>
		/// テキストが空か。
		/// </summary>
		public static bool IsTextEmpty(string text)
		{
			return string.IsNullOrEmpty(text);
		}

		/// <summary>
		/// データ型から操作対象のデータ種別を取得する。
		/// </summary>
		public static OperationDataType GetOperationDataType(DataType dataType)
		{
			switch (dataType)
			{
				case DataType.Bit:
					return OperationDataType.Bit;
				case DataType.Short:
				case DataType.Long:
				case DataType.UShort:
				case DataType.ULong:
				case DataType.Float:
				case DataType.Double:
				case DataType.Bcd16:
				case DataType.Bcd32:
					return OperationDataType.Number;
				case DataType.String:
					return OperationDataType.String;
				case DataType.Raw:
					return OperationDataType.Binary;
				default:
					// Any data type not listed, including future ones, maps to None.
					return OperationDataType.None;
			}
		}

		/// <summary>
		/// CSV出力時のON文言を入力できるか（指定の場合）。
		/// </summary>
		public static bool IsBitCsvOnTextEnabled(OutputFormatBitInfo outputFormatBitInfo)
		{
			return outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Specify;
		}

		/// <summary>
		/// CSV出力時のOFF文言を入力できるか（指定の場合）。
		/// </summary>
		public static bool IsBitCsvOffTextEnabled(OutputFormatBitInfo outputFormatBitInfo)
		{
			return outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Specify;
		}

		/// <summary>
		/// テキストを数値に変換する。
		/// </summary>
		public static AppResult GetNumberValue(string text, NumberType numberType, out int value)
		{
			// Hex text takes no sign, "0x" prefix or spaces, and decimal text takes only a leading
			// sign. For example, "FF" gives 255 and "FFFFFFFF" gives -1; out-of-range text fails
			// and leaves value 0.
			NumberStyles style = numberType == NumberType.Hex ? NumberStyles.AllowHexSpecifier : NumberStyles.AllowLeadingSign;
			if (!int.TryParse(text, style, CultureInfo.InvariantCulture, out value))
			{
				return new AppResult(new AppError());
			}
			return new AppResult();
		}

		/// <summary>
		/// 数値をテキストに変換する。
		/// </summary>
		public static string GetNumberText(int value, NumberType numberType)
		{
			// Hex is upper case without padding, so -1 becomes "FFFFFFFF" and reads back through
			// GetNumberValue as the same value.
			return numberType == NumberType.Hex ? value.ToString("X", CultureInfo.InvariantCulture) : value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
