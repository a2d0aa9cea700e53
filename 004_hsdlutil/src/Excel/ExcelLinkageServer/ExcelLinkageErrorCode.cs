/*
 * Error code for the Excel add-in: the GUI icon starts as None, screen ID and unique code are
 * zero, the library ID is fixed at 2, and the function ID and unique code come from the caller;
 * SetGuiIconID can change the icon afterwards.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// Excelアドイン 用エラーコードクラス
    /// </summary>
    public class ExcelLinkageErrorCode : AppErrorCode
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_libraryFunctionId">出力ポイントの関数ID</param>
        /// <param name="_libraryUniqueCode">一意のコード</param>
        public ExcelLinkageErrorCode(UInt16 _libraryFunctionId, UInt16 _libraryUniqueCode)
        {
            _guiIconId = (UInt16)GuiIconIdType.None;
            _guiScreenId = 0;			//Excelアドインは画面毎の制御を行わない
            _guiUniqueCode = 0;			//なぜなら常にExcelに制御が委ねられるから

            _libraryId = 2;		//Excelアドインのライブラリ番号を使用
            this._libraryFunctionId = _libraryFunctionId;
            this._libraryUniqueCode = _libraryUniqueCode;
        }

        /// <summary>
        /// アイコン種別を指定をする。
        /// </summary>
        /// <param name="guiIconId">アイコン種別</param>
        public void SetGuiIconID(GuiIconIdType guiIconId)
        {
            // Stores the enum as its UInt16 value, matching the field's type.
            _guiIconId = (UInt16)guiIconId;
        }
    }
}
