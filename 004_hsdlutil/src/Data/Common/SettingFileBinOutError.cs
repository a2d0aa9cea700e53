namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 生成ファイルアウトプットエラー用クラス
    /// </summary>
    internal class SettingFileBinOutError : AppError
    {
        /// <summary>
        /// コード領域 
        /// </summary>
        private const ushort CLASS_CODE = 7171;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">「１．エラーコード一覧」参照</param>
        /// <param name="errorTitle">エラー時の表題。</param>
        public SettingFileBinOutError(AppErrorCode errorCode, string errorTitle)
            : base(errorCode, errorTitle)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">「１．エラーコード一覧」参照</param>
        /// <param name="errorTitle">エラー時の表題。</param>
        /// <param name="errorDetail">エラー時の詳細。</param>
        /// <param name="errorMeasure">エラー時の、対処方法。(エラー発生時に実行すべきアクション</param>
        public SettingFileBinOutError(AppErrorCode errorCode, string errorTitle, string errorDetail, string errorMeasure)
            : base(errorCode, errorTitle, errorDetail, errorMeasure)
        { }
    }
}
