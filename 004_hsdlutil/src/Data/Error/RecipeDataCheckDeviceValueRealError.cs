using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// Row and column go to the base check error. The title is the format resource with arg1 in its
    /// placeholder.
    /// </summary>
    public class RecipeDataCheckDeviceValueRealError : RecipeDataCheckError
    {
        private const ushort CLASS_CODE = 0x1500;

        public RecipeDataCheckDeviceValueRealError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
            // The title is assigned after the base constructor runs, so it replaces whatever title
            // the base set.
            _errorTitle = string.Format(Properties.Resources.RecipeDataCheckDeviceValueRealErrorMessageFormat, arg1);
        }
    }
}
