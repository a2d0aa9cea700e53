using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// Control paired with its recipe index
    /// </summary>
    public class OnlineDownloadControl
    {
        #region Field
        private Control controlObject;
        private int recipeIndex;
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ct">control</param>
        /// <param name="recipesindex">recipe index</param>
        public OnlineDownloadControl(Control ct, int recipesindex)
        {
            // No null check is made, so ControlObject can return null.
            controlObject = ct;
            // The index is not range-checked here; any int, including negatives, is kept as given.
            recipeIndex = recipesindex;
        }
        #endregion constructor

        #region Property
        /// <summary>
        /// control
        /// </summary>
        public Control ControlObject
        {
            get { return controlObject; }
            // Both properties stay writable after construction, so callers can re-pair control and
            // index.
            set { controlObject = value; }
        }

        /// <summary>
        /// recipe index
        /// </summary>
        public int RecipeIndex
        {
            get { return recipeIndex; }
            set { recipeIndex = value; }
        }
        #endregion
    }
}
