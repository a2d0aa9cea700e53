/*
 * Text box base whose length check counts bytes in the application's configured code page rather
 * than characters. It also gives subclasses a helper that limits typed characters to printable
 * ASCII minus a set of excluded characters.
 */
using System;
using System.ComponentModel;
using System.Text;

using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// 文字列入力テキストボックス(MaxLength はバイト数で判定)
    /// </summary>
    public class CustomCharTextBox : CustomTextBox
    {
        public CustomCharTextBox()
        {
        }

        public CustomCharTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 入力値チェック: 設定のコードページでのバイト長が MaxLength 以内
        /// </summary>
        protected override AppCheckResult Check(string text)
        {
            // For example, if the code page encodes each full-width character in 2 bytes, 5 such
            // characters count as 10 and fail a MaxLength of 8.
            if (Encoding.GetEncoding(AppBaseManager.GetInstance().CodePage).GetByteCount(text) > MaxLength)
            {
                return new AppCheckResult(new TextMaxLengthError(0x0202, 0, ItemName, MaxLength));
            }
            return new AppCheckResult();
        }

        /// <summary>
        /// 入力文字チェック: 半角英数記号(0x20～0x7E)で、除外文字でない
        /// </summary>
        protected static bool IsAsciiChar(char c, string excluded)
        {
            // Example: IsAsciiChar('a', ",") is true, IsAsciiChar(',', ",") is false, and any
            // control or non-ASCII character gives false.
            return c >= 0x20 && c <= 0x7E && excluded.IndexOf(c) < 0;
        }
    }
}
