/// @file OpenRecipeFileFormatCheckDataCountMaxBlockError.cs
/// @brief OpenRecipeFileFormatCheckDataCountMaxBlockErrorNX̒`t@CłB
/// @date 2018/09/21

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
	/// @brief ݒt@Cǉ`FbNG[̃u[NTÄвń̽ߑSẴVbgĨG[NX
	public class OpenRecipeFileFormatCheckDataCountMaxBlockError : OpenRecipeFileFormatCheckError
	{
		/// <summary>
		/// Private to this class, so derived or calling code cannot read it.
		/// </summary>
		private	const ushort CLASS_CODE = 0x1500;
		
		/// @brief RXgN^
		public OpenRecipeFileFormatCheckDataCountMaxBlockError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
			: base(guiScreenId, guiUniqueCode, row, col)
		{
			// The base constructor runs first with the screen id, unique code, row and column;
			// only then is the inherited _errorTitle overwritten, with arg1 filling the resource
			// format's first placeholder.
			_errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckDataCountMaxBlockErrorMessageFormat, arg1);
		}
	}
}
