using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// レシピ開封エラーフォーム
	/// </summary>
	public partial class RecipeOpenErrorForm : DialogForm
	{
		/// <summary>定数 :クラスコード</summary>
		private const UInt16 CLASS_CODE = 0x0300;

		/// <summary>
		/// RecipeOpenErrorFormのコンストラクタ
		/// </summary>
		public RecipeOpenErrorForm()
		{
			// フォーム初期化
			InitializeComponent();
		}

		/// <summary>フォームのロードイベント</summary>
		/// <param name="sender">上位コントロールのクラス</param>
		/// <param name="e">イベント引数</param>
		private void RecipeOpenErrorForm_Load(object sender, System.EventArgs e)
		{
			// 表題
			this.lblRecipeOpenErrorTitle.Text = String.Format(Resources.RecipeOpenErrorFormTitleFormat, _recipeCheckErrorList.Count);
		}

		/// <summary>AppError一覧</summary>
		private List<AppError> _recipeCheckErrorList = new List<AppError>();
		/// <summary>
		/// エラーリストのセッター
		/// </summary>
		public List<AppError> RecipeCheckErrorList
		{ set { this._recipeCheckErrorList = value; } }

		/// <summary>
		/// 「詳細ボタン」クリック
		/// </summary>
		/// <param name="sender">上位コントロールのクラス</param>
		/// <param name="e">イベント引数</param>
		private void btnDetail_Click(object sender, EventArgs e)
		{
			// The detail dialog is modal and disposed once it closes, and its result is ignored,
			// so this form stays open afterwards. Set RecipeCheckErrorList before showing this
			// form, because the title count is read at load.
			using (RecipeOpenErrorDetailForm dialog = new RecipeOpenErrorDetailForm())
			{
				// AppError一覧
				dialog.RecipeCheckErrorList = this._recipeCheckErrorList;

				// フォーム呼出
				dialog.ShowDialog();
			}
		}
	}
}
