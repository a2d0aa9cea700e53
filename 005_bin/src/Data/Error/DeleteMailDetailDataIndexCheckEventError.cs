/*
 * Builds its title from a resource format with the item name inserted, passing null as the base
 * text; a null item name formats as empty text.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class DeleteMailDetailDataIndexCheckEventError : DataManagerError
    {
		private const UInt16 CLASS_CODE = 0x1500;

		public DeleteMailDetailDataIndexCheckEventError(AppErrorCode _errorCode, String itemName) :
														base(_errorCode, null)
		{
			_errorTitle = String.Format(Resources.DeleteMailDetailDataIndexCheckEventErrorMessageFormat, itemName);

		}
	}
}
