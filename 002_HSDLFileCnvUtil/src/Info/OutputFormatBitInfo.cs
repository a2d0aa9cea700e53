/*
 * Holds the BIT output format: the Default or Specify choice and the ON and OFF texts used with
 * Specify. OutputFormatBitForm edits an instance of it in place, and Clone gives an independent
 * copy, for example to keep the previous setting.
 */
using System.Diagnostics.CodeAnalysis;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// BIT出力書式情報
    /// </summary>
    public class OutputFormatBitInfo
    {
        /// <summary>
        /// A new instance has type Default and empty ON and OFF texts; OutputFormatBitForm relies
        /// on this when it resets a setting to the default.
        /// </summary>
        private OutputFormatBitType _outputFormatBitType = OutputFormatBitType.Default;
        private string _bitOnText = string.Empty;
        private string _bitOffText = string.Empty;

        /// <summary>
        /// BIT出力書式情報クラス
        /// </summary>
        public OutputFormatBitInfo()
        {
        }

        /// <summary>
        /// BIT出力書式設定を取得または設定
        /// </summary>
        public OutputFormatBitType OutputFormatBitType
        {
            get { return this._outputFormatBitType; }
            set { this._outputFormatBitType = value; }
        }

        /// <summary>
        /// BIT出力書式ON文言を取得または設定
        /// </summary>
        public string BitOnText
        {
            get { return this._bitOnText; }
            set { this._bitOnText = value; }
        }

        /// <summary>
        /// BIT出力書式OFF文言を取得または設定
        /// </summary>
        public string BitOffText
        {
            get { return this._bitOffText; }
            set { this._bitOffText = value; }
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>コピーしたオブジェクト</returns>
        public object Clone()
        {
            // Copies field by field; strings are immutable, so the copy shares no state that can
            // change. Callers must cast the returned object back to OutputFormatBitInfo.
            OutputFormatBitInfo info = new OutputFormatBitInfo();
            info.OutputFormatBitType = this._outputFormatBitType;
            info.BitOnText = this._bitOnText;
            info.BitOffText = this._bitOffText;
            return info;
        }
    }
}
