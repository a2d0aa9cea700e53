/*
 * Integer entry box. Keystrokes are limited to digits, plus a minus sign only when negative values
 * are allowed. The checked text is range-tested against Min and Max by DataManager.CheckNumber,
 * and IntValue converts to and from StringValue.
 */
using System;
using System.ComponentModel;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// 整数入力テキストボックス(Min～Max)
    /// </summary>
    public class CustomIntegerTextBox : CustomTextBox
    {
        private int max = int.MaxValue;
        /// <summary>
        /// The default range is 0 to int.MaxValue, so the minus key is refused until Min is set
        /// below 0.
        /// </summary>
        private int min = 0;

        public CustomIntegerTextBox()
        {
        }

        public CustomIntegerTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>上限値</summary>
        public int Max
        {
            get { return max; }
            set { max = value; }
        }

        /// <summary>下限値</summary>
        public int Min
        {
            get { return min; }
            set { min = value; }
        }

        /// <summary>
        /// 整数値(空なら 0)
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int IntValue
        {
            get
            {
                int value;
                // Empty or unparsable text reads as 0, so IntValue gives the same result for an
                // empty box as for a real 0.
                return int.TryParse(StringValue, out value) ? value : 0;
            }
            set { StringValue = value.ToString(); }
        }

        protected override bool KeyCheck(char c)
        {
            return char.IsDigit(c) || (c == '-' && min < 0);
        }

        protected override AppCheckResult Check(string text)
        {
            return DataManager.CheckNumber(text, min, max);
        }
    }
}
