/*
 * Keeps the device rows of one logging setting in step between a 256-row C1FlexGrid and the shared
 * DataManager model. Each data row i sits at grid row i + Rows.Fixed and maps through
 * IDeviceDataIndexArray[i] to a slot in DeviceDataArray, or to -1 when the row is empty. Typing,
 * pasting, clearing, moving, deleting and label import all change that index array and its slots,
 * then call RedrawGrid or RedrawDeviceRow to rebuild the cells from the model. Per-row backup
 * arrays hold the previous device type, data type, device start and scale-transform state so that
 * a rejected change can be reverted. EnterPage opens the edit session and fills the grid;
 * LeavePage validates, tidies and commits.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using CellStyle = C1.Win.C1FlexGrid.CellStyle;
using LabelRelationType = GalleRex.QD81DL96.HSDLUtil.Data.Common.LabelRelationType;
using ApplicationProcessing = GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl.ApplicationProcessing;


namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// データロギング設定画面コントロールクラス
    /// </summary>
    public class LoggingDataControl : PageControl
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const int CLASS_CODE = 0x0505;

        /// <summary>
        /// Windows フォーム デザイナで使用する必須デザイナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// データロギングタイトルラベル
        /// </summary>
        private System.Windows.Forms.Label lblLoggingDataTitle;

        /// <summary>
        /// データロギンググリッド
        /// </summary>
        private CustomFlexGrid grdLoggingData;

        /// <summary>
        /// 下へボタン
        /// </summary>
        private Button btnDown;

        /// <summary>
        /// 上へボタン
        /// </summary>
        private Button btnUp;

        /// <summary>
        /// 挿入ボタン
        /// </summary>
        private Button btnInsert;

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private Button btnDelete;

        /// <summary>
        /// 連続チェックエラーラベル
        /// </summary>
        private System.Windows.Forms.Label lblNotContinuous;

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;

        /// <summary>
        /// メニューコピー設定
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;

        /// <summary>
        /// メニュー貼り付け設定
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;

        /// <summary>
        /// コンテキストメニュー区切り
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;

        /// <summary>
        /// メニュークリア
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuClear;

        /// <summary>
        /// イメージリスト
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Separator between the edit entries (copy, paste, clear, delete) and the label and
        /// comment entries of the context menu.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Starts a label import through MenuImportLabel. Its Enabled state is recomputed from
        /// IsMenuImportLabelEnabled each time the menu opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuImportLabel;
        /// <summary>
        /// Unlinks the selected rows from their labels through MenuReleaseLabel. Its Enabled state
        /// comes from IsMenuReleaseLabelEnabled when the menu opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuReleaseLabel;
        /// <summary>
        /// Starts a comment import, which shares the label import code with a different
        /// LabelRelationType.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuImportComment;
        /// <summary>
        /// Removes whole rows, like the delete button, and is enabled only while that button is
        /// visible and enabled. It differs from the clear entry, which only empties the selected
        /// cells.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        /// <summary>
        /// グリッドロック
        /// </summary>
        private bool isGridLocked = false;

        /// <summary>
        /// データ型スタイル 初期状態スタイル
        /// </summary>
        private CellStyle cellStyleDataTypeInit;

        /// <summary>
        /// データ型スタイル ビット型スタイル
        /// </summary>
        private CellStyle cellStyleDataTypeBit;

        /// <summary>
        /// データ型スタイル ワード型スタイル
        /// </summary>
        private CellStyle cellStyleDataTypeWord;

        /// <summary>
        /// データ型スタイル 10進数整数型スタイル
        /// </summary>
        private CellStyle cellStyleDataTypeDegitInt;

        /// <summary>
        /// データ型スタイル 10進数倍長整数型スタイル
        /// </summary>
        private CellStyle cellStyleDataTypeDegitDInt;

        /// <summary>
        /// 初回エラー項目列
        /// </summary>
        private int iFirstErrorCol = 0;

        /// <summary>
        /// 初回エラー項目行
        /// </summary>
        private int iFirstErrorRow = 0;

        /// <summary>
        /// 行選択時のデバイスタイプ一時保存用
        /// </summary>
        private DeviceType[] deviceTypeBkArray = new DeviceType[256];

        /// <summary>
        /// デバイス種別語一時保存用
        /// </summary>
        private DataType[] wordDataTypeBkArray = new DataType[256];

        /// <summary>
        /// 行選択時のデータ型一時保存用
        /// </summary>
        private DataType[] dataTypeBkArray = new DataType[256];

        /// <summary>
        /// グリッド行選択変更前デバイス先頭番号一時保存用
        /// </summary>
        private string[] deviceStartBkArray = new string[256];

        /// <summary>
        /// グリッド行選択時のスケール変換式一時保存用
        /// </summary>
		private bool[] isScaleTransformBkArray = new bool[256];

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingDataControl()
        {
            // コンポーネント初期化
            this.InitializeComponent();

            // 項目名
            this.grdLoggingData.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataItemName;

            // セル結合
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 0, 1, 0));
            // The header uses two fixed rows. The number and data name titles each span both rows.
            // The device title spans columns 2 and 3 in row 0, with start and end sub-headers
            // below it. The access CPU, scale transform and output type titles each span a value
            // column plus the button column to its right (4–5, 8–9, 10–11), and the type and size
            // titles span both rows of their single column.
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 1, 1, 1));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 2, 0, 3));
            // Column 2 holds the editable start device. Column 3 holds the end device, which is
            // never typed: RedrawGrid and RedrawDeviceRow compute it with DataManager.GetDeviceEnd
            // from start, type, size and CPU.
            this.grdLoggingData[1, 2] = Properties.Resources.LoggingDataGridDeviceStartText;
            this.grdLoggingData[1, 3] = Properties.Resources.LoggingDataGridDeviceEndText;
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 4, 1, 5));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 6, 1, 6));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 7, 1, 7));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 8, 1, 9));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 10, 1, 11));

            // グリッドエディター
            CustomTextBox edtDataName = new CustomTextBox();
            // Column 1 editor accepts data names of up to 32 characters. PasteSetting builds an
            // identical editor so that pasted names pass the same key and text checks as typed
            // ones.
            edtDataName.MaxLength = 32;
            this.grdLoggingData.Cols[1].Editor = edtDataName;
            CustomDeviceDataTextBox edtDeviceStart = new CustomDeviceDataTextBox();
            // Column 2 editor accepts start device text of up to 16 characters.
            // grdLoggingData_CellChanged upper-cases whatever is committed here before storing it
            // in the entry.
            edtDeviceStart.MaxLength = 16;
            this.grdLoggingData.Cols[2].Editor = edtDeviceStart;
            CustomIntegerTextBox edtSize = new CustomIntegerTextBox();
            // Column 7 editor takes a required integer from 1 to 8192 in at most 4 digits.
            // PasteSetting repeats this range in its error message. The cell is enabled only for
            // String and Binary rows, as set in RedrawDeviceRow, so other types never reach this
            // editor.
            edtSize.Min = 1;
            edtSize.Max = 8192;
            edtSize.MaxLength = 4;
            edtSize.IsRequired = true;
            edtSize.ItemName = Properties.Resources.LoggingDataControlGrdTxtSizeItemName;
            this.grdLoggingData.Cols[7].Editor = edtSize;
            CustomScaleTransformGridTextBox edtScaleTransform = new CustomScaleTransformGridTextBox();
            // Column 8 holds the scale transform text, up to 22 characters. Column 9 is its
            // button, which opens ScaleTransformForm through grdDeviceData_CellButtonClick.
            edtScaleTransform.MaxLength = 22;
            this.grdLoggingData.Cols[8].Editor = edtScaleTransform;

            // データ型スタイル 初期状態スタイル
            this.cellStyleDataTypeInit = this.grdLoggingData.Styles.Add("DataTypeInit");

            // Full data-type list for column 6, keyed by each DataType value cast to sbyte and
            // shown with its resource text, with None shown as an empty entry. It is both the
            // column's own map and the map of the initial style, so a row with no recognised
            // device still offers every type.
            SortedList<sbyte, string> smap = new SortedList<sbyte, string>();

            smap.Add((sbyte)DataType.None    , "");
            smap.Add((sbyte)DataType.Bit        , Properties.Resources.DataTypeBitText);
            smap.Add((sbyte)DataType.Int        , Properties.Resources.DataTypeIntText);
            smap.Add((sbyte)DataType.DInt       , Properties.Resources.DataTypeDIntText);
            smap.Add((sbyte)DataType.Word       , Properties.Resources.DataTypeWordText);
            smap.Add((sbyte)DataType.DWord      , Properties.Resources.DataTypeDWordText);
            smap.Add((sbyte)DataType.Real       , Properties.Resources.DataTypeRealText);
            smap.Add((sbyte)DataType.DReal      , Properties.Resources.DataTypeDRealText);
            smap.Add((sbyte)DataType.Bcd16      , Properties.Resources.DataTypeBcd16Text);
            smap.Add((sbyte)DataType.Bcd32      , Properties.Resources.DataTypeBcd32Text);
            smap.Add((sbyte)DataType.String     , Properties.Resources.DataTypeStringText);
            smap.Add((sbyte)DataType.Binary     , Properties.Resources.DataTypeBinaryText);

            // The style's DataType must be sbyte to match the map keys. Otherwise the integer
            // stored in a cell would not find its title in the drop-down.
            this.cellStyleDataTypeInit.DataType = typeof(sbyte);
            this.cellStyleDataTypeInit.DataMap = smap;

            // The column-level map is what cells fall back to when their style carries no map. It
            // uses the same sbyte keys as every style created below.
            this.grdLoggingData.Cols[6].DataType = typeof(sbyte);
            this.grdLoggingData.Cols[6].DataMap = smap;

            // データ型スタイル ビット型スタイル
            this.cellStyleDataTypeBit = this.grdLoggingData.Styles.Add("DataTypeBit");

            // Style given by SetCellStyleDataType to cells of bit devices: only the empty entry
            // and Bit can be chosen.
            SortedList<sbyte, string> smapBit = new SortedList<sbyte, string>();
            smapBit.Add((sbyte)DataType.None     , "");
            smapBit.Add((sbyte)DataType.Bit         , Properties.Resources.DataTypeBitText);

            this.cellStyleDataTypeBit.DataType = typeof(sbyte);
            this.cellStyleDataTypeBit.DataMap = smapBit;

            // データ型スタイル ワード型スタイル
            this.cellStyleDataTypeWord = this.grdLoggingData.Styles.Add("DataTypeWord");

            // Style for word devices whose IDeviceDegit falls outside both ranges handled below.
            // Every type except Bit can be chosen.
            SortedList<sbyte, string> smapWord = new SortedList<sbyte, string>();

            smapWord.Add((sbyte)DataType.None    , "");
            smapWord.Add((sbyte)DataType.Int        , Properties.Resources.DataTypeIntText);
            smapWord.Add((sbyte)DataType.DInt       , Properties.Resources.DataTypeDIntText);
            smapWord.Add((sbyte)DataType.Word       , Properties.Resources.DataTypeWordText);
            smapWord.Add((sbyte)DataType.DWord      , Properties.Resources.DataTypeDWordText);
            smapWord.Add((sbyte)DataType.Real       , Properties.Resources.DataTypeRealText);
            smapWord.Add((sbyte)DataType.DReal      , Properties.Resources.DataTypeDRealText);
            smapWord.Add((sbyte)DataType.Bcd16      , Properties.Resources.DataTypeBcd16Text);
            smapWord.Add((sbyte)DataType.Bcd32      , Properties.Resources.DataTypeBcd32Text);
            smapWord.Add((sbyte)DataType.String     , Properties.Resources.DataTypeStringText);
            smapWord.Add((sbyte)DataType.Binary     , Properties.Resources.DataTypeBinaryText);

            this.cellStyleDataTypeWord.DataType = typeof(sbyte);
            this.cellStyleDataTypeWord.DataMap = smapWord;

            // データ型スタイル 10進数 整数型スタイル
            this.cellStyleDataTypeDegitInt = this.grdLoggingData.Styles.Add("DataTypeDegitInt");

            // Style for word devices with IDeviceDegit from 4 to 16. Only Int, Word and Bcd16 can
            // be chosen, besides the empty entry.
            SortedList<sbyte, string> smapDegitInt = new SortedList<sbyte, string>();

            smapDegitInt.Add((sbyte)DataType.None    , "");
            smapDegitInt.Add((sbyte)DataType.Int        , Properties.Resources.DataTypeIntText);
            smapDegitInt.Add((sbyte)DataType.Word       , Properties.Resources.DataTypeWordText);
            smapDegitInt.Add((sbyte)DataType.Bcd16      , Properties.Resources.DataTypeBcd16Text);

            this.cellStyleDataTypeDegitInt.DataType = typeof(sbyte);
            this.cellStyleDataTypeDegitInt.DataMap = smapDegitInt;

            // データ型スタイル 10進数 倍長整数型スタイル
            this.cellStyleDataTypeDegitDInt = this.grdLoggingData.Styles.Add("DataTypeDegitDInt");

            // Style for word devices with IDeviceDegit from 20 to 32. Only DInt, DWord and Bcd32
            // can be chosen, besides the empty entry.
            SortedList<sbyte, string> smapDegitDInt = new SortedList<sbyte, string>();

            smapDegitDInt.Add((sbyte)DataType.None    , "");
            smapDegitDInt.Add((sbyte)DataType.DInt       , Properties.Resources.DataTypeDIntText);
            smapDegitDInt.Add((sbyte)DataType.DWord      , Properties.Resources.DataTypeDWordText);
            smapDegitDInt.Add((sbyte)DataType.Bcd32      , Properties.Resources.DataTypeBcd32Text);

            this.cellStyleDataTypeDegitDInt.DataType = typeof(sbyte);
            this.cellStyleDataTypeDegitDInt.DataMap = smapDegitDInt;
         
            // 初期状態では未使用データ型を指定
            for (int i = 0; i < this.deviceTypeBkArray.Length; i++)
            {
                // Data row i is grid row i + Rows.Fixed. With 256 entries and two fixed rows this
                // covers grid rows 2 to 257, which exactly fills the 258 rows set in
                // InitializeComponent.
                int iRow = i + this.grdLoggingData.Rows.Fixed;
                this.grdLoggingData.SetCellStyle(iRow, 6, this.cellStyleDataTypeInit);
            }

            // 値初期化
            for (int i = 0; i < this.deviceTypeBkArray.Length; i++)
            {
                // Every row starts with no known device type. As a result, the first bit or word
                // device entered in a row counts as a device-type change and triggers the
                // data-type switch in grdLoggingData_CellChanged and PasteSetting.
                deviceTypeBkArray[i] = DeviceType.None;
            }
            for (int i = 0; i < this.wordDataTypeBkArray.Length; i++)
            {
                // Int is the type restored when a row switches to a word device before any other
                // word-style type has been chosen for it. The same default is set for empty rows
                // in RedrawGrid.
                wordDataTypeBkArray[i] = DataType.Int;
            }

            for (int i = 0; i < this.isScaleTransformBkArray.Length; i++)
			{
				// false means no scale transform has been entered. A later change of this flag in
				// either direction resets the output type defaults of the entry.
				this.isScaleTransformBkArray[i] = false;
			}


            // グリッドアクセスCPUプルダウン初期化(バグ523対応)
            RedrawComboList();
            // Last accepted data type per row. When DataManager rejects a new type in column 6,
            // grdLoggingData_CellChanged writes this value back into the cell.
            for (int i = 0; i < this.dataTypeBkArray.Length; i++)
            {
                dataTypeBkArray[i] = DataType.Int;
            }
            // Last accepted start device per row. grdLoggingData_CellChanged writes it back into
            // column 2 when a device change is rejected.
            for (int i = 0; i < this.deviceStartBkArray.Length; i++)
            {
                deviceStartBkArray[i] = "";
            }

            // 連続チェックエラーラベルの初期化
            this.lblNotContinuous.Text = string.Empty;

            //マージセルを含んだ行を指定する。
            List<int> lstCol = new List<int>();
            lstCol.Add(1);
            this.grdLoggingData.ExtentColList = lstCol;

            //フォームの初期化
            this.grdLoggingData.InitializeControl();
        }

        #endregion

        /// <summary>
        /// コンポーネントの破棄処理
        /// </summary>
        /// <param name="disposing">破棄フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. It owns the grid, the context menu and
            // the image list created with it in InitializeComponent; the buttons and labels are
            // children in Controls and go with the base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネントの初期化

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDataControl));
            this.lblLoggingDataTitle = new System.Windows.Forms.Label();
            this.grdLoggingData = new CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuImportLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuReleaseLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuImportComment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblNotContinuous = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingDataTitle
            // 
            resources.ApplyResources(this.lblLoggingDataTitle, "lblLoggingDataTitle");
            this.lblLoggingDataTitle.Name = "lblLoggingDataTitle";
            // 
            // grdLoggingData
            // 
            this.grdLoggingData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLoggingData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdLoggingData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdLoggingData, "grdLoggingData");
            this.grdLoggingData.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingData.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grdLoggingData.ExtendLastCol = true;
            this.grdLoggingData.ItemName = null;
            this.grdLoggingData.Name = "grdLoggingData";
            this.grdLoggingData.Rows.Count = 258;
            this.grdLoggingData.Rows.DefaultSize = 16;
            this.grdLoggingData.Rows.Fixed = 2;
            this.grdLoggingData.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingData.SelectedCols")));
            this.grdLoggingData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingData.SelectedRows")));
            this.grdLoggingData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.grdLoggingData.StyleInfo = resources.GetString("grdLoggingData.StyleInfo");
            this.grdLoggingData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdLoggingData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingData_KeyDown);
            this.grdLoggingData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdLoggingData.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grdLoggingData_OwnerDrawCell);
            this.grdLoggingData.SelChange += new System.EventHandler(this.grdLoggingData_SelChange);
            this.grdLoggingData.LeaveCell += new System.EventHandler(this.grdLoggingData_LeaveCell);
            this.grdLoggingData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_CellChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuClear,
			this.contextMenuDelete,
			this.toolStripSeparator1,
            this.contextMenuImportLabel,
            this.contextMenuReleaseLabel,
            this.contextMenuImportComment});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuClear
            // 
            this.contextMenuClear.Name = "contextMenuClear";
            resources.ApplyResources(this.contextMenuClear, "contextMenuClear");
            this.contextMenuClear.Click += new System.EventHandler(this.contextMenuClear_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // contextMenuImportLabel
            // 
            this.contextMenuImportLabel.Name = "contextMenuImportLabel";
            resources.ApplyResources(this.contextMenuImportLabel, "contextMenuImportLabel");
            this.contextMenuImportLabel.Click += new System.EventHandler(this.contextMenuImportLabel_Click);
            // 
            // contextMenuReleaseLabel
            // 
            this.contextMenuReleaseLabel.Name = "contextMenuReleaseLabel";
            resources.ApplyResources(this.contextMenuReleaseLabel, "contextMenuReleaseLabel");
            this.contextMenuReleaseLabel.Click += new System.EventHandler(this.contextMenuReleaseLabel_Click);
            // 
            // contextMenuImportComment
            // 
            this.contextMenuImportComment.Name = "contextMenuImportComment";
            resources.ApplyResources(this.contextMenuImportComment, "contextMenuImportComment");
            this.contextMenuImportComment.Click += new System.EventHandler(this.contextMenuImportComment_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblNotContinuous
            // 
            resources.ApplyResources(this.lblNotContinuous, "lblNotContinuous");
            this.lblNotContinuous.ForeColor = System.Drawing.Color.Red;
            this.lblNotContinuous.Name = "lblNotContinuous";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GlobalLabel.ico");
            // 
            // LoggingDataControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblNotContinuous);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.grdLoggingData);
            this.Controls.Add(this.lblLoggingDataTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingDataControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// [画面表示元] この画面を表示する時
        /// </summary>
        public override void EnterPage()
        {
            // StartChange opens the DataManager edit session before the grid reads the model.
            // _isChanged is then cleared after the grid and buttons are drawn, so the page always
            // starts out unchanged no matter what the redraw wrote into cells.
            base.EnterPage();

            DataManager dm = DataManager.GetInstance();
            dm.StartChange();

            // 画面の描画
            RedrawGrid();

            // 他コントロールの描画
            RedrawControls(null);

            // 変更フラグをリセット
            _isChanged = false;

            // In the continuous-device mode reported by DataManager, a setting whose rows are all
            // empty opens the batch insert dialog straight away, exactly as a click on the insert
            // button would. The empty sender and arguments are not read by btnInsert_Click.
            if (DataManager.GetDeviceDataContinuous(this._settingControl.SettingType, this._settingControl.SettingIndex))
            {
                // Counts the rows that hold an entry. An index array of nothing but -1 gives 0,
                // which is the only case that opens the dialog.
                int iCount = 0;
                int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingDeviceData.IDeviceDataIndexArray;
                foreach (int idx in logDevIndex)
                {
                    if (idx != -1)
                    {
                        iCount++;
                    }
                }
                if (iCount == 0)
                {
                    this.btnInsert_Click(new object(),new EventArgs());
                }
            }
        }

        /// <summary>
        /// [画面表示元] この画面を終了する時
        /// </summary>
        /// <param name="isCanceled">キャンセルフラグ</param>
        /// <param name="isRequiredCheck">必須項目チェックフラグ</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // base.LeavePage runs first. This method then runs its own checks without looking at
            // the isCanceled value the base may have set.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 必須項目チェック
            AppCheckResult checkResult = this.CheckRequired();
            // The required check always runs but blocks leaving only when isRequiredCheck is set.
            // It fails only when the grid is enabled and no row holds an entry.
            if (isRequiredCheck && checkResult.IsError)
            {
                checkResult.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                isCanceled = true;
                return;
            }

            // 整合性チェック
            if (!this.CheckConsistency())
            {
                // Consistency errors always block leaving, whatever isRequiredCheck says.
                // CheckConsistency has already shown its own message box and moved the focus.
                isCanceled = true;
                return;
            }

            // データ成形
            DataManager dm = DataManager.GetInstance();
            // Before committing, every entry with an empty data name takes its start device text
            // as its name. For example, an entry with no name and a start device text in column 2
            // is saved with that text in both fields.
            int index = this._settingControl.SettingIndex;
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[index].LoggingDeviceData.IDeviceDataIndexArray;
            foreach (int idx in logDevIndex)
            {
                if (idx != -1)
                {
                    DeviceData device = dm.SettingData.LoggingSettingDataArray[index].DeviceDataArray[idx];
                    if (device != null)
                    {
                        if (string.IsNullOrEmpty(device.StrDataName))
                        {
                            device.StrDataName = device.StrDeviceStart;
                        }
                        dm.SettingData.LoggingSettingDataArray[index].DeviceDataArray[idx] = device;
                    }
                }
            }

            //データ最適化
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // 最新データの取得
            try
            {
                // OptimizeDeviceData runs on the tidied entries just before Commit. An
                // AppException from Commit is shown and cancels leaving, so the user stays on the
                // page with the edits still in the model.
                dm.Commit();
            }
            catch (AppException ae)
            {
                ae.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須項目チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private AppCheckResult CheckRequired()
        {
            // Produces at most one error: a DataRequiredError when every index is -1. In that case
            // it stores column 1 of the first data row as the first-error position, the same
            // fields CheckConsistency later uses to place the focus.
            List<AppError> lstRet = new List<AppError>();

            // A disabled grid skips the check and returns an empty result, which reports no error.
            if (this.grdLoggingData.Enabled)
            {
                DataManager dm = DataManager.GetInstance();
                int[] ary = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingDeviceData.IDeviceDataIndexArray;
                int cnt = 0;
                bool first = true;

                for (int i = 0; i < ary.Length; i++)
                {
                    int row = i + this.grdLoggingData.Rows.Fixed;

                    int idx = ary[i];
                    if (idx != -1)
                    {
                        cnt++;
                    }
                }

                if (cnt == 0)
                {

                    lstRet.Add(new DataRequiredError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, this.grdLoggingData.ItemName));
                    if (first)
                    {
                        iFirstErrorCol = 1;
                        iFirstErrorRow = this.grdLoggingData.Rows.Fixed;
                        first = false;
                    }
                }



            }

            return new AppCheckResult(lstRet);
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // Gathers every problem into one list and shows them in a single message box. The
            // checks cover empty required cells per row, device end errors, device count limits
            // for the interval type and, for continuous high-speed logging, device continuity.
            // Returns false once the box has been shown.
            AppCheckResult appcheckResult;
            List<AppError> lstRet = new List<AppError>();

            DataManager dm = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;

            // グリッド必須項目チェック
            if (this.grdLoggingData.Enabled)
            {
                // first makes only the earliest empty-field problem set the focus target. Rows are
                // scanned top to bottom, and within a row the order is columns 2, 4, 6, 7.
                bool first = true;

                for (int i = 0; i < logDevIndex.Length; i++)
                {
                    int row = i + this.grdLoggingData.Rows.Fixed;

                    int idx = logDevIndex[i];
                    if (idx != -1)
                    {
                        //デバイス先頭
                        if (string.IsNullOrEmpty((String)this.grdLoggingData[row, 2]))
                        {
                            // Builds a label such as ItemName[005:title] for row index 4. {1:d3}
                            // pads the 1-based row number to three digits, so row index 11 gives
                            // 012.
                            string name = string.Format("{0}[{1:d3}:{2}]", this.grdLoggingData.ItemName, i + 1, Properties.Resources.LoggingDataGridColDeviceStartText);
                            string error = string.Format(Properties.Resources.DataRequiredErrorLoggingDataGridDeviceStartFormat, name);
                            CtrlError ce = new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, error);
                            lstRet.Add(ce);
                            if (first)
                            {
                                iFirstErrorCol = 2;
                                iFirstErrorRow = row;
                                first = false;
                            }
                        }
                        //アクセスCPU
                        if (this.grdLoggingData[row, 4] == null || (int)this.grdLoggingData[row, 4] == -1 || (int)this.grdLoggingData[row, 4] == int.MaxValue)
                        {
                            // Column 4 counts as empty when it is null, -1 or int.MaxValue. These
                            // are the no-CPU and add-new values that PasteSetting uses.
                            string name = string.Format("{0}[{1:d3}:{2}]", this.grdLoggingData.ItemName, i + 1, Properties.Resources.LoggingDataGridColAccessCpuIndexText);
                            string error = string.Format(Properties.Resources.DataRequiredErrorLoggingDataGridAccessCpuIndexFormat, name);
                            CtrlError ce = new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, error);
                            lstRet.Add(ce);
                            if (first)
                            {
                                iFirstErrorCol = 4;
                                iFirstErrorRow = row;
                                first = false;
                            }
                        }
                        //データ型
                        if (this.grdLoggingData[row, 6] == null || (DataType)this.grdLoggingData[row, 6] == DataType.None)
                        {
                            string name = string.Format("{0}[{1:d3}:{2}]", this.grdLoggingData.ItemName, i + 1, Properties.Resources.LoggingDataGridColDataTypeText);
                            string error = string.Format(Properties.Resources.DataRequiredErrorLoggingDataGridDataTypeFormat, name);
                            CtrlError ce = new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, error);
                            lstRet.Add(ce);
                            if (first)
                            {
                                iFirstErrorCol = 6;
                                iFirstErrorRow = row;
                                first = false;
                            }
                        }
                        //サイズ
                        if (this.grdLoggingData.GetCellEnabled(row, 7) && this.grdLoggingData[row, 7] == null)
                        {
                            // Size is required only where the cell is enabled, which
                            // RedrawDeviceRow limits to String and Binary rows. A disabled size
                            // cell always holds null and would otherwise always fail.
                            string name = string.Format("{0}[{1:d3}:{2}]", this.grdLoggingData.ItemName, i + 1, Properties.Resources.LoggingDataGridColSizeText);
                            string error = string.Format(Properties.Resources.DataRequiredErrorLoggingDataGridSizeFormat, name);
                            CtrlError ce = new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, error);
                            lstRet.Add(ce);
                            if (first)
                            {
                                iFirstErrorCol = 7;
                                iFirstErrorRow = row;
                                first = false;
                            }
                        }
                    }
                }
            }

            // 初回エラー項目にフォーカスをあてる
            if (lstRet.Count > 0)
            {
                // The focus moves to the first empty field before the message box appears, so the
                // user lands on that cell after closing it. Errors found only by the later checks
                // leave whatever position was last stored.
                this.grdLoggingData.Focus();
                this.grdLoggingData.Col = iFirstErrorCol;
                this.grdLoggingData.Row = iFirstErrorRow;
            }

            // Second pass, over the stored entries rather than the grid.
            // DataManager.CheckDeviceEnd validates the end device derived from start, type, size
            // and CPU. Only the first error title is kept, prefixed with a row label such as
            // ItemName[012].
            for (int i = 0; i < logDevIndex.Length; i++)
            {
                int idx = logDevIndex[i];
                if (idx != -1)
                {
                    DeviceData dd = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[idx];
                    if (dd != null)
                    {
                        //デバイス終了デバイスチェック
                        string eDevice;
                        appcheckResult = DataManager.CheckDeviceEnd(dd.StrDeviceStart, dd.DataType, dd.ISize, dd.IAccessCpuIndex, out eDevice);
                        if (appcheckResult.IsError)
                        {
                            string name = string.Format("{0}[{1:d3}]", this.grdLoggingData.ItemName, i + 1);
                            string err = name + appcheckResult.ErrorList[0].ErrorTitle;
                            lstRet.Add(new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, err));
                        }
                    }
                }
            }

            // データ個数チェック
            LoggingIntervalData loggingIntervalData = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData;
            // High-speed logging has its own check. Its three known error classes are replaced
            // with this page's resource messages, and any other error is passed on unchanged.
            // Every other interval type uses the general point count check instead.
            if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
            {
                appcheckResult = DataManager.CheckIntervalTypeHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (appcheckResult.IsError)
                {
                    foreach (AppError err in appcheckResult.ErrorList)
                    {
                        if (err is IntervalTypeHighSpeedCheckAccessCpuError)
                        {
                            lstRet.Add(new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
                                                    Properties.Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
                        }
                        else if (err is IntervalTypeHighSpeedCheckDeviceError)
                        {
                            lstRet.Add(new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
                                                    Properties.Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
                        }
                        else if (err is IntervalTypeHighSpeedCheckMaxPointsError)
                        {
                            lstRet.Add(new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
                                                    Properties.Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));

                        }
                        else
                        {
                            lstRet.Add(err);
                        }
                    }
                }
            }
            else
            {
                appcheckResult = DataManager.CheckDeviceDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (appcheckResult.IsError)
                {
                    lstRet.AddRange(appcheckResult.ErrorList);
                }
            }

            // 連続チェック
            if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed &&
                loggingIntervalData.BContinuous)
            {
                // Continuity is enforced only when the interval is high-speed with BContinuous
                // set. One NotContinuousDeviceError stands for whatever CheckDeviceContinuous
                // returned, while lblNotContinuous shows the row numbers involved.
                appcheckResult = DataManager.CheckDeviceContinuous(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (appcheckResult.IsError)
                {
                    lstRet.Add(new NotContinuousDeviceError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, this._settingControl.SettingType));
                }
            }

            // 結果を確認
            appcheckResult = new AppCheckResult(lstRet);

            if (appcheckResult.IsError)
            {
                appcheckResult.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                return false;
            }

            return true;
        }

        /// <summary>
        /// [イベント] グリッド値変更時
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Bound to the grid's ChangeEdit, so it runs while a cell is being edited rather than
            // on commit. It refreshes button state and marks the page changed even when the edit
            // is later abandoned.
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// コントロール再描画
        /// </summary>
        /// <param name="sender">このイベントを発生させたコントロール</param>
        private void RedrawControls(object sender)
        {
            // ボタンの再描画
            this.RedrawButtons();

            // ラベルの再描画
            this.RedrawLabels();
        }

        /// <summary>
        /// ボタンの再描画
        /// </summary>
        private void RedrawButtons()
        {
            // Each button starts enabled when any row is selected; any selected row that breaks
            // that button's rule then disables it. Delete needs every index in 0..Length-1, Up
            // needs index 1 or more, Down needs index Length-2 or less. For example, with 256
            // slots, selecting indexes 0 and 5 disables Up only, and header rows give a negative
            // index that disables all three.
            DataManager dm = DataManager.GetInstance();
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingDeviceData.IDeviceDataIndexArray;

            int iRow = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;
            List<int> selRows = this.grdLoggingData.SelectedRows;
            this.btnDelete.Enabled = (selRows.Count > 0);
            this.btnUp.Enabled = (selRows.Count > 0);
            this.btnDown.Enabled = (selRows.Count > 0);
            for (int i = 0; i < selRows.Count; i++)
            {
                iRow = selRows[i] - this.grdLoggingData.Rows.Fixed;
                if (iRow < 0 || logDevIndex.Length <= iRow)
                {
                    this.btnDelete.Enabled = false;
                }
                if (iRow < 1 || logDevIndex.Length <= iRow)
                {
                    this.btnUp.Enabled = false;
                }
                if (iRow < 0 || logDevIndex.Length - 1 <= iRow)
                {
                    this.btnDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 画面の描画
        /// </summary>
        private void RedrawGrid()
        {
            // isGridLocked makes grdLoggingData_CellChanged return at once. The SetValue calls
            // below therefore only display the model and never write back into it or create
            // entries. The loop has no early return, so the unlock below is always reached.
            this.isGridLocked = true;

            DataManager dm = DataManager.GetInstance();
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingDeviceData.IDeviceDataIndexArray;

            for (int i = 0; i < logDevIndex.Length; i++)
            {
                int row = i + this.grdLoggingData.Rows.Fixed;
                int idx = logDevIndex[i];

                // Empty slot: the row shows only its number and blank cells, and all five backups
                // go back to the values the constructor sets.
                if (idx == -1)
                {
                    string no = string.Format(Properties.Resources.DeviceDataNoFormat, i + 1);
                    this.grdLoggingData.SetValue(row, 0, no);
                    this.grdLoggingData.SetValue(row, 1, "");
                    this.grdLoggingData.SetValue(row, 2, "");
                    this.grdLoggingData.SetValue(row, 3, "");
                    this.grdLoggingData.SetValue(row, 4, -1);
                    this.grdLoggingData.SetValue(row, 6, DataType.None);
                    this.grdLoggingData.SetValue(row, 7, null);
                    this.grdLoggingData.SetValue(row, 8, "");
                    this.grdLoggingData.SetValue(row, 10, "");

                    this.deviceTypeBkArray[i] = DeviceType.None;
                    this.wordDataTypeBkArray[i] = DataType.Int;
                    this.dataTypeBkArray[i] = DataType.Int;
                    this.deviceStartBkArray[i] = "";
					this.isScaleTransformBkArray[i] = false;
                }
                else
                {
                    // The values shown come straight from the entry. Column 3 is computed by
                    // GetDeviceEnd, and column 10 is the output type text for this setting's file
                    // type.
                    FileTypeData fileType = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileTypeData;
                    DeviceData dd = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[idx];

                    string no = string.Format(Properties.Resources.DeviceDataNoFormat, i + 1);
                    this.grdLoggingData.SetValue(row, 0, no);
                    this.grdLoggingData.SetValue(row, 1, dd.StrDataName);
                    this.grdLoggingData.SetValue(row, 2, dd.StrDeviceStart);
                    this.grdLoggingData.SetValue(row, 3, DataManager.GetDeviceEnd(dd.StrDeviceStart, dd.DataType, dd.ISize, dd.IAccessCpuIndex));
                    this.grdLoggingData.SetValue(row, 4, dd.IAccessCpuIndex);
                    // The data type is stored as the integer form of its sbyte value, the same key
                    // used by every column 6 map, so the drop-down shows its title.
                    this.grdLoggingData.SetValue(row, 6, (int)(sbyte)dd.DataType);
                    this.grdLoggingData.SetValue(row, 7, dd.ISize);
                    this.grdLoggingData.SetValue(row, 8, dd.StrScaleTransform);
                    this.grdLoggingData.SetValue(row, 10, DataManager.GetOutputTypeData(dd.DataType, dd.OutputTypeData, fileType));

                    // The backups are refreshed from what was just displayed, so later comparisons
                    // in grdLoggingData_CellChanged start from the stored state.
                    // wordDataTypeBkArray keeps its previous value when the row is Bit or None.
                    DeviceType deviceType = DataManager.GetDeviceType(dd.StrDeviceStart);
                    this.deviceTypeBkArray[i] = deviceType;
                    if ((DataType)this.grdLoggingData[row, 6] != DataType.None &&
                        (DataType)this.grdLoggingData[row, 6] != DataType.Bit)
                    {
                        this.wordDataTypeBkArray[i] = (DataType)this.grdLoggingData[row, 6];
                    }
                    this.dataTypeBkArray[i] = (DataType)this.grdLoggingData[row, 6];
                    this.deviceStartBkArray[i] = (string)this.grdLoggingData[row, 2];
					this.isScaleTransformBkArray[i] = !string.IsNullOrEmpty((string)this.grdLoggingData[row, 8]);
                }
                // RedrawDeviceRow then applies the per-row enabled states, styles and end device,
                // all of which depend on the data type written above.
                RedrawDeviceRow(row);
            }

            // The lock is released before the buttons and labels are refreshed. The continuity
            // label is recomputed here because moves, pastes, clears and deletes all end with this
            // redraw.
            this.isGridLocked = false;

            // 他コントロールの再描画
            this.RedrawButtons();
            this.RedrawLabels();

            // 連続チェックエラーラベルの再描画
            this.RedrawLabelNotContinuous();
        }

        /// <summary>
        /// コンボボックスリスト再描画
        /// </summary>
        private void RedrawComboList()
        {
            // Builds the column 4 drop-down. SortedList orders its keys ascending, so the blank
            // entry (int.MinValue) and the add-new text (int.MinValue + 1) list before the CPU
            // entries. Each CPU entry is keyed by its array index and titled with its 1-based
            // number; for example, the CPU in slot 2 appears under key 2 with number 3. Null slots
            // are left out.
            SortedList<int, string> sListAccessCpu = new SortedList<int, string>();

            sListAccessCpu.Add(int.MinValue, "");
            sListAccessCpu.Add(int.MinValue + 1, Properties.Resources.ComboBoxItemAddText);

            DataManager dm = DataManager.GetInstance();

            // アクセスCPU リスト
            AccessCpuData[] accessCpuData = dm.SettingData.SystemSettingData.AccessCpuDataArray;
            for (int i = 0; i < accessCpuData.Length; i++)
            {
                if (accessCpuData[i] != null)
                {
                    sListAccessCpu.Add(i, string.Format(Properties.Resources.AccessCpuTitleFormat, i + 1, accessCpuData[i].StrAccessCpuName));
                }
            }

            // Assigning DataMap replaces the previous list. That is why this runs again after the
            // insert dialog and after the access CPU dialog, both of which can change the CPU
            // settings.
            this.grdLoggingData.Cols[4].DataType = typeof(int);
            this.grdLoggingData.Cols[4].DataMap = sListAccessCpu;
        }

        /// <summary>
        /// ラベルの再描画
        /// </summary>
        private void RedrawLabels()
        {
            SettingType settingType = this._settingControl.SettingType;

        }

        /// <summary>
        /// 連続チェックエラーラベルの再描画
        /// </summary>
        private void RedrawLabelNotContinuous()
        {
            // Shows a warning only in the continuous-device mode reported by DataManager and only
            // when the first error is a DeviceContinuousCheckNotContinuousError. In every other
            // case the label is set to an empty string.
            SettingType settingType = this._settingControl.SettingType;
            int index = this._settingControl.SettingIndex;

            string notContinuous = "";

            // 高速データロギング連続チェック
            DataManager dm = DataManager.GetInstance();

            if (DataManager.GetDeviceDataContinuous(settingType, index))
            {
                AppCheckResult appcheckResult = DataManager.CheckDeviceContinuous(settingType, index);
                if (appcheckResult.IsError &&
                    appcheckResult.ErrorList.Count > 0 &&
                    appcheckResult.ErrorList[0] is DeviceContinuousCheckNotContinuousError)
                {
                    // チェックをパスしていない場合
                    DeviceContinuousCheckNotContinuousError error = (DeviceContinuousCheckNotContinuousError)appcheckResult.ErrorList[0];
                    // The error names two DeviceDataArray slots, and the loop finds the rows that
                    // point at them. For example, slot 10 at row offset 2 and slot 3 at offset 6
                    // give a message with 3 and 7.
                    int index1 = error.Index1;
                    int index2 = error.Index2;

                    int devListOffset1 = -1;
                    int devListOffset2 = -1;
                    int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[index].LoggingDeviceData.IDeviceDataIndexArray;
                    for (int i = 0; i < dm.SettingData.LoggingSettingDataArray[index].LoggingDeviceData.IDeviceDataIndexArray.Length; ++i)
                    {
                        if (logDevIndex[i] != -1)
                        {
                            if (logDevIndex[i] == index1)
                            {
                                devListOffset1 = i;
                            }
                            else if (logDevIndex[i] == index2)
                            {
                                devListOffset2 = i;
                            }
                        }
                    }

                    // エラーメッセージを生成
                    if (devListOffset1 != -1 && devListOffset2 != -1)
                    {
                        // If either slot is not found in the index array, no message is built and
                        // the label ends up empty.
                        notContinuous = string.Format(Properties.Resources.LoggingDataNotContinuousWarningFormat
                                                      , devListOffset1 + 1
                                                      , devListOffset2 + 1);
                    }
                }
            }

            this.lblNotContinuous.Text = notContinuous;
        }

        /// <summary>
        /// [イベント] グリッドのフォーカスが他のセルへ移った時
        /// </summary>
        private void grdLoggingData_LeaveCell(object sender, EventArgs e)
        {
            // The continuity result depends on values committed in other cells, so the warning is
            // refreshed whenever the focus leaves a cell.
            this.RedrawLabelNotContinuous();
        }

        /// <summary>
        /// [イベント] グリッドの選択セル位置が変更された時
        /// </summary>
        private void grdLoggingData_SelChange(object sender, EventArgs e)
        {
            // A new selection can change which move and delete buttons apply, so their state is
            // recomputed here.
            this.RedrawButtons();
            this.RedrawLabels();
        }

        /// <summary>
        /// [イベント] 挿入ボタン押下時
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // DeviceDataBatchForm edits the model of this setting itself, so the grid only needs
            // rebuilding. That happens only when the dialog returns OK, and _isChanged is set
            // before the redraw.
            using (DeviceDataBatchForm deviceDataBatchForm = new DeviceDataBatchForm())
            {
                deviceDataBatchForm.SettingType = this._settingControl.SettingType;
                deviceDataBatchForm.SettingIndex = this._settingControl.SettingIndex;
                // バッチ設定画面(モーダル呼び出し)
                if (deviceDataBatchForm.ShowDialog() == DialogResult.OK)
                {
                    // グリッドに設定内容を反映
                    this._isChanged = true;
                    // After the redraw, the access CPU list is rebuilt as well, because the dialog
                    // may have added CPU settings that the existing drop-down does not list.
                    this.RedrawGrid();

                    //アクセスCPUコンボボックスの再描画を行う
                    //バグ523対応 EXCELから取込時にコンボボックスに反映されない。
                    this.RedrawComboList();

                    //選択行位置を設定
                    if (deviceDataBatchForm.LastDataLoggingIndex != -1)
                    {
                        // LastDataLoggingIndex is a data-row index, or -1 when nothing should be
                        // selected. For example, 9 selects grid row 11 with two fixed rows.
                        int iRow = deviceDataBatchForm.LastDataLoggingIndex + this.grdLoggingData.Rows.Fixed;
                        List<int> selRows = new List<int>() { iRow };
                        this.grdLoggingData.SelectedRows = selRows;
                    }
                }
            }
        }

        /// <summary>
        /// [イベント] 削除ボタン押下時
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteRowData();
        }

        /// <summary>
        /// [イベント] 上へボタン押下時
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moving only swaps values in the index array; the DeviceDataArray slots stay where
            // they are. Each selected row swaps with the row above, in the order of SelectedRows,
            // so a block listed top to bottom moves up as a unit: indexes 4 and 5 swap 4↔3, then
            // 5↔4, and end at 3 and 4. The Up button is disabled while index 0 is selected, which
            // keeps row - 1 in range.
            DataManager dm = DataManager.GetInstance();
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            int settingIndex = this._settingControl.SettingIndex;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                //selectRows分の行選択の反映を処理する。選択中の行の一つ上の行とスワップする例) 20行目を選択した場合だったら、19行目と20行目がスワップする
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;

                AppUtil.Swap<int>(ref logDevIndex[row], ref logDevIndex[row - 1]);
                selectedRows[i] = selectedRows[i] - 1;
            }

            // コピー領域クリア
            AppManager.GetInstance().CopyDataInfo = null;
            // The AppManager copy buffer is dropped after a move, and the toolbar is redrawn so
            // that its paste state reflects the empty buffer.
            AppManager.GetInstance().RedrawToolBar();

            // グリッドに最新データを反映
            this.RedrawGrid();

            // 変更フラグを立てる
            this._isChanged = true;

            // 移動後の行を選択
            this.grdLoggingData.SelectedRows = selectedRows;

            // ボタンの活性・非活性
            this.RedrawButtons();
        }

        /// <summary>
        /// [イベント] 下へボタン押下時
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {

            // Mirror of btnUp_Click, walking SelectedRows from the end so the lowest row of a
            // block moves first. Indexes 4 and 5 swap 5↔6, then 4↔5, and end at 5 and 6. Down is
            // disabled while the last index is selected, which keeps row + 1 in range.
            DataManager dm = DataManager.GetInstance();

            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            int settingIndex = this._settingControl.SettingIndex;

            for (int i = selectedRows.Count - 1; i >= 0; i--)
            {
                //selectRows分の行選択の反映を処理する。選択中の行の一つ下の行とスワップする例) 20行目を選択した場合だったら、20行目と21行目がスワップする
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;

                AppUtil.Swap<int>(ref logDevIndex[row], ref logDevIndex[row + 1]);
                selectedRows[i] = selectedRows[i] + 1;
            }

            // コピー領域クリア
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // グリッドに最新データを反映
            this.RedrawGrid();

            // 変更フラグを立てる
            this._isChanged = true;

            // 移動後の行を選択
            this.grdLoggingData.SelectedRows = selectedRows;

            // ボタンの活性・非活性
            this.RedrawButtons();
        }

        /// <summary>
        /// [イベント] セルの値が変更された時
        /// </summary>
        private void grdLoggingData_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 未表示の場合
            if (this._settingControl == null)
            {
                // Nothing happens until a setting has been bound to the page, because every later
                // step reads its type and index.
                return;
            }

            // グリッドロック
            if (this.isGridLocked)
            {
                // RedrawGrid and DeleteRowData set this lock while they write cells, so their
                // writes are not taken as user edits.
                return;
            }

            // Applies one committed cell to the model in stages. First it refuses to clear a key
            // field of an entry still in use. Next it deletes the entry when the whole row is
            // blank, and allocates one for a row that has none. Finally it copies the edited
            // column into the entry and redraws the row. Columns without a branch below return
            // before the write-back.
            int row = e.Row;
            int col = e.Col;

            DataManager dm = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int[] logDevIndex = null;

            // A missing logging setting, or a row outside the index array such as a header row,
            // ends the handler.
            if (dm.SettingData.LoggingSettingDataArray[settingIndex] == null)
            {
                return;
            }
            int index = row - this.grdLoggingData.Rows.Fixed;
            logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
            if (index < 0 || index >= logDevIndex.Length)
            {
                return;
            }

            int idx = logDevIndex[index];

            // デバイス番号取除時にはエラーチェックを行う
            if (col == 2 &&
                string.IsNullOrEmpty((String)this.grdLoggingData[row, 2]) ||
                (col == 4 && (this.grdLoggingData[row, 4] == null || (int)this.grdLoggingData[row, 4] == -1)) ||
                (col == 6 && (this.grdLoggingData[row, 6] == null || (DataType)this.grdLoggingData[row, 6] == DataType.None)))
            {
                // && binds tighter than ||, so the test above reads: column 2 emptied, column 4
                // set to null or -1, or column 6 set to null or None. For an existing entry,
                // DataManager checks whether it may be removed. If logging, event or report
                // settings still use it, a specific message is shown and RedrawGrid puts the
                // stored values back into the cells.
                if (idx != -1)
                {
                    List<int> lstIndex = new List<int>();
                    lstIndex.Add(idx);
                    AppCheckResult resultCheck = DataManager.CheckDeleteDeviceDataIndex(settingType, settingIndex, lstIndex);
                    if (resultCheck.IsError)
                    {
                        string error = resultCheck.ErrorList[0].ErrorTitle;

                        if (resultCheck.ErrorList[0] is DeleteDeviceDataIndexCheckLoggingError)
                        {
                            error = Properties.Resources.DeleteDeviceDataCheckLoggingError;
                        }
                        else if (resultCheck.ErrorList[0] is DeleteDeviceDataIndexCheckEventError)
                        {
                            error = Properties.Resources.DeleteDeviceDataCheckEventError;
                        }
                        else if (resultCheck.ErrorList[0] is DeleteDeviceDataIndexCheckReportError)
                        {
                            error = Properties.Resources.DeleteDeviceDataCheckReportError;
                        }
                        CtrlError ce = new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, (String)error);
                        ce.ShowMessageBox();
                        this.RedrawGrid();
                        return;
                    }
                }
            }

            // 空データならデバイスデータ削除
            if (string.IsNullOrEmpty((String)this.grdLoggingData[row, 1]) &&
                string.IsNullOrEmpty((String)this.grdLoggingData[row, 2]) &&
                (this.grdLoggingData[row, 4] == null || (int)this.grdLoggingData[row, 4] == -1 || (int)this.grdLoggingData[row, 4] == int.MaxValue) &&
                (this.grdLoggingData[row, 6] == null || (DataType)this.grdLoggingData[row, 6] == DataType.None) &&
                this.grdLoggingData[row, 7] == null &&
                string.IsNullOrEmpty((String)this.grdLoggingData[row, 8]))
            {
                // ここで掃除しておく。(バグ522 対策)
                if (idx != -1)
                {
                    // All six editable value columns are blank. The entry is removed after the
                    // same use check, and the row is redrawn as empty. A blank row that never had
                    // an entry is simply left alone.
                    List<int> lstIndex = new List<int>();
                    lstIndex.Add(idx);
                    AppCheckResult resultCheck = DataManager.CheckDeleteDeviceDataIndex(settingType, settingIndex, lstIndex);
                    if (resultCheck.IsError)
                    {
                        resultCheck.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                        return;
                    }
                    // Both the slot and the row's index are cleared, so nothing keeps pointing at
                    // the freed slot.
                    dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx] = null;
                    dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index] = -1;
                    this.RedrawDeviceRow(row);
                }
                return;
            }

            // 該当データが存在しない場合は作成する
            if (idx == -1)
            {
                // CheckAddDeviceDataCount puts a free slot into idx, or returns an error when
                // DeviceDataArray has no room. The new entry is marked as a logging entry and
                // linked to this row before the column value is copied in.
                AppCheckResult resultCheck = DataManager.CheckAddDeviceDataCount(SettingType.Logging, settingIndex, out idx);
                if (resultCheck.IsError)
                {
                    resultCheck.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                    return;
                }
                else
                {
                    dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx] = new DeviceData();
                    dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx].DeviceDataType = DeviceDataType.Logging;
                    //リストの参照を更新しておく
                    logDevIndex[index] = idx;
                }
            }

            // 各設定値
            DeviceData logDeviceData = dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx];
            // DeviceData is a reference type, so logDeviceData is the stored object itself. The
            // assignments below change the model directly, and the write-back after the branches
            // stores the same reference again.
            if (col == 1)
            {
                // データ名
                logDeviceData.StrDataName = (string)this.grdLoggingData[row, 1];
            }
            else if (col == 2)
            {
                // デバイス先頭
                logDeviceData.StrDeviceStart = (string)this.grdLoggingData[row, 2];
                // The model keeps device text upper-case. The cell keeps the text as typed until
                // RedrawGrid rebuilds it from the entry.
                logDeviceData.StrDeviceStart = logDeviceData.StrDeviceStart.ToUpper();
                DeviceType deviceType = DataManager.GetDeviceType(logDeviceData.StrDeviceStart);
                DataType dataType = (DataType)this.grdLoggingData[row, 6];

                // For any recognised device (type not 0) with no CPU chosen, meaning -1 or
                // int.MaxValue in column 4, the entry defaults to CPU index 0. RedrawDeviceRow
                // then shows 0 in column 4.
                if (deviceType != 0)
                {
                    int index1 = (int)this.grdLoggingData[row, 4];
                    if (index1 == -1 || index1 == int.MaxValue)
                    {
                        logDeviceData.IAccessCpuIndex = 0;
                    }
                }
                // dataType is the type the row would end up with. A switch to a word device
                // restores the row's remembered word type, a switch to a bit device forces Bit,
                // and a type not offered for the device falls back to the second key of
                // GetDataTypeMap. The value is only used to ask DataManager whether the change is
                // allowed.
                if (deviceType == DeviceType.Word && this.deviceTypeBkArray[index] != DeviceType.Word)
                {
                    dataType = this.wordDataTypeBkArray[index];
                }
                if (deviceType == DeviceType.Bit && this.deviceTypeBkArray[index] != DeviceType.Bit)
                {
                    dataType = DataType.Bit;
                }
                SortedList<int, string> map = DataManager.GetDataTypeMap(logDeviceData.StrDeviceStart);

                if (map.ContainsKey((sbyte)(dataType)) == false)
                {
                    if (1 < map.Keys.Count)
                    {
                        dataType = (DataType)(sbyte)(map.Keys[1]);
                    }
                }

                // On rejection the previous device text is written back into column 2. Because the
                // grid is not locked, that write comes back through this handler, which copies the
                // old text into the entry again.
                DataManagerCheckResult appcheckResult = DataManager.CheckChangeDeviceDataType(this._settingControl.SettingType, this._settingControl.SettingIndex, idx, dataType);
                if (appcheckResult.IsError)
                {
                    appcheckResult.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                    this.grdLoggingData[row, 2] = this.deviceStartBkArray[index];
                    return;
                }
                // The change was accepted, so the backup now holds the new device text for any
                // later revert.
                this.deviceStartBkArray[index] = logDeviceData.StrDeviceStart;

                // Unlike the trial above, this block commits the switch. It records the new device
                // type, stores the restored or Bit type in the entry, saves the outgoing word type
                // when going to Bit, and narrows the column 6 list. For example, a Real row moved
                // to a bit device saves Real and becomes Bit; moving back to a word device
                // restores Real.
                DeviceType chgDeviceType = DataManager.GetDeviceType(logDeviceData.StrDeviceStart);
                if (chgDeviceType != 0)
                {
                    //【総合デバ変更】デバイス種別に応じてデータ型を種別語、ビット型へ変更
                    DataType chgDataType = (DataType)this.grdLoggingData[row, 6];
                    if (chgDeviceType == DeviceType.Word && this.deviceTypeBkArray[index] != DeviceType.Word)
                    {
                        this.deviceTypeBkArray[index] = chgDeviceType;
                        chgDataType = this.wordDataTypeBkArray[index];
                        logDeviceData.DataType = this.wordDataTypeBkArray[index];
                    }
                    if (chgDeviceType == DeviceType.Bit && this.deviceTypeBkArray[index] != DeviceType.Bit)
                    {
                        if ((DataType)this.grdLoggingData[row, 6] != DataType.None &&
                             (DataType)this.grdLoggingData[row, 6] != DataType.Bit)
                        {
                            this.wordDataTypeBkArray[index] = (DataType)this.grdLoggingData[row, 6];
                        }
                        this.deviceTypeBkArray[index] = chgDeviceType;
                        chgDataType = DataType.Bit;
                        logDeviceData.DataType = DataType.Bit;
                    }
                    SetCellStyleDataType(row, logDeviceData.StrDeviceStart, chgDataType);
                }
            }
            else if (col == 4)
            {
                // アクセスCPU
                logDeviceData.IAccessCpuIndex = (int)this.grdLoggingData[row, 4];
               
            }
            else if (col == 6)
            {
                // データ型
                if ((DataType)this.grdLoggingData[row, 6] != this.dataTypeBkArray[index])
                {
                    // A type that differs from the last accepted one is checked with DataManager
                    // first. On rejection the cell is reset from dataTypeBkArray, and that write
                    // re-enters this handler with the old type.
                    DataManagerCheckResult resultCheck = (DataManager.CheckChangeDeviceDataType(this._settingControl.SettingType, this._settingControl.SettingIndex, idx, (DataType)this.grdLoggingData[row, 6]));
                    if (resultCheck.IsError)
                    {
                        resultCheck.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                        this.grdLoggingData[row, 6] = this.dataTypeBkArray[index];
                        return;
                    }
                }
                this.dataTypeBkArray[index] = (DataType)this.grdLoggingData[row, 6];

                logDeviceData.DataType = (DataType)this.grdLoggingData[row, 6];

                bool scaleTransform = !string.IsNullOrEmpty((string)this.grdLoggingData[row, 8]);
                // Output type defaults are reset whenever the new type differs from the remembered
                // word type, and column 10 then shows the result. For example, a row remembered as
                // Int that changes to Real gets fresh CSV and binary defaults, with the binary
                // default also taking the scale-transform state into account.
                if (logDeviceData.DataType != this.wordDataTypeBkArray[index])
                {
                    OutputTypeData outputTypeData = logDeviceData.OutputTypeData;
                    DataManager.SetNumberCsvOutputTypeInit(outputTypeData, logDeviceData.DataType);
                    DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, scaleTransform, logDeviceData.DataType);
                    FileTypeData fileType = DataManager.GetFileTypeData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                    this.grdLoggingData[row, 10] = DataManager.GetOutputTypeData(logDeviceData.DataType, outputTypeData, fileType);
                }

                // Only word-style types are remembered here, so a later switch back from a bit
                // device can restore them.
                if (logDeviceData.DataType != DataType.None &&
                     logDeviceData.DataType != DataType.Bit)
                {
                    this.wordDataTypeBkArray[index] = logDeviceData.DataType;
                }

                // ラベルの再描画
                this.RedrawLabels();
            }
            else if (col == 7)
            {
                // サイズ
                if (this.grdLoggingData[row, 7] != null)
                {
                    // A null size, from a cleared or disabled cell, leaves the stored size
                    // unchanged.
                    logDeviceData.ISize = (int)this.grdLoggingData[row, 7];
                }
            }
            else if (col == 8)
            {
				// Setting a scale transform, or clearing one, resets the output defaults, because
				// SetNumberBinaryOutputTypeInit depends on whether a transform exists. Editing one
				// non-empty transform into another keeps the current output type.
				logDeviceData.StrScaleTransform = (string)this.grdLoggingData[row, 8];
				
                bool scaleTransform = !string.IsNullOrEmpty(logDeviceData.StrScaleTransform);
                if (scaleTransform != this.isScaleTransformBkArray[index])
                {
                    OutputTypeData outputTypeData = logDeviceData.OutputTypeData;
                    DataManager.SetNumberCsvOutputTypeInit(outputTypeData, logDeviceData.DataType);
                    DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, scaleTransform, logDeviceData.DataType);
                    FileTypeData fileType = DataManager.GetFileTypeData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                    this.grdLoggingData[row, 10] = DataManager.GetOutputTypeData(logDeviceData.DataType, outputTypeData, fileType);
                }

				if (scaleTransform != this.isScaleTransformBkArray[index])
                {
                    this.isScaleTransformBkArray[index] = scaleTransform;
                }
            }
            else
            {
                // Columns with no branch above return without writing back or redrawing the row.
                // This includes the number, end device, button and output type columns.
                return;
            }
            // The entry is stored back in its slot and the row redrawn, which updates the end
            // device and the enabled cells for the new values.
            dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx] = logDeviceData;

            // グリッドの再描画
            this.RedrawDeviceRow(row);
        }

        /// <summary>
        /// [イベント] グリッドのボタンが押された時
        /// </summary>
        private void grdDeviceData_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Handles the three button columns: 5 opens the access CPU dialog, 9 the scale
            // transform dialog and 11 the output type dialog. Clicks in any other column fall
            // through without effect.
            DataManager dm = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            int index = e.Row - this.grdLoggingData.Rows.Fixed;
            DataType dataType = (DataType)this.grdLoggingData[e.Row, 6];
            FileTypeData fileType = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileTypeData;
            int idx = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index];
            if (idx != -1)
            {
                DeviceData dd = dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx];
                // Rows linked to a label keep only the scale transform and output type buttons.
                // The access CPU button does nothing for them.
                if (dd.LabelRelationData.LabelRelationType != LabelRelationType.None &&
                    e.Col != 9 &&
                    e.Col != 11)
                {
                    return;
                }
            }

            if (e.Col == 5)
            {
                using (AccessCpuForm accessCpuForm = new AccessCpuForm())
                {

                    // The column 4 value picks the CPU slot to edit. -1 means no CPU, and nothing
                    // opens. int.MaxValue asks DataManager for a free access CPU slot and shows an
                    // error if none is left. Any other value opens that slot.
                    int accessCpuSettingIndex = (int)this.grdLoggingData[e.Row, 4];
                    if (accessCpuSettingIndex == -1)
                    {
                        return;
                    }
                    else if (accessCpuSettingIndex == int.MaxValue)
                    {
                        AppCheckResult resultCheck = DataManager.CheckAddAccessCpuSettingCount(out accessCpuSettingIndex);
                        if (resultCheck.IsError)
                        {
                            resultCheck.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                            return;
                        }
                    }

                    accessCpuForm.AccessCpuIndex = accessCpuSettingIndex;
                    // On OK the row is bound to the chosen CPU. A row without an entry gets one
                    // first, since the CPU index has to be stored somewhere; if no slot is free
                    // the error is shown and the row is redrawn unchanged.
                    if (accessCpuForm.ShowDialog() == DialogResult.OK)
                    {
                        // アクセスCPUを選択したため、必ずデバイスデータを作成する
                        int dataIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index];
                        if (dataIndex == -1)
                        {
                            AppCheckResult resultCheck = DataManager.CheckAddDeviceDataCount(SettingType.Logging, settingIndex, out dataIndex);
                            if (resultCheck.IsError)
                            {
                                resultCheck.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                                this.RedrawDeviceRow(e.Row);
                                return;
                            }
                            else
                            {
                                dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex] = new DeviceData();
                                dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex].DeviceDataType = DeviceDataType.Logging;
                                dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index] = dataIndex;
                            }
                        }

                        // 取得したアクセスCPU を描画
                        this.RedrawComboList();
                        // The list is rebuilt first so the new or renamed CPU has a title for the
                        // value written into the cell. The entry is then set directly as well.
                        this.grdLoggingData[e.Row, 4] = accessCpuSettingIndex;
                        dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex].IAccessCpuIndex = accessCpuSettingIndex;
                        // GetDeviceEnd takes the CPU index, so other rows using the same CPU can
                        // change too. For that reason the whole grid is redrawn after this row.
                        this.RedrawDeviceRow(e.Row);

                        // アクセスCPUステーション変更時に種類リストを再構築しているためグリッド描画
                        this.RedrawGrid();
                        this._isChanged = true;
                    }
                }
            }
            else if (e.Col == 9)
            {
                // スケール変換ウィンドウ
                switch (dataType)
                {
                    // Only numeric types reach the dialog. For any other type the button does
                    // nothing.
                    case DataType.Int:
                    case DataType.DInt:
                    case DataType.Word:
                    case DataType.DWord:
                    case DataType.Real:
                    case DataType.DReal:
                    case DataType.Bcd16:
                    case DataType.Bcd32:
                        {
                            ScaleTransform scaleTransform;
                            // If the current text does not parse, the user is asked to confirm
                            // replacing it. On OK a default ScaleTransform is written into column
                            // 8 before the dialog opens; on cancel the cell stays as it was.
                            DataManagerCheckResult resultCheck = DataManager.CheckScaleTransform((string)this.grdLoggingData[e.Row, 8], out scaleTransform);
                            if (resultCheck.IsError)
                            {
                                CtrlError ce = new CtrlError(GuiIconIdType.Warning, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit, Properties.Resources.AssistDialogOpenConfirmMessage);
                                if (ce.ShowMessageBox(MessageBoxButtons.OKCancel) != DialogResult.OK)
                                {
                                    return;
                                }
                                scaleTransform = new ScaleTransform();
                                this.grdLoggingData[e.Row, 8] = DataManager.GetScaleTransform(scaleTransform);
                            }

                            using (ScaleTransformForm scaleTransformForm = new ScaleTransformForm())
                            {
                                // The dialog title is the data name if there is one, otherwise the
                                // start device formatted with DeviceStartNameFormat, and null when
                                // both are empty.
                                string name = null;

                                if (!String.IsNullOrEmpty((String)this.grdLoggingData[e.Row, 1]))
                                {
                                    name = (String)this.grdLoggingData[e.Row, 1];
                                }
                                else if (!String.IsNullOrEmpty((String)this.grdLoggingData[e.Row, 2]))
                                {
                                    name = string.Format(Properties.Resources.DeviceStartNameFormat, (String)this.grdLoggingData[e.Row, 2]);
                                }
                                scaleTransformForm.ScaleTransformName = name;
                                scaleTransformForm.ScaleTransform = scaleTransform;
                                if (scaleTransformForm.ShowDialog() == DialogResult.OK)
                                {
                                    this._isChanged = true;
                                    // The grid is unlocked here, so this write reaches
                                    // grdLoggingData_CellChanged, which stores the transform in
                                    // the entry and resets output defaults if the transform went
                                    // from empty to set.
                                    this.grdLoggingData[e.Row, 8] = DataManager.GetScaleTransform(scaleTransformForm.ScaleTransform);
                                }
                            }
                        }
                        break;
                }
            }
            else if (e.Col == 11)
            {
                // 出力形式ウィンドウ
                int logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index];
                if (logDevIndex == -1)
                {
                    return;
                }
                DeviceData dd = dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[logDevIndex];
                OutputTypeData outputTypeData = dd.OutputTypeData;
                // CtrlUtil.GetOutputFormType picks the dialog from the data type. The bit form is
                // offered only for CSV file types. On OK the edited OutputTypeData is stored in
                // the entry and column 10 shows its text.
                switch (CtrlUtil.GetOutputFormType(dataType))
                {
                    case OutputFormType.Bit:
                        {
                            if (fileType.BCsv)
                            {
                                using (OutputTypeBitForm outputTypeBitForm = new OutputTypeBitForm())
                                {
                                    outputTypeBitForm.OutputTypeData = outputTypeData;
                                    if (outputTypeBitForm.ShowDialog() == DialogResult.OK)
                                    {
                                        this._isChanged = true;
                                        outputTypeData = outputTypeBitForm.OutputTypeData;
                                        this.grdLoggingData[e.Row, 10] = DataManager.GetOutputTypeData(dataType, outputTypeData, fileType);
                                        dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[logDevIndex].OutputTypeData = outputTypeData;
                                    }
                                }
                            }
                        }
                        break;
                    case OutputFormType.Number:
                        {
                            // The number form receives the data type and whether a scale transform
                            // exists, since both affect which output settings apply.
                            using (OutputTypeNumberForm outputTypeNumberForm = new OutputTypeNumberForm())
                            {
                                outputTypeNumberForm.SettingType = this._settingControl.SettingType;
                                outputTypeNumberForm.SettingIndex = this._settingControl.SettingIndex;
                                outputTypeNumberForm.DataType = (DataType)this.grdLoggingData[e.Row, 6];
                                outputTypeNumberForm.IsScaleTransform = !string.IsNullOrEmpty((string)this.grdLoggingData[e.Row, 8]);
                                outputTypeNumberForm.OutputTypeData = outputTypeData;
                                if (outputTypeNumberForm.ShowDialog() == DialogResult.OK)
                                {
                                    this._isChanged = true;
                                    outputTypeData = outputTypeNumberForm.OutputTypeData;
                                    this.grdLoggingData[e.Row, 10] = DataManager.GetOutputTypeData(dataType, outputTypeData, fileType);
                                    dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[logDevIndex].OutputTypeData = outputTypeData;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// グリッドの行描画
        /// </summary>
        /// <param name="row">行</param>
        private void RedrawDeviceRow(int row)
        {
            // Rebuilds the computed and state-dependent cells of one row from the model: end
            // device, access CPU, type list, the enabled state and values of columns 7, 8 and 10,
            // and the lock on label-linked rows. An empty row is drawn from a fresh DeviceData
            // marked as a logging entry.
            DataManager dm = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int index = row - this.grdLoggingData.Rows.Fixed;
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
            if (index < 0 || index >= logDevIndex.Length)
            {
                return;
            }
            DeviceData dd = new DeviceData();
            dd.DeviceDataType = DeviceDataType.Logging;
            int idx = logDevIndex[index];

            if (idx != -1)
            {
                dd = dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx];
            }

            // Unlinked rows have the styles of columns 2, 4 and 6 cleared; the data-type style is
            // set again further down.
            if (dd.LabelRelationData.LabelRelationType == LabelRelationType.None)
            {
                this.grdLoggingData.SetCellStyle(row, 2, (CellStyle)null);
                this.grdLoggingData.SetCellStyle(row, 4, (CellStyle)null);
                this.grdLoggingData.SetCellStyle(row, 6, (CellStyle)null);
            }

            // A null end device is shown as an empty string.
            string end = DataManager.GetDeviceEnd(dd.StrDeviceStart, dd.DataType, dd.ISize, dd.IAccessCpuIndex);
            if (end == null)
            {
                end = "";
            }
            this.grdLoggingData.SetValue(row, 3, end);

            if (idx != -1)
            {
                this.grdLoggingData.SetValue(row, 4, dd.IAccessCpuIndex);
            }

            if (idx != -1)
            {
                this.SetCellStyleDataType(row, dd.StrDeviceStart, dd.DataType);
            }
            else
            {
                this.grdLoggingData.SetCellStyle(row, 6, this.cellStyleDataTypeInit);
            }

            // Size applies only to String and Binary. Other types disable and clear the cell,
            // which is why CheckConsistency requires a size only where the cell is enabled.
            switch (dd.DataType)
            {
                case DataType.String:
                case DataType.Binary:
                    this.grdLoggingData.SetCellEnabled(row, 7, true);
                    this.grdLoggingData.SetValue(row, 7, dd.ISize);
                    break;
                default:
                    this.grdLoggingData.SetCellEnabled(row, 7, false);
                    this.grdLoggingData.SetValue(row, 7, null);
                    break;
            }

            // A scale transform applies only to numeric types; for any other type the cell is
            // disabled and emptied.
            switch (dd.DataType)
            {
                case DataType.Int:
                case DataType.DInt:
                case DataType.Word:
                case DataType.DWord:
                case DataType.Real:
                case DataType.DReal:
                case DataType.Bcd16:
                case DataType.Bcd32:
                    this.grdLoggingData.SetCellEnabled(row, 8, true);
                    this.grdLoggingData.SetValue(row, 8, dd.StrScaleTransform);
                    break;
                default:
                    this.grdLoggingData.SetCellEnabled(row, 8, false);
                    this.grdLoggingData.SetValue(row, 8, "");
                    break;
            }
            string device = (string)this.grdLoggingData[row, 2];
            FileTypeData fileType = DataManager.GetFileTypeData(settingType, settingIndex);
            // The output type can be edited when the type has an output form and is either
            // word-style or used with a CSV file type. Bit and None rows in a file that is not CSV
            // get a disabled, empty cell.
            if (CtrlUtil.GetOutputFormType(dd.DataType) != OutputFormType.None &&
                ((dd.DataType != DataType.None && dd.DataType != DataType.Bit) ||
                 fileType.BCsv))
            {
                OutputTypeData outputTypeData = dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx].OutputTypeData;
                this.grdLoggingData.SetCellEnabled(row, 10, true);
                this.grdLoggingData.SetValue(row, 10, DataManager.GetOutputTypeData(dd.DataType, outputTypeData, fileType));
            }
            else
            {
                this.grdLoggingData.SetCellEnabled(row, 10, false);
                this.grdLoggingData.SetValue(row, 10, "");
            }

            // Label-linked rows cannot change device, CPU, type or size. Data name, scale
            // transform and output type keep the state set above.
            if (dd.LabelRelationData.LabelRelationType != LabelRelationType.None)
            {
                this.grdLoggingData.SetCellEnabled(row, 2, false);
                this.grdLoggingData.SetCellEnabled(row, 4, false);
                this.grdLoggingData.SetCellEnabled(row, 6, false);
                this.grdLoggingData.SetCellEnabled(row, 7, false);
            }
        }

        /// <summary>
        /// セルのスタイルを設定
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="device">デバイス</param>
        /// <param name="dataType">データ種別</param>
        private void SetCellStyleDataType(int row, string device, DataType dataType)
        {
            // Narrows the column 6 drop-down to the types valid for the device and replaces the
            // current type when the new list does not contain it. A disabled cell, as on
            // label-linked rows, is left untouched.
            bool cellEnabled = this.grdLoggingData.GetCellEnabled(row, 6);
            if (cellEnabled == false)
            {
                return;
            }

            DeviceInfo deviceInfo;
            DataManager.GetDeviceInfo(device, out deviceInfo);
            // Word devices are split by IDeviceDegit: 4–16 gets Int/Word/Bcd16, 20–32 gets
            // DInt/DWord/Bcd32, and any other value the full word list. For example, 24 selects
            // cellStyleDataTypeDegitDInt. Devices that are neither bit nor word keep their current
            // style.
            if (deviceInfo.DeviceType == DeviceType.Bit)
            {
                this.grdLoggingData.SetCellStyle(row, 6, this.cellStyleDataTypeBit);
            }
            else if (deviceInfo.DeviceType == DeviceType.Word)
            {
                if (deviceInfo.IDeviceDegit >= 4 && deviceInfo.IDeviceDegit <= 16)
                {
                    this.grdLoggingData.SetCellStyle(row, 6, this.cellStyleDataTypeDegitInt);
                }
                else if (deviceInfo.IDeviceDegit >= 20 && deviceInfo.IDeviceDegit <= 32)
                {
                    this.grdLoggingData.SetCellStyle(row, 6, this.cellStyleDataTypeDegitDInt);
                }
                else
                {
                    this.grdLoggingData.SetCellStyle(row, 6, this.cellStyleDataTypeWord);
                }
            }

            // A type found in the style's map is stored as its int key. Otherwise the cell takes
            // the second key in ascending order. A map with a single entry leaves the value
            // unchanged.
            CellStyle cellStyle = this.grdLoggingData.GetCellStyle(row, 6);
            if (cellStyle != null)
            {
                SortedList<sbyte, string> map = (SortedList<sbyte, string>)cellStyle.DataMap;
                if (map.ContainsKey((sbyte)dataType))
                {
                    this.grdLoggingData[row, 6] = (int)(sbyte)dataType;
                }
                else if (1 < map.Keys.Count)
                {
                    this.grdLoggingData[row, 6] = map.Keys[1];
                }
            }
        }

        /// <summary>
        /// [イベント] メニュー[設定のコピー] 有効無効を判定
        /// </summary>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copying is always offered, even with an empty selection, which yields an empty text
            // array.
            return true;
        }

        /// <summary>
        /// [イベント] メニュー[設定の貼付け] 有効無効を判定
        /// </summary>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste is offered only when the clipboard reports text and its Unicode text is not
            // empty.
            IDataObject data = Clipboard.GetDataObject();
            if (data != null && data.GetDataPresent(DataFormats.Text))
            {
                string clip = (String)data.GetData(DataFormats.UnicodeText);
                if (!String.IsNullOrEmpty(clip))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// [イベント] メニュー[設定の上位化] 有効無効を判定
        /// </summary>
        public override bool IsMenuUpperSettingEnabled()
        {
            return true;
        }

        /// <summary>
        /// [イベント] メニュー[設定のコピー]
        /// </summary>
        public override void MenuCopySetting()
        {
            // Copies the display text of the selected cells, in the layout produced by
            // AppUtil.GetClipboardDataText. Clipboard.SetData throws ExternalException when the
            // clipboard cannot be opened; in that case the copy is dropped without a message and
            // the toolbar is not refreshed.
            if (!this.IsMenuCopySettingEnabled())
            {
                return;
            }

            // グリッドセルの内容を取得
            string[][] textArray = this.GetSelectedCellText();
            string text = AppUtil.GetClipboardDataText(textArray);
            bool ret = false;
            try
            {
                Clipboard.SetData(DataFormats.Text, text);
                ret = true;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                ret = false;
            }
            if (!ret)
            {
                return;
            }

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// [イベント] メニュー[設定の貼付け]
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!this.IsMenuPasteSettingEnabled())
            {
                return;
            }

            // Focusing the grid while an editor is open finishes that edit first, before the paste
            // reads and overwrites cells.
            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }

            IDataObject data = Clipboard.GetDataObject();
            if (data == null || !data.GetDataPresent(DataFormats.Text))
            {
                return;
            }
            string clip = (String)data.GetData(DataFormats.UnicodeText);

            // クリップボードのデータをセルの配列にする
            string[][] textArray = AppUtil.GetClipboardDataArray(clip);

            // 設定データの貼り付け
            bool isDataChanged = false;
            // PasteSetting stores each cell as it goes and stops at the first invalid one, so
            // cells before it stay applied. For that reason the grid is redrawn whatever the
            // result.
            DataManagerCheckResult appcheckResult = this.PasteSetting(textArray, ref isDataChanged);

            // グリッドに最新データを反映
            this.RedrawGrid();

            // データ変更あり
            if (isDataChanged)
            {
                this._isChanged = true;
            }

            // 選択していた行の選択状態を再設定
            this.RedrawButtons();

            // 貼り付けバッファの再描画
            AppManager.GetInstance().RedrawToolBar();

            // 貼り付け時チェック失敗
            if (appcheckResult.IsError && appcheckResult.ErrorList[0] is PasteSettingCheckError)
            {
                // The failing cell becomes the current cell, and RowSel/ColSel collapse the
                // selection onto it before the message is shown.
                PasteSettingCheckError error = (PasteSettingCheckError)appcheckResult.ErrorList[0];
                this.grdLoggingData.Row = error.Row;
                this.grdLoggingData.Col = error.Col;
                this.grdLoggingData.RowSel = error.Row;
                this.grdLoggingData.ColSel = error.Col;

                appcheckResult.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
            }
        }

        /// <summary>
        /// [イベント] メニュー[設定の上位化]
        /// </summary>
        public override void MenuUpperSetting()
        {
            if (!this.IsMenuUpperSettingEnabled())
            {
                return;
            }

            // DataManager.UpperLoggingDeviceData rearranges this setting's rows. Afterwards the
            // copy buffer is discarded, the grid rebuilt and the cursor placed on the first data
            // row.
            DataManager.UpperLoggingDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // グリッドに最新データを反映
            this.RedrawGrid();

            // 変更フラグを立てる
            this._isChanged = true;

            // 選択行を先頭行に設定
            this.grdLoggingData.Row = this.grdLoggingData.Rows.Fixed;

            // ボタンの活性・非活性
            this.RedrawButtons();

            // メニュー・ツールバーの更新
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// [イベント] メニュー[再描画]
        /// </summary>
        public override void MenuRedraw()
        {
            // Rebuilds every row from the model, including the backups and the continuity label.
            this.RedrawGrid();
        }

        #region キーアサイン対応

        /// <summary>
        /// [イベント] キーを押された時
        /// </summary>
        private void grdLoggingData_KeyDown(Object sender, KeyEventArgs e)
        {
            // Delete clears the contents of the selected cells through DeleteData; it does not
            // remove rows. It works only while the delete button is visible and enabled. Ctrl+C
            // and Ctrl+V repeat the menu checks, and because Modifiers must equal Control exactly,
            // Ctrl+Shift+C does nothing here.
            if (e.KeyCode == Keys.Delete)
            {
                if (this.btnDelete.Visible && this.btnDelete.Enabled)
                {
					DeleteData();
				}

			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
			{
				if (IsMenuCopySettingEnabled())
				{
					this.MenuCopySetting();
				}
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
			{
				if (IsMenuPasteSettingEnabled())
				{
					this.MenuPasteSetting();
				}
			}
        }
        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// [イベント] メニューを表示する時
        /// </summary>
        private void contextMenuStrip_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Menu items mirror the current state each time the menu opens. Delete follows the
            // delete button, and the import and release entries use their override checks.
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = this.btnDelete.Visible && this.btnDelete.Enabled;
            this.contextMenuImportLabel.Enabled = this.IsMenuImportLabelEnabled();
            this.contextMenuReleaseLabel.Enabled = this.IsMenuReleaseLabelEnabled();
            this.contextMenuImportComment.Enabled = this.IsMenuImportCommentEnabled();
        }

        /// <summary>
        /// [イベント] メニュー[設定のコピー]
        /// </summary>
        private void contextMenuCopySetting_Click(Object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled())
            {
                this.MenuCopySetting();
            }
        }

        /// <summary>
        /// [イベント] メニュー[設定の貼付け]
        /// </summary>
        private void contextMenuPasteSetting_Click(Object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// [イベント] メニュー[クリア]
        /// </summary>
        private void contextMenuClear_Click(Object sender, EventArgs e)
        {
            // Clears the selected cells, using the same condition as the Delete key.
            if (this.btnDelete.Visible && this.btnDelete.Enabled)
            {
				DeleteData();
			}
		}

		/// <summary>
		/// [イベント] メニュー[削除]
		/// </summary>
		private void contextMenuDelete_Click(Object sender, EventArgs e)
		{
			// Removes whole rows through the same path as the delete button.
			this.btnDelete_Click(sender, e);
		}



		#endregion

		#region 置換え対応

		/// <summary>
		/// 置き換え操作実行前処理
		/// </summary>
		public override void MenuReplaceDevicePreProcess()
		{
			// Any open cell edit is finished before the replace operation starts.
			if (this.grdLoggingData.Editor != null)
			{
				this.grdLoggingData.Focus();
			}
		}

		#endregion

		/// <summary>
		/// 設定値貼り付け処理
		/// </summary>
		/// <param name="textArray">開始点から貼り付す文字列配列</param>
		/// <param name="isDataChanged">貼り付けにより、データが変更されたならtrue、変わらないならfalse</param>
		/// <returns>省略不可エラーの結果</returns>
		private DataManagerCheckResult PasteSetting(string[][] textArray, ref bool isDataChanged)
        {
            // エディター
            CustomTextBox edtDataName = new CustomTextBox();
            // These editors exist only to validate pasted text, with the same limits as the grid
            // editors set in the constructor: 32-character names, 16-character devices, sizes
            // 1–8192 in 4 digits and 22-character scale transforms.
            edtDataName.MaxLength = 32;
            CustomDeviceDataTextBox edtDeviceStart = new CustomDeviceDataTextBox();
            edtDeviceStart.MaxLength = 16;
            CustomIntegerTextBox edtSize = new CustomIntegerTextBox();
            edtSize.Min = 1;
            edtSize.Max = 8192;
            edtSize.MaxLength = 4;
            edtSize.IsRequired = true;
            CustomScaleTransformGridTextBox edtScaleTransform = new CustomScaleTransformGridTextBox();
            edtScaleTransform.MaxLength = 22;

            DataManager dm = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;

            // PasteRowList and PasteColList give the target cells: textArray[i][j] goes to row
            // PasteRowList[i] and column PasteColList[j]. Text rows or columns beyond those lists,
            // and rows past the index array, are ignored.
            FlexGridSelectedInfo flex = this.grdLoggingData.GetSelectedCellInfo();
            List<int> selectRows = flex.PasteRowList;
            List<int> selectCols = flex.PasteColList;
            // 行ループ
            for (int i = 0; i < textArray.Length; i++)
            {
                if (selectRows.Count <= i) break;
                int iRow = selectRows[i];

                int index = iRow - this.grdLoggingData.Rows.Fixed;

                // 行番号範囲外
                if (index < 0 || index >= logDevIndex.Length)
                {
                    break;
                }

                for (int j = 0; j < textArray[i].Length; j++)
                {
                    // Each cell works on a clone of the stored entry, or on a fresh logging entry
                    // for an empty row, and saves it at the end of that cell. A failing cell
                    // therefore leaves its own entry untouched, while earlier cells of the same
                    // row stay saved.
                    DeviceData dd = new DeviceData();
                    dd.DeviceDataType = DeviceDataType.Logging;
                    int idx = logDevIndex[index];
                    if (idx != -1)
                    {
                        dd = (DeviceData)dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx].Clone();
                    }
                    if (selectCols.Count <= j) break;
                    int iCol = selectCols[j];
                    string str = textArray[i][j];
                    // Label-linked rows accept only data name, scale transform and output type;
                    // every other column is skipped for them.
                    if (dd.LabelRelationData.LabelRelationType == LabelRelationType.None || iCol == 1 || iCol == 8 || iCol == 10)
                    {
                        // デバ番号のセルが選択されていない場合は、ここでデバイスデータを削除してしまう。
                        if ((iCol == 2) ||
                            (iCol == 4) ||
                            (iCol == 6))
                        {
                            // Clearing the device, CPU or type of an existing entry first checks
                            // that no logging, event or report setting still uses it. A conflict
                            // stops the paste with a message naming that use.
                            if (idx != -1 && str == String.Empty)
                            {
                                // ここで掃除しておく。(バグ522 対策)
                                List<int> lstIndex = new List<int>();
                                lstIndex.Add(idx);
                                AppCheckResult resultCheckDelete = DataManager.CheckDeleteDeviceDataIndex(settingType, settingIndex, lstIndex); if (resultCheckDelete.IsError)
                                {
                                    string error = resultCheckDelete.ErrorList[0].ErrorTitle;

                                    if (resultCheckDelete.ErrorList[0] is DeleteDeviceDataIndexCheckLoggingError)
                                    {
                                        error = Properties.Resources.DeleteDeviceDataCheckLoggingError;
                                    }
                                    if (resultCheckDelete.ErrorList[0] is DeleteDeviceDataIndexCheckEventError)
                                    {
                                        error = Properties.Resources.DeleteDeviceDataCheckEventError;
                                    }
                                    else if (resultCheckDelete.ErrorList[0] is DeleteDeviceDataIndexCheckReportError)
                                    {
                                        error = Properties.Resources.DeleteDeviceDataCheckReportError;
                                    }

                                    return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                }
                            }
                        }

                        // データ名
                        if (iCol == 1)
                        {
                            // Pasting empty text over an empty name does nothing. Otherwise the
                            // text must pass the editor's key check, keep
                            // AppUtil.GetTextBytesLength within 32, and pass CheckText.
                            if (dd.StrDataName == String.Empty &&
                                str == string.Empty)
                            {
                                continue;
                            }
                            string prp = Properties.Resources.PasteSettingLoggingDataGridColDataNameText;
                            int max = 32;
                            // 入力チェック
                            if (edtDataName.KeyCheck(str) == false)
                            {
                                string error = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, prp);
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            // テキストのチェック(最大文字数)
                            if (AppUtil.GetTextBytesLength(str) > max)
                            {
                                string error = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorMultiBytesFormat, prp, max);
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            // テキストのチェック
                            AppCheckResult appcheckResult = edtDataName.CheckText(str);
                            if (appcheckResult.IsError)
                            {
                                string error = (appcheckResult.ErrorList[0]).ErrorTitle;
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            dd.StrDataName = str;
                            isDataChanged = true;
                        }
                        // デバイス
                        else if (iCol == 2)
                        {
                            if (dd.StrDeviceStart == String.Empty &&
                                str == string.Empty)
                            {
                                continue;
                            }
                            string prp = Properties.Resources.PasteSettingLoggingDataGridColDeviceStartText;
                            int max = 16;
                            // 入力チェック
                            if (edtDeviceStart.KeyCheck(str) == false)
                            {
                                string error = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, prp);
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            // テキストのチェック(バグ1301対応)
                            if (AppUtil.GetTextBytesLength(str) > max)
                            {
                                string error = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, prp, max);
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            // テキストのチェック
                            AppCheckResult appcheckResult = edtDeviceStart.CheckText(str);
                            if (appcheckResult.IsError)
                            {
                                string error = Properties.Resources.PasteSettingDeviceDataCheckErrorMessage;
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            // DataManager.GetDeviceText normalises the pasted device text before
                            // it is stored.
                            dd.StrDeviceStart = DataManager.GetDeviceText(str);
                            isDataChanged = true;

                            DeviceType chkDeviceType = DataManager.GetDeviceType(dd.StrDeviceStart);
                            // A recognised device follows the same rules as typing: no CPU becomes
                            // CPU 0, a switch to a word device restores the remembered word type,
                            // and a switch to a bit device saves the word type and forces Bit. A
                            // type the device does not offer falls back to the second key of
                            // GetDataTypeMap.
                            if (chkDeviceType != 0)
                            {
                                if (dd.IAccessCpuIndex == -1 || dd.IAccessCpuIndex == int.MaxValue)
                                {
                                    dd.IAccessCpuIndex = 0;
                                }

                                //【総合デバ変更】デバイス種別に応じてデータ型を種別語、ビット型へ変更
                                if (chkDeviceType == DeviceType.Word && this.deviceTypeBkArray[index] != DeviceType.Word)
                                {
                                    this.deviceTypeBkArray[index] = chkDeviceType;
                                    dd.DataType = wordDataTypeBkArray[index];
                                }
                                if (chkDeviceType == DeviceType.Bit && this.deviceTypeBkArray[index] != DeviceType.Bit)
                                {
                                    if (dd.DataType != DataType.None &&
                                         dd.DataType != DataType.Bit)
                                    {
                                        this.wordDataTypeBkArray[index] = dd.DataType;
                                    }
                                    this.deviceTypeBkArray[index] = chkDeviceType;
                                    dd.DataType = DataType.Bit;
                                }

                                SortedList<int, string> map = DataManager.GetDataTypeMap(dd.StrDeviceStart);

                                if (map.ContainsKey((sbyte)(dd.DataType)) == false)
                                {
                                    if (1 < map.Keys.Count)
                                    {
                                        dd.DataType = (DataType)(sbyte)(map.Keys[1]);
                                    }
                                }
                            }
                        }
                        // アクセスCPU
                        else if (iCol == 4)
                        {
                            if (dd.IAccessCpuIndex == -1 &&
                                str == string.Empty)
                            {
                                continue;
                            }
                            string prp = Properties.Resources.PasteSettingLoggingDataGridColAccessCpuIndexText;
                            // 入力チェック
                            SortedList<int, string> map = new SortedList<int, string>();
                            map.Add(-1, "");
                            map.Add(int.MaxValue, Properties.Resources.ComboBoxItemAddText);

                            // アクセスCPU リスト
                            AccessCpuData[] accessCpuData = dm.SettingData.SystemSettingData.AccessCpuDataArray;
                            for (int k = 0; k < accessCpuData.Length; k++)
                            {
                                if (accessCpuData[k] != null)
                                {
                                    map.Add(k, string.Format(Properties.Resources.AccessCpuTitleFormat, k + 1, accessCpuData[k].StrAccessCpuName));
                                }
                            }

                            // 入力チェック
                            int index1 = map.IndexOfValue(str);
                            // IndexOfValue gives a position in key order, which Keys[index1] turns
                            // back into the key. -1 means no title matched.
                            if (index1 == -1)
                            {
                                string error = string.Format(Properties.Resources.PasteSettingComboBoxCheckErrorFormat, prp);
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }

                            dd.IAccessCpuIndex = map.Keys[index1];
                            isDataChanged = true;
                        }
                        // データ型
                        else if (iCol == 6)
                        {
                            if (dd.DataType == DataType.None &&
                                 str == string.Empty)
                            {
                                continue;
                            }
                            string prp = Properties.Resources.PasteSettingLoggingDataGridColDataTypeText;

                            // 入力チェック
                            SortedList<int, string> map = new SortedList<int, string>();
                            // The full type list is only the fallback. When the row's device is
                            // recognised, the map from GetDataTypeMap replaces it, so pasting the
                            // Int title onto a bit device finds no match and is rejected.
                            map.Add((sbyte)DataType.None, "");
                            map.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);
                            map.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
                            map.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
                            map.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
                            map.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            map.Add((sbyte)DataType.Real, Properties.Resources.DataTypeRealText);
                            map.Add((sbyte)DataType.DReal, Properties.Resources.DataTypeDRealText);
                            map.Add((sbyte)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
                            map.Add((sbyte)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
                            map.Add((sbyte)DataType.String, Properties.Resources.DataTypeStringText);
                            map.Add((sbyte)DataType.Binary, Properties.Resources.DataTypeBinaryText);
                            int index1 = map.IndexOfValue(str);

                            // [バグ対応：1320]デバイスの種類により、変更するデータ型表示を切り替える
                            DeviceInfo pDeviceInfo;
                            DataManager.GetDeviceInfo(dd.StrDeviceStart, out pDeviceInfo);
                            if (pDeviceInfo.DeviceType != DeviceType.None)
                            {
                                map = DataManager.GetDataTypeMap(dd.StrDeviceStart);
                                index1 = map.IndexOfValue(str);
                            }

                            if (index1 == -1)
                            {
                                string error = string.Format(Properties.Resources.PasteSettingComboBoxCheckErrorFormat, prp);
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            // The map key is an int, and the double cast turns it back into the
                            // enum.
                            dd.DataType = (DataType)(sbyte)(map.Keys[index1]);
                            isDataChanged = true;

                            // データ型後にスケール変換設定があったらスケール変換式初期値も修正(バグ593で変更)
                            bool isScaleTransform
                                = !String.IsNullOrEmpty(dd.StrScaleTransform);
                            // Same reset as typing a type: a type that differs from the remembered
                            // word type gets fresh CSV and binary output defaults.
                            if (dd.DataType != this.wordDataTypeBkArray[index])
                            {
                                OutputTypeData outputTypeData = dd.OutputTypeData;
                                DataManager.SetNumberCsvOutputTypeInit(outputTypeData, dd.DataType);
                                DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, isScaleTransform, dd.DataType);
                            }
                            if (dd.DataType != DataType.None &&
                                 dd.DataType != DataType.Bit)
                            {
                                this.wordDataTypeBkArray[index] = dd.DataType;
                            }
                        }
                        // サイズ
                        else if (iCol == 7)
                        {
                            // Only String and Binary rows take a size; for other types the cell is
                            // skipped. Checks run in this order: key check, at most 4 characters,
                            // not empty, range 1–8192. For example, "0" fails the range check and
                            // "10000" fails the length check.
                            switch (dd.DataType)
                            {
                                case DataType.String:
                                case DataType.Binary:
                                    {
                                        string prp = Properties.Resources.PasteSettingLoggingDataGridColSizeText;
                                        int max = 4;

                                        // 入力チェック
                                        if (edtSize.KeyCheck(str) == false)
                                        {
                                            string error = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, prp);
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        // テキストのチェック(最大文字数)
                                        if (AppUtil.GetTextBytesLength(str) > max)
                                        {
                                            string error = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, prp, max);
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        if (string.IsNullOrEmpty(str))
                                        {
                                            string error = Properties.Resources.PasteSettingLoggingDataSizeRequiredErrorMessage;
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        // テキストのチェック(値範囲)
                                        AppCheckResult appcheckResult = edtSize.CheckText(str);
                                        if (appcheckResult.IsError)
                                        {
                                            string error = string.Format(Properties.Resources.PasteSettingTextRangeCheckErrorFormat, prp, 1, 8192);
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        int iTmpSize;
                                        // A value that does not parse leaves the size unchanged
                                        // and does not count as a change.
                                        if (int.TryParse(str, out iTmpSize))
                                        {
                                            dd.ISize = iTmpSize;
                                            isDataChanged = true;
                                        }
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                        // スケール変換
                        else if (iCol == 8)
                        {
                            if (dd.StrScaleTransform == string.Empty &&
                                 str == string.Empty)
                            {
                                continue;
                            }
                            // A scale transform applies only to numeric types; for others the cell
                            // is skipped. A too-long value and a zero divisor each get their own
                            // message, and any other failure gets the general one.
                            switch (dd.DataType)
                            {
                                case DataType.Int:
                                case DataType.DInt:
                                case DataType.Word:
                                case DataType.DWord:
                                case DataType.Real:
                                case DataType.DReal:
                                case DataType.Bcd16:
                                case DataType.Bcd32:
                                    {
                                        string prp = Properties.Resources.PasteSettingLoggingDataGridColScaleTransformText;
                                        int max = 22;
                                        // 入力チェック
                                        if (edtScaleTransform.KeyCheck(str) == false)
                                        {
                                            string error = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, prp);
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        // テキストのチェック(最大文字数)
                                        if (AppUtil.GetTextBytesLength(str) > max)
                                        {
                                            string error = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, prp, max);
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        // テキストのチェック
                                        AppCheckResult appcheckResult = edtScaleTransform.CheckText(str);
                                        if (appcheckResult.IsError)
                                        {
                                            string error = Properties.Resources.PasteSettingScaleTransformCheckErrorMessage;
                                            if (appcheckResult.ErrorList[0] is ScaleTransformCheckValueMaxLengthError)
                                            {
                                                error = Properties.Resources.PasteSettingScaleTransformCheckValueMaxLengthErrorMessage;
                                            }
                                            else if (appcheckResult.ErrorList[0] is ScaleTransformCheckZeroDivideError)
                                            {
                                                error = Properties.Resources.PasteSettingScaleTransformCheckZeroDivideErrorMessage;
                                            }
                                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                        }
                                        dd.StrScaleTransform = str;
                                        isDataChanged = true;

                                        bool isScaleTransform
                                            = !String.IsNullOrEmpty(dd.StrScaleTransform);
                                        // Setting or clearing a transform resets the output
                                        // defaults. The backup is updated right away, so later
                                        // cells of the same row compare against the new state.
                                        if (isScaleTransform != this.isScaleTransformBkArray[index])
                                        {
                                            OutputTypeData outputTypeData = dd.OutputTypeData;
                                            DataManager.SetNumberCsvOutputTypeInit(outputTypeData, dd.DataType);
                                            DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, isScaleTransform, dd.DataType);
                                        }
                                        if (isScaleTransform != this.isScaleTransformBkArray[index])
                                        {
                                            this.isScaleTransformBkArray[index] = isScaleTransform;
                                        }
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                        // 出力形式
                        else if (iCol == 10)
                        {
                            // The output type is skipped where RedrawDeviceRow would disable the
                            // cell. Otherwise the text is required, and CheckOutputTypeData parses
                            // it into a new OutputTypeData using the row's type, the file type and
                            // the scale-transform state.
                            FileTypeData fileType = DataManager.GetFileTypeData(settingType, settingIndex);
                            if (CtrlUtil.GetOutputFormType(dd.DataType) == OutputFormType.None ||
                                ((dd.DataType == DataType.None ||
                                   dd.DataType == DataType.Bit) &&
                                   fileType.BCsv == false))
                            {
                                continue;
                            }
                            if (string.IsNullOrEmpty(str))
                            {
                                string error = Properties.Resources.PasteSettingLoggingDataOutputTypeRequiredErrorMessage;
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }

                            bool isScaleTransform = !String.IsNullOrEmpty(dd.StrScaleTransform);

                            OutputTypeData outputTypeData;
                            AppCheckResult appcheckResult = DataManager.CheckOutputTypeData(str, dd.DataType, fileType, isScaleTransform, out outputTypeData);
                            if (appcheckResult.IsError)
                            {
                                string error = appcheckResult.ErrorList[0].ErrorTitle;
                                return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                            }
                            dd.OutputTypeData = outputTypeData;
                            isDataChanged = true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    // 未設定ならデバイスデータ削除(貼り付けでitemの設定がクリアされるかどうかに関する。。)
                    if (string.IsNullOrEmpty(dd.StrDataName) && string.IsNullOrEmpty(dd.StrDeviceStart))
                    {
                        // After the cell is applied, an entry with no name, no device, no CPU (-1
                        // or int.MaxValue) and type None counts as empty. If the row never had an
                        // entry, it is skipped. Otherwise the entry is removed after a use check,
                        // and ReplaceDeviceDataIndex receives the mapping old slot → -1. This is
                        // how DeleteData's blank paste removes entries.
                        if (dd.IAccessCpuIndex == -1 ||
                             dd.IAccessCpuIndex == int.MaxValue)
                        {
                            if (dd.DataType == DataType.None)
                            {
                                if (idx == -1)
                                {
                                    continue;
                                }
                                List<int> lstIndex = new List<int>();
                                lstIndex.Add(idx);
                                AppCheckResult resultCheckDelete = DataManager.CheckDeleteDeviceDataIndex(settingType, settingIndex, lstIndex);
                                if (resultCheckDelete.IsError)
                                {
                                    string error = resultCheckDelete.ErrorList[0].ErrorTitle;
                                    return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                                }

                                dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index] = -1;
                                dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx] = null;

                                Dictionary<int, int> oDicNewIndex = new Dictionary<int, int>();
                                oDicNewIndex.Add(idx, -1);
                                DataManager.ReplaceDeviceDataIndex(settingType, settingIndex, oDicNewIndex);
                                continue;
                            }
                        }
                    }

                    // なければ作成
                    if (idx == -1)
                    {
                        // A slot is allocated only here, so pasting blanks into an empty row never
                        // creates an entry.
                        AppCheckResult resultCheckAdd = DataManager.CheckAddDeviceDataCount(settingType, settingIndex, out idx);
                        if (resultCheckAdd.IsError)
                        {
                            string error = resultCheckAdd.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                        }
                    }

                    // データ型を考慮してデバイスデータに入れる
                    DataManagerCheckResult result = DataManager.CheckChangeDeviceDataType(settingType, settingIndex, idx, dd.DataType);
                    if (result.IsError)
                    {
                        String error = result.ErrorList[0].ErrorTitle;
                        return new DataManagerCheckResult(new PasteSettingCheckError(error, iRow, iCol, new DataManagerErrorCode((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit)));
                    }

                    // 保存
                    logDevIndex[index] = idx;
                    // logDevIndex is the live array from the model, so the next cell of the same
                    // row finds this entry through it.
                    dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[idx] = dd;
                }
            }
            // A result with no error means every cell was applied.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// [イベント] 必須項目チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public override AppCheckResult CheckPageRequired()
        {
            // Delegates to the same check used by LeavePage, so callers see the same single error
            // when no row holds an entry.
            return this.CheckRequired();
        }

		/// <summary>
		/// [イベント] 選択した範囲の設定を削除
		/// </summary>
		public void DeleteData()
		{
			// Clears the selected cells by pasting empty strings over them through PasteSetting,
			// so the same validation, use checks and entry removal apply as for a paste. Column 3
			// and disabled cells never count as something to clear.
			bool doDelete = false;
			// グリッドセルの内容を取得
			string[][] textArray = this.GetSelectedCellText();

			FlexGridSelectedInfo flex = this.grdLoggingData.GetSelectedCellInfo();
			List<int> selectRows = flex.SelRowList;
			List<int> selectCols = flex.SelColList;
			// 行ループ
			for (int i = 0; i < selectRows.Count; i++)
			{
				int iRow = selectRows[i];
				// 列ループ
				for (int j = 0; j < selectCols.Count; j++)
				{
					int iCol = selectCols[j];
					switch (iCol)
					{
						// クリア除外項目
						case 3:
							// The end device is computed, so it is never cleared and never counts
							// toward doDelete.
							continue;
						default:
							break;
					}
					// 無効なセルはクリアしない
					switch (iCol)
					{
						case 2:
						case 4:
						case 6:
						case 7:
						case 8:
						case 10:
							if (this.grdLoggingData.GetCellEnabled(iRow, iCol) == false)
							{
								continue;
							}
							break;
						default:
							break;
					}
					// doDelete becomes true only when at least one clearable cell currently shows
					// text. Selecting only blank cells, or only column 3, gives the
					// nothing-to-delete message instead of the confirmation.
					if (string.IsNullOrEmpty(textArray[i][j]) == false)
					{
						doDelete = true;
					}
					textArray[i][j] = string.Empty;
				}
			}

			if (doDelete == false)
			{
				CtrlError ce = new DeleteDataNoneError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
				ce.ShowMessageBox();
				return;
			}

			// 設定を削除しますか？
			CtrlError ret = new CtrlError(GuiIconIdType.Question, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
										  Properties.Resources.ClearConfirmMessage);

			DialogResult dialogResult = ret.ShowMessageBox();
			if (dialogResult != DialogResult.OK)
			{
				return;
			}

			// 配列を全て空文字にする
			for (int i = 0; i < textArray.Length; i++)
			{
				// The whole array is blanked, skipped cells included. PasteSetting ignores column
				// 3 and any cell whose column does not apply to the row's type or label state.
				for (int j = 0; j < textArray[i].Length; j++)
				{
					textArray[i][j] = string.Empty;
				}
			}

			// 空文字が終端の配列を以って貼り付け
			bool isDataChanged = false;
			// Results are handled as in MenuPasteSetting: cells cleared before a failure stay
			// cleared, the grid is redrawn, and the failing cell is selected and reported.
			DataManagerCheckResult appcheckResult = this.PasteSetting(textArray, ref isDataChanged);

			// グリッドに最新データを反映
			this.RedrawGrid();

			// データ変更あり
			if (isDataChanged)
			{
				this._isChanged = true;
			}

			// 選択していた行の選択状態を再設定
			this.RedrawButtons();

			// 貼り付けバッファの再描画
			AppManager.GetInstance().RedrawToolBar();

			// 貼り付け時チェック失敗
			if (appcheckResult.IsError && appcheckResult.ErrorList[0] is PasteSettingCheckError)
			{
				PasteSettingCheckError error = (PasteSettingCheckError)appcheckResult.ErrorList[0];
				this.grdLoggingData.Row = error.Row;
				this.grdLoggingData.Col = error.Col;
				this.grdLoggingData.RowSel = error.Row;
				this.grdLoggingData.ColSel = error.Col;

				appcheckResult.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
			}
		}

		/// <summary>
		/// [イベント] 選択した行の設定を削除
		/// </summary>
		public void DeleteRowData()
        {
            // Removes the entries of whole rows. The grid stays locked for the entire operation
            // and is unlocked on every return path, so no cell write in between reaches
            // grdLoggingData_CellChanged.
            this.isGridLocked = true;
            DataManager dm = DataManager.GetInstance();
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            // 削除ボタン押下時に実体ごとの削除チェック処理を行う
            List<int> lstIndex = new List<int>();

            // The slots of all selected rows, -1 included, are checked together, so nothing is
            // deleted while any of them is still in use.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selRow = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int iTmpIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[selRow];
                lstIndex.Add(iTmpIndex);
            }
            AppCheckResult resultCheckDelete = DataManager.CheckDeleteDeviceDataIndex(settingType, settingIndex, lstIndex);

            if (resultCheckDelete.IsError)
            {
                //削除に失敗した場合は削除ダイアログを押しても反映させない。元々入っていたデータを残しつつエラーポップアウトを表示する。
                // エラーダイアログの表示
                resultCheckDelete.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                this.isGridLocked = false;
                return;
            }
            //現在選択状態になっているインデックスが存在していなかった場合は、削除できないようにする。
            int cnt = 0;
            // If every selected row is already empty, a message is shown instead of the
            // confirmation.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int iRow = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int besideCpuCreated = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[iRow];
                if (besideCpuCreated != -1)
                {
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                CtrlError ce = new DeleteDataNoneError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                ce.ShowMessageBox();
                this.isGridLocked = false;
                return;
            }
            //選択中のリストに戻す。
            this.grdLoggingData.SelectedRows = selectedRows;
            
            // 削除してよろしいですか？
            CtrlError ret = new CtrlError(GuiIconIdType.Question, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
                                          Properties.Resources.DeleteConfirmMessage);

            DialogResult dialogResult = ret.ShowMessageBox();
            if (dialogResult != DialogResult.OK)
            {
                this.isGridLocked = false;
                return;
            }
            // 削除処理
            for (int i = 0; i < selectedRows.Count; i++)
            {

                int selectedIndex = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int cpuindex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[selectedIndex];
                // The row becomes empty and its slot is freed. Rows below keep their positions and
                // are not shifted up.
                if (cpuindex != -1)
                {
                    //選択されたインデックスによって決められた描画部分をクリアする。
                    dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[selectedIndex] = -1;
                    dm.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[cpuindex] = null;
                }
            }

            // コピー領域クリア
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // 変更フラグを立てる
            this._isChanged = true;

            // 選択行を再設定
            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;
                
            // The lock is released before RedrawGrid, which sets and clears it itself.
            this.isGridLocked = false;

            // グリッドに最新データを反映
            this.RedrawGrid();
        }

        /// <summary>
        /// グリッド独自描画クラス
        /// </summary>
        /// <param name="sender">イベント対象クラスオブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void grdLoggingData_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // 未表示の場合
            if (this._settingControl == null)
            {
                // Draws the first image of imageList1 in the data name cell of each data row whose
                // entry is linked to a label or comment. Header rows give a negative index and are
                // skipped.
                return;
            }

            // データ名列に対しての描画
            if (e.Col == 1)
            {
                DataManager dm = DataManager.GetInstance();
                SettingType settingType = this._settingControl.SettingType;
                int settingIndex = this._settingControl.SettingIndex;
                DeviceData[] deviceData = DataManager.GetDeviceDataArray(settingType, settingIndex);
                int[] logDevIndex = null;

                // 指定行でdeviceData参照
                int index = e.Row - this.grdLoggingData.Rows.Fixed;
                if (0 <= index)
                {
                    LoggingSettingData logData = dm.SettingData.LoggingSettingDataArray[settingIndex];
                    if (logData != null)
                    {
                        logDevIndex = logData.LoggingDeviceData.IDeviceDataIndexArray;
                        int idx = logDevIndex[index];
                        if (idx != -1 &&
                            deviceData[idx].LabelRelationData.LabelRelationType != LabelRelationType.None)
                        {
                            e.Image = this.imageList1.Images[0];
                        }
                    }
                }
            }
        }

        #region インポート対応

        /// <summary>
        /// [イベント] メニュー[ラベルのインポート]
        /// </summary>
        private void contextMenuImportLabel_Click(object sender, EventArgs e)
        {
            this.MenuImportLabel();
        }

        /// <summary>
        /// [イベント] メニュー[ラベルの解除]
        /// </summary>
        private void contextMenuReleaseLabel_Click(object sender, EventArgs e)
        {
            this.MenuReleaseLabel();
        }

        /// <summary>
        /// [イベント] メニュー[コメントのインポート]
        /// </summary>
        private void contextMenuImportComment_Click(object sender, EventArgs e)
        {
            this.MenuImportComment();
        }

        /// <summary>
        /// ラベルのインポートが有効かどうか
        /// </summary>
        /// <returns>インポートが有効ならtrue、否ならfalse</returns>
        public override bool IsMenuImportLabelEnabled()
        {
            return true;
        }

        /// <summary>
        /// ラベルの解除が有効かどうか
        /// </summary>
        /// <returns>ラベルの解除が有効ならtrue、否ならfalse</returns>
        public override bool IsMenuReleaseLabelEnabled()
        {
            return true;
        }

        /// <summary>
        /// コメントのインポートが有効かどうか
        /// </summary>
        /// <returns>コメントのインポートが有効ならtrue、否ならfalse</returns>
        public override bool IsMenuImportCommentEnabled()
        {
            return true;
        }

        /// <summary>
        /// ラベルのインポートをする
        /// </summary>
        public override void MenuImportLabel()
        {
            // The wait cursor is restored in finally on every path, including the early return.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // ラベルのインポートが無効なケース
                if (this.IsMenuImportLabelEnabled() == false)
                {
                    return;
                }

                // ラベルのインポート
                MenuImportLabel(LabelRelationType.Label);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ラベルのインポートを解除する
        /// </summary>
        public override void MenuReleaseLabel()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // ラベルの解除が無効なケース
                if (this.IsMenuReleaseLabelEnabled() == false)
                {
                    return;
                }

                DataManager dm = DataManager.GetInstance();
                SettingType settingType = this._settingControl.SettingType;
                int settingIndex = this._settingControl.SettingIndex;
                // Collects the slots of the selected rows that are linked to a label. Empty and
                // unlinked rows are ignored, and when nothing remains a message replaces the
                // confirmation.
                DeviceData[] deviceData = DataManager.GetDeviceDataArray(settingType, settingIndex);
                List<int> lstIndex = new List<int>();
                List<int> selectedRows = this.grdLoggingData.SelectedRows;
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int index = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                    //選択されたインデックスを取得する
                    int logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray[index];
                    if (logDevIndex != -1 && deviceData[logDevIndex].LabelRelationData.LabelRelationType != LabelRelationType.None)
                    {
                        //ラベル関連付けされている場合リストに格納していく
                        lstIndex.Add(logDevIndex);
                    }
                }
                //ラベル関連付けされているものが1件も存在しない場合はダイアログを出力して終了
                if (lstIndex.Count == 0)
                {
                    CtrlError ce = new LabelRelationReleaseDataNoneError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                    ce.ShowMessageBox();
                    return;
                }

                //選択中のリストに戻す。
                this.grdLoggingData.SelectedRows = selectedRows;

                // 解除してよろしいですか？
                CtrlError ret = new CtrlError(GuiIconIdType.Question, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
                                              Properties.Resources.ReleaseConfirmMessage);

                DialogResult dialogResult = ret.ShowMessageBox();
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
                // 解除処理
                foreach (int logDevIndex in lstIndex)
                {
                    // A new LabelRelationData replaces the link on each collected entry; the
                    // device values stay as they were.
                    deviceData[logDevIndex].LabelRelationData = new LabelRelationData();
                }

                //画面描画
                this._isChanged = true;

                RedrawGrid();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// コメントのインポートをする
        /// </summary>
        public override void MenuImportComment()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // コメントのインポートが無効なケース
                if (this.IsMenuImportCommentEnabled() == false)
                {
                    return;
                }

                // コメントのインポート
                MenuImportLabel(LabelRelationType.Comment);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ラベルのインポート、コメントのインポート共通
        /// </summary>
        /// <param name="labelRelationType">ラベルデータ種別</param>
        private void MenuImportLabel(LabelRelationType labelRelationType)
        {
            // Shared by label and comment import. It works out where rows can be inserted, lets
            // LabelManager choose the entries, shifts the existing rows down, then allocates slots
            // for the new entries and links them into the opened rows.
            CtrlError ret;
            DataManager dm = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int[] logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
            
            // 挿入先となる行のIndexを取得
            int insertRow = this.grdLoggingData.Rows.Fixed;
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            if (0 < selectedRows.Count) { insertRow = selectedRows[0]; }
            int insertIndex = insertRow - this.grdLoggingData.Rows.Fixed;

            // 登録済みデバイスデータ件数
            int deviceDataCount = DataManager.GetDeviceDataCount(settingType, settingIndex);
            // This method assumes 256 slots throughout. A setting that already holds 256 entries
            // cannot take more.
            if (256 - deviceDataCount <= 0)
            {
                ret = new LabelRelationImportDeviceDataCountMaxError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                ret.ShowMessageBox();
                return;
            }

            // 挿入先以降の空きの件数
            int maxInsertCount = 256 - insertIndex;
            for (int i = 256 - 1; insertIndex <= i; --i)
            {
                if (logDevIndex[i] != -1)
                {
                    maxInsertCount = 256 - i - 1;
                    break;
                }
            }
            if (maxInsertCount < 1)
            {
                ret = new LabelRelationImportDeviceDataInsertMaxError((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                ret.ShowMessageBox();
                return;
            }

            // ラベルのインポートウィンドウ
            List<DeviceData> lstDeviceData;
            // The import dialog receives maxInsertCount and returns the entries to insert. The
            // grid is redrawn whether or not the user accepted.
            bool isAccept = LabelManager.MenuImportLabel(
                                (IWin32Window)this,
                                settingType,
                                settingIndex,
                                labelRelationType,
                                -1,
                                DeviceDataType.Logging,
                                maxInsertCount,
                                out lstDeviceData);

            RedrawGrid();

            // キャンセル
            if (false == isAccept)
            {
                return;
            }

            // 選択状態に戻す
            selectedRows.Clear();
            // The insert row is selected again so the user can see where the entries will go
            // before confirming.
            selectedRows.Add(insertRow);
            this.grdLoggingData.SelectedRows = selectedRows;

            // 挿入確認確認ダイアログ
            ret = new CtrlError(GuiIconIdType.Question, (ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit,
                                Properties.Resources.LabelRelationImportInsertConfirmMessage);
            DialogResult dialogResult = ret.ShowMessageBox();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            // 挿入
            DeviceData[] deviceData = DataManager.GetDeviceDataArray(settingType, settingIndex);
            logDevIndex = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
            // Existing rows from insertIndex on move down by the number of new entries, and each
            // vacated row is set to -1. For example, with insertIndex 3 and 2 entries, row 3 moves
            // to 5 and row 4 to 6, leaving rows 3 and 4 free. Moves that would land at 256 or
            // beyond are dropped.
            for (int i = 256 - 1; insertIndex <= i; --i)
            {
                if (i + lstDeviceData.Count < 256)
                {
                    logDevIndex[i + lstDeviceData.Count] = logDevIndex[i];
                }
                logDevIndex[i] = -1;
            }

            for (int i = 0; i < lstDeviceData.Count; ++i)
            {
                int diIndex;
                // Each new entry gets its own free slot and fills the opened rows in order. An
                // allocation error shows its message and stops the loop.
                AppCheckResult result = DataManager.CheckAddDeviceDataCount(settingType, settingIndex, out diIndex);
                if (result.IsError)
                {
                    result.ShowMessageBox((ushort)CLASS_CODE, (ushort)ApplicationProcessing.Commit);
                    return;
                }
                deviceData[diIndex] = lstDeviceData[i];

                logDevIndex[insertIndex + i] = diIndex;
            }

            // 画面最新化
            this.RedrawGrid();
            this.RedrawControls(null);
            this._isChanged = true;
        }

        /// <summary>
        /// 選択セル範囲のセルの値を二次元配列にする
        /// </summary>
        /// <returns>選択セル範囲文字列配列</returns>
        public string[][] GetSelectedCellText()
        {
            // Turns the selected cells into display text for copying and clearing. Columns 4 and 6
            // are translated through their title maps; columns 1, 2, 3, 7, 8 and 10 use the cell's
            // ToString; the number and button columns give empty strings.
            DataManager dm = DataManager.GetInstance();

            // チェック用リスト
            SortedList<int, string> mapAccessCpu = new SortedList<int, string>();
            // -1 and int.MaxValue are not keys in this map, so a row with no CPU copies as an
            // empty string. PasteSetting maps that empty string back to -1.
            mapAccessCpu.Add(int.MinValue, "");
            mapAccessCpu.Add(int.MinValue + 1, Properties.Resources.ComboBoxItemAddText);

            // アクセスCPU リスト
            AccessCpuData[] accessCpuData = dm.SettingData.SystemSettingData.AccessCpuDataArray;
            for (int i = 0; i < accessCpuData.Length; i++)
            {
                if (accessCpuData[i] != null)
                {
                    mapAccessCpu.Add(i, string.Format(Properties.Resources.AccessCpuTitleFormat, i + 1, accessCpuData[i].StrAccessCpuName));
                }
            }

            SortedList<sbyte, string> mapDataType = new SortedList<sbyte, string>();
            mapDataType.Add((sbyte)DataType.None, "");
            mapDataType.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);
            mapDataType.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
            mapDataType.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
            mapDataType.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
            mapDataType.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
            mapDataType.Add((sbyte)DataType.Real, Properties.Resources.DataTypeRealText);
            mapDataType.Add((sbyte)DataType.DReal, Properties.Resources.DataTypeDRealText);
            mapDataType.Add((sbyte)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
            mapDataType.Add((sbyte)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
            mapDataType.Add((sbyte)DataType.String, Properties.Resources.DataTypeStringText);
            mapDataType.Add((sbyte)DataType.Binary, Properties.Resources.DataTypeBinaryText);

            FlexGridSelectedInfo flex = this.grdLoggingData.GetSelectedCellInfo();
            List<int> selectRows = flex.SelRowList;
            List<int> selectCols = flex.SelColList;
            string[][] textArray = new string[selectRows.Count][];

            // 行ループ
            for (int i = 0; i < selectRows.Count; i++)
            {
                int iRow = selectRows[i];
                textArray[i] = new string[selectCols.Count];

                // 列ループ
                for (int j = 0; j < selectCols.Count; j++)
                {
                    int iCol = selectCols[j];
                    textArray[i][j] = string.Empty;

                    // 大元の値を取得
                    string temp = string.Empty;
                    if (this.grdLoggingData.GetValue(iRow, iCol) != null)
                    {
                        temp = this.grdLoggingData.GetValue(iRow, iCol).ToString();
                    }

                    if (iCol == 1)
                    {
                        // データ名
                        textArray[i][j] = temp;
                    }
                    else if (iCol == 2)
                    {
                        // デバイス
                        textArray[i][j] = temp;
                    }
                    else if (iCol == 3)
                    {
                        // デバイス終了
                        textArray[i][j] = temp;
                    }
                    else if (iCol == 4)
                    {
                        // アクセスCPU
                        int intTemp;
                        bool ret = int.TryParse(temp, out intTemp);
                        if (ret && mapAccessCpu.ContainsKey(intTemp))
                        {
                            textArray[i][j] = mapAccessCpu[intTemp];
                        }
                    }
                    else if (iCol == 6)
                    {
                        // データ型
                        sbyte temp2;
                        // Column 6 holds the type's integer key, so the text is parsed as sbyte to
                        // look up the title. A value outside the sbyte range gives an empty
                        // string.
                        bool ret = sbyte.TryParse(temp, out temp2);
                        if (ret && mapDataType.ContainsKey(temp2))
                        {
                            textArray[i][j] = mapDataType[temp2];
                        }
                    }
                    else if (iCol == 7)
                    {
                        // サイズ
                        textArray[i][j] = temp;
                    }
                    else if (iCol == 8)
                    {
                        // スケール変換
                        textArray[i][j] = temp;
                    }
                    else if (iCol == 10)
                    {
                        // 出力形式
                        textArray[i][j] = temp;
                    }
                }
            }

            // One string array per selected row, each as long as the selected column list, with
            // empty strings wherever no value applies.
            return textArray;
        }
        #endregion
    }
}
