/*
 * Extends the base flex grid with selection handling for editing. SelectedRowList reads the
 * current selection as a list of visible row indices. When set, it reselects the span from the
 * list's first to last entry across the non-fixed columns without forcing a scroll. SelectionInfo
 * turns the selection into copy and paste target lists, skipping hidden rows, hidden columns and
 * button columns, and the paste targets run on to the grid's end.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// 編集可能グリッドクラス
    /// </summary>
    public class CustomEditableFlexGrid : CustomFlexGrid
    {
        /// <summary>
        /// デザイナで使用
        /// </summary>
        private System.ComponentModel.IContainer components;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomEditableFlexGrid()
		{
			// Designer setup applies the resources and sets the default row height to 15.
			InitializeComponent();
		}
		#endregion

        #region プロパティ

        /// <summary>
		/// 表示されている選択された行のリスト
		/// </summary>
		public override List<int> SelectedRowList
		{
			get
			{
				// Rows from r1 to r2 are kept only if in range and visible; e.g. selection 2..5
				// with row 4 hidden gives [2, 3, 5].
				List<int> retList = new List<int>();
				for(int row = this.Selection.r1; row <= this.Selection.r2; row++)
				{
					if(row >= 0 && row < this.Rows.Count && this.Rows[row].Visible == true)
					{
						retList.Add(row);
					}
				}
				return retList;
			}
			set
			{
				this.Redraw = false;
				try
				{
					// Only the first and last entries are used, so the whole span between them is
					// selected; an empty list leaves the selection unchanged.
					List<int> selRowList = value;
					// 選択された行IDリストがある場合
					if(selRowList.Count > 0)
					{
						int selBeginRow = selRowList[0];
						int selEndRow = selRowList[selRowList.Count - 1];
						// The end row is clamped to the last grid row, e.g. [3, 12] on a 10-row
						// grid selects rows 3 to 9.
						if(selEndRow >= this.Rows.Count){selEndRow = this.Rows.Count - 1;}
						bool tmpRedraw = this.Redraw;
						this.Redraw = false;
						try
						{	// Selectメソッドで反映
							this.Select(selEndRow, 0);// 先に終端行を選択しておかないと、先に始端行を設定したときに強制的にスクロールされる
							this.Select(selBeginRow, 0);
							this.Select(selBeginRow, this.Cols.Fixed, selEndRow, this.Cols.Count - 1, false);// 引数にshow:falseを指定しないと上記行を選択した時に強制的にスクロールされる
						}
						finally
						{
							this.Redraw = tmpRedraw;
						}
					}
				}
				finally
				{
					// Redraw is turned on here whatever its value was before the setter ran.
					this.Redraw = true;
				}
			}
		}

		/// <summary>
		/// 選択情報管理
		/// </summary>
        public FlexGridSelectionInfo SelectionInfo
        {
            get
            {
                FlexGridSelectionInfo fgSelInfo = new FlexGridSelectionInfo();
                int selBeginColNo = this.Selection.c1;// 現在選択されている先頭列NO
                int selBeginRow = this.Selection.r1;// 現在選択されている先頭行NO
                int selColCnt = this.Selection.c2 - this.Selection.c1 + 1;// 現在選択されている列数
                int selRowCnt = this.Selection.r2 - this.Selection.r1 + 1;// 現在選択されている行数
                List<int> copyColList = new List<int>();// コピー対象のカラムIDリスト
                List<int> copyRowList = new List<int>();// コピー対象の行IDリスト
                List<int> pasteColList = new List<int>();// ペースト対象のカラムIDリスト
                List<int> pasteRowList = new List<int>();// ペースト対象の行IDリスト
                // 選択行のループ
                for(int selRow = 0; selRow < this.Rows.Count - selBeginRow; selRow++)
                {
                    int actualRow = selBeginRow + selRow;
                    if(this.Rows[actualRow].Visible == true)//表示行の場合
                    {
                        if(selRow < selRowCnt){copyRowList.Add(actualRow);}// コピー対象の行IDリストに追加
                        pasteRowList.Add(actualRow);// ペースト対象の行IDリストに追加
                    }
                }
                // 選択列のループ
                for(int selCol = 0; selCol < this.Cols.Count - selBeginColNo; selCol++)
                {
                    int actualCol = selBeginColNo + selCol;
                    // 表示列かつボタン列以外の場合
                    if(this.Cols[actualCol].Visible == true && this.Cols[actualCol].ComboList != GridColComboLisButtonText)
                    {
                        if(selCol < selColCnt){copyColList.Add(actualCol);}// コピー対象のカラムIDリストに追加
                        pasteColList.Add(actualCol);// ペースト対象のカラムIDリストに追加
                    }
                }
                // 取得したリストをセット
                fgSelInfo.SelRowList.AddRange(copyRowList);
                fgSelInfo.SelColList.AddRange(copyColList);
                fgSelInfo.PasteRowList.AddRange(pasteRowList);
                fgSelInfo.PasteColList.AddRange(pasteColList);
                return fgSelInfo;
            }
        }

		#endregion

        #region 内部メソッド定義

        #region オーバーライドメソッド

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomEditableFlexGrid));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.Rows.DefaultSize = 15;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
		}
        #endregion
        #endregion
    }
}
