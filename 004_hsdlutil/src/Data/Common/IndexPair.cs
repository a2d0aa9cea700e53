namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// ブレーク条件のインデックス構造体
    /// </summary>
    /// <remarks>ブレークTr取得用インデックス</remarks>
    internal struct IndexPair
    {
        /// <summary>
        /// ブレークリストのインデックス
        /// </summary>
        public int iReportIndex;

        /// <summary>
        /// ブレークリストのブレーク条件リストのインデックス
        /// </summary>
        public int iLayoutIndex;

       /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_iReportIndex"></param>
        /// <param name="_iLayoutIndex"></param>
        public IndexPair(int _iReportIndex, int _iLayoutIndex)
        {
            // As a struct, a default IndexPair is (0, 0), which is also a valid first entry, so an
            // unset pair cannot be told apart from it.
            iReportIndex = _iReportIndex;
            iLayoutIndex = _iLayoutIndex;
        }
    }
}
