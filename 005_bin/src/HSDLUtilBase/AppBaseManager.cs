using System;

namespace GalleRex.QD81DL96.HSDLUtilBase
{
    /// <summary>
    /// アプリケーションの基本動作を定義したクラスです。(Singleton)
    /// </summary>
    public class AppBaseManager
    {
        /// <summary>
        /// CLASS_CODE：クラス(AppBaseManager)コード(1byte)
        /// </summary>
        private  const UInt16 CLASS_CODE = 0;

        /// <summary>
        ///  コードページ
        /// </summary>
        private Int32 _codePage;

        /// <summary>
        /// CSVヘッダを出力するか否か
        /// </summary>
        private bool _isCsvHeaderEnabled;

        /// <summary>
        /// CSV取込するか否か
        /// </summary>
        private bool _isCsvImportEnabled;

        /// <summary>
        /// 拡張イベント有効
        /// </summary>
        private bool _isExEventEnabled;

        /// <summary>
        /// The single instance is created when the type is initialised. Until set, the code page
        /// reads 0 and every flag reads false. The setters have no locking, so all callers share
        /// and overwrite the same values.
        /// </summary>
        private static AppBaseManager instance = new AppBaseManager();

        /// <summary>
        /// AppBaseManager
        /// </summary>
        protected AppBaseManager()
        {
        }

        /// <summary>
        /// 自分自身のインスタンスを返却します。
        /// </summary>
        /// <returns>instance</returns>
        public static AppBaseManager GetInstance()
        {
            // This always returns the same object, so a value set through one caller is seen by
            // every other caller.
            return instance;
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        /// <value>CODE PAGE</value>
        public int CodePage
        {
            get { return _codePage; }
            set { _codePage = value; }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        /// <value>CSVヘッダを出力するか否か</value>
        public bool IsCsvHeaderEnabled
        {
            get { return _isCsvHeaderEnabled; }
            set { _isCsvHeaderEnabled = value; }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        /// <value>CSV取込するか否か</value>
        public bool IsCsvImportEnabled
        {
            get { return _isCsvImportEnabled; }
            set { _isCsvImportEnabled = value; }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        /// <value>拡張イベント有効</value>
        public bool IsExEventEnabled
        {
            get { return _isExEventEnabled; }
            set { _isExEventEnabled = value; }
        }
    }
}
