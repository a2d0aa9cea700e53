/*
 * Limits a text box to integer input in decimal or hexadecimal and checks it against an inclusive
 * Min to Max range. Value parses StringValue through AppUtil.GetNumberValue and writes it back
 * through AppUtil.GetNumberText, so reading and writing both follow the current NumberType.
 * Setting NumberType, Min or Max recomputes MaxLength from the longer text form of the two bounds.
 * Setting Min or Max also moves an out-of-range current value onto the new bound. CheckKey filters
 * typed characters, CheckValue checks a whole entry once the base checks pass, and Normalize
 * rewrites parseable text into the form GetNumberText produces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Msg;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// カスタム整数テキストボックス
    /// </summary>
    public class CustomIntegerTextBox : CustomTextBox
    {
        // フィールド定義
        private IContainer components;
        /// <summary>
        /// Decimal by default; this decides how text is parsed and formatted and which characters
        /// CheckKey accepts.
        /// </summary>
        private NumberType _numberType = NumberType.Dec;
        /// <summary>
        /// The bounds start at the full int range, so with no configuration every parseable value
        /// passes the range check.
        /// </summary>
        private int _min = int.MinValue;
        private int _max = int.MaxValue;

        /// <summary>
        /// カスタム整数テキストボックスクラス
        /// </summary>
        public CustomIntegerTextBox()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// 整数テキストボックスの値を取得または設定
        /// </summary>
        public int Value
        {
            get
            {
                int result;

                // Parsing follows the current NumberType, so the same text can give different
                // values after the type changes.
                AppResult check = AppUtil.GetNumberValue(StringValue, _numberType, out result);
                if (check.IsError) 
                {
                    // Unparseable or empty text reads as 0, so callers cannot tell a real 0 from
                    // invalid input through this property.
                    return 0;
                }
                return result;
            }
            set
            {
                // Writing a value replaces the text with its formatted form for the current
                // NumberType.
                StringValue = AppUtil.GetNumberText(value, _numberType);
            }
        }

        /// <summary>
        /// 進数種別を取得または設定
        /// </summary>
        public NumberType NumberType
        {
            get { return _numberType; }
            set 
            {
                _numberType = value;
                // Recomputed because the text width of the same bounds differs between decimal and
                // hexadecimal.
                MaxLength = this.GetLength(_min, _max);
            }
        }

        /// <summary>
        /// 最小値を取得または設定
        /// </summary>
        public int Min
        {
            get { return _min; }
            set 
            {
                _min = value;
                // Value returns 0 for invalid text, so with invalid text and a Min above 0 the
                // text is replaced by Min.
                if (this.Value < _min)
                {
                    this.Value = _min;
                }
                // With decimal bounds -100 and 50, the texts are "-100" and "50", so MaxLength
                // becomes 4.
                MaxLength = GetLength(_min, _max);
            }
        }

        /// <summary>
        /// 最大値を取得または設定
        /// </summary>
        public int Max
        {
            get { return _max; }
            set 
            {
                _max = value;
                // Mirrors the Min setter: a current value above the new maximum, including an
                // invalid entry read as 0 when Max is below 0, is replaced by Max.
                if (this.Value > _max)
                {
                    this.Value = _max;
                }
                MaxLength = GetLength(_min, _max);
            }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// キー制限チェック(オーバーライド)
        /// </summary>
        /// <param name="charList">入力文字リスト</param>
        /// <returns>処理結果</returns>
        public override AppResult CheckKey(List<char> charList)
        {
            // 基本のチェック
            AppResult result = base.CheckKey(charList);
            // 基本NGなら以降の処理は行わない。
            if (result.IsError) 
            {
                return result;
            }

            // Each character must pass, so one bad character in a pasted run rejects the whole
            // input; an empty list passes.
            foreach (char ten in charList)
            {
                // 入力対象文字論理数値チェック(16進数〜ＯＫ)
                string logicalNumberPattern;
                // In hex mode the minus sign is never accepted, whatever Min is.
                if (this._numberType == NumberType.Hex) 
                {
                    logicalNumberPattern = @"[0-9a-fA-F]";
                }
                else if (this._min >= 0) 
                {
                    // With a non-negative minimum the minus sign is rejected at the key level, so
                    // negative numbers cannot be typed.
                    logicalNumberPattern = @"[0-9]";
                }
                else 
                {
                    // The minus sign is accepted anywhere in the entry; whether its position forms
                    // a valid number is left to CheckValue.
                    logicalNumberPattern = @"[0-9\-]";
                }

                // The pattern is unanchored, but the input is a single character, so this is a
                // test on that one character.
                Match logicalNumberMatch = Regex.Match(ten.ToString(), logicalNumberPattern);
                if (!logicalNumberMatch.Success) 
                {
                    // The error carries no message data; only its presence matters to the caller.
                    return new AppResult(new AppError());
                }
            }
            return new AppResult();
        }

        /// <summary>
        /// 正常値チェック(オーバーライド)
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>処理結果</returns>
        public override AppResult CheckValue(string text)
        {
            // 基本のチェック
            AppResult result = base.CheckValue(text);
            // 基本NGなら以降の処理は行わない。
            if (result.IsError) 
            {
                return result;
            }

            // Both bounds are formatted once up front, so every failure below reports the same
            // range text in the current number format.
            string min = AppUtil.GetNumberText(this._min, this._numberType);
            string max = AppUtil.GetNumberText(this._max, this._numberType);

            // 未入力ならエラー
            if (string.IsNullOrEmpty(text)) 
            {
                // Empty input is treated as out of range, not as a separate required-field error.
                NumberCheckError error = new NumberCheckError(min, max);
                return new AppResult(error);
            }

            // 数値取得エラーならエラー
            int numberValue;
            // Text that passes CheckKey can still fail here, for example a lone "-" or a minus
            // sign in the middle.
            result = AppUtil.GetNumberValue(text, this._numberType, out numberValue);
            if (result.IsError) 
            {
                NumberCheckError error = new NumberCheckError(min, max);
                return new AppResult(error);
            }

            // 論理数値が最小値より小さいならエラー
            // 論理数値が最大値より大きいならエラー
            if (numberValue < this._min || numberValue > this._max) 
            {
                // The range is inclusive: with Min 1 and Max 10, "10" passes and "11" fails.
                NumberCheckError error = new NumberCheckError(min, max);
                return new AppResult(error);
            }
            return new AppResult();
        }

        /// <summary>
        /// 値正規化(オーバーライド)
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>正規化した子項目値</returns>
        public override string Normalize(string text)
        {
            int numberValue;
            AppResult result = AppUtil.GetNumberValue(text, this._numberType, out numberValue);
            if (result.IsError) 
            {
                // Unparseable text is returned unchanged so that CheckValue can still reject it
                // and report the range.
                return text;
            }
            return AppUtil.GetNumberText(numberValue, this._numberType);
        }

        #endregion

        /// <summary>
        /// 最大文字数を取得
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>最大文字数</returns>
        private int GetLength(int min, int max)
        {
            if (this._numberType == NumberType.Hex) 
            {
                return Math.Max( AppUtil.GetNumberText(min, NumberType.Hex).Length, AppUtil.GetNumberText(max, NumberType.Hex).Length);
            }
            // Uses the invariant culture so that the length of the minus sign and the digits does
            // not depend on the user's locale.
            return Math.Max(min.ToString(CultureInfo.InvariantCulture).Length, max.ToString(CultureInfo.InvariantCulture).Length);
        }

        #region リソース解放

        /// <summary>
        /// 使用されているリソースに後処理を実行
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Components belongs to this control, so it is disposed here before the base class
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント初期化

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomIntegerTextBox));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
