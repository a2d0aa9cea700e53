using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベルコメント取込プロジェクト未指定エラークラスの定義
    /// </summary>
    public class LabelRelationImportCommentProjectNoneError : CtrlError
    {
        /// <summary>
        /// CLASS画面番号
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面識別(HSDLUtilファイル依存)</param>
        /// <param name="guiUniqueCode">GUI画面一意コード(HSDLUtil.dllファイル非依存)</param>
        public LabelRelationImportCommentProjectNoneError(ushort guiScreenId
                                                        , ushort guiUniqueCode
                                                        )
                 : base(GuiIconIdType.Error
                      , guiScreenId
                      , guiUniqueCode
                      , Resources.LabelRelationImportCommentProjectNoneErrorMessage
                      )
        {
        }
    }
}
