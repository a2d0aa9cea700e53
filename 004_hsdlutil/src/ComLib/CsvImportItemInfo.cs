namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSVインポート項目情報クラス
    /// </summary>
    public class CsvImportItemInfo
    {
        /// <summary>
        /// CSVファイルのファイル名
        /// </summary>
        private string _fileName;

        /// <summary>
        /// 項目パターン取得
        /// </summary>
        private string _arrayName;

        /// <summary>
        /// データNo
        /// </summary>
        private string _arrayDataNumber;

        /// <summary>
        /// 項目名
        /// </summary>
        private string _itemName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CsvImportItemInfo()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">CSVファイル名</param>
        internal CsvImportItemInfo(string fileName)
        {
            // Only the file name is set; ArrayName, ArrayDataNumber and ItemName stay null, so
            // readers must allow for null.
            _fileName = fileName;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">CSVファイル名</param>
        /// <param name="itemName">項目名</param>
        internal CsvImportItemInfo(string fileName, string itemName)
        {
            // ArrayName and ArrayDataNumber stay null in this form.
            _fileName = fileName;
            _itemName = itemName;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">CSVファイル名</param>
        /// <param name="arrayName">項目パターン取得</param>
        /// <param name="arrayDataNumber">データNo</param>
        internal CsvImportItemInfo(string fileName, string arrayName, string arrayDataNumber)
        {
            // ItemName stays null here; the data number is kept as a string and is not parsed.
            _fileName = fileName;
            _arrayName = arrayName;
            _arrayDataNumber = arrayDataNumber;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">CSVファイル名</param>
        /// <param name="arrayName">項目パターン取得</param>
        /// <param name="arrayDataNumber">データNo</param>
        /// <param name="itemName">項目名</param>
        internal CsvImportItemInfo(string fileName, string arrayName, string arrayDataNumber, string itemName)
        {
            _fileName = fileName;
            _arrayName = arrayName;
            _arrayDataNumber = arrayDataNumber;
            _itemName = itemName;
        }

        /// <summary>
        /// CSVファイルのファイル名
        /// </summary>
        public string FileName
        {
            // There are no setters, so every field is fixed at construction; a caller must pick
            // the constructor that supplies the fields it will read.
            get { return _fileName; }
        }

        /// <summary>
        /// 項目パターン取得
        /// </summary>
        public string ArrayName
        {
            get { return _arrayName; }
        }

        /// <summary>
        /// データNo
        /// </summary>
        public string ArrayDataNumber
        {
            get { return _arrayDataNumber; }
        }

        /// <summary>
        /// 項目名
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
        }
    }
}
