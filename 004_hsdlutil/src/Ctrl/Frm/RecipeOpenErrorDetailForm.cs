/*
 * Shows a dialog that lists recipe-open errors in a read-only grid and puts the error count in the
 * title label. The caller assigns RecipeCheckErrorList before the form loads. The Load handler
 * then sizes the grid to its fixed rows plus one row per error. Each row gets a sequence number, a
 * 1-based row and column position when the error carries one, and the error title. The close
 * button closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// レシピ選択エラー詳細フォーム
    /// </summary>
    public class RecipeOpenErrorDetailForm : DialogForm
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x0300;

        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private Button btnClose;

        /// <summary>
        /// タイトルラベル
        /// </summary>
        private Label lblRecipeOpenErrorDetailTitle;

        /// <summary>
        /// カスタムグリッド
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdErrorList;

        /// <summary>
        /// レシピ選択エラー一覧
        /// </summary>
        private List<AppError> _recipeCheckErrorList = new List<AppError>();

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecipeOpenErrorDetailForm));
            this.btnClose = new Button();
            this.lblRecipeOpenErrorDetailTitle = new Label();
            this.grdErrorList = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            ((ISupportInitialize)(this.grdErrorList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblRecipeOpenErrorDetailTitle
            // 
            resources.ApplyResources(this.lblRecipeOpenErrorDetailTitle, "lblRecipeOpenErrorDetailTitle");
            this.lblRecipeOpenErrorDetailTitle.Name = "lblRecipeOpenErrorDetailTitle";
            // 
            // grdErrorList
            // 
            this.grdErrorList.AllowDragging = AllowDraggingEnum.None;
            this.grdErrorList.AllowEditing = false;
            this.grdErrorList.AllowMerging = AllowMergingEnum.Custom;
            this.grdErrorList.AllowSorting = AllowSortingEnum.None;
            resources.ApplyResources(this.grdErrorList, "grdErrorList");
            this.grdErrorList.BackColor = System.Drawing.Color.AliceBlue;
            this.grdErrorList.ExtendLastCol = true;
            this.grdErrorList.FocusRect = FocusRectEnum.None;
            this.grdErrorList.HighLight = HighLightEnum.Never;
            this.grdErrorList.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdErrorList.Name = "grdErrorList";
            this.grdErrorList.Rows.Count = 17;
            this.grdErrorList.Rows.DefaultSize = 16;
            this.grdErrorList.ScrollBars = ScrollBars.Vertical;
            this.grdErrorList.SelectedCols = ((List<int>)(resources.GetObject("grdErrorList.SelectedCols")));
            this.grdErrorList.SelectedRows = ((List<int>)(resources.GetObject("grdErrorList.SelectedRows")));
            this.grdErrorList.ShowSort = false;
            this.grdErrorList.StyleInfo = resources.GetString("grdErrorList.StyleInfo");
            // 
            // RecipeOpenErrorDetailForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdErrorList);
            this.Controls.Add(this.lblRecipeOpenErrorDetailTitle);
            this.Controls.Add(this.btnClose);
            this.DialogCancelButton = this.btnClose;
            this.MinimizeBox = false;
            this.Name = "RecipeOpenErrorDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Load += new EventHandler(this.RecipeOpenErrorDetailForm_Load);
            ((ISupportInitialize)(this.grdErrorList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public RecipeOpenErrorDetailForm()
        {
            InitializeComponent();
            // Scrolls the grid back to its top-left cell once designer setup has applied its
            // settings.
            this.grdErrorList.ScrollPosition = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// フォームのロード時
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void RecipeOpenErrorDetailForm_Load(object sender, EventArgs e)
        {
            // エラー総数
            this.lblRecipeOpenErrorDetailTitle.Text = string.Format(Resources.RecipeOpenErrorDetailFormTitleFormat, this._recipeCheckErrorList.Count);
            // 行設定
            this.grdErrorList.Rows.Count = grdErrorList.Rows.Fixed + this._recipeCheckErrorList.Count;

            // Data rows start after the fixed header rows; for example, with one fixed row and
            // three errors, Rows.Count becomes 4 and the errors fill grid rows 1 to 3.
            for (int row = 0; row < this._recipeCheckErrorList.Count; row++)
            {
                int gridRow = this.grdErrorList.Rows.Fixed + row;
                // The "-" placeholders stay for errors that are not format-check errors, and for
                // positions that are negative.
                string rowNo = "-";
                string colNo = "-";

                if (this._recipeCheckErrorList[row] is OpenRecipeFileFormatCheckError)
                {
                    // 行番号
                    OpenRecipeFileFormatCheckError openRecipeError = (OpenRecipeFileFormatCheckError)this._recipeCheckErrorList[row];
                    // A negative Row means the error has no row position; stored positions are
                    // 0-based, so Row 0 is shown as "1".
                    if (0 <= openRecipeError.Row)
                    {
                        rowNo = (openRecipeError.Row + 1).ToString();
                    }
                    // 列番号
                    if (0 <= openRecipeError.Col)
                    {
                        // The column follows the same rule: a negative value means none, and
                        // 0-based values are shown plus one.
                        colNo = (openRecipeError.Col + 1).ToString();
                    }
                }

                // 番号
                this.grdErrorList[gridRow, 0] = (row + 1).ToString();
                // 行番号
                this.grdErrorList[gridRow, 1] = rowNo;
                // 列番号
                this.grdErrorList[gridRow, 2] = colNo;
                // エラー名詳細
                this.grdErrorList[gridRow, 3] = this._recipeCheckErrorList[row].ErrorTitle;
            }
        }

        /// <summary>
        /// レシピ選択エラー一覧をセットする
        /// </summary>
        public List<AppError> RecipeCheckErrorList
        {
            // Stores the caller's list reference. It must be set before the form loads and must
            // not be null, since Load reads its Count. Setting it after Load does not refresh the
            // grid.
            set
            {
                this._recipeCheckErrorList = value;
            }
        }
    }
}
