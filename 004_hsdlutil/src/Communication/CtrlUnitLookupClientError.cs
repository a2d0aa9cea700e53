using GalleRex.HsDataLoggerUnit;

namespace GalleRex.QD81DL96.HSDLUtil.Communication
{
    /// <summary>
    /// Ethernetユニットサーチクライアントエラークラス
    /// </summary>
    internal class CtrlUnitLookupClientError :AppError
    {

        /// <summary>
        /// 制御クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x00;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="guiScreenId"></param>
        /// <param name="guiUniqueCode"></param>
        public CtrlUnitLookupClientError( UnitLookupClientException ex,
                                          ushort                    guiScreenId,
                                          ushort                    guiUniqueCode ) :
            base( new AppErrorCode( 2,
                                    guiScreenId,
                                    guiUniqueCode,
                                    ex.ErrorInfo.LibraryId,
                                    ex.ErrorInfo.LibraryFunctionId,
                                    ex.ErrorInfo.LibraryUniqueCode),
                  ex.Message )
        {

        }
    }
}
