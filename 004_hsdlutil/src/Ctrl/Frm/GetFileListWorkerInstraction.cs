using GalleRex.HsDataLoggerUnit;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    //======================ログフォルダファイルリスト取得定義===========================================//
    /// <summary>
    /// ログフォルダファイルリスト取得処理インストラクション
    /// </summary>
    public struct GetFileListWorkerInstraction
    {
        /// <summary>
        /// 取得対象フォルダ絶対パス
        /// </summary>
        public string strPath;
    }

    /// <summary>
    /// ログフォルダファイルリスト取得処理リザルト保存構造体
    /// </summary>
    public struct GetFileListWorkerResult
    {
        // RequestError発生
        public bool bError;
        // Apリクエストエラー
        public AppError apError;
        // UnitManageClient例外エラー
        public UnitManageClientException unitManageClientException;
        // 取得ディレクトリ内ファイル情報
        public UnitFileInfo[] unitFileInfo;
        // モデル名検査エラーフラグ
        public bool bModelNameCheckError;
    }
}
