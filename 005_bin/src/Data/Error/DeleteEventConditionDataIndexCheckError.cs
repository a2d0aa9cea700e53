/*
 * Error for the event condition index check on delete. The base gets a null message, and the title
 * is then filled from a localized format string with the item name.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class DeleteEventConditionDataIndexCheckError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 0x1500;

        public DeleteEventConditionDataIndexCheckError(AppErrorCode _errorCode, string itemName) : base(_errorCode, null)
        {
            _errorTitle = string.Format(Properties.Resources.DeleteEventConditionDataIndexCheckErrorMessageFormat, itemName);
        }
    }
}
