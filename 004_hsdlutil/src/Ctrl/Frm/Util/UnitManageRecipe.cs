namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util
{
    /// <summary>
    /// ユニットとのファイル転送１件分のレシピ
    /// </summary>
    public class UnitManageRecipe
    {
        private RecipeType _recipeType;
        private string _unitFilePath;
        private string _pcFilePath;
        private byte[] _pcFileData;
        private bool _isConfig;

        /// <summary>
        /// ファイル送信・読込み用（ユニット側パス、PC側パス）
        /// </summary>
        public UnitManageRecipe(RecipeType recipeType, string unitFilePath, string pcFilePath)
            : this(recipeType, unitFilePath, pcFilePath, false)
        {
        }

        /// <summary>
        /// ファイル送信・読込み用（isConfig: ユニット管理のGetFile/PutFileへ渡す反転モード）
        /// </summary>
        public UnitManageRecipe(RecipeType recipeType, string unitFilePath, string pcFilePath, bool isConfig)
        {
            this._recipeType = recipeType;
            this._unitFilePath = unitFilePath;
            this._pcFilePath = pcFilePath;
            this._isConfig = isConfig;
        }

        /// <summary>
        /// Byte列送信用（ユニット側パス、送信データ）
        /// </summary>
        public UnitManageRecipe(RecipeType recipeType, string unitFilePath, byte[] pcFileData)
        {
            this._recipeType = recipeType;
            this._unitFilePath = unitFilePath;
            this._pcFileData = pcFileData;
            this._isConfig = true;
        }

        public RecipeType RecipeType
        {
            get { return this._recipeType; }
        }

        public string UnitFilePath
        {
            get { return this._unitFilePath; }
        }

        public string PcFilePath
        {
            get { return this._pcFilePath; }
        }

        public byte[] PcFileData
        {
            get { return this._pcFileData; }
        }

        public bool IsConfig
        {
            get { return this._isConfig; }
        }
    }
}
