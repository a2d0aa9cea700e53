/*
 * Holds a number output format: the number type, Decimal by default, and a digit count, 0 by
 * default. Clone returns an independent field-by-field copy, typed as object.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// 数値書式情報
    /// </summary>
    public class OutputFormatNumberInfo
    {
        // フィールド定義
        private OutputFormatNumberType _outputFormatNumberType = OutputFormatNumberType.Decimal;
        /// <summary>
        /// Zero is the starting digit count; what 0 means is up to the code that formats numbers.
        /// </summary>
        private int _numberDigit = 0;

        /// <summary>
        /// 数値書式情報クラス
        /// </summary>
        public OutputFormatNumberInfo()
        {
        }

        /// <summary>
        /// 数値書式設定を取得または設定
        /// </summary>
        public OutputFormatNumberType OutputFormatNumberType
        {
            get { return this._outputFormatNumberType; }
            set { this._outputFormatNumberType = value; }
        }

        /// <summary>
        /// 数値桁数指定を取得または設定
        /// </summary>
        public int NumberDigit
        {
            get { return this._numberDigit; }
            set { this._numberDigit = value; }
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>コピーしたオブジェクト</returns>
        public object Clone()
        {
            // Both fields are value types, so the copy is fully independent of the original.
            OutputFormatNumberInfo info = new OutputFormatNumberInfo();
            info.OutputFormatNumberType = this._outputFormatNumberType;
            info.NumberDigit = this._numberDigit;
            return info;
        }
    }
}
