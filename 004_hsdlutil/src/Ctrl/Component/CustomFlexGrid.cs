/*
 * Extends the C1FlexGrid control with enable/disable handling, combo value conversion, selection
 * helpers, column sizing and tooltips for text that does not fit. Disabling the grid greys the
 * fixed headers, moves every scrollable cell value into backupData and blanks the cells. Enabling
 * writes those values back, and while the grid is disabled GetValue and SetValue read and write
 * the backup instead of the cells. Per-cell enable state is carried by the named "Disabled" cell
 * style, which BeforeEdit checks in order to refuse edits. The resize handlers rebalance columns
 * whose ComboList is "..." and spread window growth across the ExtentColList columns;
 * OnOwnerDrawCell records image widths so that MouseMove can tell whether a cell's text is cut
 * off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using System.Resources;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component {
    /// <summary>
    /// FlexGridのカスタムコンポーネント
    /// </summary>
    public class CustomFlexGrid : C1.Win.C1FlexGrid.C1FlexGrid {
        #region 定数定義
        /// <summary>
        /// アプリケーション特有のクラスコード（調査中）
        /// </summary>
        private const UInt16 CLASS_CODE = 0x0200;

        /// <summary>
        /// ToolTip領域調整幅（TreeのLevel毎の幅→Level+1(件数をカウントしない行）×幅※ネスト調査中）
        /// </summary>
        private const int TOOLTIP_ADJUST_TREE_LEVEL_WIDTH = 13;

        /// <summary>
        /// ToolTip領域調整幅（Checkbox幅）
        /// </summary>
        private const int TOOLTIP_ADJUST_CHECKBOX_WIDTH = 17;
        #endregion

        #region メンバ
        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so disposing it in Dispose also
        /// releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// セルのツールチップ（標準のセルにツールチップは現在なし）
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// ItemNameプロパティ
        /// </summary>
        protected String _itemName = null;
        /// <summary>
        /// グリッドのバックグラウンドカラー保存用変数（無効状態に切り替わりていきのみ更新）
        /// </summary>
        private Color backupBackColor;
        /// <summary>
        /// グリッドの一次保存データ保存用変数（無効状態に切り替わりていきのみ更新）
        /// </summary>
        private Object[,] backupData;
        /// <summary>
        /// 有効状態のCellStyle
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cellStyleEnabled;
        /// <summary>
        /// 無効状態のCellStyle
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cellStyleDisabled;
        /// <summary>
        /// ヘッダの有効状態のCellStyle
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle headerEnabledCellStyle;
        /// <summary>
        /// ヘッダの無効状態のCellStyle
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle headerDisabledCellStyle;
        /// <summary>
        /// 列のリサイズフラグリスト
        /// </summary>
        private List<Int32> extentColList = new List<Int32>();
        /// <summary>
        /// リサイズ時のウィンドウサイズ変化計算用ウィンドウサイズバックアップ領域
        /// </summary>
        private Size backupSize = new Size();
        /// <summary>
        /// Row and column last seen under the pointer by MouseMove; -1 means no cell yet, and
        /// AfterResizeColumn resets both to -1 so the next move measures again even over the same
        /// cell.
        /// </summary>
        private int _mouseMoveBackupRow = -1;
        private int _mouseMoveBackupCol = -1;
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit Dispose(true); the finalizer path passes
            // false and leaves it alone.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomFlexGrid));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this, "$this");
            this.Rows.DefaultSize = 17;
            this.StyleInfo = resources.GetString("$this.StyleInfo");
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomFlexGrid_MouseDown);
            this.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.CustomFlexGrid_LeaveEdit);
            this.EnabledChanged += new System.EventHandler(this.CustomGrid_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.CustomFlexGrid_SizeChanged);
            this.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.CustomFlexGrid_AfterResizeColumn);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CustomFlexGrid_MouseMove);
            this.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.CustomFlexGrid_BeforeEdit);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列のリサイズフラグリストのPublic用プロパティ
        /// </summary>
        public List<Int32> ExtentColList {
            set {
                // Stores the caller's list reference as is, so later changes to that list change
                // which columns SizeChanged widens; entries are column indexes.
                this.extentColList = value;
            }
        }

        /// <summary>
        /// コンストラクタ 
        /// 旧Ver.4.0J形式 初期化コードの変換でIContainerを使わないコンストラクタを作成できないので全部内容をこちらに記載
        /// </summary>
        public CustomFlexGrid() {
            // This constructor leaves the Enabled, Disabled and header style fields null, so
            // GetCellEnabled returns true for every cell created this way.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ 初期化コードの変換で空のコンストラクタを使用できないためIContainerを引数に取る形式
        /// </summary>
        public CustomFlexGrid(System.ComponentModel.IContainer container) {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add( this );
            // Registers with the designer container before InitializeComponent, so disposing the
            // container disposes the grid with its form.
            this.InitializeComponent();

            // スタイルの初期化
            this.cellStyleEnabled = this.Styles.Add("Enabled");
            // Styles are registered on the grid by name; GetCellEnabled recognises a disabled cell
            // by comparing against the name "Disabled", so these names must stay unique.
            this.cellStyleEnabled.BackColor = Color.White;
            this.cellStyleDisabled = this.Styles.Add("Disabled");
            this.cellStyleDisabled.BackColor = Color.LightGray;
            // Header styles change only the text colour, leaving fixed-cell backgrounds alone when
            // EnabledChanged switches between them.
            this.headerEnabledCellStyle = this.Styles.Add("HeaderEnabled");
            this.headerEnabledCellStyle.ForeColor = SystemColors.ControlText;
            this.headerDisabledCellStyle = this.Styles.Add("HeaderDisabled");
            this.headerDisabledCellStyle.ForeColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// 画面オープン時の各種処理を実行
        /// </summary>
        public void InitializeControl() {
            // Baseline for CustomFlexGrid_SizeChanged; until this runs the baseline is an empty
            // Size, so the first resize would spread the full width across the ExtentColList
            // columns.
            this.backupSize = this.Size;
        }

        #region Gridの個別制御用メソッド
        /// <summary>
        /// グリッド状態の切り替え（Cellの個別切り替え）
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="isEnabled">有効：true/無効：false</param>
        public void SetCellEnabled(Int32 row, Int32 col, bool isEnabled) {
            // Cell enable state lives only in the style; BeforeEdit reads it back through
            // GetCellEnabled to cancel edits on disabled cells.
            if (isEnabled) {
                this.SetCellStyle(row, col, this.cellStyleEnabled);
            }
            else {
                this.SetCellStyle(row, col, this.cellStyleDisabled);
            }
        }

        /// <summary>
        /// グリッドセルの有効無効取得
        /// </summary>
        /// <returns>true:有効 false:無効</returns>
        public bool GetCellEnabled(Int32 row, Int32 col) {
            // StyleがNothingの場合はTRUEを返す
            if (this.GetCellStyle(row, col) == null) {
                // Cells without an explicit style, including those never passed to SetCellEnabled,
                // count as enabled.
                return true;
            }
            // Styleが無効時のStyleでマッチするかチェック
            if (this.cellStyleDisabled != null && this.GetCellStyle(row, col).Name == this.cellStyleDisabled.Name) {
                // Matching by name means any style called "Disabled" counts as disabled, while
                // every other custom style counts as enabled.
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// グリッド有効状態変化Eventハンドラ
        /// </summary>
        private void CustomGrid_EnabledChanged(object sender, EventArgs e) {
            // Enabled already holds the new state when this event fires; the disable branch must
            // run before the enable branch so that backupData exists to read back.
            if (this.Enabled) {
                // ヘッダスタイル切り替え（固定列行の状態変更）
                for (int row = 0; row < this.Rows.Fixed; row++) {
                    // The first loop covers fixed rows across all columns and the second covers
                    // fixed columns down all rows, so the top-left corner cells are set twice.
                    for (int col = 0; col < this.Cols.Count; col++) {
                        this.SetCellStyle(row, col, this.headerEnabledCellStyle);
                    }
                }
                for (int col = 0; col < this.Cols.Fixed; col++) {
                    for (int row = 0; row < this.Rows.Count; row++) {
                        this.SetCellStyle(row, col, this.headerEnabledCellStyle);
                    }
                }

                // データ部分のスタイル復帰
                this.BackColor = this.backupBackColor;
                // backupData is indexed from the first scrollable cell: backup [r, c] maps to grid
                // cell [r + Rows.Fixed, c + Cols.Fixed].
                for (int row = 0; row < backupData.GetLength(0); row++) {
                    for (int col = 0; col < backupData.GetLength(1); col++) {
                        // Writes go through this class's indexer, so combo values saved in
                        // converted form pass through AppUtil.GetComboBoxInternalValue again on
                        // the way back.
                        int num_row = row + this.Rows.Fixed;
                        int num_col = col + this.Cols.Fixed;
                        // データ復帰
                        this[num_row, num_col] = backupData[row, col];
                    }
                }

                // Puts the cursor on the first scrollable cell, the reverse of the move to cell
                // 0,0 made when disabling.
                this.Row = this.Rows.Fixed;
                this.Col = this.Cols.Fixed;
            }
            else {
                // ヘッダスタイル切り替え（固定列行の状態変更）
                for (int row = 0; row < this.Rows.Fixed; row++) {
                    for (int col = 0; col < this.Cols.Count; col++) {
                        this.SetCellStyle(row, col, this.headerDisabledCellStyle);
                    }
                }
                for (int col = 0; col < this.Cols.Fixed; col++) {
                    for (int row = 0; row < this.Rows.Count; row++) {
                        this.SetCellStyle(row, col, this.headerDisabledCellStyle);
                    }
                }
                // データ部分スタイルの変更・退避
                this.backupBackColor = this.BackColor;
                // The current BackColor is saved first so the enable branch can restore it after
                // this grey replaces it.
                this.BackColor = SystemColors.ControlDark;

                // The array is sized to the scrollable area only; for example, 10 rows with 1
                // fixed and 5 columns with 1 fixed give a 9 by 4 array.
                this.backupData = new Object[
                    this.Rows.Count - this.Rows.Fixed,
                    this.Cols.Count - this.Cols.Fixed];
                for (int row = 0; row < this.backupData.GetLength(0); row++) {
                    for (int col = 0; col < this.backupData.GetLength(1); col++) {
                        // The value is read through this class's indexer, so columns marked with
                        // Int32.MinValue are stored already converted, and GetValue returns them
                        // unchanged while disabled.
                        int num_row = row + this.Rows.Fixed;
                        int num_col = col + this.Cols.Fixed;
                        // 値を退避
                        this.backupData[row, col] = this[num_row, num_col];

                        // コンボのキーを格納する際はnullを入れるとエラーとなるため、値があれば格納する
                        if (this.Cols[num_col].DataMap != null &&
                             this.Cols[num_col].DataMap is SortedList<Int32, String> &&
                             this.Cols[num_col].DataMap.Keys.Count > 0) {

                            // A column with an Int32-keyed SortedList map gets its lowest key,
                            // since SortedList keeps its keys in ascending order.
                            List<Int32> list = (((SortedList<Int32, String>)(this.Cols[num_col].DataMap)).Keys as IList<Int32>).ToList();
                            this[num_row, num_col] = list[0];
                        }
                        else if (this.Cols[num_col].DataMap != null &&
                             this.Cols[num_col].DataMap is SortedList<SByte, String> &&
                             this.Cols[num_col].DataMap.Keys.Count > 0) {

                            // SByte-keyed maps are handled the same way; any other column, with or
                            // without a map, is blanked with an empty string.
                            List<SByte> list = (((SortedList<SByte, String>)(this.Cols[num_col].DataMap)).Keys as IList<SByte>).ToList();
                            this[num_row, num_col] = list[0];
                        }
                        else {
                            this[num_row, num_col] = "";
                        }
                    }
                }

                // The cursor parks on the top-left fixed cell while the grid is disabled.
                this.Row = 0;
                this.Col = 0;
            }
        }

        /// <summary>
        /// 名称プロパティ
        /// </summary>
        public String ItemName
        {
            get { return this._itemName; }
            set { this._itemName = value; }

        }

        /// <summary>
        /// indexで文字列を取得するインデクサ
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>Grid(row,col)の値</returns>
        public new Object this[Int32 row, Int32 col]
        {
            // Declared with new, this indexer hides the base one: only references typed as
            // CustomFlexGrid get the conversion, and calls through a C1FlexGrid reference reach
            // base[row, col] unchanged.
            get {
                Object ret = base[row, col];
                // A DataMap containing Int32.MinValue marks a column whose stored ints are passed
                // through AppUtil.GetComboBoxSettingValue on read; null values are returned
                // without conversion.
                if (ret != null && this.Cols[col].DataMap != null && this.Cols[col].DataMap.Contains(Int32.MinValue)) {
                    ret = AppUtil.GetComboBoxSettingValue((Int32)ret);
                }
                return ret;
            }
            set {
                Object val = value;
                // Reverse of the getter: non-null values in marked columns go through
                // AppUtil.GetComboBoxInternalValue before storage, so a value that is read and
                // written back round-trips.
                if (val != null && this.Cols[col].DataMap != null && this.Cols[col].DataMap.Contains(Int32.MinValue)) {
                    val = AppUtil.GetComboBoxInternalValue((Int32)val);
                }
                base[row, col] = val;
            }
        }

        /// <summary>
        /// Grid(row,col)の値を取得する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>Grid(row,col)の値</returns>
        public Object GetValue(Int32 row, Int32 col)
        {
            // While disabled this returns null when no backup exists or when row or col points
            // into the fixed area.
            Object ret = null;

            if (this.Enabled) {
                ret = base[row, col];
            }
            else {
                if (this.backupData != null) {
                    // Example: with one fixed row and one fixed column, grid cell (3, 2) reads
                    // backupData[2, 1], while cell (0, 2) gives backupRow -1 and stays null.
                    Int32 backupRow = row - this.Rows.Fixed;
                    Int32 backupCol = col - this.Cols.Fixed;
                    if (backupRow >= 0 && backupCol >= 0) {
                        ret = this.backupData[backupRow, backupCol];
                    }
                }
            }

            // Dropdownのとき
            if (this.Enabled && ret != null && this.Cols[col].DataMap != null && this.Cols[col].DataMap.Contains(Int32.MinValue)) {
                ret = AppUtil.GetComboBoxSettingValue((int)ret);
            }

            return ret;
        }

        /// <summary>
        /// Grid(row,col)の値設定を行う
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="value">値</param>
        public void SetValue(Int32 row, Int32 col, Object value)
        {
            Object val = value;

            // Dropdownのとき内部値に戻す
            if (this.Cols[col].DataMap != null && this.Cols[col].DataMap.Contains(Int32.MinValue)) {
                val = AppUtil.GetComboBoxInternalValue((int)val);
            }

            if (this.Enabled) {
                base[row, col] = val;
            }
            else {
                if (this.backupData != null) {
                    Int32 backupRow = row - this.Rows.Fixed;
                    Int32 backupCol = col - this.Cols.Fixed;
                    if (backupRow >= 0 && backupCol >= 0) {
                        // The disabled path stores the caller's unconverted value, which matches
                        // the converted form backupData already holds; re-enabling writes it
                        // through the indexer, which converts it then.
                        this.backupData[backupRow, backupCol] = value;
                    }
                }
            }
        }

        /// <summary>
        /// 一番上の選択行getのみ（ExtendedとFreeSelectionは同じ処理）
        /// </summary>
        public Int32 SelectedTopRow
        {
            get
            {
                // In ListBox mode rows carry individual Selected flags, so the first flagged row
                // is returned, hidden rows included; -1 means none is flagged.
                if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                    for (int i = 0; i < this.Rows.Count; i++) {
                        if (this.Rows[i].Selected) {
                            return i;
                        }
                    }
                    return -1;
                }
                else {
                    return this.Selection.r1;
                }
            }
        }
        /// <summary>
        /// 複数行選択のgetとset
        /// </summary>
        public List<Int32> SelectedRows
        {
            set
            {
                // ListBox mode: each listed row is selected with Select(row, 0), then every row's
                // Selected flag is rewritten so that exactly the listed rows stay selected.
                if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                    // 個別に選択する必要がある
                    for (int i = 0; i < value.Count; i++) {
                        this.Select(value[i], 0);
                    }

                    // VisibleをFalseにするとSelectedプロパティがfalseになるため、
                    // visible制御に合わせてSelected設定を行う
                    for (int i = 0; i < this.Rows.Count; i++) {
                        // IndexOf scans the list once for each row, so cost grows with the row
                        // count times the list length.
                        if (value.IndexOf(i) != -1) {
                            this.Rows[i].Selected = true;
                        }
                        else {
                            this.Rows[i].Selected = false;
                        }
                    }
                }
                else {
                    // Other modes select one rectangle from the first to the last list entry as
                    // given, so gaps are filled; for example, [3, 7, 5] selects rows 3 to 5.
                    List<Int32> sel = value;
                    if (sel.Count > 0) {
                        int rst = sel[0];
                        int ren = sel[sel.Count - 1];
                        // Only the end row is clamped; for example, [2, 50] on a 20-row grid
                        // selects rows 2 to 19.
                        if (ren >= this.Rows.Count) {
                            ren = this.Rows.Count - 1;
                        }
                        // 列０〜Countで一括選択できる
                        if (this.Cols.Count > this.Cols.Fixed) {
                            // The rectangle spans every scrollable column; nothing is selected
                            // when the list is empty or the grid has only fixed columns.
                            this.Select(rst, this.Cols.Fixed, ren, this.Cols.Count - 1);
                        }
                    }
                }
            }
            get
            {
                if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                    // 個別に選択している状態を検索する
                    List<Int32> list = new List<Int32>();
                    // 見えているものは除いて取得
                    for (int i = 0; i < this.Rows.Count; i++) {
                        // Returns rows that are both selected and visible, in ascending index
                        // order.
                        if (this.Rows[i].Selected && this.Rows[i].Visible) {
                            list.Add(i);
                        }
                    }
                    return list;
                }
                else {
                    List<Int32> list = new List<Int32>();
                    // Walks r1 to r2 of the current selection and keeps the visible rows that fall
                    // inside the grid.
                    for (int i = this.Selection.r1; i <= this.Selection.r2; i++) {
                        if (i >= 0 && i < this.Rows.Count) {
                            // 見えているものは除いて取得
                            if (this.Rows[i].Visible) {
                                list.Add(i);
                            }
                        }
                    }
                    return list;
                }
            }
        }

        /// <summary>
        /// 複数列選択のgetとset
        /// </summary>
        public List<Int32> SelectedCols
        {
            set
            {
                if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                    // 個別に選択する必要がある
                    for (int i = 0; i < value.Count; i++) {
                        // Column version of the ListBox path: Select(0, col) runs for each entry,
                        // then the Selected flags are rewritten for every column.
                        this.Select(0, value[i]);
                    }

                    // VisibleをFalseにするとSelectedプロパティがfalseになるため、
                    // visible制御に合わせてSelected設定を行う
                    for (int i = 0; i < this.Cols.Count; i++) {
                        if (value.IndexOf(i) != -1) {
                            this.Cols[i].Selected = true;
                        }
                        else {
                            this.Cols[i].Selected = false;
                        }
                    }
                }
                else {
                    List<Int32> sel = value;
                    if (sel.Count > 0) {
                        // The first and last entries define the column span, with only the end
                        // clamped; the selection covers all scrollable rows.
                        int cst = sel[0];
                        int cen = sel[sel.Count - 1];
                        if (cen >= this.Cols.Count) {
                            cen = this.Cols.Count - 1;
                        }
                        if (this.Rows.Count > this.Rows.Fixed) {
                            this.Select(this.Rows.Fixed, cst, this.Rows.Count - 1, cen);
                        }
                    }
                }
            }
            get {
                if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                    // 個別に選択している状態を検索する
                    List<Int32> list = new List<Int32>();
                    // 見えているものは除いて取得
                    for (int i = 0; i < this.Cols.Count; i++) {
                        // Only columns that are both selected and visible are returned.
                        if (this.Cols[i].Selected && this.Cols[i].Visible) {
                            list.Add(i);
                        }
                    }
                    return list;
                }
                else {
                    List<Int32> list = new List<Int32>();
                    // Visible, in-range columns between c1 and c2 of the current selection.
                    for (int i = this.Selection.c1; i <= this.Selection.c2; i++) {
                        if (i >= 0 && i < this.Cols.Count) {
                            if (this.Cols[i].Visible) {
                                list.Add(i);
                            }
                        }
                    }
                    return list;
                }
            }
        }
        #endregion

        #region Eventハンドラ
        /// <summary>
        /// セル変更確定Event処理
        /// </summary>
        private void CustomFlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // Editor is the active in-cell editor control; TextBoxValidating is called only when
            // that editor is a CustomTextBox.
            Control ctrl = this.Editor;
            if (ctrl != null && ctrl is CustomTextBox) {
                ((CustomTextBox)ctrl).TextBoxValidating();
            }
        }

        /// <summary>
        /// リサイズEventハンドラ
        /// </summary>
        private void CustomFlexGrid_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // 行移動エリア切り替え制御クリア
            this._mouseMoveBackupRow = -1;
            this._mouseMoveBackupCol = -1;

            // 可視文字列領域チェック
            List<Int32> fixList = new List<Int32>();
            // Visible column indexes in display order, and their summed width, are collected
            // before any width changes; the "..." adjustments below only move width between
            // neighbours, so the sum stays valid.
            Int32 fixWidthSum = 0;
            for (int idx = 0; idx < this.Cols.Count; idx++) {
                if (this.Cols[idx].Visible) {
                    fixList.Add(idx);
                    fixWidthSum += this.Cols[idx].Width;
                }
            }
            // Usable width: 21 pixels are set aside when a vertical scrollbar shows, otherwise 4;
            // for example, a 400-wide grid with a vertical bar gives 379.
            Int32 sizeW = this.Width;
            if (this.ScrollBarsVisible == ScrollBars.Vertical ||
                 this.ScrollBarsVisible == ScrollBars.Both) {
                sizeW -= 21;
                 } else {
                sizeW -= 4;
            }

            // TextBoxの特定列幅を親列のサイズに合わせて設定する
            for (int idx = 1; idx < fixList.Count; idx++) {
                Int32 editColIdx = fixList[idx];
                Int32 parentColIdx = fixList[idx - 1];
                // A visible "..." column is forced to 18 pixels and the difference goes to the
                // visible column before it: 30 wide gives dif 12, so the neighbour grows by 12 and
                // the column ends at 18. A column narrower than 18 makes dif negative and takes
                // width from the neighbour.
                if (this.Cols[editColIdx].ComboList == "...") {
                    Int32 dif = this.Cols[editColIdx].Width - 18;
                    this.Cols[parentColIdx].Width = this.Cols[parentColIdx].Width + dif;
                    this.Cols[editColIdx].Width = this.Cols[editColIdx].Width - dif;
                }
            }

            // 編集可能文字列領域切りつめ
            if (fixList.Count > 1) {
                // When the last visible column is a "..." column, any gap between the total width
                // and the usable width is added to its neighbour; for example, sizeW 379 and a
                // total of 340 widen the neighbour by 39.
                Int32 editColIdx = fixList[fixList.Count - 1];
                Int32 parentColIdx = fixList[fixList.Count - 2];
                if (this.Cols[editColIdx].ComboList == "...") {
                    Int32 dif = sizeW - fixWidthSum;
                    if (dif > 0) {
                        this.Cols[parentColIdx].Width = this.Cols[parentColIdx].Width + dif;
                    }
                }
            }

            // 可視文字列領域チェック
            Int32 col = e.Col;
            // e.Col is the resized column; a negative value skips the overflow check.
            if (col >= 0) {

                if ((this.ScrollBarsVisible == ScrollBars.Horizontal ||
                     this.ScrollBarsVisible == ScrollBars.Both)) {
                     sizeW -= this.ScrollPosition.X;
                    }
 
                // 範囲オーバーかチェック
                if (this.Cols[col].Right > sizeW - 10) {
                    // For a "..." column the neighbour is cut instead, leaving room for the
                    // 18-pixel button column plus the same 10-pixel gap; a first-visible or hidden
                    // column (idx 0 or -1) has no neighbour and is left alone.
                    if (this.Cols[col].ComboList == "...") {
                        Int32 idx = fixList.IndexOf(col);
                        if (idx > 0) {
                            Int32 parentColIdx = fixList[idx - 1];
                            int parentWidth = sizeW - this.Cols[parentColIdx].Left - 10 - 18;

                            this.Cols[parentColIdx].Width = parentWidth;
                        }
                    }
                    else {
                        int editColWidth = sizeW - this.Cols[col].Left - 10;
                        this.Cols[col].Width = editColWidth;

                    }
                }
            }
        }

        /// <summary>
        /// Cancelling here stops the in-cell editor from opening on cells that SetCellEnabled
        /// marked as disabled.
        /// </summary>
        private void CustomFlexGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // グリッド個別状態制御
            if (!GetCellEnabled(e.Row, e.Col)) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ヘッダーかを判定する
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public Boolean IsRowHeader(Int32 y) {

            // Adds up the displayed heights of the fixed rows; one fixed row of 17 pixels makes y
            // 0 to 17 a header and y 18 not.
            Int32 totalHeight = 0;
            for (int idx = 0; idx < this.Rows.Fixed; idx++) {
                totalHeight = totalHeight + this.Rows[idx].HeightDisplay;
            }
            if (y <= totalHeight) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 右クリック時に該当行/セルにフォーカスする処理（選択状態が切り替わらなければ処理しない）
        /// </summary>
        private void CustomFlexGrid_MouseDown(object sender, MouseEventArgs e) {
            // Only right clicks are handled; other buttons keep the grid's own behaviour.
            if (e.Button == MouseButtons.Right) {
                ////////////////////////////////////////////////////////////////////
                // フォーカス制御
                // 選択モード毎に動作を変える。
                // （右クリックで選択状態を切り替えるか※選択状態が切り替わらない場合制御することでオーバーヘッドを軽減）

                //////////////////////////////////////////////////////////////////////////////
                // 　動作仕様は下記の2点として列単位での選択を行うことを制限する　2014/07/23
                //   仕様変更で C1.Win.C1FlexGrid.SelectionModeEnum.ListBoxでは列を選択しない
                //   仕様変更で SelectionModeがFreeSelectionの時は全選択状態の場合は選択する

                if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                    // 行選択にて右クリックした対象の行をフォーカスする
                    Int32 mouseRow = -1;

                    // 行
                    Int32 height = 0;
                    // The row is found by adding displayed row heights from row 0 until the sum
                    // passes the adjusted y; a click below the last row leaves mouseRow at -1.
                    Int32 mouseY = e.Y;
                    if (this.ScrollBarsVisible == ScrollBars.Vertical || this.ScrollBarsVisible == ScrollBars.Both) {
                        // ScrollPosition.Y is subtracted only when a vertical scrollbar shows.
                        mouseY = mouseY - this.ScrollPosition.Y;
                    }


                    for (int row = 0; row < this.Rows.Count; row++) {
                        height = height + this.Rows[row].HeightDisplay;
                        if (mouseY < height) {
                            mouseRow = row;
                            break;
                        }
                    }

                    // 対象行が選択状態でない場合は対象行を選択状態にする
                    List<Int32> rows = this.SelectedRows;
                    // A right click on a row that is already selected keeps the whole multi-row
                    // selection; a click on an unselected data row replaces it with that row
                    // alone, while fixed rows and -1 are ignored.
                    if (!rows.Contains(mouseRow) && mouseRow >= this.Rows.Fixed) {
                        List<Int32> setList = new List<Int32>();
                        setList.Add(mouseRow);
                        this.SelectedRows = setList;
                    }

                } else {

                    // 行列選択にて右クリックした対象の行/セルにフォーカスする
                    Int32 mouseRow = -1;
                    Int32 mouseCol = -1;

                    // 列
                    Int32 width = 0;
                    // The column lookup mirrors the row lookup: displayed widths are summed from
                    // column 0, and the first column whose right edge passes the adjusted x is
                    // chosen.
                    Int32 mouseX = e.X;
                    if (this.ScrollBarsVisible == ScrollBars.Horizontal || this.ScrollBarsVisible == ScrollBars.Both) {
                        mouseX = mouseX - this.ScrollPosition.X;
                    }
                    for (int col = 0; col < this.Cols.Count; col++) {
                        width = width + this.Cols[col].WidthDisplay;
                        if (mouseX < width ) {
                            mouseCol = col;
                            break;
                        }
                    }

                    // 行
                    Int32 height = 0;
                    Int32 mouseY = e.Y;
                    if (this.ScrollBarsVisible == ScrollBars.Vertical || this.ScrollBarsVisible == ScrollBars.Both) {
                        mouseY = mouseY - this.ScrollPosition.Y;
                    }
                    for (int row = 0; row < this.Rows.Count; row++) {
                        height = height + this.Rows[row].HeightDisplay;
                        if (mouseY < height) {
                            mouseRow = row;
                            break;
                        }
                    }


                    // Only clicks on scrollable cells move the cursor; headers and the space
                    // beyond the last row or column are ignored.
                    if ((mouseCol >= this.Cols.Fixed) && (mouseRow >= this.Rows.Fixed)) {

                        /////////////////////////////////////////////////
                        // 現在選択範囲取得 left (selC1) 〜 width (selC1+selWidth-1)
                        //                                                  height (selR1+selHeight-1)
                        //                          topleft (selC1,selR1)     ...
                        //                         |     ______    |           ... 
                        //                         |     |    |    | 　         ...
                        //                         |     ______    |           ...
                        int selC1 = this.Selection.c1;
                        // Selection bounds become an origin plus a size; r1 2 and r2 4 give
                        // selHeight 3, covering rows 2 to 4.
                        int selR1 = this.Selection.r1;
                        int selWidth = this.Selection.c2 - this.Selection.c1 + 1;
                        int selHeight = this.Selection.r2 - this.Selection.r1 + 1;

                        // 選択領域に右クリックでないのであれば左クリック同様にクリックした位置でスタート
                        if (mouseCol < selC1 || mouseCol >= selC1 + selWidth ||
                           mouseRow < selR1 || mouseRow >= selR1 + selHeight) {
                            // 左クリック同様のクリックポジション
                            this.Col = mouseCol;
                            // Moving Col and Row only when the click lands outside the rectangle
                            // keeps a multi-cell selection intact; with rows 2-4 and columns 1-3
                            // selected, row 3 column 2 changes nothing, while row 6 column 2 moves
                            // the cursor there.
                            this.Row = mouseRow;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 貼り付け時の貼り付け可能セル範囲と貼り付け可能行を取得する
        /// グリッド非表示時にも貼り付け処理を行うように対応のため
        /// </summary>
        /// <returns></returns>
        public FlexGridSelectedInfo GetSelectedCellInfo() {
            FlexGridSelectedInfo cellInfo = new FlexGridSelectedInfo();
            // ListBox mode returns null rather than an empty info object, so callers must handle
            // that result.
            if (this.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) {
                // 対応なし・貼り付けなし対象選択時は必要であれば個別対応
                return null;
            } else {
                int selC1 = this.Selection.c1;
                int selR1 = this.Selection.r1;
                int selWidth = this.Selection.c2 - this.Selection.c1 + 1;
                int selHeight = this.Selection.r2 - this.Selection.r1 + 1;

                List<Int32> selList = new List<Int32>();
                List<Int32> rowdisplayablelist = new List<Int32>();
                List<Int32> columndisplayablelist = new List<Int32>();
                List<Int32> rowpastableList = new List<Int32>();
                List<Int32> columpastableList = new List<Int32>();

                // Scans from the selection's top row to the last row: visible rows inside the
                // selection height go to SelRowList, and every visible row goes to PasteRowList.
                // For example, rows 3-4 selected in a 10-row grid with row 4 hidden give [3] and
                // [3, 5, 6, 7, 8, 9].
                for (int i = 0; i < this.Rows.Count - selR1; i++) {
                    int row = selR1 + i;
                    if (this.Rows[row].Visible) {
                        if (i < selHeight) {
                            // 選択可能範囲
                            rowdisplayablelist.Add(row);
                        }
                        // 貼り付け可能行
                        rowpastableList.Add(row);
                    }
                }

                for (int i = 0; i < this.Cols.Count - selC1; i++) {
                    int col = selC1 + i;
                    // Columns follow the same rule from the selection's left column rightwards,
                    // but "..." columns are dropped from both lists along with hidden ones.
                    if (this.Cols[col].Visible && !(this.Cols[col].ComboList == "...")) {
                        if (i < selWidth) {
                            // 選択可能範囲
                            selList.Add(col);
                        }
                        // 貼り付け可能列
                        columpastableList.Add(col);
                    }

                }

                cellInfo.SelRowList = rowdisplayablelist;
                cellInfo.SelColList = selList;
                cellInfo.PasteRowList = rowpastableList;
                cellInfo.PasteColList = columpastableList;
            }

            return cellInfo;
        }

        /// <summary>
        /// Flexgridの無効状態のセルスタイルを返す
        /// </summary>
        ///
        /// <returns></returns>
        public C1.Win.C1FlexGrid.CellStyle GetCellStyleDisabled() {
            // Returns the same style instance that SetCellEnabled assigns to disabled cells and
            // that GetCellEnabled matches by name.
            return cellStyleDisabled;
        }
        #endregion


        /// <summary>
        /// 　リサイズ対象の列の入力領域をGrid全体の大きさに応じて拡張する
        /// </summary>
        private void CustomFlexGrid_SizeChanged(object sender, EventArgs e) {

            // With no registered columns nothing changes, and the baseline is not updated either.
            if (this.extentColList.Count > 0) {
                // The size change is split evenly with integer division and the baseline is reset
                // afterwards, so the remainder is dropped; growth of 61 over 3 columns adds 20 to
                // each.
                Int32 newValue = (this.Width - this.backupSize.Width) / this.extentColList.Count;
                foreach (Int32 n in this.extentColList) {
                    // Columns keep a 10-pixel floor: shrinking by 30 turns a 25-wide column into
                    // 10 instead of -5, while a column already under 10 is left as it is.
                    if (this.Cols[n].Width + newValue >= 10) {
                        this.Cols[n].Width = this.Cols[n].Width + newValue;
                    }
                    else if (this.Cols[n].Width >= 10) {
                        // サイズ戻し
                        this.Cols[n].Width = 10;
                    }
                }
                // The baseline moves to the current size so the next event applies only the new
                // change.
                this.backupSize = this.Size;
            }
        }



        /// <summary>
        /// Image width for each cell, keyed by Point(col, row), kept current by OnOwnerDrawCell and
        /// read by MouseMove for its overflow test.
        /// </summary>
        private System.Collections.Generic.Dictionary<Point, Int32> imageWidthMap = new Dictionary<Point, Int32>();
		
		/// <summary>
		/// 表示コンテンツなどの状態が変更している箇所での適切な描画制御を実装する
		/// </summary>
        protected override void OnOwnerDrawCell(C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e) {
            base.OnOwnerDrawCell(e);


            // ImageWidthMapの更新
            foreach (Point pos in this.imageWidthMap.Keys) {
                if (pos.X == e.Col && pos.Y == e.Row) {
                    this.imageWidthMap.Remove(pos);
                    break;
                }
            }

            // Only cells drawn with an image get an entry, so a cell whose image goes away loses
            // its width on the next draw.
            if (e.Image != null) {
                // もし幅が変更されていたら、それも含めて挿入する
                this.imageWidthMap.Add(new Point(e.Col, e.Row), e.Image.Width);
            }
        }
        
        /// <summary>
        /// グリッドにカーソルが入った際に文字長が長く表示できない場合に
        /// ツールチップで表示を行う（ツールチップの文字は変更可能）
        /// </summary>
        private void CustomFlexGrid_MouseMove(object sender, MouseEventArgs e) {

            string display = null;

            // Measuring happens only when no button is held; while a button is down, display stays
            // null and the tooltip is cleared below.
            if (e.Button == MouseButtons.None) {
                int mouseRow = this.MouseRow;
                int mouseCol = this.MouseCol;

                // グリッドマウスポインタ位置現在値取得
                // 動作確認中：マウス移動中の移動監視はハンドルされていないようのため、
                // 表示監視は行単位にしないと中が開く処理になっている

                if (mouseRow == this._mouseMoveBackupRow &&
                    mouseCol == this._mouseMoveBackupCol) {
                    // Same cell as last time, so the tooltip is left as it is without measuring
                    // again.
                    return;
                }

                this._mouseMoveBackupRow = mouseRow;
                this._mouseMoveBackupCol = mouseCol;

                // Outside any cell the row or column is negative, so display stays null and the
                // tooltip is cleared.
                if (mouseRow >= 0 &&
                    mouseCol >= 0) {

                    string txt = this.GetDataDisplay(mouseRow, mouseCol);

                    Rectangle cellRect =
                        this.GetCellRect(mouseRow, mouseCol, false);
                    // Clipping to the client area means a cell partly scrolled out of view is
                    // judged by its visible width.
                    cellRect.Intersect(this.ClientRectangle);

                    using (Graphics gs = this.CreateGraphics()) {
                        // 現在のマウスポインター位置の描画に必要難接する領域行列、およびセルの幅を求める
                        C1.Win.C1FlexGrid.CellStyle cellStyle =
                            this.GetCellStyleDisplay(mouseRow, mouseCol);

                        // 必要な幅（セルの余白、評価区域＋折りたたみ数＋Checkbox＋内部画像）
                        // セルの幅は単純な領域計算となる
                        SizeF size = gs.MeasureString(
                            txt, cellStyle.Font);
                        float width = size.Width;
                        float height = gs.MeasureString(
                            txt, cellStyle.Font).Height;

                        // The needed width adds margins and border width to the text; text 80 wide
                        // with margins 2 and 2 and border 1 gives 85.
                        width = width + cellStyle.Margins.Left + cellStyle.Margins.Right +
                                cellStyle.Border.Width;
                        height = height + cellStyle.Margins.Top + cellStyle.Margins.Bottom +
                                cellStyle.Border.Width;

                        // （行は使用していないが、Treeを扱う場合は表示は調整が必要となる）
                        if (this.Tree != null) {
                            if (this.Tree.Column == mouseCol) {
                                C1.Win.C1FlexGrid.Row curRow = this.Rows[mouseRow];
                                if (curRow.Node != null) {
                                    // In the tree column each node adds 13 pixels per level,
                                    // counted as level + 1; a level-1 node adds 26, taking 85 to
                                    // 111.
                                    width = width +
                                       ((curRow.Node.Level + 1) * TOOLTIP_ADJUST_TREE_LEVEL_WIDTH);
                                }
                            }
                        }

                        // Checkboxのとき
                        if (this.GetCellCheck(mouseRow, mouseCol) != C1.Win.C1FlexGrid.CheckEnum.None) {
                            // A cell with any check state adds 17 pixels for the checkbox, taking
                            // 111 to 128.
                            width += TOOLTIP_ADJUST_CHECKBOX_WIDTH;
                        }

                        // 内部画像があるときに合計
                        foreach (Point pos in this.imageWidthMap.Keys) {
                            if (pos.X == mouseCol && pos.Y == mouseRow) {
                                // Adds the image width recorded when the cell was last drawn with
                                // an image.
                                width += this.imageWidthMap[pos];
                                break;
                            }
                        }

                        // 対象領域よりも描画表示が大きい場合はツールチップで文字描画を行う
                        if (width >= cellRect.Width) {
                            display = txt;
                        }
                    }        
                }
            }

            // ツールチップ表示操作
            if (toolTip.GetToolTip(this) != display) {
                toolTip.SetToolTip(this, display);
            }
        }
    }
}
