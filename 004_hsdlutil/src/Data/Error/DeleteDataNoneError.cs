/// @file DeleteDataNoneError.cs
/// @brief Definition file of the DeleteDataNoneError class.
/// @date 2018/09/21

using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// @brief Error raised when there is no data to delete
	public class DeleteDataNoneError : CtrlError
	{
		/// <summary>
		/// 0x1500 is the same class code used by the other error classes here. The message is fixed
		/// text with no item name.
		/// </summary>
		private	const ushort CLASS_CODE = 0x1500;
		
		/// @brief RXgN^
		/// @param GUIID
		/// @param GUI
		public DeleteDataNoneError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.DeleteDataNoneErrorMessage)
		{
		}
	}
}
