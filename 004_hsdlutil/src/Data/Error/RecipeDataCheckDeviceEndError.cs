/// @file RecipeDataCheckDeviceEndError.cs
/// @brief RecipeDataCheckDeviceEndErrorNX̒`t@CłB
/// @date 2018/09/21

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// @brief ݒt@Cóf[^`FbNG[̃f[^ʂŎIXEF[uG[NX
	public class RecipeDataCheckDeviceEndError : RecipeDataCheckError
	{
		private	const ushort CLASS_CODE = 0x1500;
		
		/// @brief RXgN^
		/// @param GUIID
		/// @param GUI
		/// @param s
		/// @param
		/// @param P
		public RecipeDataCheckDeviceEndError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
			: base(guiScreenId, guiUniqueCode, row, col)
		{
			// The title is the resource format with arg1 in its first placeholder; row and col go
			// unchanged to the base class.
			_errorTitle = string.Format(Resources.RecipeDataCheckDeviceEndErrorMessageFormat, arg1);
		}
	}
}
