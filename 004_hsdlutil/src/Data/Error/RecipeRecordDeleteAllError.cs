/// @file RecipeRecordDeleteAllError.cs
/// @brief RecipeRecordDeleteAllErrorNX̒`t@CłB
/// @date 2018/09/21

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// @brief ݒt@Cꊇ폜̓o[R[õG[NX
	public class RecipeRecordDeleteAllError : CtrlError
	{
		/// <summary>
		/// Class code 0x1500 is the same value that every error class in this namespace declares.
		/// </summary>
		private	const ushort CLASS_CODE = 0x1500;
		
		/// @brief RXgN^B
		/// @param GUIID
		/// @param GUI
		public RecipeRecordDeleteAllError(ushort guiScreenId, ushort guiUniqueCode)
			: base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.RecipeRecordDeleteAllErrorMessage)
		{
		}
	}
}
