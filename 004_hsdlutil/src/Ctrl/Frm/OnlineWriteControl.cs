using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// Control使用検出フォームのControl保持クラス
	/// </summary>
	public class OnlineWriteControl
	{
		// Controlオブジェクト
		private Control controlObject;
		// レシピ配列の配列番号
		private int recipeIndex;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ct">Controlオブジェクト</param>
		/// <param name="recipesindex">レシピ配列の配列番号</param>
		public OnlineWriteControl(
			Control ct, 
			int recipesindex)
		{
			// Neither argument is checked, so a null Control or a negative or out-of-range index
			// is stored as given.
			controlObject = ct;
			recipeIndex = recipesindex;
		}

		/// <summary>
		/// Controlオブジェクト
		/// </summary>
		public Control ControlObject
		{
			// Both properties are writable, so the pairing can be changed after construction.
			set
			{
				controlObject = value;
			}
			get
			{
				return controlObject;
			}
		}

		/// <summary>
		/// レシピ配列の配列番号
		/// </summary>
		public int RecipeIndex
		{
			set
			{
				recipeIndex = value;
			}
			get
			{
				return recipeIndex;
			}
		}
	}
}
