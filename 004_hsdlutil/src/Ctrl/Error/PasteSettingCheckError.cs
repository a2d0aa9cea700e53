/// @file PasteSettingCheckError.cs
/// @brief PasteSettingCheckErrorNX̒`t@CłB
/// @date 2018/09/21


using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// @breif \tG[
    class PasteSettingCheckError : DataManagerError
    {
        private const ushort CLASS_CODE = 0x15FF;

        private int row = 0;
        private int col = 0;

        /// @brief RXgN^
        /// @param e\bZ[W
        /// @param Ԗe[u̍s
        /// @param Ԗe[u̗
        public PasteSettingCheckError(string text, int row, int col, AppErrorCode _errorCode)
            : base(_errorCode,text)
        {
            // Row and col are only stored here for callers to read back through Row and Col; the
            // message text and error code go to the base class.
            this.row = row;
            this.col = col;
        }

        /// @ NyC[^
        /// @ NyC[^ɑ΂Ԗe[u̍sgpܖĂB
        /// @return PasteSettingCheckError̎Ԗe[u̍s
        public int Row
        {
            get
            {
                return this.row;
            }
        }

        /// @ NyC[^
        /// @ NyC[^ɑ΂Ԗe[u̗gpܖĂB
        /// @return PasteSettingCheckError̎Ԗe[u̗
        public int Col
        {
            get
            {
                return this.col;
            }
        }
    }
}
