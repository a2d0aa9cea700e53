using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
	/// <summary>
	/// コマンドパラメータ
	/// </summary>
	public class CommandParameter
	{
		/// <summary>エクセルファイル名</summary>
		public String excelFileName = "";
		/// <summary>単一テンプレートレシピの最大サイズ</summary>
		public long maxTemplateSize;
	}
}
