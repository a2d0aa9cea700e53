/*
 * Holds the option settings passed between processing steps. Clone returns a new instance whose
 * OptionInfo is that object's own Clone result, not the same reference. A null OptionInfo stays
 * null in the copy.
 */
using System;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// レジストリ情報クラス
    /// 本クラスは、「ファイル」メニューのデータフォルダを開く・終了を除く他処理間受渡し情報を保持するために使用します。
    /// </summary>
    public class RegistryInfo : ICloneable
    {
        /// <summary>
        /// 「オプション」情報
        /// </summary>
        private OptionInfo _optionInfo = new OptionInfo();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegistryInfo()
        {
        }

        /// <summary>「オプション」情報を取得・設定します。</summary>
        public OptionInfo OptionInfo
        {
            get { return this._optionInfo; }
            set { this._optionInfo = value; }
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            RegistryInfo obj = new RegistryInfo();

            // Without this branch, a null would be replaced by the default OptionInfo that the
            // field initializer creates.
            if (this._optionInfo != null)
            {
                obj.OptionInfo = (OptionInfo)this._optionInfo.Clone();
            }
            else
            {
                obj.OptionInfo = null;
            }
            return obj;
        }
    }
}
