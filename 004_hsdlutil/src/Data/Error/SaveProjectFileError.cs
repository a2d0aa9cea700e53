using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    //■No.8160対応頻度15要望094
    /// <summary>
    /// プロジェクトファイル保存エラー
    /// 保存対象の工程ファイルに長名出力データがあるが、長名出力指定がされていない
    /// </summary>
    class SaveProjectFileError : Common.DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const System.UInt16 CLASS_CODE = 0x15FE;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
		public SaveProjectFileError(AppErrorCode _errorCode)
            : base(_errorCode, GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveProjectFileErrorMessage)
        {
        }
    }
}
