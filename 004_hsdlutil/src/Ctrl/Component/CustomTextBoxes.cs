/*
 * Concrete entry boxes that each decide which keystrokes are accepted and, where needed, add a
 * value check. Most derive from CustomCharTextBox, and those that call the base Check start with
 * its byte-length limit. The printable-ASCII boxes differ only in the characters they exclude. The
 * device, scale value and logging boxes replace the check with DataManager routines, and the
 * recipe boxes parse numbers, with the hex box tying its digit limit to the chosen data type.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// コメント入力テキストボックス
    /// </summary>
    public class CustomCommentTextBox : CustomCharTextBox
    {
        /// <summary>
        /// No key filter is added, so any character may be typed and only the byte-length check
        /// applies.
        /// </summary>
        public CustomCommentTextBox()
        {
        }

        public CustomCommentTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// CSVヘッダ入力テキストボックス
    /// </summary>
    public class CustomCsvHeaderTextBox : CustomCharTextBox
    {
        public CustomCsvHeaderTextBox()
        {
        }

        public CustomCsvHeaderTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // The same printable-ASCII rule as the other boxes, with a comma also refused.
            return IsAsciiChar(c, ",");
        }
    }

    /// <summary>
    /// 日付書式入力テキストボックス
    /// </summary>
    public class CustomDateFormatTextBox : CustomCharTextBox
    {
        public CustomDateFormatTextBox()
        {
        }

        public CustomDateFormatTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // Nothing is excluded, so every character from space to tilde may be typed.
            return IsAsciiChar(c, "");
        }
    }

    /// <summary>
    /// 日付タイトル入力テキストボックス
    /// </summary>
    public class CustomDateTitleTextBox : CustomCharTextBox
    {
        public CustomDateTitleTextBox()
        {
        }

        public CustomDateTitleTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // A comma is refused, the same rule as the CSV header box.
            return IsAsciiChar(c, ",");
        }
    }

    /// <summary>
    /// ファイル名入力テキストボックス
    /// </summary>
    public class CustomFileTextBox : CustomCharTextBox
    {
        public CustomFileTextBox()
        {
        }

        public CustomFileTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // Refuses the nine characters that Windows does not allow in file names, along with
            // anything outside printable ASCII.
            return IsAsciiChar(c, "\\/:*?\"<>|");
        }
    }

    /// <summary>
    /// ディレクトリ入力テキストボックス
    /// </summary>
    public class CustomDirectoryTextBox : CustomCharTextBox
    {
        public CustomDirectoryTextBox()
        {
        }

        public CustomDirectoryTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // Nothing is excluded here; the directory's form is checked in Check.
            return IsAsciiChar(c, "");
        }

        protected override AppCheckResult Check(string text)
        {
            AppCheckResult result = base.Check(text);
            // The byte length is tested first, and DataManager.CheckDirectory only sees text that
            // passed it, so at most one error is reported.
            return result.IsError ? result : DataManager.CheckDirectory(text);
        }
    }

    /// <summary>
    /// ホスト名入力テキストボックス
    /// </summary>
    public class CustomHostNameTextBox : CustomCharTextBox
    {
        public CustomHostNameTextBox()
        {
        }

        public CustomHostNameTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // Space is refused; the user name, password, mail address and browser address boxes
            // below use the same rule.
            return IsAsciiChar(c, " ");
        }
    }

    /// <summary>
    /// ユーザー名入力テキストボックス
    /// </summary>
    public class CustomUserNameTextBox : CustomCharTextBox
    {
        public CustomUserNameTextBox()
        {
        }

        public CustomUserNameTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            return IsAsciiChar(c, " ");
        }
    }

    /// <summary>
    /// パスワード入力テキストボックス
    /// </summary>
    public class CustomPasswordTextBox : CustomCharTextBox
    {
        public CustomPasswordTextBox()
        {
            // This is set in the parameterless constructor, so the container constructor, which
            // chains to it, also masks input.
            PasswordChar = '*';
        }

        public CustomPasswordTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            return IsAsciiChar(c, " ");
        }
    }

    /// <summary>
    /// メールアドレス入力テキストボックス
    /// </summary>
    public class CustomGroupMailAddressTextBox : CustomCharTextBox
    {
        public CustomGroupMailAddressTextBox()
        {
        }

        public CustomGroupMailAddressTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            return IsAsciiChar(c, " ");
        }
    }

    /// <summary>
    /// ブラウザアドレス入力テキストボックス
    /// </summary>
    public class CustomBrowserAdressTextBox : CustomCharTextBox
    {
        public CustomBrowserAdressTextBox()
        {
        }

        public CustomBrowserAdressTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            return IsAsciiChar(c, " ");
        }
    }

    /// <summary>
    /// 保存ファイル名書式入力テキストボックス
    /// </summary>
    public class CustomSaveFileNameFormatTextBox : CustomCharTextBox
    {
        public CustomSaveFileNameFormatTextBox()
        {
        }

        public CustomSaveFileNameFormatTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            // Refuses the same characters as the file name box.
            return IsAsciiChar(c, "\\/:*?\"<>|");
        }
    }

    /// <summary>
    /// スケール変換式入力テキストボックス
    /// </summary>
    public class CustomScaleTransformGridTextBox : CustomCharTextBox
    {
        public CustomScaleTransformGridTextBox()
        {
        }

        public CustomScaleTransformGridTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>半角英数記号のみ</summary>
        protected override bool KeyCheck(char c)
        {
            return IsAsciiChar(c, "");
        }

        protected override AppCheckResult Check(string text)
        {
            AppCheckResult result = base.Check(text);
            // The expression passes the byte-length check before DataManager.CheckScaleTransform
            // sees it.
            return result.IsError ? result : DataManager.CheckScaleTransform(text);
        }
    }

    /// <summary>
    /// スケール変換値入力テキストボックス
    /// </summary>
    public class CustomScaleTransformValueTextBox : CustomCharTextBox
    {
        public CustomScaleTransformValueTextBox()
        {
        }

        public CustomScaleTransformValueTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override bool KeyCheck(char c)
        {
            // Digits, minus and point only; the order of these characters is left to Check.
            return char.IsDigit(c) || c == '-' || c == '.';
        }

        protected override AppCheckResult Check(string text)
        {
            long value;
            // The base Check is not called here, so the byte-length limit does not apply to this
            // box, and the parsed value is not used.
            return DataManager.CheckScaleTransformValue(text, out value);
        }
    }

    /// <summary>
    /// デバイス入力テキストボックス
    /// </summary>
    public class CustomDeviceDataTextBox : CustomCharTextBox
    {
        public CustomDeviceDataTextBox()
        {
        }

        public CustomDeviceDataTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        private ExEventDeviceType exEventDeviceType = ExEventDeviceType.None;
        private bool isSaveFileNameData = false;

        /// <summary>拡張イベントのデバイス種別</summary>
        public ExEventDeviceType ExEventDeviceType
        {
            get { return exEventDeviceType; }
            set { exEventDeviceType = value; }
        }

        /// <summary>保存ファイル名に付けるデータのデバイス</summary>
        public bool IsSaveFileNameData
        {
            get { return isSaveFileNameData; }
            set { isSaveFileNameData = value; }
        }

        protected override bool KeyCheck(char c)
        {
            // && binds tighter than ||, so letters and digits must be below 0x80, while backslash
            // and point are accepted as they are.
            return char.IsLetterOrDigit(c) && c < 0x80 || c == '\\' || c == '.';
        }

        protected override AppCheckResult Check(string text)
        {
            // Upper-casing only the local copy means lower-case device names pass the check while
            // the box's Text stays as typed.
            text = text.ToUpper();
            // IsSaveFileNameData chooses which DataManager rule applies to the device text.
            return isSaveFileNameData ? DataManager.CheckDeviceSaveFileName(text) : DataManager.CheckDevice(text);
        }
    }

    /// <summary>
    /// 一般データ(ロギング)用テキストボックス
    /// </summary>
    public class CustomNormalLoggingTextBox : CustomCharTextBox
    {
        public CustomNormalLoggingTextBox()
        {
        }

        public CustomNormalLoggingTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override bool KeyCheck(char c)
        {
            // Digits and point only; whether the text is a valid value is decided by
            // DataManager.CheckNumberNormalLogging.
            return char.IsDigit(c) || c == '.';
        }

        protected override AppCheckResult Check(string text)
        {
            int value;
            return DataManager.CheckNumberNormalLogging(text, out value);
        }

        /// <summary>整数値</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int IntValue
        {
            // Both directions go through DataManager, so IntValue reads and writes text in the
            // format DataManager uses for these values.
            get { return DataManager.GetNormalLoggingValue(StringValue); }
            set { StringValue = DataManager.GetNormalLoggingValueText(value); }
        }
    }

    /// <summary>
    /// 拡張イベントのデバイス値入力テキストボックス
    /// </summary>
    public class CustomExEventDeviceValueTextBox : CustomIntegerTextBox
    {
        /// <summary>
        /// Inherits the Min and Max integer rules unchanged.
        /// </summary>
        public CustomExEventDeviceValueTextBox()
        {
        }

        public CustomExEventDeviceValueTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// レシピのデバイス値入力テキストボックス(10進: 符号・小数点・指数を含む数値)
    /// </summary>
    public class CustomRecipeDeviceValueTextBox : CustomTextBox
    {
        private const ushort CLASS_CODE = 0x0202;

        public CustomRecipeDeviceValueTextBox()
        {
        }

        public CustomRecipeDeviceValueTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override bool KeyCheck(char c)
        {
            // Accepts the characters of a signed decimal with an exponent; their order is checked
            // in Check.
            return char.IsDigit(c) || c == '-' || c == '+' || c == '.' || c == 'E' || c == 'e';
        }

        protected override AppCheckResult Check(string text)
        {
            double value;
            // InvariantCulture fixes the point as the decimal separator, so "-1.5E3" parses to
            // -1500 under any user locale.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return new AppCheckResult(new RecipeDeviceValueCheckNumberError(CLASS_CODE, 0));
            }
            return new AppCheckResult();
        }
    }

    /// <summary>
    /// レシピのデバイス値(16進)入力テキストボックス
    /// </summary>
    public class CustomRecipeDeviceValueHexadecimalTextBox : CustomCharTextBox
    {
        private const ushort CLASS_CODE = 0x0203;

        public CustomRecipeDeviceValueHexadecimalTextBox()
        {
            // Four digits is the limit until DataType is set.
            MaxLength = 4;
        }

        public CustomRecipeDeviceValueHexadecimalTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        private DataType dataType = DataType.Word;

        /// <summary>データ型(32ビットの型は8桁、それ以外は4桁)</summary>
        public DataType DataType
        {
            get { return dataType; }
            set
            {
                dataType = value;
                // Example: DataType.DWord gives 8 digits, and DataType.Word gives 4.
                MaxLength = (value == DataType.DInt || value == DataType.DWord || value == DataType.Bcd32) ? 8 : 4;
            }
        }

        protected override bool KeyCheck(char c)
        {
            return Uri.IsHexDigit(c);
        }

        protected override AppCheckResult Check(string text)
        {
            // Text that did not come through OnKeyPress, such as pasted text, is rechecked
            // character by character, and its length is compared with the digit limit for the data
            // type.
            if (!KeyCheck(text) || text.Length > MaxLength)
            {
                return new AppCheckResult(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.RecipeDeviceValueCheckNumberHexadecimalErrorMessage));
            }
            return new AppCheckResult();
        }
    }
}
