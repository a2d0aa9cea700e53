/*
 * Holds the single DataManager instance, created with the type, and reports whether edits are
 * pending from the size of the work-data stack.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// データ管理クラス（インスタンス管理）
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        private static DataManager _instance = new DataManager();

        /// <summary>
        /// アサート情報追加の排他用オブジェクト
        /// </summary>
        private static object addAssertInfoLock = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected DataManager()
        {
            // Initilize runs in the constructor, so the instance is set up before GetInstance can
            // return it.
            Initilize();
        }

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        /// <returns>データ管理クラスのインスタンス</returns>
        public static DataManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// データ管理の状態（変更作業中のデータが無ければ確定）
        /// </summary>
        public DataManagerStatusType Status
        {
            get
            {
                // Confirmed only while _stackWorkData is empty; any pushed work data means
                // Changing.
                return (_stackWorkData.Count == 0) ? DataManagerStatusType.Confirmed : DataManagerStatusType.Changing;
            }
        }
    }
}
