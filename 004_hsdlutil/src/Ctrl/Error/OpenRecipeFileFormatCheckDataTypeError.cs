/// @file OpenRecipeFileFormatCheckDataTypeError.cs
/// @brief OpenRecipeFileFormatCheckDataTypeErrorNX̒`t@CłB
/// @date 2018/09/21

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
	/// @brief ݒt@CJǉ`FbNG[̃f[^ʂŎIXEF[uG[NX
	public class OpenRecipeFileFormatCheckDataTypeError : OpenRecipeFileFormatCheckError
	{
		/// <summary>
		/// Same constant as the other recipe-format errors, kept private to this class.
		/// </summary>
		private	const ushort CLASS_CODE = 0x1500;
		
		/// @brief RXgN^
		public OpenRecipeFileFormatCheckDataTypeError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1, string arg2)
			: base(guiScreenId, guiUniqueCode, row, col)
		{
			// arg1 and arg2 go to format slots 0 and 1 of the resource string; string.Format
			// throws FormatException if the format names a slot beyond 1.
			_errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckDataTypeErrorMessageFormat, arg1, arg2);
		}
	}
}
