/*
 * Bundles a Windows Forms control with a recipe index so the two travel as one value; the
 * constructor stores both as given, and the read-write properties can replace either later, with
 * no check on a null control or on the index range.
 */
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// オンライン取り込み処理の実行に必要な情報を保持するクラスです。
    /// </summary>
    public class OnlineUploadControl
    {
        private Control controlObject;
        private int recipeIndex;
        /// <summary>
        /// コンストラクタです。
        /// <para>フィールドの初期化を行います。</para>
        /// </summary>
        public OnlineUploadControl(Control ct, int recipesindex)
        {
            controlObject = ct;
            recipeIndex = recipesindex;
        }
        /// <summary>
        /// パネルオブジェクト 
        /// </summary>
        public Control ControlObject
        {
            get { return controlObject; }
            set { controlObject = value; }
        }
        /// <summary>
        /// レシピインデックスを取得、設定します。
        /// </summary>
        public int RecipeIndex
        {
            get { return recipeIndex; }
            set { recipeIndex = value; }
        }
    }
}
