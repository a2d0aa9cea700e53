/*
 * ListView that enforces a minimum width per column. Callers fill ColumnMinWidthList by column
 * index. When a column is resized below its entry, its width is pushed back up before the normal
 * resize handling runs. The rest is designer-style setup that applies resources and turns on item
 * tooltips.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// カスタムリストビューコントロール
    /// </summary>
    public class CustomListView : ListView
    {
        /// <summary>
        /// disposeが必要なオブジェクトを統合するための入れ物
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// カラムの最小幅リストを取得
        /// </summary>
        public List<Int32> ColumnMinWidthList
        {
            get
            {
                return this._columnMinWidthList;
            }
        }
        /// <summary>
        /// Entry i is the minimum for column i, and columns past the end of the list have no
        /// minimum. The list object itself never changes; callers edit its contents.
        /// </summary>
        private List<Int32> _columnMinWidthList = new List<Int32>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomListView()
        {
            InitializeComponent();

        }

        /// <summary>
        /// カスタムリストビューコントロールのコンストラクタ
        /// </summary>
        /// <param name="container">container</param>
        public CustomListView(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        /// <summary>
        /// カラム幅の変更後に呼び出されます
        /// （列のサイズが変更されたときに発生)
        /// </summary>
        /// <param name="e">ColumnWidthChangedEventArgs</param>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            if (e.ColumnIndex < this._columnMinWidthList.Count &&
                this.Columns[e.ColumnIndex].Width < this._columnMinWidthList[e.ColumnIndex])
            {
                // Example: minimum 40, user drags to 25, width becomes 40. If this assignment
                // raises the event again, the width then equals the minimum, so no further
                // reassignment happens.
                this.Columns[e.ColumnIndex].Width = this._columnMinWidthList[e.ColumnIndex];
            }

            base.OnColumnWidthChanged(e);
        }

        /// <summary>
        /// disposeされるコンポーネント
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ユーザーコード

        /// <summary>
        /// リストビューの配置とプロパティ
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomListView));
            this.SuspendLayout();
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.ShowItemToolTips = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
