/*
 * Keeps the display culture name and text code page for the tool, both settable after creation.
 */
using System.Threading;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// ツール情報クラスのＣＬＳ
    /// </summary>
    public class ToolInfo
    {
        #region 変数の宣言

        /// <summary>
        /// Both defaults are read once when each instance is created, so later changes to the
        /// thread culture don't affect existing instances.
        /// </summary>
        private string _cultureName = Thread.CurrentThread.CurrentUICulture.Name;
        private int _codePage = System.Text.Encoding.Default.CodePage;

        #endregion

        #region パブリック

        #region プロパティ

        /// <summary>
        /// 表示言語の取得と設定を行うプロパティ
        /// </summary>
        public string CultureName
        {
            get { return _cultureName; }
            set { _cultureName = value; }
        }

        /// <summary>
        /// エンコードページの取得と設定を行うプロパティ
        /// </summary>
        public int CodePage
        {
            get { return _codePage; }
            set { _codePage = value; }
        }

        #endregion

        #endregion
    }
}
