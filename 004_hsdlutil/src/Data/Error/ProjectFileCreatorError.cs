/*
 * Error type based on DataManagerError that pairs the supplied error code with the project-file
 * creator message resource.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    class ProjectFileCreatorError : DataManagerError
    {
        const UInt16 CLASS_CODE = 0x15FD;


        public ProjectFileCreatorError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ProjectFileCreatorErrorMessage)
        { }
    }
}
