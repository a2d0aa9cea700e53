using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベル・関連ファイル自動生成（ユーザー認証信号割付でGD2）エラー
    /// </summary>
    public class LabelRelationUserAuthenticationGd2Error : CtrlError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const System.UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        public LabelRelationUserAuthenticationGd2Error(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GalleRex.QD81DL96.HSDLUtil.GuiIconIdType.Error, guiScreenId, guiUniqueCode, GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationUserAuthenticationGd2ErrorMessage)
        {
        }
    }
}
