/*
 * Edits a recipe in a dialog. The grid has one row per data row of a device block (start device,
 * data type, row count, comment), and each column from COLUMN_RECORD_START_INDEX on is a record
 * holding one value per row. recipeData is the model and the grid is only a view: RedrawGrid and
 * RedrawGridRow copy the model into cells while isGridLocked is set, and grdRecipe_CellChanged
 * copies user edits back, so every model change must be followed by a redraw. Menu, toolbar,
 * context-menu and keyboard commands share handlers that first pass CheckActiveControl, and copy,
 * paste and clear all run through PasteSetting's cell-by-cell validation. Values are kept as
 * decimal text and converted only for display and entry when hexadecimal is selected. The form
 * opens a DataManager change session on Load and commits it when closed with Cancel, and files are
 * read and written through RecipeUtil.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;

using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// [クラス説明]
	/// 操作モード用レシピ作成機能画面フォームクラス
	/// </summary>
	public class RecipeForm : DialogForm
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x0300;

		#region フィールド

		/// <summary>コンポーネント</summary>
		private System.ComponentModel.IContainer components;
        /// <summary>メニューストリップ</summary>
		private System.Windows.Forms.MenuStrip menuStrip;
        /// <summary>ファイルメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuFile;
        /// <summary>新規作成メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuCreateRecipe;
        /// <summary>開くメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuOpenRecipe;
        /// <summary>上書き保存メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuSaveRecipe;
        /// <summary>名前を付けて保存メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuSaveAsRecipe;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>閉じるメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem menuExitEditor;
        /// <summary>編集メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuEdit;
        /// <summary>ブロック挿入メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuInsertBlock;
        /// <summary>レコード挿入メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuInsertRecord;
        /// <summary>クリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuClear;
        /// <summary>設定情報コピーメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuCopySetting;
        /// <summary>設定情報貼り付けメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuPasteSetting;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        /// <summary>デバイスラベルインポートメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuImportLabel;
        /// <summary>デバイスコメントインポートメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuImportComment;
        /// <summary>ファイル選択ダイアログ</summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>ファイル選択ダイアログ</summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>コンテキストメニュー</summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        /// <summary>設定情報コピーメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        /// <summary>設定情報貼り付けメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        /// <summary>クリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextMenuClear;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>デバイスラベルインポートメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextImportLabel;
        /// <summary>デバイスコメントインポートメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextImportComment;

        /// <summary>保存ボタン</summary>
		private System.Windows.Forms.Button btnSave;
        /// <summary>レコードデータ数設定</summary>
		private CustomNumericUpDown txtRecordNumber;
        /// <summary>ブロックデータ数設定</summary>
		private CustomNumericUpDown txtBlockNumber;
        /// <summary>下へボタン</summary>
		private System.Windows.Forms.Button btnDown;
        /// <summary>上へボタン</summary>
		private System.Windows.Forms.Button btnUp;
        /// <summary>削除ボタン</summary>
		private System.Windows.Forms.Button btnDelete;
        /// <summary>閉じるボタン</summary>
        private System.Windows.Forms.Button btnClose;
        /// <summary>レコードデータ数ラベル</summary>
		private System.Windows.Forms.Label lblRecordNumber;
        /// <summary>ブロックデータ数ラベル</summary>
		private System.Windows.Forms.Label lblBlockNumber;
        /// <summary>レシピグリッド</summary>
		private CustomFlexGrid grdRecipe;
        /// <summary>レコードアトリビュート設定ボタン</summary>
		private System.Windows.Forms.Button btnRecordAttribute;
        /// <summary>メニューバー</summary>
		private System.Windows.Forms.ToolStrip toolBarStrip;
        /// <summary>新規作成ボタン</summary>
		private System.Windows.Forms.ToolStripButton btnCreateRecipe;
        /// <summary>開くボタン</summary>
		private System.Windows.Forms.ToolStripButton btnOpenRecipe;
        /// <summary>上書き保存ボタン</summary>
		private System.Windows.Forms.ToolStripButton btnSaveRecipe;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>設定情報コピーボタン</summary>
        private System.Windows.Forms.ToolStripButton btnCopySetting;
        /// <summary>設定情報貼り付けボタン</summary>
        private System.Windows.Forms.ToolStripButton btnPasteSetting;
        /// <summary>ブロック挿入ボタン</summary>
		private System.Windows.Forms.ToolStripButton btnInsertBlock;
        /// <summary>レコード挿入ボタン</summary>
		private System.Windows.Forms.ToolStripButton btnInsertRecord;
        /// <summary>レコードへのデータ更新状態グループボックス</summary>
		private System.Windows.Forms.GroupBox grpNote;
        /// <summary>未設定テキストボックス</summary>
		private System.Windows.Forms.TextBox txtNoteNotSet;
        /// <summary>編集不可テキストボックス</summary>
		private System.Windows.Forms.TextBox txtNoteReadOnly;
        /// <summary>上書き不可テキストボックス</summary>
		private System.Windows.Forms.TextBox txtNoteNotOverwritten;
        /// <summary>ブロック挿入メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextMenuInsertBlock;
        /// <summary>レコード挿入メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextMenuInsertRecord;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>削除メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem menuDelete;
        /// <summary>削除メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        /// <summary>セパレータ</summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        /// <summary>数値表示形式選択グループ</summary>
		private System.Windows.Forms.GroupBox grpInputNumberFormatType;
        /// <summary>Hex入力数値表示形式選択</summary>
        private CustomRadioButton rdoInputNumberFormatTypeHexadecimal;
        /// <summary>10進入力数値表示形式選択</summary>
        private CustomRadioButton rdoInputNumberFormatTypeDecimal;
        /// <summary>数値表示形式選択ラベル</summary>
        private System.Windows.Forms.Label lblInputNumberFormatType;

        /// <summary>設定変更フラグ</summary>
		private bool isChanged = false;
        /// <summary>画面ロード済フラグ</summary>
        private bool isLoaded = false;
        /// <summary>グリッドロック</summary>
        private bool isGridLocked = false;

        /// <summary>レシピデータ各選択肢 - 初期化済</summary>
        private CellStyle cellStyleDataTypeInit;
        /// <summary>レシピデータ各選択肢 - ビット</summary>
        private CellStyle cellStyleDataTypeBit;
        /// <summary>レシピデータ各選択肢 - ワード</summary>
        private CellStyle cellStyleDataTypeWord;
        /// <summary>レシピデータ各選択肢 - 下位4桁-INT</summary>
        private CellStyle cellStyleDataTypeDegitInt;
        /// <summary>レシピデータ各選択肢 - 下位4桁-DINT</summary>
        private CellStyle cellStyleDataTypeDegitDInt;
        /// <summary>レシピデータレコードヘッダ用</summary>
        private CellStyle cellStyleHeader;
        /// <summary>レシピデータレコードヘッダ用 - 未設定</summary>
        private CellStyle cellStyleHeaderNoSet;
        /// <summary>レシピデータレコードヘッダ用 - 上書き不可</summary>
        private CellStyle cellStyleHeaderNoRewrite;
        /// <summary>レシピデータレコードヘッダ用 - コメント用</summary>
        private CellStyle cellStyleHeaderComment;
        /// <summary>レシピデータレコードヘッダ用 - コメント用未設定</summary>
        private CellStyle cellStyleHeaderCommentNoSet;
        /// <summary>レシピデータレコードヘッダ用 - コメント用上書き不可</summary>
        private CellStyle cellStyleHeaderCommentNoRewrite;
        /// <summary>ダブルクリックフラグ</summary>
        private bool isMouseDoubleClick;

        /// <summary>入力値表示方法</summary>
        private InputNumberFormatType inputNumberFormatType = InputNumberFormatType.Decimal;

        /// <summary>新規作成ロック</summary>
        private bool isLockMenuCreateRecipe;
        /// <summary>開くロック</summary>
        private bool isLockMenuOpenRecipe;
        /// <summary>上書き保存ロック</summary>
        private bool isLockMenuSaveRecipe;
        /// <summary>名前を付けて保存ロック</summary>
        private bool isLockMenuSaveAsRecipe;
        #endregion

        /// <summary>
        /// [メソッド説明]
        /// 破棄処理
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合はtrue</param>
        protected override void Dispose( bool disposing )
		{
			// components owns the designer-built context menu, spin boxes, grid and radio buttons,
			// because each was constructed with this.components. Disposing the container releases
			// all of them. The null test covers the case where the container was never created.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base disposal runs on both paths, including calls where disposing is false and only
			// unmanaged cleanup is wanted.
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// [メソッド説明]
		/// デザイナサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipeForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCreateRecipe = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOpenRecipe = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveRecipe = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveAsRecipe = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExitEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuInsertBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.menuInsertRecord = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuImportLabel = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImportComment = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuInsertBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuInsertRecord = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.contextImportLabel = new System.Windows.Forms.ToolStripMenuItem();
			this.contextImportComment = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtRecordNumber = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomNumericUpDown(this.components);
			this.txtBlockNumber = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomNumericUpDown(this.components);
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblRecordNumber = new System.Windows.Forms.Label();
			this.lblBlockNumber = new System.Windows.Forms.Label();
			this.grdRecipe = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.btnRecordAttribute = new System.Windows.Forms.Button();
			this.toolBarStrip = new System.Windows.Forms.ToolStrip();
			this.btnCreateRecipe = new System.Windows.Forms.ToolStripButton();
			this.btnOpenRecipe = new System.Windows.Forms.ToolStripButton();
			this.btnSaveRecipe = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnInsertBlock = new System.Windows.Forms.ToolStripButton();
			this.btnInsertRecord = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCopySetting = new System.Windows.Forms.ToolStripButton();
			this.btnPasteSetting = new System.Windows.Forms.ToolStripButton();
			this.grpNote = new System.Windows.Forms.GroupBox();
			this.txtNoteNotOverwritten = new System.Windows.Forms.TextBox();
			this.txtNoteReadOnly = new System.Windows.Forms.TextBox();
			this.txtNoteNotSet = new System.Windows.Forms.TextBox();
			this.grpInputNumberFormatType = new System.Windows.Forms.GroupBox();
			this.lblInputNumberFormatType = new System.Windows.Forms.Label();
			this.rdoInputNumberFormatTypeHexadecimal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoInputNumberFormatTypeDecimal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.menuStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRecordNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBlockNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdRecipe)).BeginInit();
			this.toolBarStrip.SuspendLayout();
			this.grpNote.SuspendLayout();
			this.grpInputNumberFormatType.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCreateRecipe,
            this.menuOpenRecipe,
            this.menuSaveRecipe,
            this.menuSaveAsRecipe,
            this.toolStripMenuItem1,
            this.menuExitEditor});
			this.menuFile.Name = "menuFile";
			resources.ApplyResources(this.menuFile, "menuFile");
			// 
			// menuCreateRecipe
			// 
			resources.ApplyResources(this.menuCreateRecipe, "menuCreateRecipe");
			this.menuCreateRecipe.Name = "menuCreateRecipe";
			this.menuCreateRecipe.Click += new System.EventHandler(this.menuCreateRecipe_Click);
			// 
			// menuOpenRecipe
			// 
			resources.ApplyResources(this.menuOpenRecipe, "menuOpenRecipe");
			this.menuOpenRecipe.Name = "menuOpenRecipe";
			this.menuOpenRecipe.Click += new System.EventHandler(this.menuOpenRecipe_Click);
			// 
			// menuSaveRecipe
			// 
			resources.ApplyResources(this.menuSaveRecipe, "menuSaveRecipe");
			this.menuSaveRecipe.Name = "menuSaveRecipe";
			this.menuSaveRecipe.Click += new System.EventHandler(this.menuSaveRecipe_Click);
			// 
			// menuSaveAsRecipe
			// 
			this.menuSaveAsRecipe.Name = "menuSaveAsRecipe";
			resources.ApplyResources(this.menuSaveAsRecipe, "menuSaveAsRecipe");
			this.menuSaveAsRecipe.Click += new System.EventHandler(this.menuSaveAsRecipe_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// menuExitEditor
			// 
			this.menuExitEditor.Name = "menuExitEditor";
			resources.ApplyResources(this.menuExitEditor, "menuExitEditor");
			this.menuExitEditor.Click += new System.EventHandler(this.menuExitEditor_Click);
			// 
			// menuEdit
			// 
			this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInsertBlock,
            this.menuInsertRecord,
            this.toolStripSeparator4,
            this.menuCopySetting,
            this.menuPasteSetting,
            this.toolStripSeparator5,
            this.menuClear,
            this.menuDelete,
            this.toolStripMenuItem8,
            this.menuImportLabel,
            this.menuImportComment});
			this.menuEdit.Name = "menuEdit";
			resources.ApplyResources(this.menuEdit, "menuEdit");
			// 
			// menuInsertBlock
			// 
			resources.ApplyResources(this.menuInsertBlock, "menuInsertBlock");
			this.menuInsertBlock.Name = "menuInsertBlock";
			this.menuInsertBlock.Click += new System.EventHandler(this.menuInsertBlock_Click);
			// 
			// menuInsertRecord
			// 
			resources.ApplyResources(this.menuInsertRecord, "menuInsertRecord");
			this.menuInsertRecord.Name = "menuInsertRecord";
			this.menuInsertRecord.Click += new System.EventHandler(this.menuInsertRecord_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// menuCopySetting
			// 
			resources.ApplyResources(this.menuCopySetting, "menuCopySetting");
			this.menuCopySetting.Name = "menuCopySetting";
			this.menuCopySetting.Click += new System.EventHandler(this.menuCopySetting_Click);
			// 
			// menuPasteSetting
			// 
			resources.ApplyResources(this.menuPasteSetting, "menuPasteSetting");
			this.menuPasteSetting.Name = "menuPasteSetting";
			this.menuPasteSetting.Click += new System.EventHandler(this.menuPasteSetting_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// menuClear
			// 
			this.menuClear.Name = "menuClear";
			resources.ApplyResources(this.menuClear, "menuClear");
			this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
			// 
			// menuDelete
			// 
			resources.ApplyResources(this.menuDelete, "menuDelete");
			this.menuDelete.Name = "menuDelete";
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			// 
			// menuImportLabel
			// 
			this.menuImportLabel.Name = "menuImportLabel";
			resources.ApplyResources(this.menuImportLabel, "menuImportLabel");
			this.menuImportLabel.Click += new System.EventHandler(this.menuImportLabel_Click);
			// 
			// menuImportComment
			// 
			this.menuImportComment.Name = "menuImportComment";
			resources.ApplyResources(this.menuImportComment, "menuImportComment");
			this.menuImportComment.Click += new System.EventHandler(this.menuImportComment_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuInsertBlock,
            this.contextMenuInsertRecord,
            this.toolStripSeparator,
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator2,
            this.contextMenuClear,
            this.contextMenuDelete,
            this.toolStripSeparator3,
            this.contextImportLabel,
            this.contextImportComment});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// contextMenuInsertBlock
			// 
			resources.ApplyResources(this.contextMenuInsertBlock, "contextMenuInsertBlock");
			this.contextMenuInsertBlock.Name = "contextMenuInsertBlock";
			this.contextMenuInsertBlock.Click += new System.EventHandler(this.menuInsertBlock_Click);
			// 
			// contextMenuInsertRecord
			// 
			resources.ApplyResources(this.contextMenuInsertRecord, "contextMenuInsertRecord");
			this.contextMenuInsertRecord.Name = "contextMenuInsertRecord";
			this.contextMenuInsertRecord.Click += new System.EventHandler(this.menuInsertRecord_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			// 
			// contextMenuCopySetting
			// 
			resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
			this.contextMenuCopySetting.Name = "contextMenuCopySetting";
			this.contextMenuCopySetting.Click += new System.EventHandler(this.menuCopySetting_Click);
			// 
			// contextMenuPasteSetting
			// 
			resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
			this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
			this.contextMenuPasteSetting.Click += new System.EventHandler(this.menuPasteSetting_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// contextMenuClear
			// 
			this.contextMenuClear.Name = "contextMenuClear";
			resources.ApplyResources(this.contextMenuClear, "contextMenuClear");
			this.contextMenuClear.Click += new System.EventHandler(this.menuClear_Click);
			// 
			// contextMenuDelete
			// 
			resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
			this.contextMenuDelete.Name = "contextMenuDelete";
			this.contextMenuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// contextImportLabel
			// 
			this.contextImportLabel.Name = "contextImportLabel";
			resources.ApplyResources(this.contextImportLabel, "contextImportLabel");
			this.contextImportLabel.Click += new System.EventHandler(this.menuImportLabel_Click);
			// 
			// contextImportComment
			// 
			this.contextImportComment.Name = "contextImportComment";
			resources.ApplyResources(this.contextImportComment, "contextImportComment");
			this.contextImportComment.Click += new System.EventHandler(this.menuImportComment_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtRecordNumber
			// 
			resources.ApplyResources(this.txtRecordNumber, "txtRecordNumber");
			this.txtRecordNumber.ItemName = null;
			this.txtRecordNumber.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.txtRecordNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtRecordNumber.Name = "txtRecordNumber";
			this.txtRecordNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtRecordNumber.ValueChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtBlockNumber
			// 
			resources.ApplyResources(this.txtBlockNumber, "txtBlockNumber");
			this.txtBlockNumber.ItemName = null;
			this.txtBlockNumber.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.txtBlockNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtBlockNumber.Name = "txtBlockNumber";
			this.txtBlockNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtBlockNumber.ValueChanged += new System.EventHandler(this.DataChanged);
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
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// lblRecordNumber
			// 
			resources.ApplyResources(this.lblRecordNumber, "lblRecordNumber");
			this.lblRecordNumber.Name = "lblRecordNumber";
			// 
			// lblBlockNumber
			// 
			resources.ApplyResources(this.lblBlockNumber, "lblBlockNumber");
			this.lblBlockNumber.Name = "lblBlockNumber";
			// 
			// grdRecipe
			// 
			this.grdRecipe.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdRecipe.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdRecipe.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdRecipe, "grdRecipe");
			this.grdRecipe.ContextMenuStrip = this.contextMenuStrip;
			this.grdRecipe.ItemName = null;
			this.grdRecipe.Name = "grdRecipe";
			this.grdRecipe.Rows.Count = 258;
			this.grdRecipe.Rows.DefaultSize = 16;
			this.grdRecipe.Rows.Fixed = 2;
			this.grdRecipe.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
			this.grdRecipe.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdRecipe.SelectedCols")));
			this.grdRecipe.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdRecipe.SelectedRows")));
			this.grdRecipe.ShowSort = false;
			this.grdRecipe.StyleInfo = resources.GetString("grdRecipe.StyleInfo");
			this.grdRecipe.ChangeEdit += new System.EventHandler(this.DataChanged);
			this.grdRecipe.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdRecipe_StartEdit);
			this.grdRecipe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdRecipe_KeyDown);
			this.grdRecipe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdRecipe_MouseDown);
			this.grdRecipe.SelChange += new System.EventHandler(this.grdRecipe_SelChange);
			this.grdRecipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdRecipe_MouseUp);
			this.grdRecipe.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdRecipe_MouseDoubleClick);
			this.grdRecipe.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdRecipe_AfterResizeColumn);
			this.grdRecipe.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdRecipe_CellChanged);
			// 
			// btnRecordAttribute
			// 
			resources.ApplyResources(this.btnRecordAttribute, "btnRecordAttribute");
			this.btnRecordAttribute.Name = "btnRecordAttribute";
			this.btnRecordAttribute.UseVisualStyleBackColor = true;
			this.btnRecordAttribute.Click += new System.EventHandler(this.btnRecordAttribute_Click);
			// 
			// toolBarStrip
			// 
			this.toolBarStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateRecipe,
            this.btnOpenRecipe,
            this.btnSaveRecipe,
            this.toolStripSeparator1,
            this.btnInsertBlock,
            this.btnInsertRecord,
            this.toolStripSeparator6,
            this.btnCopySetting,
            this.btnPasteSetting});
			resources.ApplyResources(this.toolBarStrip, "toolBarStrip");
			this.toolBarStrip.Name = "toolBarStrip";
			// 
			// btnCreateRecipe
			// 
			this.btnCreateRecipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnCreateRecipe, "btnCreateRecipe");
			this.btnCreateRecipe.Name = "btnCreateRecipe";
			this.btnCreateRecipe.Click += new System.EventHandler(this.menuCreateRecipe_Click);
			// 
			// btnOpenRecipe
			// 
			this.btnOpenRecipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnOpenRecipe, "btnOpenRecipe");
			this.btnOpenRecipe.Name = "btnOpenRecipe";
			this.btnOpenRecipe.Click += new System.EventHandler(this.menuOpenRecipe_Click);
			// 
			// btnSaveRecipe
			// 
			this.btnSaveRecipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnSaveRecipe, "btnSaveRecipe");
			this.btnSaveRecipe.Name = "btnSaveRecipe";
			this.btnSaveRecipe.Click += new System.EventHandler(this.menuSaveRecipe_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// btnInsertBlock
			// 
			this.btnInsertBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnInsertBlock, "btnInsertBlock");
			this.btnInsertBlock.Name = "btnInsertBlock";
			this.btnInsertBlock.Click += new System.EventHandler(this.menuInsertBlock_Click);
			// 
			// btnInsertRecord
			// 
			this.btnInsertRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnInsertRecord, "btnInsertRecord");
			this.btnInsertRecord.Name = "btnInsertRecord";
			this.btnInsertRecord.Click += new System.EventHandler(this.menuInsertRecord_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// btnCopySetting
			// 
			this.btnCopySetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnCopySetting, "btnCopySetting");
			this.btnCopySetting.Name = "btnCopySetting";
			this.btnCopySetting.Click += new System.EventHandler(this.menuCopySetting_Click);
			// 
			// btnPasteSetting
			// 
			this.btnPasteSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnPasteSetting, "btnPasteSetting");
			this.btnPasteSetting.Name = "btnPasteSetting";
			this.btnPasteSetting.Click += new System.EventHandler(this.menuPasteSetting_Click);
			// 
			// grpNote
			// 
			this.grpNote.Controls.Add(this.txtNoteNotOverwritten);
			this.grpNote.Controls.Add(this.txtNoteReadOnly);
			this.grpNote.Controls.Add(this.txtNoteNotSet);
			resources.ApplyResources(this.grpNote, "grpNote");
			this.grpNote.Name = "grpNote";
			this.grpNote.TabStop = false;
			// 
			// txtNoteNotOverwritten
			// 
			this.txtNoteNotOverwritten.BackColor = System.Drawing.Color.LightBlue;
			resources.ApplyResources(this.txtNoteNotOverwritten, "txtNoteNotOverwritten");
			this.txtNoteNotOverwritten.Name = "txtNoteNotOverwritten";
			this.txtNoteNotOverwritten.ReadOnly = true;
			this.txtNoteNotOverwritten.TabStop = false;
			// 
			// txtNoteReadOnly
			// 
			this.txtNoteReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			resources.ApplyResources(this.txtNoteReadOnly, "txtNoteReadOnly");
			this.txtNoteReadOnly.ForeColor = System.Drawing.Color.Gray;
			this.txtNoteReadOnly.Name = "txtNoteReadOnly";
			this.txtNoteReadOnly.ReadOnly = true;
			this.txtNoteReadOnly.TabStop = false;
			// 
			// txtNoteNotSet
			// 
			this.txtNoteNotSet.BackColor = System.Drawing.Color.LightGreen;
			resources.ApplyResources(this.txtNoteNotSet, "txtNoteNotSet");
			this.txtNoteNotSet.Name = "txtNoteNotSet";
			this.txtNoteNotSet.ReadOnly = true;
			this.txtNoteNotSet.TabStop = false;
			// 
			// grpInputNumberFormatType
			// 
			resources.ApplyResources(this.grpInputNumberFormatType, "grpInputNumberFormatType");
			this.grpInputNumberFormatType.Controls.Add(this.lblInputNumberFormatType);
			this.grpInputNumberFormatType.Controls.Add(this.rdoInputNumberFormatTypeHexadecimal);
			this.grpInputNumberFormatType.Controls.Add(this.rdoInputNumberFormatTypeDecimal);
			this.grpInputNumberFormatType.Name = "grpInputNumberFormatType";
			this.grpInputNumberFormatType.TabStop = false;
			// 
			// lblInputNumberFormatType
			// 
			resources.ApplyResources(this.lblInputNumberFormatType, "lblInputNumberFormatType");
			this.lblInputNumberFormatType.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblInputNumberFormatType.Name = "lblInputNumberFormatType";
			// 
			// rdoInputNumberFormatTypeHexadecimal
			// 
			resources.ApplyResources(this.rdoInputNumberFormatTypeHexadecimal, "rdoInputNumberFormatTypeHexadecimal");
			this.rdoInputNumberFormatTypeHexadecimal.BoolValue = false;
			this.rdoInputNumberFormatTypeHexadecimal.Name = "rdoInputNumberFormatTypeHexadecimal";
			this.rdoInputNumberFormatTypeHexadecimal.TabStop = true;
			this.rdoInputNumberFormatTypeHexadecimal.UseVisualStyleBackColor = true;
			this.rdoInputNumberFormatTypeHexadecimal.CheckedChanged += new System.EventHandler(this.rdoInputNumberFormatType_CheckedChanged);
			// 
			// rdoInputNumberFormatTypeDecimal
			// 
			resources.ApplyResources(this.rdoInputNumberFormatTypeDecimal, "rdoInputNumberFormatTypeDecimal");
			this.rdoInputNumberFormatTypeDecimal.BoolValue = false;
			this.rdoInputNumberFormatTypeDecimal.Name = "rdoInputNumberFormatTypeDecimal";
			this.rdoInputNumberFormatTypeDecimal.UseVisualStyleBackColor = true;
			this.rdoInputNumberFormatTypeDecimal.CheckedChanged += new System.EventHandler(this.rdoInputNumberFormatType_CheckedChanged);
			// 
			// RecipeForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.grpInputNumberFormatType);
			this.Controls.Add(this.grpNote);
			this.Controls.Add(this.toolBarStrip);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtRecordNumber);
			this.Controls.Add(this.txtBlockNumber);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblRecordNumber);
			this.Controls.Add(this.lblBlockNumber);
			this.Controls.Add(this.grdRecipe);
			this.Controls.Add(this.btnRecordAttribute);
			this.Controls.Add(this.menuStrip);
			this.MinimizeBox = false;
			this.Name = "RecipeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.RecipeForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecipeForm_FormClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRecordNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBlockNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdRecipe)).EndInit();
			this.toolBarStrip.ResumeLayout(false);
			this.toolBarStrip.PerformLayout();
			this.grpNote.ResumeLayout(false);
			this.grpNote.PerformLayout();
			this.grpInputNumberFormatType.ResumeLayout(false);
			this.grpInputNumberFormatType.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>レシピファイルパス</summary>
		private string recipeFilePath = string.Empty;
        /// <summary>レシピデータ</summary>
		private RecipeData recipeData = new RecipeData();
        /// <summary>起動時の各列幅</summary>
        private Dictionary<int, int> colWidthMap = new Dictionary<int, int>();
        /// <summary>レシピファイル名の最大文字数</summary>
        private ushort ucRecipeFileMaxLength = 32;


        #region コンストラクタ・デストラクタ

        /// <summary>
        /// [メソッド説明]
        /// 操作モード用レシピ作成機能画面フォームクラスのデフォルトコンストラクタです。
        /// </summary>
        public RecipeForm()
		{
			// Must run first, because every later line in this constructor configures controls
			// that InitializeComponent creates.
			InitializeComponent();

            // Both dialogs share the recipe filter from resources and default to csv. The save
            // dialog's own overwrite prompt is switched off because SaveRecipe appends .CSV when
            // needed and then asks about overwriting against that final path.
            saveFileDialog1.Filter = Properties.Resources.RecipeFileDialogFilter;
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.OverwritePrompt = false;

			openFileDialog1.Filter = Properties.Resources.RecipeFileDialogFilter;
			openFileDialog1.DefaultExt = "csv";

			// The first five columns get their header cell merged across both fixed rows, so each
			// shows one tall caption. Record columns keep two header cells: RedrawGrid writes the
			// record caption into ROW_HEADER_NO_INDEX and the record comment into
			// ROW_HEADER_COMMENT_INDEX. AllowMerging is Custom in the designer, which limits
			// merging to the ranges listed here.
			grdRecipe.MergedRanges.Add(grdRecipe.GetCellRange(0, 0, 1, 0));
			grdRecipe.MergedRanges.Add(grdRecipe.GetCellRange(0, 1, 1, 1));
			grdRecipe.MergedRanges.Add(grdRecipe.GetCellRange(0, 2, 1, 2));
			grdRecipe.MergedRanges.Add(grdRecipe.GetCellRange(0, 3, 1, 3));
			grdRecipe.MergedRanges.Add(grdRecipe.GetCellRange(0, 4, 1, 4));

			// Rows and columns are allocated for the maximum number of block rows and records in
			// one go, replacing the designer's row count. RedrawGrid never adds or removes rows or
			// columns; it only toggles Visible. Grid indices therefore stay stable: grid row =
			// Rows.Fixed + data row, and grid column = COLUMN_RECORD_START_INDEX + record index.
			grdRecipe.Rows.Count = RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT + grdRecipe.Rows.Fixed;
			grdRecipe.Cols.Count = RecipeData.COLUMN_RECORD_START_INDEX + RecipeData.MAX_RECIPE_RECORD_DATA_COUNT;

            // データ型エディタ用コンボ
			cellStyleDataTypeInit = grdRecipe.Styles.Add("DataTypeInit");
			// Full data type list, used by both the column-wide DataMap and the DataTypeInit
			// style, so every type cell starts with all choices. Cells store the sbyte keys and
			// the map supplies the displayed text. That is why GetSelectedCellText and
			// PasteSetting translate between keys and these same resource strings.
			SortedList<sbyte, string> dataTypeInitMap = new SortedList<sbyte, string>();
			dataTypeInitMap.Add((sbyte)DataType.None, "");
			dataTypeInitMap.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);
			dataTypeInitMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
			dataTypeInitMap.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
			dataTypeInitMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
			dataTypeInitMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
			dataTypeInitMap.Add((sbyte)DataType.Real, Properties.Resources.DataTypeRealText);
			dataTypeInitMap.Add((sbyte)DataType.DReal, Properties.Resources.DataTypeDRealText);
			dataTypeInitMap.Add((sbyte)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
			dataTypeInitMap.Add((sbyte)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
			// The style and column DataType must be sbyte to match the map's key type, or the
			// combo cannot find the text for a stored value.
			cellStyleDataTypeInit.DataType = typeof(sbyte);
			cellStyleDataTypeInit.DataMap = dataTypeInitMap;
			grdRecipe.Cols[RecipeData.COLUMN_DATA_TYPE_INDEX].DataType = typeof(sbyte);
			grdRecipe.Cols[RecipeData.COLUMN_DATA_TYPE_INDEX].DataMap = dataTypeInitMap;

            // データ型エディタ用コンボ
			cellStyleDataTypeBit = grdRecipe.Styles.Add("DataTypeBit");
			// Bit-only choice list. SetCellStyleDataType applies it to head rows whose start
			// device is a bit device. None is kept in every list so the cell can still be blank.
			SortedList<sbyte, string> dataTypeBitMap = new SortedList<sbyte, string>();
			dataTypeBitMap.Add((sbyte)DataType.None, "");
			dataTypeBitMap.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);
			cellStyleDataTypeBit.DataType = typeof(sbyte);
			cellStyleDataTypeBit.DataMap = dataTypeBitMap;

            // データ型エディタ用コンボ
			cellStyleDataTypeWord = grdRecipe.Styles.Add("DataTypeWord");
			// Word-device list: every entry of the full list except Bit. It is used when a word
			// device's digit value falls outside both ranges tested in SetCellStyleDataType.
			SortedList<sbyte, string> dataTypeWordMap = new SortedList<sbyte, string>();
			dataTypeWordMap.Add((sbyte)DataType.None, "");
			dataTypeWordMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
			dataTypeWordMap.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
			dataTypeWordMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
			dataTypeWordMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
			dataTypeWordMap.Add((sbyte)DataType.Real, Properties.Resources.DataTypeRealText);
			dataTypeWordMap.Add((sbyte)DataType.DReal, Properties.Resources.DataTypeDRealText);
			dataTypeWordMap.Add((sbyte)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
			dataTypeWordMap.Add((sbyte)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
			cellStyleDataTypeWord.DataType = typeof(sbyte);
			cellStyleDataTypeWord.DataMap = dataTypeWordMap;

            // データ型エディタ用コンボ
			cellStyleDataTypeDegitInt = grdRecipe.Styles.Add("DataTypeDegitInt");
			// Restricted list for word devices whose IDeviceDegit lies from 4 to 16: only Int,
			// Word and Bcd16 besides None.
			SortedList<sbyte, string> dataTypeDegitIntMap = new SortedList<sbyte, string>();
			dataTypeDegitIntMap.Add((sbyte)DataType.None, "");
			dataTypeDegitIntMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
			dataTypeDegitIntMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
			dataTypeDegitIntMap.Add((sbyte)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
			cellStyleDataTypeDegitInt.DataType = typeof(sbyte);
			cellStyleDataTypeDegitInt.DataMap = dataTypeDegitIntMap;

            // データ型エディタ用コンボ
			cellStyleDataTypeDegitDInt = grdRecipe.Styles.Add("DataTypeDegitDInt");
			// Restricted list for IDeviceDegit 20 to 32: only DInt, DWord and Bcd32 besides None.
			// Digit values from 17 to 19, or outside both ranges, get the general word list
			// instead.
			SortedList<sbyte, string> dataTypeDegitDIntMap = new SortedList<sbyte, string>();
			dataTypeDegitDIntMap.Add((sbyte)DataType.None, "");
			dataTypeDegitDIntMap.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
			dataTypeDegitDIntMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
			dataTypeDegitDIntMap.Add((sbyte)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
			cellStyleDataTypeDegitDInt.DataType = typeof(sbyte);
			cellStyleDataTypeDegitDInt.DataMap = dataTypeDegitDIntMap;

			// Header styles for record attributes. LightGreen marks a record with BAttributeNotSet
			// and LightBlue one with BAttributeNotOverwritten. These are the same colours as the
			// txtNoteNotSet and txtNoteNotOverwritten legend boxes built in InitializeComponent,
			// so the legend explains the headers.
			cellStyleHeaderNoSet = grdRecipe.Styles.Add("HeaderNoSet");
			cellStyleHeaderNoSet.BackColor = Color.LightGreen;

			cellStyleHeaderNoRewrite = grdRecipe.Styles.Add("HeaderNoRewrite");
			cellStyleHeaderNoRewrite.BackColor = Color.LightBlue;

			// The comment variants add left alignment, because the second header row holds free
			// record comment text rather than a short caption.
			cellStyleHeaderComment = grdRecipe.Styles.Add("HeaderComment");
			cellStyleHeaderComment.TextAlign = TextAlignEnum.LeftCenter;

			cellStyleHeaderCommentNoSet = grdRecipe.Styles.Add("HeaderCommentNoSet");
			cellStyleHeaderCommentNoSet.BackColor = Color.LightGreen;
			cellStyleHeaderCommentNoSet.TextAlign = TextAlignEnum.LeftCenter;

			cellStyleHeaderCommentNoRewrite = grdRecipe.Styles.Add("HeaderCommentNoRewrite");
			cellStyleHeaderCommentNoRewrite.BackColor = Color.LightBlue;
			cellStyleHeaderCommentNoRewrite.TextAlign = TextAlignEnum.LeftCenter;

			// The device start column gets an editor limited to 16 characters. PasteSetting builds
			// an identical control to apply the same KeyCheck and CheckText rules to pasted text,
			// so limits changed here must be changed there as well.
			CustomDeviceDataTextBox deviceDataTextBox = new CustomDeviceDataTextBox();
			deviceDataTextBox.MaxLength = 16;
			grdRecipe.Cols[RecipeData.COLUMN_DEVICE_START_INDEX].Editor = deviceDataTextBox;

            // データ型初期値
			for(int i = 0; i < RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT; i++)
			{
				// Every possible block row starts with the full type list. RedrawGridRow later
				// narrows a head row's list through SetCellStyleDataType once its device is known.
				int row = i + grdRecipe.Rows.Fixed;
				grdRecipe.SetCellStyle(row, RecipeData.COLUMN_DATA_TYPE_INDEX, cellStyleDataTypeInit);
			}

			// Data count editor: required, at most three characters, range
			// MIN_RECIPE_BLOCK_DATA_COUNT to MAX_RECIPE_BLOCK_DATA_COUNT. PasteSetting repeats
			// this configuration for pasted counts.
			CustomIntegerTextBox drecipeCountInputTextBox = new CustomIntegerTextBox();
			drecipeCountInputTextBox.Min = RecipeData.MIN_RECIPE_BLOCK_DATA_COUNT;
			drecipeCountInputTextBox.Max = RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT;
			drecipeCountInputTextBox.MaxLength = 3;
			drecipeCountInputTextBox.IsRequired = true;
			grdRecipe.Cols[RecipeData.COLUMN_DATA_COUNT_INDEX].Editor = drecipeCountInputTextBox;

			// Device comment editor capped at 32 characters. PasteSetting checks pasted comments
			// against the same 32.
			CustomTextBox drecipeCommentTextBox = new CustomTextBox();
			drecipeCommentTextBox.MaxLength = 32;
			grdRecipe.Cols[RecipeData.COLUMN_DEVICE_COMMENT_INDEX].Editor = drecipeCommentTextBox;

			for(int i = 0; i < RecipeData.MAX_RECIPE_RECORD_DATA_COUNT; i++)
			{
				// Each record column gets its own decimal value editor of up to 16 characters,
				// right-aligned for numbers. grdRecipe_StartEdit swaps in a fresh editor at each
				// edit so that hexadecimal mode and the block's data type are honoured.
				CustomRecipeDeviceValueTextBox deviceValueTextBox = new CustomRecipeDeviceValueTextBox();
				deviceValueTextBox.MaxLength = 16;
				grdRecipe.Cols[RecipeData.COLUMN_RECORD_START_INDEX + i].Editor = deviceValueTextBox;
				grdRecipe.Cols[RecipeData.COLUMN_RECORD_START_INDEX + i].TextAlign = TextAlignEnum.RightCenter;
			}

            // Disabled cells get a pale yellow background with gray text, matching the
            // txtNoteReadOnly legend box, so the legend explains which cells cannot be edited.
            grdRecipe.GetCellStyleDisabled().BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            grdRecipe.GetCellStyleDisabled().ForeColor = System.Drawing.Color.Gray;

            // 10進法を選択
			rdoInputNumberFormatTypeDecimal.BoolValue = true;

			// Resets the scroll position after the row and column counts changed above, so the
			// form opens at the top-left cell.
			grdRecipe.ScrollPosition = new System.Drawing.Point(0, 0);
		}
		#endregion

        #region イベント処理
        /// <summary>
        /// [メソッド説明]
        /// 画面ロード時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void RecipeForm_Load(object sender, EventArgs e)
		{
			// Opens a change session on the shared DataManager. RecipeForm_FormClosing commits it
			// when the dialog closes with Cancel, so the two calls must stay paired.
			DataManager dataManager = DataManager.GetInstance();
			dataManager.StartChange();

			// Setting the spin boxes raises ValueChanged, which runs DataChanged. RedrawControls
			// returns early because the values already equal recipeData's counts, but isChanged
			// becomes true, hence the reset at the end of this handler.
			txtBlockNumber.Value = recipeData.IBlockCount;
			txtRecordNumber.Value = recipeData.IRecordCount;

			// A fresh form has an empty path, so the title shows the new-recipe text. Passing null
			// to RedrawControls requests a full RedrawGrid.
			RedrawFormTitle(recipeFilePath);
			RedrawControls(null);

            // Widths are captured only once the form is loaded, so that InitGridColWidth can
            // restore them when the user starts a new recipe.
            SetGridColWidth();
			isChanged = false;
            // isLoaded gates grdRecipe_CellChanged, so cell changes raised during construction and
            // loading never reach recipeData.
            isLoaded = true;
		}

        /// <summary>
        /// [メソッド説明]
        /// 画面クローズ時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
		private void RecipeForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// btnClose carries DialogResult.Cancel, so this path covers closing with it. Any other
			// result skips both the discard prompt and the commit.
			if (((Form)sender).DialogResult == DialogResult.Cancel)
			{
				if (isChanged)
				{
					// Unsaved edits need an explicit OK. Any other answer cancels the close and
					// keeps the form open with its data intact.
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, (ushort)0, Properties.Resources.DialogCancelConfirmMessage);
					if(ctrlError.ShowMessageBox() != System.Windows.Forms.DialogResult.OK)
					{
						e.Cancel = true;
						return;
					}
				}
				// Closes the change session that RecipeForm_Load opened.
				DataManager dataManager = DataManager.GetInstance();
				dataManager.Commit();
			}
		}
		#endregion

		#region チェック処理
        /// <summary>
        /// [メソッド説明]
        /// 必須チェックを行います。
        /// </summary>
        /// <returns>必須入力エラー結果</returns>
		private bool CheckRequired()
		{
			// Reports success for any input. Per-cell required rules live in the editors set up in
			// the constructor, such as IsRequired on the data count editor.
			return true;
		}

        /// <summary>
        /// [メソッド説明]
        /// 整合性チェックを行います。
        /// </summary>
        /// <returns>整合性エラー結果</returns>
		private bool CheckConsistency()
		{
			// Whole-recipe validation goes through RecipeUtil with the grid, the model and the
			// current number format. On failure, the current cell moves to the row and column of
			// the first error when it is a RecipeDataCheckError, and otherwise to the first
			// non-fixed cell. The message is then shown and false makes SaveRecipe stop before any
			// dialog or write.
			AppCheckResult checkResult = RecipeUtil.CheckRecipeData(grdRecipe, recipeData, inputNumberFormatType);
            if (checkResult.IsError)
            {
                int row = grdRecipe.Rows.Fixed;
                int col = grdRecipe.Cols.Fixed;
                if (checkResult.ErrorList[0] is RecipeDataCheckError)
                {
                    RecipeDataCheckError recipeDataCheckError = (RecipeDataCheckError)checkResult.ErrorList[0];
                    row = recipeDataCheckError.Row;
                    col = recipeDataCheckError.Col;
                }

                grdRecipe.Focus();
                grdRecipe.Row = row;
                grdRecipe.Col = col;
                checkResult.ShowMessageBox(CLASS_CODE, (ushort)0);
					
				return false;
			}

			return true;
		}
		#endregion
		
		#region コントロール系関数
        /// <summary>
        /// [メソッド説明]
        /// データ変更時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント</param>
		private void DataChanged(object sender, EventArgs e)
		{
			// Shared handler for both spin boxes' ValueChanged and the grid's ChangeEdit.
			// isChanged is set on every call, including calls where RedrawControls writes the
			// previous spin value back.
			RedrawControls(sender);
            isChanged = true;
		}

        /// <summary>
        /// [メソッド説明]
        /// 画面部品の再描画を行います。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
		private void RedrawControls(Object sender)
		{
            // 初期呼び出し
            if (sender == null)
            {
                // A null sender comes from Load and MenuImportLabel and asks for a full rebuild.
                // Grid ChangeEdit events pass the grid as sender, match neither branch below, and
                // so only set isChanged.
                RedrawGrid();
            }

            if (sender == txtBlockNumber)
            {
                // Equal values occur when code updated recipeData before setting the spin box
                // (insert, delete, open, new, import), leaving nothing to do here.
                if (txtBlockNumber.Value == recipeData.IBlockCount)
                {
                    return;
                }

                // Sums the rows used by all current blocks and treats each added block as one more
                // row. Example: 4 blocks holding 10 rows, count raised to 6: 10 + (6 - 4) = 12 is
                // compared with MAX_RECIPE_BLOCK_DATA_COUNT. A decrease makes the added term
                // negative.
                int iTmpBlockDataCount = (int)txtBlockNumber.Value;
                int iDataCount = 0;
                for (int i = 0; i < recipeData.IBlockCount; i++)
                {
                    iDataCount += recipeData.RecipeBlockDataArray[i].IDataCount;
                }

                if (iDataCount + (iTmpBlockDataCount - recipeData.IBlockCount) > RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                {
                    CtrlError error = new RecipeBlockDataMaxCheckError(CLASS_CODE, 0);
                    error.ShowMessageBox();
                    // Writing the old count back re-enters DataChanged. That nested call sees
                    // equal values and returns at the equality check above.
                    txtBlockNumber.Value = recipeData.IBlockCount;
                    return;
                }

                if (txtBlockNumber.Value < recipeData.IBlockCount)
                {
                    // Shrinking drops the trailing blocks. The user is asked only when RecipeUtil
                    // finds entered data in the blocks beyond the new count; declining restores
                    // the spin value.
                    bool exited = RecipeUtil.IsChangeRecipeBlockDataExisted(recipeData, (int)txtBlockNumber.Value);
                    if (exited)
                    {
                        string message = Properties.Resources.RecipeBlockDeleteConfirmMessage;
                        CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                        DialogResult result = confirmMessage.ShowMessageBox();
                        if (result != System.Windows.Forms.DialogResult.OK)
                        {
                            txtBlockNumber.Value = recipeData.IBlockCount;
                            return;
                        }
                    }
                }
                // The model is updated before redrawing because RedrawGrid reads IBlockCount to
                // decide which blocks are filled and shown.
                recipeData.IBlockCount = (int)txtBlockNumber.Value;
                RedrawGrid();
            }
            else if (sender == txtRecordNumber)
            {
                if (txtRecordNumber.Value == recipeData.IRecordCount)
                {
                    return;
                }
                // The existence check runs for any change but only matters when the count shrinks,
                // that is when record columns beyond the new count would be dropped after
                // confirmation.
                bool isExistedData = RecipeUtil.IsChangeRecipeRecordDataExisted(recipeData, (int)txtRecordNumber.Value);
                if (isExistedData && txtRecordNumber.Value < recipeData.IRecordCount)
                {
                    string message = Properties.Resources.RecipeRecordDeleteConfirmMessage;
                    CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                    DialogResult result = confirmMessage.ShowMessageBox();
                    if (result != System.Windows.Forms.DialogResult.OK)
                    {
                        txtRecordNumber.Value = recipeData.IRecordCount;
                        return;
                    }
                }

                recipeData.IRecordCount = (int)txtRecordNumber.Value;

                RedrawGrid();
            }
		}

        /// <summary>
        /// [メソッド説明]
        /// 画面タイトル部分の描画を行います。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
		private void RedrawFormTitle(string filePath)
		{
			// Only the file name part goes into the title format. An empty or null path means an
			// unsaved recipe and shows the new-recipe title.
			if (!string.IsNullOrEmpty(filePath))
			{
				string fileName = Path.GetFileName(filePath);

				this.Text =
				string.Format
				(
					Properties.Resources.RecipeFormTitleFileFormat,
					fileName
				);
			}
			else
			{
				this.Text = Properties.Resources.RecipeFormTitleNewText;
			}
		}

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットの再描画を行います。
        /// </summary>
		private void RedrawGrid()
		{
            // isGridLocked makes grdRecipe_CellChanged ignore the SetValue calls below, which
            // would otherwise be written back into recipeData. Redraw=false batches painting until
            // the end. The finally restores both even if a step throws.
            this.isGridLocked = true;
            grdRecipe.Redraw = false;
            try
            {
                // RecipeUtil normalises recipeData before display. GetBlockRowIndex below then
                // maps each grid row to a block and to a row inside that block.
                RecipeUtil.OptimizeRecipe(recipeData);

                // Walks every allocated data row, not just the used ones, so rows freed by deletes
                // or by shrinking a block are hidden again.
                for (int row = 0; row < RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT; row++)
                {
                    int gridRow = grdRecipe.Rows.Fixed + row;

                    int blockDataIndex;
                    int blockIndex;
                    // A false result means the grid row lies past the last row of the last block,
                    // so the row is hidden and skipped.
                    bool isBlockRow = RecipeUtil.GetBlockRowIndex(grdRecipe, recipeData, gridRow, out blockDataIndex, out blockIndex);
                    if (!isBlockRow)
                    {
                        grdRecipe.Rows[gridRow].Visible = false;
                        continue;
                    }

                    RecipeBlockData rcd = recipeData.RecipeBlockDataArray[blockDataIndex];
                    if (blockDataIndex < recipeData.IBlockCount)
                    {
                        grdRecipe.Rows[gridRow].Visible = true;

                        int no = gridRow - grdRecipe.Rows.Fixed;
                        // Rows are numbered across all blocks, not per block, and zero-padded to
                        // three digits: grid row Rows.Fixed + 4 shows "005".
                        string recipeBlockNoText = string.Format("{0:d3}", no + 1);
                        grdRecipe.SetValue(gridRow, RecipeData.COLUMN_RECIPE_NO_INDEX, recipeBlockNoText);

                        // blockIndex 0 is the block's head row. It is the only row whose start
                        // device, type and count come from the model and are editable.
                        if (blockIndex == 0)
                        {
                            // デバイス先頭（デバイス番号＋デバイスコード）
                            grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DEVICE_START_INDEX, rcd.StrDeviceStart);
                            grdRecipe.SetCellEnabled(gridRow, RecipeData.COLUMN_DEVICE_START_INDEX, true);

                            // データ型
                            grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DATA_TYPE_INDEX, rcd.DataType);
                            grdRecipe.SetCellEnabled(gridRow, RecipeData.COLUMN_DATA_TYPE_INDEX, true);

                            // データ数
                            grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DATA_COUNT_INDEX, rcd.IDataCount);
                            grdRecipe.SetCellEnabled(gridRow, RecipeData.COLUMN_DATA_COUNT_INDEX, true);

                            // Remembers the device kind, and the current type when it is a word
                            // type (neither None nor Bit), in DeviceTypeBk and DataTypeBk.
                            // grdRecipe_CellChanged and PasteSetting use them to restore the word
                            // type when the start device switches from a bit device back to a word
                            // device.
                            DeviceType deviceType = DataManager.GetDeviceType(rcd.StrDeviceStart);
                            rcd.DeviceTypeBk = deviceType;
                            DataType gridDataType = (DataType)grdRecipe[gridRow, RecipeData.COLUMN_DATA_TYPE_INDEX];
                            if ((sbyte)gridDataType != (sbyte)DataType.None && gridDataType != DataType.Bit)
                            {
                                rcd.DataTypeBk = gridDataType;
                            }
                        }
                        else
                        {
                            // デバイス先頭 先頭以外は計算したデバイスを表示し変更不可
                            int offset = DataManager.GetDeviceDataPoints(rcd.StrDeviceStart, rcd.DataType, 1);
                            // Rows after the head show derived devices: the head's start advanced
                            // by the device points of one item times the row's index in the block.
                            // Example: if one item spans 2 points, the row at blockIndex 3 shows
                            // the start advanced by 6.
                            grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DEVICE_START_INDEX, DataManager.GetNextDevice(rcd.StrDeviceStart, offset * blockIndex));
                            grdRecipe.SetCellEnabled(gridRow, RecipeData.COLUMN_DEVICE_START_INDEX, false);

                            // データ型 先頭以外は変更不可
                            grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DATA_TYPE_INDEX, DataType.None);
                            // Follower rows keep their type and count cells blank and disabled,
                            // because only the head row carries them.
                            grdRecipe.SetCellEnabled(gridRow, RecipeData.COLUMN_DATA_TYPE_INDEX, false);

                            // データ数 先頭以外はデータ数は未設定
                            grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DATA_COUNT_INDEX, null);
                            grdRecipe.SetCellEnabled(gridRow, RecipeData.COLUMN_DATA_COUNT_INDEX, false);
                        }

                        // デバイスコメント
                        grdRecipe.SetValue(gridRow, RecipeData.COLUMN_DEVICE_COMMENT_INDEX, rcd.RecipeBlockRowDataList[blockIndex].StrDeviceComment);

                        // データ値1-256
                        for (int i = 0; i < recipeData.IRecordCount; i++)
                        {
                            int col = RecipeData.COLUMN_RECORD_START_INDEX + i;
                            // In hexadecimal mode, stored decimal text is converted for display,
                            // but only for data types that RecipeUtil allows in hex. Other types
                            // show the stored text unchanged. recipeData keeps decimal text, and
                            // grdRecipe_CellChanged converts edits back.
                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                if (RecipeUtil.IsDeviceValueHexadecimalEnabled(rcd.DataType))
                                {
                                    string decimalText = rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[i];
                                    string hexadecimalText;
                                    RecipeUtil.ConvertTextDecimalToHexadecimal(decimalText, rcd.DataType, out hexadecimalText);
                                    grdRecipe.SetValue(gridRow, col, hexadecimalText);
                                }
                                else
                                {
                                    grdRecipe.SetValue(gridRow, col, rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[i]);
                                }
                            }
                            else
                            {
                                grdRecipe.SetValue(gridRow, col, rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[i]);
                            }
                            // Every used value cell is enabled here. RedrawGridRow, called right
                            // after, disables cells of not-set records and cells whose type has no
                            // hex form in hex mode.
                            grdRecipe.SetCellEnabled(gridRow, col, true);
                        }

                        // Applies the per-row enable rules, the follower device texts and the head
                        // row's type list.
                        RedrawGridRow(gridRow);
                    }
                }

                // レシピレコードデータを表示
                for (int col = 0; col < RecipeData.MAX_RECIPE_RECORD_DATA_COUNT; col++)
                {
                    // Second pass over all record slots. Columns within IRecordCount become
                    // visible with the caption "record n" (n = index + 1) and their comment; the
                    // rest are hidden.
                    RecipeRecordData recipeRecordData = recipeData.RecipeRecordDataArray[col];
                    int gridCol = RecipeData.COLUMN_RECORD_START_INDEX + col;

                    if (col < recipeData.IRecordCount)
                    {
                        grdRecipe.Cols[gridCol].Visible = true;

                        grdRecipe[RecipeData.ROW_HEADER_NO_INDEX, gridCol] = string.Format(Properties.Resources.RecipeGridColRecordFormat, col + 1);
                        grdRecipe[RecipeData.ROW_HEADER_COMMENT_INDEX, gridCol] = recipeRecordData.StrRecordComment;

                        // Default header styles come first, then an attribute style overrides
                        // them. BAttributeNotSet takes precedence over BAttributeNotOverwritten
                        // when both are set.
                        grdRecipe.SetCellStyle(RecipeData.ROW_HEADER_NO_INDEX, gridCol, cellStyleHeader);
                        grdRecipe.SetCellStyle(RecipeData.ROW_HEADER_COMMENT_INDEX, gridCol, cellStyleHeaderComment);

                        if (recipeRecordData != null && col < recipeData.IRecordCount)
                        {
                            if (recipeRecordData.BAttributeNotSet)
                            {
                                // 未設定
                                grdRecipe.SetCellStyle(RecipeData.ROW_HEADER_NO_INDEX, gridCol, cellStyleHeaderNoSet);
                                grdRecipe.SetCellStyle(RecipeData.ROW_HEADER_COMMENT_INDEX, gridCol, cellStyleHeaderCommentNoSet);
                            }
                            else if (recipeRecordData.BAttributeNotOverwritten)
                            {
                                // 上書き不可
                                grdRecipe.SetCellStyle(RecipeData.ROW_HEADER_NO_INDEX, gridCol, cellStyleHeaderNoRewrite);
                                grdRecipe.SetCellStyle(RecipeData.ROW_HEADER_COMMENT_INDEX, gridCol, cellStyleHeaderCommentNoRewrite);
                            }
                        }
                    }
                    else
                    {
                        grdRecipe.Cols[gridCol].Visible = false;
                    }
                }

                // The grid is unlocked before RedrawButtons so that handlers triggered later run
                // normally. The finally repeats the reset for the exception path.
                this.isGridLocked = false;
                RedrawButtons();
            }
            finally
            {
                this.isGridLocked = false;
                grdRecipe.Redraw = true;
            }
		}

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットの行再描画を行います。
        /// </summary>
        /// <param name="row">行</param>
        private void RedrawGridRow(int row)
        {
            // Saves the caller's lock state. A call from inside RedrawGrid leaves the grid locked,
            // while a call from grdRecipe_CellChanged restores the unlocked state afterwards.
            bool bkIsGridLocked = this.isGridLocked;
            this.isGridLocked = true;
            try
            {
                int blockDataIndex;
                int blockIndex;
                bool isBlockRow = RecipeUtil.GetBlockRowIndex(grdRecipe, recipeData, row, out blockDataIndex, out blockIndex);
                if (!isBlockRow)
                {
                    return;
                }

                RecipeBlockData rcd = recipeData.RecipeBlockDataArray[blockDataIndex];
                if (rcd != null)
                {
                    if (blockIndex == 0)
                    {
                        // データ型セルEditorセット
                        SetCellStyleDataType(row, rcd.StrDeviceStart, rcd.DataType);

                        // The count is editable only for word data types. None and Bit blocks hold
                        // a single row, which grdRecipe_CellChanged and PasteSetting enforce by
                        // resetting IDataCount to 1.
                        if ((sbyte)rcd.DataType != (sbyte)DataType.None && rcd.DataType != DataType.Bit)
                        {
                            grdRecipe.SetCellEnabled(row, RecipeData.COLUMN_DATA_COUNT_INDEX, true);
                        }
                        else
                        {
                            grdRecipe.SetCellEnabled(row, RecipeData.COLUMN_DATA_COUNT_INDEX, false);
                        }
                    }
                    else
                    {
                        // デバイス番号計算
                        int offset = DataManager.GetDeviceDataPoints(rcd.StrDeviceStart, rcd.DataType, 1);
                        // Follower rows recompute their device so that a changed head device or
                        // data type appears on every row of the block at once.
                        grdRecipe.SetValue(row, RecipeData.COLUMN_DEVICE_START_INDEX, DataManager.GetNextDevice(rcd.StrDeviceStart, offset * blockIndex));
                        grdRecipe.SetCellEnabled(row, RecipeData.COLUMN_DEVICE_START_INDEX, false);

                        // ブロック先頭以外はデータ型、データ数共に入力不可
                        grdRecipe.SetValue(row, RecipeData.COLUMN_DATA_TYPE_INDEX, DataType.None);
                        grdRecipe.SetCellEnabled(row, RecipeData.COLUMN_DATA_TYPE_INDEX, false);
                        grdRecipe.SetValue(row, RecipeData.COLUMN_DATA_COUNT_INDEX, null);
                        grdRecipe.SetCellEnabled(row, RecipeData.COLUMN_DATA_COUNT_INDEX, false);
                    }

                    // 値行の状態を調整
                    for (int i = 0; i < recipeData.IRecordCount; i++)
                    {
                        int col = RecipeData.COLUMN_RECORD_START_INDEX + i;
                        // Records marked not set are blanked and locked on every row, whatever the
                        // number format.
                        if (recipeData.RecipeRecordDataArray[i].BAttributeNotSet)
                        {
                            grdRecipe.SetValue(row, col, string.Empty);
                            grdRecipe.SetCellEnabled(row, col, false);
                        }
                        else
                        {
                            // In hex mode, a cell is editable only when the block's type supports
                            // hex, and then it shows converted text. Otherwise it is locked and
                            // shows the stored decimal text. Decimal mode just enables the cell
                            // and keeps the text RedrawGrid wrote.
                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                if (RecipeUtil.IsDeviceValueHexadecimalEnabled(rcd.DataType))
                                {
                                    grdRecipe.SetCellEnabled(row, col, true);
                                    string decimalText = rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[i];
                                    string hexadecimalText;
                                    RecipeUtil.ConvertTextDecimalToHexadecimal(decimalText, rcd.DataType, out hexadecimalText);
                                    grdRecipe.SetValue(row, col, hexadecimalText);
                                }
                                else
                                {
                                    grdRecipe.SetCellEnabled(row, col, false);
                                    grdRecipe.SetValue(row, col, rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[i]);
                                }
                            }
                            else
                            {
                                grdRecipe.SetCellEnabled(row, col, true);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Puts the lock back to what the caller had, on every exit path.
                this.isGridLocked = bkIsGridLocked;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// レシピデータのデータ種別コンボを設定します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="device">デバイス型式+デバイス番号</param>
        /// <param name="dataType">データ種類</param>
        private void SetCellStyleDataType(int row, string device, DataType dataType)
        {
            // Runs for head rows only. RecipeUtil first decides whether the type cell may be
            // edited in this row; if not, the existing style and value stay.
            const int col = RecipeData.COLUMN_DATA_TYPE_INDEX;
            bool enabled = RecipeUtil.GetGridDataEnabled(grdRecipe, recipeData, inputNumberFormatType, row, col);
            if (!enabled)
            {
                return;
            }

            DeviceInfo deviceInfo;
            // Picks the choice list by device kind and digit value. A bit device gets Bit only. A
            // word device gets the DegitInt list for IDeviceDegit 4 to 16, the DegitDInt list for
            // 20 to 32, and the full word list otherwise. Other device kinds keep the style
            // already on the cell, which is DataTypeInit from construction.
            DataManager.GetDeviceInfo(device, out deviceInfo);
            if (deviceInfo.DeviceType == DeviceType.Bit)
            {
                grdRecipe.SetCellStyle(row, col, cellStyleDataTypeBit);
            }
            else if (deviceInfo.DeviceType == DeviceType.Word)
            {
                if (deviceInfo.IDeviceDegit >= 4 && deviceInfo.IDeviceDegit <= 16)
                {
                    grdRecipe.SetCellStyle(row, col, cellStyleDataTypeDegitInt);
                }
                else if (deviceInfo.IDeviceDegit >= 20 && deviceInfo.IDeviceDegit <= 32)
                {
                    grdRecipe.SetCellStyle(row, col, cellStyleDataTypeDegitDInt);
                }
                else
                {
                    grdRecipe.SetCellStyle(row, col, cellStyleDataTypeWord);
                }
            }

            // Keeps the stored type when the active list offers it. Otherwise the cell switches to
            // the list's key at sorted position 1, and a list with a single entry leaves the cell
            // untouched. The write happens while isGridLocked is set, so it does not change
            // rbd.DataType.
            CellStyle cellStyle = grdRecipe.GetCellStyle(row, col);
            if (cellStyle != null)
            {
                SortedList<sbyte, string> dataTypeMap = (SortedList<sbyte, string>)cellStyle.DataMap;
                if (dataTypeMap != null)
                {
                    if (dataTypeMap.ContainsKey((sbyte)dataType))
                    {
                        grdRecipe[row, col] = (int)((sbyte)dataType);
                    }
                    else
                    {
                        if (dataTypeMap.Keys.Count > 1)
                        {
                            grdRecipe[row, col] = dataTypeMap.Keys[1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// ボタン類の再描画を行います。
        /// </summary>
        private void RedrawButtons()
        {
            // Recomputes button and menu availability from the grid selection and the recipe
            // sizes. It is called after each redraw and on every selection change.
            List<int> selectedRowList = grdRecipe.SelectedRows;
            List<int> selectedColList = grdRecipe.SelectedCols;
            List<int> selectedBlockList = RecipeUtil.GetSelectedBlockList(grdRecipe, recipeData);

            btnDelete.Enabled = (selectedRowList.Count > 0);
            btnUp.Enabled = (selectedRowList.Count > 0);
            btnDown.Enabled = (selectedRowList.Count > 0);

            // Up needs every selected block to have a block above it, and Down a block below it.
            // Example with 5 blocks and blocks 2 and 4 selected: Up stays enabled, but Down is
            // disabled because 4 equals IBlockCount - 1. btnUp_Click and btnDown_Click rely on
            // this because they swap with the neighbouring index directly.
            foreach (int blockIndex in selectedBlockList)
            {
                if (blockIndex < 1 || blockIndex >= recipeData.IBlockCount)
                {
                    btnUp.Enabled = false;
                }

                if (blockIndex < 0 || blockIndex >= recipeData.IBlockCount - 1)
                {
                    btnDown.Enabled = false;
                }
            }

            // Record attributes apply only when the first selected column is a record column.
            btnRecordAttribute.Enabled = (selectedColList.Count >= 1 && selectedColList[0] >= RecipeData.COLUMN_RECORD_START_INDEX);

            // Paste availability depends on the clipboard content, not on the grid, so it is
            // queried for each of the three items.
            menuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            btnPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();

            // Inserting a block needs exactly one selected block and room below the block limit.
            // The menu, context menu and toolbar items mirror one value.
            menuInsertBlock.Enabled = (selectedBlockList.Count == 1 && recipeData.IBlockCount < RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT);
            contextMenuInsertBlock.Enabled = menuInsertBlock.Enabled;
            btnInsertBlock.Enabled = menuInsertBlock.Enabled;

            // Inserting a record needs exactly one selected column, which must be a record column,
            // and fewer records than the maximum.
            menuInsertRecord.Enabled = (selectedColList.Count == 1 && selectedColList[0] >= RecipeData.COLUMN_RECORD_START_INDEX && recipeData.IRecordCount < RecipeData.MAX_RECIPE_RECORD_DATA_COUNT);
            contextMenuInsertRecord.Enabled = menuInsertRecord.Enabled;
            btnInsertRecord.Enabled = menuInsertRecord.Enabled;
        }

        /// <summary>
        /// [メソッド説明]
        /// クリップボードのデータ状態をチェックして、「設定情報貼り付け」メニューを使用可能か判定します。
        /// </summary>
        /// <returns>メニュー.Enabled状態</returns>
        public bool IsMenuPasteSettingEnabled()
        {
            // Returns true only when the clipboard reports text and the Unicode text read from it
            // is non-empty. The same test guards Ctrl+V, the three paste items and
            // MenuPasteSetting itself.
            IDataObject obj = Clipboard.GetDataObject();
            if (obj != null && obj.GetDataPresent(DataFormats.Text))
            {
                string clipboardText = (string)obj.GetData(DataFormats.UnicodeText);

                if (!string.IsNullOrEmpty(clipboardText))
                {
                    return true;
                }
            }
            return false;
        }
		#endregion

		#region メニューバー操作系処理
        /// <summary>
        /// [メソッド説明]
        /// メニュー[新規作成]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void menuCreateRecipe_Click(object sender, EventArgs e)
		{
            // Re-entry guard: a New request arriving while an earlier one has not returned is
            // ignored. The finally clears the flag on every exit path.
            if (isLockMenuCreateRecipe)
            {
                return;
            }
            isLockMenuCreateRecipe = true;

            try
            {
                // An invalid value in the focused text box aborts the command before any prompt.
                if (!CheckActiveControl())
                {
                    return;
                }
                // With unsaved changes, Cancel aborts and No discards. Yes saves to the current
                // path first (SaveRecipe shows the file dialog when that path is empty) and aborts
                // if saving fails.
                if (isChanged)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.EditingProjectSaveMassage);
                    DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        if (!SaveRecipe(recipeFilePath))
                        {
                            return;
                        }
                    }
                }

                // InitRecipe clears recipeFilePath, so the refreshed title shows the new-recipe
                // text.
                InitRecipe();
                RedrawFormTitle(recipeFilePath);
            }
            finally
            {
                isLockMenuCreateRecipe = false;
            }
		}

        /// <summary>
        /// [メソッド説明]
        /// メニュー[開く]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuOpenRecipe_Click(object sender, EventArgs e)
        {
            if (isLockMenuOpenRecipe)
            {
                return;
            }
            isLockMenuOpenRecipe = true;

            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                if (isChanged)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.EditingProjectSaveMassage);
                    DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        if (!SaveRecipe(recipeFilePath))
                        {
                            return;
                        }
                    }
                }

                // An empty path makes OpenRecipe ask for a file. A cancelled dialog or a failed
                // load leaves the current recipe and title unchanged.
                if (!OpenRecipe(string.Empty))
                {
                    return;
                }
                RedrawFormTitle(recipeFilePath);
            }
            finally
            {
                isLockMenuOpenRecipe = false;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[上書き保存]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuSaveRecipe_Click(object sender, EventArgs e)
        {
            if (isLockMenuSaveRecipe)
            {
                return;
            }
            isLockMenuSaveRecipe = true;
            // Wait cursor during the save; the finally restores the cursor and the lock.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                // An empty recipeFilePath, meaning the recipe was never saved, makes SaveRecipe
                // show the file dialog.
                if (!SaveRecipe(recipeFilePath))
                {
                    return;
                }
                RedrawFormTitle(recipeFilePath);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                isLockMenuSaveRecipe = false;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[名前を付けて保存]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuSaveAsRecipe_Click(object sender, EventArgs e)
        {
            if (isLockMenuSaveAsRecipe)
            {
                return;
            }
            isLockMenuSaveAsRecipe = true;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                // Passing an empty path forces the file dialog once the consistency check passes,
                // pre-filled with the current file name.
                if (!SaveRecipe(string.Empty))
                {
                    return;
                }
                RedrawFormTitle(recipeFilePath);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                isLockMenuSaveAsRecipe = false;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[レシピエディタの終了]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void menuExitEditor_Click(object sender, EventArgs e)
		{
			// Validation runs first so that a bad focused value keeps the form open. Close then
			// goes through RecipeForm_FormClosing, which handles the discard prompt and the
			// commit.
			if (!CheckActiveControl())
			{
				return;
			}
			Close();
		}

        /// <summary>
        /// [メソッド説明]
        /// メニュー[ブロック挿入]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuInsertBlock_Click(object sender, EventArgs e)
        {
            if (!CheckActiveControl())
            {
                return;
            }
            // Refused silently at the block limit. RedrawButtons normally has the item disabled
            // already.
            if (recipeData.IBlockCount >= RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
            {
                return;
            }

            List<int> selectedBlockList = RecipeUtil.GetSelectedBlockList(grdRecipe, recipeData);
            if (selectedBlockList.Count != 1)
            {
                return;
            }

            // The new block needs at least one row, so insertion is refused with a message once
            // the rows used by all blocks reach MAX_RECIPE_BLOCK_DATA_COUNT.
            int iDataCount = 0;
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                iDataCount += recipeData.RecipeBlockDataArray[i].IDataCount;
            }

            if (iDataCount >= RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
            {
                CtrlError errMsg = new RecipeBlockDataMaxCheckError(CLASS_CODE, 0);
                errMsg.ShowMessageBox();
                return;
            }

            int selectedBlockRow = selectedBlockList[0];
            // Grows the count first, then moves the slot just past the old end down to the
            // selected index by neighbour swaps and replaces it with an empty block. Example: 3
            // blocks with block 1 selected: count becomes 4, swaps (3,2) then (2,1), old blocks 1
            // and 2 now sit at 2 and 3, and slot 1 gets a new block.
            recipeData.IBlockCount = recipeData.IBlockCount + 1;
            for (int i = recipeData.IBlockCount - 1; i > selectedBlockRow; i--)
            {
                AppUtil.Swap(ref recipeData.RecipeBlockDataArray[i], ref recipeData.RecipeBlockDataArray[i - 1]);
            }
            recipeData.RecipeBlockDataArray[selectedBlockRow] = new RecipeBlockData();

            // Selects the head row of the new block. Setting txtBlockNumber then raises
            // DataChanged, which marks the recipe changed; RedrawControls returns early because
            // the counts already match.
            int selectedRow = RecipeUtil.GetRowIndex(grdRecipe, recipeData, selectedBlockRow, 0);

            List<int> newSelectedRowList = new List<int>();
            newSelectedRowList.Add(selectedRow);
            grdRecipe.SelectedRows = newSelectedRowList;
            txtBlockNumber.Value = recipeData.IBlockCount;

            RedrawGrid();
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[レコード挿入]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuInsertRecord_Click(object sender, EventArgs e)
        {
            if (!CheckActiveControl())
            {
                return;
            }
            if (recipeData.IRecordCount >= RecipeData.MAX_RECIPE_RECORD_DATA_COUNT)
            {
                return;
            }
            List<int> selectedColList = grdRecipe.SelectedCols;
            if (selectedColList.Count != 1 || selectedColList[0] < RecipeData.COLUMN_RECORD_START_INDEX)
            {
                return;
            }

            // Record index within recipeData; the first record column gives 0.
            int selectedCol = selectedColList[0] - RecipeData.COLUMN_RECORD_START_INDEX;

            // Same shifting as block insertion, applied to the record array and then to each used
            // row's value array, so values stay aligned with their record. The freed value slot
            // takes the default value of a freshly constructed RecipeBlockRowData.
            recipeData.IRecordCount = recipeData.IRecordCount + 1;
            for (int i = recipeData.IRecordCount - 1; i > selectedCol; i--)
            {
                AppUtil.Swap(ref recipeData.RecipeRecordDataArray[i], ref recipeData.RecipeRecordDataArray[i - 1]);
            }
            recipeData.RecipeRecordDataArray[selectedCol] = new RecipeRecordData();
            // Null blocks are skipped, and only the first IDataCount rows of each block are
            // shifted.
            foreach (RecipeBlockData rbd in recipeData.RecipeBlockDataArray)
            {
                if (rbd != null)
                {
                    for (int i = 0; i < rbd.IDataCount; i++)
                    {
                        for (int j = recipeData.IRecordCount - 1; j > selectedCol; j--)
                        {
                            AppUtil.Swap(ref rbd.RecipeBlockRowDataList[i].StrDeviceValueArray[j], ref rbd.RecipeBlockRowDataList[i].StrDeviceValueArray[j - 1]);
                        }
                        rbd.RecipeBlockRowDataList[i].StrDeviceValueArray[selectedCol] = new RecipeBlockRowData().StrDeviceValueArray[0];
                    }
                }
            }

            // Keeps the original column selected; that column now shows the inserted empty record.
            grdRecipe.SelectedCols = selectedColList;
            txtRecordNumber.Value = recipeData.IRecordCount;

            RedrawGrid();
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[クリア]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuClear_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                // The toolbar and context menu share this handler, so the menu item's Enabled
                // state is tested here. The Delete key in grdRecipe_KeyDown uses the same test.
                if (menuClear.Enabled)
                {
                    DeleteData();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[削除]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            // The menu and context-menu delete items reuse the button logic, including its choice
            // between block and record deletion.
            btnDelete_Click(sender, e);
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[設定情報コピー]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuCopySetting_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                if (menuCopySetting.Enabled)
                {
                    MenuCopySetting();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[設定情報貼り付け]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuPasteSetting_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                if (menuPasteSetting.Enabled)
                {
                    MenuPasteSetting();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// メニュー[デバイスラベルインポート]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void menuImportLabel_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (!CheckActiveControl())
				{
					return;
				}
				// Label and comment import share MenuImportLabel; the argument tells LabelManager
				// which kind of related file to read.
				if (menuImportLabel.Enabled)
				{
					MenuImportLabel(LabelRelationType.Label);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// [メソッド説明]
        /// デバイスコメントインポートを選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void menuImportComment_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!CheckActiveControl())
                {
                    return;
                }
                if (menuImportComment.Enabled)
                {
                    MenuImportLabel(LabelRelationType.Comment);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
		#endregion

        #region 画面イベント処理

        /// <summary>
        /// [メソッド説明]
        /// レコードアトリビュート設定ボタンを押下した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void btnRecordAttribute_Click(object sender, EventArgs e)
		{
			// Needs at least one selected column with the first one in the record area. Selected
			// columns become record indexes, so COLUMN_RECORD_START_INDEX + 2 becomes 2.
			List<int> selectedColList = grdRecipe.SelectedCols;
			if( selectedColList.Count < 1 || selectedColList[0] < RecipeData.COLUMN_RECORD_START_INDEX )
			{
				return;
			}

			List<int> recipeRecordList = new List<int>();
			for(int i = 0; i < selectedColList.Count; i++)
			{
				recipeRecordList.Add(selectedColList[i] - RecipeData.COLUMN_RECORD_START_INDEX);
			}

			grdRecipe.SelectedCols = selectedColList;

			// The dialog receives the whole record array and the chosen indexes. On OK its array
			// replaces recipeData's and goes through RecipeUtil's not-set initialisation, then the
			// grid is redrawn and marked changed. Any other result leaves the recipe untouched.
			using (RecipeRecordForm dialog = new RecipeRecordForm())
			{
				dialog.RecipeRecordIndexList = recipeRecordList;
				dialog.RecipeRecordDataArray = recipeData.RecipeRecordDataArray;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
                    recipeData.RecipeRecordDataArray = dialog.RecipeRecordDataArray;
                    RecipeUtil.InitializeRecipeRecordDataAttributeNotSet(recipeData);
					RedrawGrid();
					isChanged = true;
				}
			}
		}
		#endregion


        #region ツールバー操作系処理
        /// <summary>
        /// [メソッド説明]
        /// ツールバー[削除]を選択した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
            // The left edge of the selection decides what is deleted. A selection starting left of
            // the record columns deletes whole blocks; otherwise it deletes whole record columns.
            if (grdRecipe.Selection.c1 < RecipeData.COLUMN_RECORD_START_INDEX)
            {
                List<int> selectedBlockList = RecipeUtil.GetSelectedBlockList(grdRecipe, recipeData);
                // At least one block must remain: with 3 blocks, selecting all 3 leaves 0, so an
                // error is shown instead.
                if ((recipeData.IBlockCount - selectedBlockList.Count) <= 0)
                {
                    CtrlError error = new RecipeBlockDeleteAllError(CLASS_CODE, 0);
                    error.ShowMessageBox();
                    return;
                }

                // Widens the selection to complete block rows so that DeleteRowData works on whole
                // blocks.
                RecipeUtil.SelectBlockRows(grdRecipe, recipeData);

                DeleteRowData();
            }
            else
            {
                List<int> selectedColList = grdRecipe.SelectedCols;
                // At least one record must remain, counted against the number of selected columns.
                if ((recipeData.IRecordCount - selectedColList.Count) <= 0)
                {
                    CtrlError error = new RecipeRecordDeleteAllError(CLASS_CODE, 0);
                    error.ShowMessageBox();
                    return;
                }

                DeleteColData();
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// ツールバー[上へ]ボタンを押下した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void btnUp_Click(object sender, EventArgs e)
		{
			// Aligns the selection to whole blocks, then swaps each selected block with the one
			// above in ascending order. For adjacent selections such as 2 and 3, that order moves
			// both up one place together, and the block that was at 1 ends at 3. RedrawButtons
			// keeps Up disabled while block 0 is selected.
			RecipeUtil.SelectBlockRows(grdRecipe, recipeData);

			List<int> selectedBlockList = RecipeUtil.GetSelectedBlockList(grdRecipe, recipeData);
			List<int> selectedBlockList2 = new List<int>();

			for(int i = 0; i < selectedBlockList.Count; i++)
			{
				int item = selectedBlockList[i];

				AppUtil.Swap(ref recipeData.RecipeBlockDataArray[item], ref recipeData.RecipeBlockDataArray[item - 1]);

				selectedBlockList2.Add(item - 1);
			}

			List<int> selectedRowList2 = new List<int>();
			foreach (int item in selectedBlockList2)
			{

				// New head rows come from the already reordered data, so they point at the moved
				// blocks.
				selectedRowList2.Add(RecipeUtil.GetRowIndex(grdRecipe, recipeData, item, 0));
			}

			RedrawButtons();

			// RedrawGrid runs before the new selection is applied. SelectBlockRows then expands
			// the selection to full blocks, and RedrawButtons refreshes Up and Down for the new
			// position.
			RedrawGrid();
			isChanged = true;
			grdRecipe.SelectedRows = selectedRowList2;

			RecipeUtil.SelectBlockRows(grdRecipe, recipeData);

			RedrawButtons();
		}

        /// <summary>
        /// [メソッド説明]
        /// ツールバー[下へ]ボタンを押下した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void btnDown_Click(object sender, EventArgs e)
		{
			RecipeUtil.SelectBlockRows(grdRecipe, recipeData);

			List<int> selectedBlockList = RecipeUtil.GetSelectedBlockList(grdRecipe, recipeData);
			List<int> selectedBlockList2 = new List<int>();

			// Iterates from the last selected block backwards so that adjacent blocks move down
			// together: with 2 and 3 selected, 3 swaps with 4 first, then 2 swaps with 3.
			for(int i = selectedBlockList.Count-1; i >= 0; i--)
			{
				int item = selectedBlockList[i];

				AppUtil.Swap(ref recipeData.RecipeBlockDataArray[item], ref recipeData.RecipeBlockDataArray[item + 1]);

				selectedBlockList2.Add(item + 1);
			}

			List<int> selectedRowList2 = new List<int>();
			foreach (int item in selectedBlockList2)
			{

				selectedRowList2.Add(RecipeUtil.GetRowIndex(grdRecipe, recipeData, item, 0));
			}

			RedrawButtons();

			RedrawGrid();
			isChanged = true;
			grdRecipe.SelectedRows = selectedRowList2;

			RecipeUtil.SelectBlockRows(grdRecipe, recipeData);

			RedrawButtons();
		}

        /// <summary>
        /// [メソッド説明]
        /// ツールバー[上書き保存]ボタンを押下した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The Save button behaves like Overwrite Save, but without the focused-control check
            // and the re-entry lock.
            if (!SaveRecipe(recipeFilePath))
            {
                return;
            }
            RedrawFormTitle(recipeFilePath);
        }
        #endregion

        #region グリット操作系処理
        /// <summary>
        /// [メソッド説明]
        /// 表示グリットのセルデータ更新状態を変更します。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void grdRecipe_CellChanged(object sender, RowColEventArgs e)
		{
            // Ignores changes before Load finishes and while RedrawGrid or RedrawGridRow write
            // values, so only user edits and pasted cell writes reach recipeData here.
            if (!isLoaded)
            {
                return;
            }

            if (isGridLocked)
            {
                return;
            }

            int row = e.Row;
            int col = e.Col;

            int blockDataIndex;
            int blockIndex;
            // Maps the grid row to its block and to the row within the block. Edits on rows
            // outside any block are dropped.
            bool isBlockRow = RecipeUtil.GetBlockRowIndex(grdRecipe, recipeData, row, out blockDataIndex, out blockIndex);
            if (!isBlockRow)
            {
                return;
            }

            RecipeBlockData rbd = recipeData.RecipeBlockDataArray[blockDataIndex];

            if (col == RecipeData.COLUMN_DEVICE_START_INDEX)
            {
                // Device start edit: DataManager normalises the text and classifies it as a bit or
                // word device.
                string device = DataManager.GetDeviceText((string)grdRecipe[row, RecipeData.COLUMN_DEVICE_START_INDEX]);
                DeviceType deviceType = DataManager.GetDeviceType(device);

                DataType dataType = (DataType)grdRecipe[row, RecipeData.COLUMN_DATA_TYPE_INDEX];

                // A change of device kind restores the remembered word type when a bit device
                // becomes a word device, and forces Bit when a word device becomes a bit device.
                // Example: a block with DataTypeBk DInt is moved to a bit device and back to a
                // word device; its type returns to DInt.
                if (deviceType == DeviceType.Word && rbd.DeviceTypeBk != DeviceType.Word)
                {
                    dataType = rbd.DataTypeBk;
                }
                else if (deviceType == DeviceType.Bit && rbd.DeviceTypeBk != DeviceType.Bit)
                {
                    dataType = DataType.Bit;
                }

                // If the resulting type is not offered for this device, the key at sorted position
                // 1 of its list is used. In hex mode, a new type without hex support is replaced
                // the same way, provided the list has more than one entry.
                SortedList<int, string> dataTypeSortedMap = RecipeUtil.GetDataTypeMap(device);
                if (!dataTypeSortedMap.ContainsKey((int)dataType) && dataTypeSortedMap.Keys.Count > 1)
                {
                    dataType = (DataType)(sbyte)dataTypeSortedMap.Keys[1];
                }

                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal && rbd.DataType != dataType && !RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType) && dataTypeSortedMap.Keys.Count > 1)
                {
                    dataType = (DataType)(sbyte)dataTypeSortedMap.Keys[1];
                }

                bool isInitializeBlockRowData = false;
                // A Bit block keeps a single row. If the block has more rows and RecipeUtil finds
                // data in them, the user must confirm, and declining writes the old device text
                // back into the cell.
                if (dataType == DataType.Bit && rbd.IDataCount > 1)
                {
                    bool exited = RecipeUtil.IsChangeRecipeBlockRowDataExisted(recipeData, blockDataIndex, 1, 0);
                    if (exited)
                    {
                        string message = Properties.Resources.RecipeBlockDataDeleteConfirmDeviceStartMessage;
                        CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                        DialogResult result = confirmMessage.ShowMessageBox();
                        if (result != System.Windows.Forms.DialogResult.OK)
                        {
                            grdRecipe[row, RecipeData.COLUMN_DEVICE_START_INDEX] = rbd.StrDeviceStart;
                            return;
                        }
                    }

                    isInitializeBlockRowData = true;
                }

                // In hex mode, moving from a type without hex support to one with it needs
                // confirmation. RecipeUtil then initialises the block's values, and declining
                // writes the old device text back.
                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal && !RecipeUtil.IsDeviceValueHexadecimalEnabled(rbd.DataType) && RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType))
                {
                    CtrlError errMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, (ushort)0, Properties.Resources.RecipeDataInitializeDeviceValueHexadecimalDisabledConfirmMessage);
                    if (errMessage.ShowMessageBox() != System.Windows.Forms.DialogResult.OK)
                    {
                        grdRecipe[row, RecipeData.COLUMN_DEVICE_START_INDEX] = rbd.StrDeviceStart;
                        return;
                    }
                    RecipeUtil.InitializeDeviceValueHexadecimalDisabled(recipeData, blockDataIndex);
                }

                // Collapsing to one row is applied here and the whole grid is rebuilt, because the
                // total row count changed and later blocks move up.
                if (isInitializeBlockRowData)
                {
                    rbd.StrDeviceStart = device;
                    rbd.DataType = dataType;
                    rbd.IDataCount = 1;
                    RedrawGrid();
                    return;
                }

                // Stores the device kind and the word type for later kind switches, as RedrawGrid
                // does.
                if ((sbyte)deviceType != (sbyte)DataType.None)
                {
                    rbd.DeviceTypeBk = deviceType;
                }
                if ((sbyte)dataType != (sbyte)DataType.None && dataType != DataType.Bit)
                {
                    rbd.DataTypeBk = dataType;
                }

                // In hex mode RecipeUtil converts the block's values for the new type; this runs
                // before DataType is replaced on the block.
                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                {
                    RecipeUtil.SetConvertDeviceValue(grdRecipe, recipeData, blockDataIndex, dataType);
                }

                rbd.StrDeviceStart = device;
                rbd.DataType = dataType;
            }
            else if (col == RecipeData.COLUMN_DATA_TYPE_INDEX)
            {
                // Data type edit: in hex mode, a change to a type without hex support is refused
                // with an error, and the old type is written back.
                DataType dataType = (DataType)grdRecipe[row, RecipeData.COLUMN_DATA_TYPE_INDEX];

                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal && rbd.DataType != dataType && !RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType))
                {
                    string message = Properties.Resources.RecipeDataDeviceValueHexadecimalDisabledErrorMessage;
                    CtrlError validatorMessage = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                    validatorMessage.ShowMessageBox();
                    grdRecipe[row, RecipeData.COLUMN_DATA_TYPE_INDEX] = rbd.DataType;
                    return;
                }

                bool isInitializeBlockRowData = false;
                // None and Bit allow only one row per block. Extra rows holding data need
                // confirmation; after that the block is cut to one row and the grid rebuilt.
                if ((sbyte)dataType == (sbyte)DataType.None || dataType == DataType.Bit)
                {
                    if (rbd.IDataCount > 1)
                    {
                        bool exited = RecipeUtil.IsChangeRecipeBlockRowDataExisted(recipeData, blockDataIndex, 1, 0);
                        if (exited)
                        {
                            string message = Properties.Resources.RecipeBlockDataDeleteConfirmDataTypeMessage;
                            CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                            DialogResult result = confirmMessage.ShowMessageBox();
                            if (result != System.Windows.Forms.DialogResult.OK)
                            {
                                grdRecipe[row, RecipeData.COLUMN_DATA_TYPE_INDEX] = rbd.DataType;
                                return;
                            }
                        }

                        isInitializeBlockRowData = true;
                    }
                }

                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal && !RecipeUtil.IsDeviceValueHexadecimalEnabled(rbd.DataType) && RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType))
                {
                    CtrlError errMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, (ushort)0, Properties.Resources.RecipeDataInitializeDeviceValueHexadecimalDisabledConfirmMessage);
                    if (errMessage.ShowMessageBox() != System.Windows.Forms.DialogResult.OK)
                    {
                        grdRecipe[row, RecipeData.COLUMN_DATA_TYPE_INDEX] = rbd.DataType;
                        return;
                    }
                    RecipeUtil.InitializeDeviceValueHexadecimalDisabled(recipeData, blockDataIndex);
                }

                if (isInitializeBlockRowData)
                {
                    rbd.DataType = dataType;
                    rbd.IDataCount = 1;
                    RedrawGrid();
                    return;
                }

                // Only word types become the remembered DataTypeBk.
                if ((sbyte)dataType != (sbyte)DataType.None && dataType != DataType.Bit)
                {
                    rbd.DataTypeBk = dataType;
                }

                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                {
                    RecipeUtil.SetConvertDeviceValue(grdRecipe, recipeData, blockDataIndex, dataType);
                }

                rbd.DataType = dataType;
            }
            else if (col == RecipeData.COLUMN_DATA_COUNT_INDEX)
            {
                // A null count skips the update, but the block's rows are still redrawn at the end
                // of this handler.
                if (grdRecipe[row, RecipeData.COLUMN_DATA_COUNT_INDEX] != null)
                {
                    // The new total must stay within the limit. Example: blocks using 20 rows,
                    // with this block going from 3 to 8, gives 20 + 5 = 25 against
                    // MAX_RECIPE_BLOCK_DATA_COUNT. Shrinking asks first when rows from the new
                    // count on contain data.
                    int iTmpRecipeCount = (int)grdRecipe[row, RecipeData.COLUMN_DATA_COUNT_INDEX];
                    int iDataCount = 0;
                    for (int i = 0; i < recipeData.IBlockCount; i++)
                    {
                        iDataCount += recipeData.RecipeBlockDataArray[i].IDataCount;
                    }
                    if (iDataCount + (iTmpRecipeCount - rbd.IDataCount) > RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                    {
                        CtrlError errMsg = new RecipeBlockDataMaxCheckError(CLASS_CODE, 0);
                        errMsg.ShowMessageBox();
                        grdRecipe[row, RecipeData.COLUMN_DATA_COUNT_INDEX] = rbd.IDataCount;
                        return;
                    }

                    if (iTmpRecipeCount < rbd.IDataCount)
                    {
                        bool exited = RecipeUtil.IsChangeRecipeBlockRowDataExisted(recipeData, blockDataIndex, iTmpRecipeCount, 0);
                        if (exited)
                        {
                            string message = Properties.Resources.RecipeBlockDataDeleteConfirmMessage;
                            CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                            DialogResult result = confirmMessage.ShowMessageBox();
                            if (result != System.Windows.Forms.DialogResult.OK)
                            {
                                grdRecipe[row, RecipeData.COLUMN_DATA_COUNT_INDEX] = rbd.IDataCount;
                                return;
                            }
                        }
                    }

                    rbd.IDataCount = iTmpRecipeCount;
                    //「レシピ設定数」は下部のレシピデータの範囲の拡大・縮小に連動
                    List<RecipeBlockRowData> tmp = new List<RecipeBlockRowData>();
                    // Rebuilds the row list to exactly the new count, keeping existing rows in
                    // order and appending fresh ones: 3 to 5 keeps 3 rows and adds 2, and 5 to 2
                    // keeps the first 2. A full redraw follows because every later block shifts in
                    // the grid.
                    for (int i = 0; i < iTmpRecipeCount; i++)
                    {
                        if (i < rbd.RecipeBlockRowDataList.Count)
                        {
                            tmp.Add(rbd.RecipeBlockRowDataList[i]);
                        }
                        else
                        {
                            tmp.Add(new RecipeBlockRowData());
                        }
                    }
                    rbd.RecipeBlockRowDataList = tmp;

                    RedrawGrid();
                    return;
                }
            }
            else if (col == RecipeData.COLUMN_DEVICE_COMMENT_INDEX)
            {
                // Comments are stored per row, so each row of a block carries its own device
                // comment.
                rbd.RecipeBlockRowDataList[blockIndex].StrDeviceComment = (string)grdRecipe[row, RecipeData.COLUMN_DEVICE_COMMENT_INDEX];
            }
            else if (col >= RecipeData.COLUMN_RECORD_START_INDEX)
            {
                // Record value edit: RecipeUtil normalises the text, and in hex mode it is
                // converted to decimal using the block's type before storing. recipeData therefore
                // holds decimal text in both modes.
                int arrayIndex = col - RecipeData.COLUMN_RECORD_START_INDEX;
                string value = RecipeUtil.GetRecipeDeviceValueText((string)grdRecipe[row, col]);
                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                {
                    string decimalValue;
                    RecipeUtil.ConvertTextHexadecimalToDecimal(value, rbd.DataType, out decimalValue);
                    rbd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[arrayIndex] = decimalValue;
                }
                else
                {
                    rbd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[arrayIndex] = value;
                }
            }
            else
            {
                // Columns not handled above change nothing and skip the row redraw.
                return;
            }

            recipeData.RecipeBlockDataArray[blockDataIndex] = rbd;
            // A head-row edit can change the devices and enabled cells of every row in the block,
            // so all of its rows are refreshed. Example: a head at grid row 5 with 3 rows redraws
            // rows 5, 6 and 7.
            if (blockIndex == 0)
            {
                for (int i = 0; i < rbd.IDataCount; i++)
                {
                    RedrawGridRow(row + i);
                }
            }
            else
            {
                RedrawGridRow(row);
            }
		}

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットonKeyDownイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
		private void grdRecipe_KeyDown(object sender, KeyEventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Delete clears, Ctrl+C copies and Ctrl+V pastes, each behind the same enabled
                // tests as the menu items; Ctrl+V checks the clipboard directly. Modifiers must be
                // exactly Control, so Ctrl+Shift+C does nothing.
                if (e.KeyCode == Keys.Delete)
                {
                    if (menuClear.Enabled)
                    {
                        DeleteData();
                    }
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                {
                    if (menuCopySetting.Enabled)
                    {
                        MenuCopySetting();
                    }
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V && IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットダブルクリックフラグをtrueにします。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void grdRecipe_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown sets the flag, and MouseUp or a column resize clears it.
            // grdRecipe_MouseDoubleClick acts only while the flag is set, so a double-click is
            // ignored when a column resize happened after the last button press.
            isMouseDoubleClick = true;
        }

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットダブルクリックフラグをfalseにします。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void grdRecipe_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDoubleClick = false;
        }

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットの列がリサイズされた時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void grdRecipe_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            isMouseDoubleClick = false;
        }

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットダブルクリック時のイベントです。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void grdRecipe_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (isMouseDoubleClick)
            {
                // A double-click on a record column's header rows (row below Rows.Fixed) opens the
                // attribute dialog. Col is set first so that the clicked column is the one
                // btnRecordAttribute_Click reads from the selection.
                HitTestInfo hitTestInfo = grdRecipe.HitTest();
                int row = hitTestInfo.Row;
                int col = hitTestInfo.Column;

                if (row >= 0 && row < grdRecipe.Rows.Fixed
                    && col >= RecipeData.COLUMN_RECORD_START_INDEX)
                {
                    grdRecipe.Col = col;
                    btnRecordAttribute_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// グリッド選択行変更時の「行挿入」ボタン、「行削除」ボタンの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void grdRecipe_SelChange(object sender, EventArgs e)
        {
            // Keeps button and menu states in step with the selection.
            RedrawButtons();
        }
        #endregion

        #region 共通関数
        /// <summary>
        /// [メソッド説明]
        /// イベント発生元のコンポーネントの入力チェックを行います。
        /// 自身の画面内かつ、フォーカスがある部品のみに対してチェックを行います。
        /// </summary>
        /// <returns>エラー判定結果</returns>
		private bool CheckActiveControl()
		{
			// Runs before most commands. A focused CustomTextBox must pass its own validation, or
			// the command is abandoned and false is returned.
			Control activeCtrl = this.ActiveControl;
			if( activeCtrl != null && activeCtrl is CustomTextBox )
			{
				CustomTextBox customTextBox = (CustomTextBox)activeCtrl;
				if (!customTextBox.TextBoxValidating())
				{
					return false;
				}
			}

			// When focus is in the grid's in-cell editor, focus moves to the grid itself, so the
			// command does not run with an editor still open.
			if( activeCtrl != null && activeCtrl.Parent != null
				&& activeCtrl.Parent is CustomFlexGrid
				&& ((CustomFlexGrid)activeCtrl.Parent).Editor != null)
			{
				activeCtrl.Parent.Focus();
			}

			return true;
		}

        /// <summary>
        /// [メソッド説明]
        /// レシピエディタ画面を初期化します。
        /// </summary>
		private void InitRecipe()
		{
			// Replaces the model with an empty recipe. Setting the spin boxes may fire DataChanged
			// and set isChanged, which is why isChanged is cleared last.
			recipeData = new RecipeData();
			txtBlockNumber.Value = recipeData.IBlockCount;
			txtRecordNumber.Value = recipeData.IRecordCount;

			// Column widths return to those captured at Load before the rebuild. Focus and the
			// current cell then move to the first non-fixed cell.
			InitGridColWidth();
			RedrawGrid();
			grdRecipe.Focus();
			grdRecipe.Col = grdRecipe.Cols.Fixed;
			grdRecipe.Row = grdRecipe.Rows.Fixed;
			recipeFilePath = string.Empty;
			isChanged = false;
		}

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットの各列幅を設定します。
        /// </summary>
        private void SetGridColWidth()
        {
            // Dictionary.Add throws on an existing key, so this capture must run only once; it is
            // called only from RecipeForm_Load.
            for (int col = 0; col < grdRecipe.Cols.Count; col++)
            {
                colWidthMap.Add(col, grdRecipe.Cols[col].Width);
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// レシピエディタ画面の列幅を初期化します。
        /// </summary>
        private void InitGridColWidth()
        {
            for (int col = 0; col < grdRecipe.Cols.Count; col++)
            {
                // Columns missing from the captured map keep their current width.
                if (colWidthMap.ContainsKey(col))
                {
                    grdRecipe.Cols[col].Width = colWidthMap[col];
                }
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// レシピファイルを開きます。
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <returns>処理結果。エラーの場合はfalse</returns>
        private bool OpenRecipe(string filePath)
		{
			// An empty path asks the user. The dialog's file name is cleared first so the dialog
			// does not start with the previous selection.
			if (string.IsNullOrEmpty(filePath))
			{
				openFileDialog1.FileName = string.Empty;
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					filePath = openFileDialog1.FileName;
				}
				else
				{
					return false;
				}
			}

			RecipeData tmpRecipeData = null;

            // RecipeUtil loads into a temporary object, so a failed load leaves recipeData
            // untouched. Format errors are listed in RecipeOpenErrorForm, and OK there continues
            // with the data that was read. Any other error is shown and the open is abandoned.
            AppCheckResult checkResult = RecipeUtil.OpenRecipe(filePath, out tmpRecipeData);
            if (checkResult.IsError)
            {
                if (checkResult.ErrorList[0] is OpenRecipeFileFormatCheckError)
                {
                    using (RecipeOpenErrorForm form = new RecipeOpenErrorForm())
                    {
                        form.RecipeCheckErrorList = checkResult.ErrorList;

                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    checkResult.ShowMessageBox(CLASS_CODE, 0);
                    return false;
                }
            }

			//状態変更
			recipeFilePath = filePath;
			// State switches only after a successful or accepted load. The spin boxes are set
			// after recipeData is replaced, so RedrawControls sees matching counts. The explicit
			// RedrawGrid does the rebuild, and isChanged is reset last because the spin box
			// changes set it.
			recipeData = tmpRecipeData;

			txtBlockNumber.Value = tmpRecipeData.IBlockCount;
			txtRecordNumber.Value = tmpRecipeData.IRecordCount;
			RedrawGrid();
			grdRecipe.Focus();
			grdRecipe.Col = grdRecipe.Cols.Fixed;
			grdRecipe.Row = grdRecipe.Rows.Fixed;
			isChanged = false;
			return true;
		}

        /// <summary>
        /// [メソッド説明]
        /// レシピファイルを保存します。
        /// </summary>
        /// <param name="filePath">保存先ファイルのパス</param>
        /// <returns>処理結果。エラーの場合はfalse</returns>
		private bool SaveRecipe(string filePath)
		{
			// Order: consistency check, target path, hex notice, write, then two name checks. The
			// name checks run after the file is written and only show information.
			if (!CheckConsistency())
			{
				return false;
			}

			if (string.IsNullOrEmpty(filePath))
			{
				// The Save As dialog starts from the current file name, or empty for a new recipe.
				saveFileDialog1.FileName = Path.GetFileName(recipeFilePath);
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					filePath = saveFileDialog1.FileName;

					// Appends ".CSV" unless the extension already matches, ignoring case: "recipe"
					// becomes "recipe.CSV", "data.txt" becomes "data.txt.CSV", and "r.csv" stays
					// as it is.
					string defaultExtensionText = string.Format(".{0}", "CSV");
					if (Path.GetExtension(filePath).ToUpper() != defaultExtensionText.ToUpper())
					{
						filePath += defaultExtensionText;
					}

					// The overwrite question uses the final path including any added extension.
					// This is why the dialog's own prompt was turned off in the constructor.
					if (File.Exists(filePath))
					{
						string fileName = Path.GetFileName(filePath);
						string confirmMessage = string.Format(Properties.Resources.SaveFileOverwriteConfirmMessageFormat, fileName);

						CtrlError overwriteMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, confirmMessage);
						DialogResult result = overwriteMessage.ShowMessageBox();

						if (result != DialogResult.OK)
						{
							return false;
						}
					}
				}
				else
				{
					return false;
				}
			}

            // In hex mode an information message is shown before writing. The data written is
            // recipeData, which holds decimal text.
            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
            {
                CtrlError errorCtrl = new CtrlError(GuiIconIdType.Information, CLASS_CODE, (ushort)0, Properties.Resources.RecipeSaveHexadecimalInformationMessage);
                errorCtrl.ShowMessageBox(this);
            }

            AppCheckResult appResult = RecipeUtil.SaveRecipe(filePath, recipeData);
			if (appResult.IsError)
			{
				appResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

            // The base name must be printable ASCII without the characters refused by
            // FileNameCheck. Only when it passes is the full name with extension compared with
            // ucRecipeFileMaxLength (32), so a 33-character name warns. Example: "line-A.v2.csv"
            // fails on the "." in "line-A.v2".
            if (!FileNameCheck(Path.GetFileNameWithoutExtension(filePath)))
            {
                CtrlError fileCharMsg = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Properties.Resources.RecipeFormSaveUnusableCharMessage);
                fileCharMsg.ShowMessageBox(this);
            }
            else
            {
                int fileNameLength = Path.GetFileName(filePath).Length;
                if (fileNameLength > ucRecipeFileMaxLength)
                {
                    CtrlError fileLengthMsg = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Properties.Resources.RecipeFormSaveCharLongMessage);
                    fileLengthMsg.ShowMessageBox(this);
                }
            }

			// The written path becomes the current one, so a later Overwrite Save writes there
			// without a dialog.
			recipeFilePath = filePath;
			isChanged = false;
			return true;
		}

        /// <summary>
        /// [メソッド説明]
        /// チェックしたデータをコピーします。
        /// </summary>
        private void MenuCopySetting()
        {
            // Copies the selected cells as text, with data types as their display names, in
            // AppUtil's clipboard format. Buttons are then refreshed so the paste items become
            // enabled.
            string[][] textArray = GetSelectedCellText();
            Clipboard.SetData(DataFormats.Text, AppUtil.GetClipboardDataText(textArray));

            RedrawButtons();
        }

        /// <summary>
        /// [メソッド説明]
        /// クリップボードのデータをセルに貼り付けます。
        /// </summary>
        private void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            // An open cell editor is closed by focusing the grid before the selection is read.
            if (grdRecipe.Editor != null)
            {
                grdRecipe.Focus();
            }

            IDataObject obj = Clipboard.GetDataObject();
            if (obj == null || !obj.GetDataPresent(DataFormats.Text))
            {
                return;
            }
            string clipboardText = (string)obj.GetData(DataFormats.UnicodeText);
            // AppUtil splits the clipboard text into rows and cells; the selection info supplies
            // the target rows and columns.
            string[][] clipboardTextArray = AppUtil.GetClipboardDataArray(clipboardText);

            FlexGridSelectedInfo selectedCellInfo = grdRecipe.GetSelectedCellInfo();
            List<int> pasteRowList = selectedCellInfo.PasteRowList;
            List<int> pasteColList = selectedCellInfo.PasteColList;

            bool isDataTypeInitialize;
            bool isHexadecimalDisabled;
            // RecipeUtil does a dry run over the pasted area. It reports whether blocks would lose
            // rows through a type change and whether values must be initialised for hex mode, and
            // each case needs the user's OK before anything changes.
            RecipeUtil.CheckBeforePasteRecipeData(grdRecipe, recipeData, inputNumberFormatType, pasteRowList, pasteColList, clipboardTextArray, out isDataTypeInitialize, out isHexadecimalDisabled);

            if (isDataTypeInitialize)
            {
                string message = Properties.Resources.RecipeBlockDataDeletePasteConfirmMessage;
                CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                DialogResult result = confirmMessage.ShowMessageBox();

                if (result != DialogResult.OK)
                {
                    return;
                }
            }

            if (isHexadecimalDisabled)
            {
                string message = Properties.Resources.RecipeDataInitializeDeviceValueHexadecimalDisabledConfirmMessage;
                CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                DialogResult result = confirmMessage.ShowMessageBox();

                if (result != DialogResult.OK)
                {
                    return;
                }
            }

            bool isDataChanged = false;
            // Paste stops at the first invalid cell, but cells written before it stay in
            // recipeData. The grid is therefore redrawn and the changed flag taken from
            // isDataChanged in every case, and then the failing cell is selected and its message
            // shown.
            AppCheckResult checkResult = PasteSetting(clipboardTextArray, ref isDataChanged);
            RedrawGrid();
            if (isDataChanged)
            {
                this.isChanged = true;
            }
            RedrawButtons();

            if (checkResult.IsError && checkResult.ErrorList[0] is PasteSettingCheckError)
            {
                PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResult.ErrorList[0];
                grdRecipe.Select(pasteSettingCheckError.Row, pasteSettingCheckError.Col);
                checkResult.ShowMessageBox(CLASS_CODE, 0);
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// 複数セルに指定した条件のデータを貼り付けます。
        /// </summary>
        /// <param name="textArray">貼り付け用のデータ配列</param>
        /// <param name="isDataChanged">out 貼り付け結果で値が更新されたかを格納する</param>
        /// <returns>処理結果。</returns>
        private AppCheckResult PasteSetting(string[][] textArray, ref bool isDataChanged)
        {
            // These editors are created only to reuse their KeyCheck and CheckText validation and
            // are never shown. Their limits match the grid editors from the constructor, with a
            // hexadecimal value box in hex mode.
            grdRecipe.Redraw = false;
            try
            {
                CustomDeviceDataTextBox deviceDataTextBox = new CustomDeviceDataTextBox();
                deviceDataTextBox.MaxLength = 16;

                CustomIntegerTextBox recipeCountInputTextBox = new CustomIntegerTextBox();
                recipeCountInputTextBox.Min = RecipeData.MIN_RECIPE_BLOCK_DATA_COUNT;
                recipeCountInputTextBox.Max = RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT;
                recipeCountInputTextBox.MaxLength = 3;
                recipeCountInputTextBox.IsRequired = true;

                CustomTextBox recipeCommentTextBox = new CustomTextBox();
                recipeCommentTextBox.MaxLength = 32;

                CustomTextBox recipeDeviceValueTextBox;
                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                {
                    recipeDeviceValueTextBox = new CustomRecipeDeviceValueHexadecimalTextBox();
                }
                else
                {
                    recipeDeviceValueTextBox = new CustomRecipeDeviceValueTextBox();
                    recipeDeviceValueTextBox.MaxLength = 16;
                }

                FlexGridSelectedInfo selectedCellInfo = grdRecipe.GetSelectedCellInfo();
                List<int> pasteColList = selectedCellInfo.PasteColList;

                // Clipboard row n goes to grid row Selection.r1 + n, and clipboard column n to
                // PasteColList[n]; extra clipboard columns are dropped. Rows that belong to no
                // block are skipped.
                for (int row = 0; row < textArray.Length; row++)
                {
                    int gridRow = grdRecipe.Selection.r1 + row;

                    int blockDataIndex;
                    int blockIndex;
                    bool isBlockRow = RecipeUtil.GetBlockRowIndex(grdRecipe, recipeData, gridRow, out blockDataIndex, out blockIndex);
                    if (!isBlockRow)
                    {
                        continue;
                    }

                    RecipeBlockData rcd = recipeData.RecipeBlockDataArray[blockDataIndex];
                    if (blockDataIndex < 0 || blockDataIndex >= RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                    {
                        break;
                    }

                    for (int col = 0; col < textArray[row].Length; col++)
                    {
                        if (col >= pasteColList.Count)
                        {
                            break;
                        }

                        int gridCol = pasteColList[col];
                        string text = textArray[row][col];

                        // Disabled targets are skipped without error, for example follower type
                        // cells or records marked not set.
                        bool pasteEnabled = RecipeUtil.GetGridDataEnabled(grdRecipe, recipeData, inputNumberFormatType, gridRow, gridCol);
                        if (!pasteEnabled)
                        {
                            continue;
                        }

                        if (gridCol == RecipeData.COLUMN_DEVICE_START_INDEX)
                        {
                            // Empty text onto an empty cell is not a change and skips validation.
                            if (rcd.StrDeviceStart == string.Empty && text == string.Empty)
                            {
                                continue;
                            }

                            string errorColText = Properties.Resources.RecipeGridColDeviceStartText;
                            int errorColMaxLength = 16;

                            // Validation order: allowed characters, length up to 16, then the
                            // device check. The first failure returns an error that carries this
                            // cell's row and column.
                            if (!deviceDataTextBox.KeyCheck(text))
                            {
                                string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, errorColText);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));

                            }
                            if (AppUtil.GetTextBytesLength(text) > errorColMaxLength)
                            {
                                string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, errorColText, errorColMaxLength);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            AppCheckResult recipeDeviceCheckResult = deviceDataTextBox.CheckText(text);
                            if (recipeDeviceCheckResult.IsError)
                            {
                                string message = Properties.Resources.PasteSettingDeviceDataCheckErrorMessage;
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            string device = text;
                            DataType dataType = rcd.DataType;

                            DeviceType deviceType = DataManager.GetDeviceType(device);

                            // Type resolution repeats grdRecipe_CellChanged's device branch:
                            // restore the word type or force Bit on a change of kind, fall back to
                            // sorted position 1 when the type is not offered, and in hex mode
                            // replace a type without hex support.
                            if (deviceType == DeviceType.Word && rcd.DeviceTypeBk != DeviceType.Word)
                            {
                                dataType = rcd.DataTypeBk;
                            }
                            else if (deviceType == DeviceType.Bit && rcd.DeviceTypeBk != DeviceType.Bit)
                            {
                                dataType = DataType.Bit;
                            }

                            SortedList<int, string> dataTypeSortedMap = RecipeUtil.GetDataTypeMap(device);
                            if (!dataTypeSortedMap.ContainsKey((int)dataType) && dataTypeSortedMap.Keys.Count > 1)
                            {
                                dataType = (DataType)(sbyte)dataTypeSortedMap.Keys[1];
                            }

                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                if (rcd.DataType != dataType && !RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType) && dataTypeSortedMap.Keys.Count > 1)
                                {
                                    dataType = (DataType)(sbyte)dataTypeSortedMap.Keys[1];
                                }

                                // Unlike an interactive edit, paste initialises the values without
                                // asking here, because MenuPasteSetting and DeleteData asked once
                                // in advance based on RecipeUtil's dry run.
                                if (!RecipeUtil.IsDeviceValueHexadecimalEnabled(rcd.DataType) && RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType))
                                {
                                    RecipeUtil.InitializeDeviceValueHexadecimalDisabled(recipeData, blockDataIndex);
                                }
                            }


                            // Bit blocks are cut to one row without a prompt, for the same reason.
                            if (dataType == DataType.Bit && rcd.IDataCount > 1)
                            {
                                rcd.IDataCount = 1;
                            }


                            if ((sbyte)deviceType != (sbyte)DataType.None)
                            {
                                rcd.DeviceTypeBk = deviceType;
                            }

                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                RecipeUtil.SetConvertDeviceValue(grdRecipe, recipeData, blockDataIndex, dataType);
                            }

                            // The stored device is normalised by DataManager, as in an interactive
                            // edit.
                            rcd.StrDeviceStart = DataManager.GetDeviceText(device);
                            rcd.DataType = dataType;

                            isDataChanged = true;
                        }
                        else if (gridCol == RecipeData.COLUMN_DATA_TYPE_INDEX)
                        {
                            if ((sbyte)rcd.DataType == (sbyte)DataType.None && text == string.Empty)
                            {
                                continue;
                            }

                            string errorColText = Properties.Resources.RecipeGridColDataTypeText;
                            // The pasted type is matched by display text. It is checked against
                            // the full list first and, when the block has a device kind, against
                            // that device's list instead. An index of -1 means the text is not a
                            // valid choice for this block.
                            SortedList<int, string> comboBoxMap = new SortedList<int, string>();
                            comboBoxMap.Add((int)DataType.None, "");
                            comboBoxMap.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
                            comboBoxMap.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
                            comboBoxMap.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
                            comboBoxMap.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                            comboBoxMap.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            comboBoxMap.Add((int)DataType.Real, Properties.Resources.DataTypeRealText);
                            comboBoxMap.Add((int)DataType.DReal, Properties.Resources.DataTypeDRealText);
                            comboBoxMap.Add((int)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
                            comboBoxMap.Add((int)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);

                            int comboBoxIndex = comboBoxMap.IndexOfValue(text);

                            DeviceInfo deviceInfo;
                            DataManager.GetDeviceInfo(rcd.StrDeviceStart, out deviceInfo);

                            if ((sbyte)deviceInfo.DeviceType != (sbyte)DataType.None)
                            {
                                comboBoxMap = RecipeUtil.GetDataTypeMap(rcd.StrDeviceStart);
                                comboBoxIndex = comboBoxMap.IndexOfValue(text);
                            }

                            if (comboBoxIndex == -1)
                            {
                                string message = string.Format(Properties.Resources.PasteSettingComboBoxCheckErrorFormat, errorColText);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            DataType dataType = (DataType)(sbyte)comboBoxMap.Keys[comboBoxIndex];

                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                if (rcd.DataType != dataType && !RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType))
                                {
                                    string message = Properties.Resources.RecipeDataDeviceValueHexadecimalDisabledErrorMessage;
                                    return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                                }

                                if (!RecipeUtil.IsDeviceValueHexadecimalEnabled(rcd.DataType) && RecipeUtil.IsDeviceValueHexadecimalEnabled(dataType))
                                {
                                    RecipeUtil.InitializeDeviceValueHexadecimalDisabled(recipeData, blockDataIndex);
                                }
                            }

                            // None and Bit allow only one row, so a larger block is cut to one
                            // row.
                            if ((sbyte)dataType == (sbyte)DataType.None || dataType == DataType.Bit)
                            {
                                if (rcd.IDataCount > 1)
                                {
                                    rcd.IDataCount = 1;
                                }
                            }

                            // When the new type is a word type, the block's type from before this
                            // paste becomes DataTypeBk.
                            if ((sbyte)dataType != (sbyte)DataType.None && dataType != DataType.Bit)
                            {
                                rcd.DataTypeBk = rcd.DataType;
                            }

                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                RecipeUtil.SetConvertDeviceValue(grdRecipe, recipeData, blockDataIndex, dataType);
                            }

                            rcd.DataType = dataType;

                            isDataChanged = true;
                        }
                        else if (gridCol == RecipeData.COLUMN_DATA_COUNT_INDEX)
                        {
                            // Counts pasted onto None or Bit blocks are ignored, since such blocks
                            // hold one row.
                            if ((sbyte)rcd.DataType == (sbyte)DataType.None || rcd.DataType == DataType.Bit)
                            {
                                continue;
                            }

                            string errorColText = Properties.Resources.RecipeGridColDataCountText;
                            int errorColMaxLength = 3;


                            // Checks characters, length up to 3, presence, then the MIN to MAX
                            // range, each with its own message.
                            if (!recipeCountInputTextBox.KeyCheck(text))
                            {
                                string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, errorColText);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }
                            if (AppUtil.GetTextBytesLength(text) > errorColMaxLength)
                            {
                                string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, errorColText, errorColMaxLength);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }
                            if (string.IsNullOrEmpty(text))
                            {
                                string message = Properties.Resources.PasteSettingRecipeDataCountRequiredErrorMessage;
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            AppCheckResult recipeCountCheckResult = recipeCountInputTextBox.CheckText(text);
                            if (recipeCountCheckResult.IsError)
                            {
                                string message = string.Format(Properties.Resources.PasteSettingTextRangeCheckErrorFormat, errorColText, RecipeData.MIN_RECIPE_BLOCK_DATA_COUNT, RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            int tmpRecipeCount;
                            // The total over all blocks must stay within the limit. Example: 30
                            // rows in use and this block going from 2 to 10 gives 30 - 2 + 10 = 38
                            // against MAX_RECIPE_BLOCK_DATA_COUNT. RecipeUtil then resizes the row
                            // lists to match the new counts.
                            if (int.TryParse(text, out tmpRecipeCount))
                            {
                                int iDataCount = 0;
                                for (int i = 0; i < recipeData.IBlockCount; i++)
                                {
                                    iDataCount += recipeData.RecipeBlockDataArray[i].IDataCount;
                                }
                                if (iDataCount - rcd.IDataCount + tmpRecipeCount > RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT)
                                {
                                    string message = Properties.Resources.RecipeBlockDataMaxCheckErrorMessage;
                                    return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                                }
                                rcd.IDataCount = tmpRecipeCount;
                                RecipeUtil.OptimizeRecipeDataCount(recipeData);

                                isDataChanged = true;
                            }
                        }
                        else if (gridCol == RecipeData.COLUMN_DEVICE_COMMENT_INDEX)
                        {
                            // Only rows inside the block's count take a comment.
                            if (blockIndex >= rcd.IDataCount)
                            {
                                continue;
                            }
                            if (rcd.RecipeBlockRowDataList[blockIndex].StrDeviceComment == string.Empty && text == string.Empty)
                            {
                                continue;
                            }

                            string errorColText = Properties.Resources.RecipeGridColDeviceCommentText;
                            int errorColMaxLength = 32;


                            if (!recipeCommentTextBox.KeyCheck(text))
                            {
                                string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, errorColText);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }
                            if (AppUtil.GetTextBytesLength(text) > errorColMaxLength)
                            {
                                string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorMultiBytesFormat, errorColText, errorColMaxLength);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            AppCheckResult recipeCommentCheckResult = recipeCommentTextBox.CheckText(text);
                            if (recipeCommentCheckResult.IsError)
                            {
                                string message = recipeCommentCheckResult.ErrorList[0].ErrorTitle;
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            rcd.RecipeBlockRowDataList[blockIndex].StrDeviceComment = text;

                            isDataChanged = true;
                        }
                        else if (gridCol >= RecipeData.COLUMN_RECORD_START_INDEX && blockIndex < rcd.IDataCount)
                        {
                            // Values go only to rows within the block. In hex mode the validator
                            // is given the block's type, and the length limit comes from the
                            // validator's own MaxLength.
                            int arrayIndex = gridCol - RecipeData.COLUMN_RECORD_START_INDEX;
                            if (rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[arrayIndex] == string.Empty && text == string.Empty)
                            {
                                continue;
                            }

                            string errorColText = string.Format(Properties.Resources.RecipeGridColRecordFormat, arrayIndex + 1);
                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal && recipeDeviceValueTextBox is CustomRecipeDeviceValueHexadecimalTextBox)
                            {
                                ((CustomRecipeDeviceValueHexadecimalTextBox)recipeDeviceValueTextBox).DataType = rcd.DataType;
                            }
                            int errorColMaxLength = recipeDeviceValueTextBox.MaxLength;

                            if (!recipeDeviceValueTextBox.KeyCheck(text))
                            {
                                string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, errorColText);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }
                            if (AppUtil.GetTextBytesLength(text) > errorColMaxLength)
                            {
                                string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, errorColText, errorColMaxLength);
                                return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            AppCheckResult recipeDataValueCheckResult = recipeDeviceValueTextBox.CheckText(text);
                            if (recipeDataValueCheckResult.IsError)
                            {
                                // Hex mode on a Bit block has its own message.
                                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal && rcd.DataType == DataType.Bit)
                                {
                                    string message = string.Format(Properties.Resources.PasteSettingTextCheckErrorDeviceValueBitHexadecimalFormat, errorColText, errorColMaxLength);
                                    return new AppCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                                }
                                string message1 = string.Format(Properties.Resources.PasteSettingTextCheckErrorDeviceValueFormat, errorColText, errorColMaxLength);
                                return new AppCheckResult(new PasteSettingCheckError(message1, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                            }

                            // Stored as decimal text, as in grdRecipe_CellChanged.
                            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                            {
                                string decimalText;
                                RecipeUtil.ConvertTextHexadecimalToDecimal(text, rcd.DataType, out decimalText);
                                rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[arrayIndex] = decimalText;
                            }
                            else
                            {
                                rcd.RecipeBlockRowDataList[blockIndex].StrDeviceValueArray[arrayIndex] = RecipeUtil.GetRecipeDeviceValueText(text);
                            }

                            isDataChanged = true;
                        }
                    }
                }
            }
            finally
            {
                grdRecipe.Redraw = true;
            }
            // An AppCheckResult with no errors signals success.
            return new AppCheckResult();
        }

        /// <summary>
        /// [メソッド説明]
        /// データ削除
        /// </summary>
        public void DeleteData()
        {
            // Clear reuses the paste path with empty text. It first checks that at least one
            // enabled selected cell has text, then confirms, then pastes blanks over the
            // selection.
            bool isExistData = false;

            string[][] textArray = GetSelectedCellText();
            List<int> pasteRowList = grdRecipe.SelectedRows;
            List<int> pasteColList = grdRecipe.SelectedCols;
            for (int row = 0; row < pasteRowList.Count; row++)
            {
                int gridRow = pasteRowList[row];
                for (int col = 0; col < pasteColList.Count; col++)
                {
                    int gridCol = pasteColList[col];

                    if (grdRecipe.GetCellEnabled(gridRow, gridCol))
                    {
                        if (!string.IsNullOrEmpty(textArray[row][col]))
                        {
                            isExistData = true;
                        }
                        textArray[row][col] = string.Empty;
                    }
                }
            }

            // When no enabled selected cell has text, DeleteDataNoneError is shown.
            if (!isExistData)
            {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();
                return;
            }

            bool isDataTypeInitialize;
            bool isHexadecimalDisabled;
            RecipeUtil.CheckBeforePasteRecipeData(grdRecipe, recipeData, inputNumberFormatType, pasteRowList, pasteColList, textArray, out isDataTypeInitialize, out isHexadecimalDisabled);

            // One general confirmation is asked when the clear only blanks values. Otherwise the
            // specific row-loss and hex questions replace it.
            if (!isDataTypeInitialize && !isHexadecimalDisabled)
            {
                CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ClearConfirmMessage);
                DialogResult result = confirmMessage.ShowMessageBox();
                if (result != DialogResult.OK)
                {
                    return;
                }
            }
            else
            {
                if (isDataTypeInitialize)
                {
                    string message = Properties.Resources.RecipeBlockDataDeletePasteConfirmMessage;
                    CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                    DialogResult result = confirmMessage.ShowMessageBox();

                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                }

                if (isHexadecimalDisabled)
                {
                    string message = Properties.Resources.RecipeDataInitializeDeviceValueHexadecimalDisabledConfirmMessage;
                    CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
                    DialogResult result = confirmMessage.ShowMessageBox();

                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // Every cell is blanked, including disabled ones, which PasteSetting then skips
            // through GetGridDataEnabled.
            for (int row = 0; row < textArray.Length; row++)
            {
                for (int col = 0; col < textArray[row].Length; col++)
                {
                    textArray[row][col] = string.Empty;
                }
            }

			// The local flag collects PasteSetting's result and is copied to the form's isChanged
			// only when something changed.
			bool isChanged = false;
			AppCheckResult checkResult = PasteSetting(textArray, ref isChanged);
			RedrawGrid();
			if (isChanged)
			{
				this.isChanged = true;
			}
			RedrawButtons();

			// For a failed cell, the current cell and the selection are narrowed to that cell
			// before the message is shown.
			if (checkResult.IsError && checkResult.ErrorList[0] is PasteSettingCheckError)
			{
				PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResult.ErrorList[0];
				grdRecipe.Row = pasteSettingCheckError.Row;
				grdRecipe.Col = pasteSettingCheckError.Col;
				grdRecipe.RowSel = pasteSettingCheckError.Row;
				grdRecipe.ColSel = pasteSettingCheckError.Col;
				checkResult.ShowMessageBox(CLASS_CODE, 0);
			}
        }

        /// <summary>
        /// [メソッド説明]
        /// 削除行
        /// </summary>
        public void DeleteRowData()
        {
            // The lock keeps grid events from writing back while the selection is adjusted. Each
            // exit path below clears it before returning or redrawing.
            this.isGridLocked = true;
            List<int> oldSelectedRowList = grdRecipe.SelectedRows;
            List<int> selectedBlockList = RecipeUtil.GetSelectedBlockList(grdRecipe, recipeData);

            if (selectedBlockList.Count == 0)
            {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();

                this.isGridLocked = false;
                return; 
            }

            grdRecipe.SelectedRows = oldSelectedRowList;

            CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.DeleteConfirmMessage);
            DialogResult result = confirmMessage.ShowMessageBox();
            if (result != DialogResult.OK)
            {
                this.isGridLocked = false;
                return;
            }
            // Deletes from the highest selected block downward so that lower indexes stay valid.
            // Each delete shifts later blocks up by one and puts an empty block in the freed last
            // slot. Example: 5 blocks with blocks 1 and 3 selected leaves 3 blocks: the old blocks
            // 0, 2 and 4.
            for (int i = selectedBlockList.Count - 1; i >= 0; i--)
            {
                int selectedBlockRow = selectedBlockList[i];
                for (int j = selectedBlockRow; j < recipeData.IBlockCount; j++)
                {
                    if (j < recipeData.IBlockCount - 1)
                    {
                        recipeData.RecipeBlockDataArray[j] = recipeData.RecipeBlockDataArray[j + 1];
                    }
                    else
                    {
                        recipeData.RecipeBlockDataArray[recipeData.IBlockCount - 1] = new RecipeBlockData();
                    }
                }
                recipeData.IBlockCount = recipeData.IBlockCount - 1;
                // Setting the spin box each round raises DataChanged, whose RedrawControls sees
                // matching counts and returns.
                txtBlockNumber.Value = recipeData.IBlockCount;
            }

            RedrawButtons();

            isChanged = true;

            oldSelectedRowList = grdRecipe.SelectedRows;
            List<int> selectedRowList2 = new List<int>();

            // After deletion, the first previously selected row stays selected if it is still
            // within the used rows; otherwise the last used row is selected. Example: with 12 rows
            // used, the fallback is Rows.Fixed + 11.
            int iDataCount = 0;
            for (int i = 0; i < recipeData.IBlockCount; i++)
            {
                iDataCount = iDataCount + recipeData.RecipeBlockDataArray[i].IDataCount;
            }

            int selectedRowTmp = grdRecipe.Rows.Fixed + iDataCount - 1;
            if (oldSelectedRowList.Count > 0 && oldSelectedRowList[0] < grdRecipe.Rows.Fixed + iDataCount)
            {
                selectedRowTmp = oldSelectedRowList[0];
            }
            selectedRowList2.Add(selectedRowTmp);

            grdRecipe.SelectedRows = selectedRowList2; 
                
            this.isGridLocked = false;
            RedrawGrid();
            return;
        }

        /// <summary>
        /// [メソッド説明]
        /// 削除列
        /// </summary>
        private void DeleteColData()
        {
            // Counts selected record columns. Columns left of the record area give negative
            // indexes and are not counted.
            this.isGridLocked = true;

            List<int> oldSelectedColList = grdRecipe.SelectedCols;
            int selectedColCount = 0;
            for (int i = oldSelectedColList.Count - 1; i >= 0; i--)
            {
                int selectedColRecord = oldSelectedColList[i] - RecipeData.COLUMN_RECORD_START_INDEX;
                if (selectedColRecord >= 0)
                {
                    selectedColCount++;
                }
            }

            if (selectedColCount == 0)
            {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();

                this.isGridLocked = false;
                return;
            }

            grdRecipe.SelectedCols = oldSelectedColList;

            CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.DeleteConfirmMessage);
            DialogResult result = confirmMessage.ShowMessageBox();
            
            if (result != DialogResult.OK)
            {
                this.isGridLocked = false;
                return;
            }

            // Deletes from the rightmost selected record leftwards. Each delete shifts later
            // records, and each row's values, left by one and resets the freed last slot. Example:
            // 4 records with records 0 and 2 selected leaves 2 records: the old records 1 and 3.
            for (int i = oldSelectedColList.Count - 1; i >= 0; i--)
            {
                int selectedColRecord = oldSelectedColList[i] - RecipeData.COLUMN_RECORD_START_INDEX;
                for (int j = selectedColRecord; j < recipeData.IRecordCount; j++)
                {
                    if (j < recipeData.IRecordCount - 1)
                    {
                        recipeData.RecipeRecordDataArray[j] = recipeData.RecipeRecordDataArray[j + 1];
                    }
                    else
                    {
                        recipeData.RecipeRecordDataArray[j] = new RecipeRecordData();
                    }

                    // Every block in the array is shifted, used or not, so the value arrays stay
                    // aligned with the record slots.
                    foreach (RecipeBlockData rcd1 in recipeData.RecipeBlockDataArray)
                    {
                        foreach (RecipeBlockRowData rcd2 in rcd1.RecipeBlockRowDataList)
                        {
                            if (j < recipeData.IRecordCount - 1)
                            {
                                rcd2.StrDeviceValueArray[j] = rcd2.StrDeviceValueArray[j + 1];
                            }
                            else
                            {
                                rcd2.StrDeviceValueArray[j] = new RecipeBlockRowData().StrDeviceValueArray[0];
                            }
                        }
                    }
                }
                recipeData.IRecordCount = recipeData.IRecordCount - 1;
                txtRecordNumber.Value = recipeData.IRecordCount;
            }

            RedrawButtons();

            isChanged = true;

            oldSelectedColList = grdRecipe.SelectedCols;
            {
                List<int> selectedColList2 = new List<int>();
                {
                    int iRecordCount = recipeData.IRecordCount;
                    {
                        // After deletion, the first old column stays selected if it is still
                        // within the records; otherwise the last record column is selected.
                        int selectedColTmp = RecipeData.COLUMN_RECORD_START_INDEX + iRecordCount - 1;
                        if (oldSelectedColList.Count > 0 && oldSelectedColList[0] < RecipeData.COLUMN_RECORD_START_INDEX + iRecordCount)
                        {
                            selectedColTmp = oldSelectedColList[0];
                        }
                        selectedColList2.Add(selectedColTmp);

                        grdRecipe.SelectedCols = selectedColList2;
                        this.isGridLocked = false;
                        RedrawGrid();
                    }
                }
            }
        }

        /// <summary>
        /// [メソッド説明]
        /// レシピエディタ画面でデバイスラベルもしくはデバイスコメントをインポートします。
        /// </summary>
        /// <param name="labelRelationType">プロジェクト設定情報画面関連ファイルの種類</param>
        private void MenuImportLabel(LabelRelationType labelRelationType)
        {
            CtrlError error;

            // Insertion point: the block of the first selected row, or block 0 when no row is
            // selected or the row belongs to no block. gridRow then moves to that block's head
            // row.
            int gridRow = grdRecipe.Rows.Fixed;
            List<int> selectedRowList = grdRecipe.SelectedRows;
            if (selectedRowList.Count > 0)
            {
                gridRow = selectedRowList[0];
            }

            int blockDataIndex;
            int blockIndex;
            bool isBlockRow = RecipeUtil.GetBlockRowIndex(grdRecipe, recipeData, gridRow, out blockDataIndex, out blockIndex);
            if (!isBlockRow)
            {
                blockDataIndex = 0;
                blockIndex = 0;
            }
            gridRow = RecipeUtil.GetRowIndex(grdRecipe, recipeData, blockDataIndex, 0);

            // The room left is the row limit minus the rows in use. LabelManager receives it as
            // the maximum number of devices to import.
            int iDataCount = 0;
            for (int tmpRecipeBlockCnt = 0; tmpRecipeBlockCnt < recipeData.IBlockCount; tmpRecipeBlockCnt++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[tmpRecipeBlockCnt];
                iDataCount = iDataCount + rbd.IDataCount;
            }
            int insertableDeviceCount = RecipeData.MAX_RECIPE_BLOCK_DATA_COUNT - iDataCount;

            if (insertableDeviceCount <= 0)
            {
                error = new LabelRelationImportDeviceDataCountMaxError(CLASS_CODE, 0);
                error.ShowMessageBox();
                return;
            }

            List<DeviceData> deviceDataList;
            bool isImported = LabelManager.MenuImportLabel(this, SettingType.None, -1, labelRelationType, 0, DeviceDataType.None, insertableDeviceCount, out deviceDataList);
            if (!isImported)
            {
                return;
            }

            selectedRowList.Clear();
            selectedRowList.Add(gridRow);
            grdRecipe.SelectedRows = selectedRowList;
            string message = Properties.Resources.LabelRelationImportInsertConfirmMessage;


            // In hex mode, if any imported device's type cannot be shown in hex, the confirmation
            // uses a different message.
            if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
            {
                for (int i = 0; i < deviceDataList.Count; i++)
                {
                    DeviceData dd = deviceDataList[i];
                    if (!RecipeUtil.IsDeviceValueHexadecimalEnabled(dd.DataType))
                    {
                        message = Properties.Resources.RecipeDataDeviceValueHexadecimalDisabledLabelRelationImportInsertConfirmMessage;
                    }
                }
            }

            CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, message);
            DialogResult result = confirmMessage.ShowMessageBox();
            if (result != DialogResult.OK)
            {
                return;
            }

            // Each pass inserts an empty block at blockDataIndex and pushes existing blocks down,
            // so N passes open slots blockDataIndex to blockDataIndex + N - 1 in front of the old
            // block. Example: index 2 with 3 imports leaves the old block 2 at 5.
            for (int i = 0; i < deviceDataList.Count; i++)
            {
                recipeData.IBlockCount = recipeData.IBlockCount+1;
                for (int j = recipeData.IBlockCount - 1; j > blockDataIndex; j--)
                {
                    AppUtil.Swap(ref recipeData.RecipeBlockDataArray[j], ref recipeData.RecipeBlockDataArray[j - 1]);
                }
                recipeData.RecipeBlockDataArray[blockDataIndex] = new RecipeBlockData();
            }

            // Imported items fill the slots in list order: device start, data type, and the data
            // name as the first row's device comment.
            for (int i = 0; i < deviceDataList.Count; i++)
            {
                RecipeBlockData rbd = recipeData.RecipeBlockDataArray[blockDataIndex + i];
                rbd.StrDeviceStart = deviceDataList[i].StrDeviceStart;
                rbd.DataType = deviceDataList[i].DataType;
                if (rbd.RecipeBlockRowDataList.Count > 0)
                {
                    rbd.RecipeBlockRowDataList[0].StrDeviceComment = deviceDataList[i].StrDataName;
                }
            }

            // The spin box follows the new count. RedrawControls(null) then rebuilds the grid once
            // more after the explicit RedrawGrid.
            txtBlockNumber.Value = this.recipeData.IBlockCount;
            RedrawGrid();
            RedrawControls(null);
            this.isChanged = true;
        }

        /// <summary>
        /// [メソッド説明]
        /// ファイル名に使用不可な文字をチェックする
        /// </summary>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>使用不可な文字を含まない場合はtrue</returns>
        private bool FileNameCheck(string strFileName)
        {
            // Accepts only printable ASCII from 0x20 to 0x7E, minus the double quote and the
            // characters listed below; any other character, including non-ASCII, returns false. An
            // empty name returns true. Example: "line_A-1" passes, while "line A" fails on the
            // space.
            char[] strTarget = strFileName.ToCharArray();

            foreach (char c in strTarget)
            {
                // 半角文字以外は、すべて入力エラー
                if (c < 0x20 || c > 0x7E)
                {
                    return false;
                }
                // 0x22 : ダブルクォーテーション
                if (c == '"')
                {
                    return false;
                }
                switch (c)
                {
                    // 0x20 : 半角スペース
                    case ' ':
                    // 0x2a : アスタリスク
                    case '*':
                    // 0x2c : カンマ
                    case ',':
                    // 0x2e : ピリオド
                    case '.':
                    // 0x2f : スラッシュ
                    case '/':
                    // 0x3a : コロン
                    case ':':
                    // 0x3b : セミコロン
                    case ';':
                    // 0x3c : 小なり
                    case '<':
                    // 0x3e : 大なり
                    case '>':
                    // 0x3f : クエスチョンマーク
                    case '?':
                    // 0x5c : バックスラッシュ
                    case '\\':
                    // 0x7c : バーティカルバー
                    case '|':
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// [メソッド説明]
        /// 入力データの表示形式によって「デバイス値」のエディターを初期化します。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void rdoInputNumberFormatType_CheckedChanged(object sender, EventArgs e)
        {
            // Raised by both radio buttons, once for the one being cleared and once for the one
            // being set. The early return makes the second call, and calls caused by restoring a
            // radio below, do nothing.
            InputNumberFormatType newInputNumberFormatType = InputNumberFormatType.Decimal;
            if (rdoInputNumberFormatTypeHexadecimal.BoolValue)
            {
                newInputNumberFormatType = InputNumberFormatType.Hexadecimal;
            }

            if (inputNumberFormatType == newInputNumberFormatType)
            {
                return;
            }

            // Current values must be valid in the current format before switching. On error, the
            // offending cell is focused, the message shown and the radio for the current format
            // selected again, leaving inputNumberFormatType unchanged.
            AppCheckResult checkResult = RecipeUtil.CheckRecipeDataInputType(grdRecipe, recipeData, inputNumberFormatType);
            if (checkResult.IsError)
            {
                int row = grdRecipe.Rows.Fixed;
                int col = grdRecipe.Cols.Fixed;
                if (checkResult.ErrorList[0] is RecipeDataCheckError)
                {
                    RecipeDataCheckError recipeDataCheckError = (RecipeDataCheckError)checkResult.ErrorList[0];
                    row = recipeDataCheckError.Row;
                    col = recipeDataCheckError.Col;
                }

                grdRecipe.Focus();
                grdRecipe.Row = row;
                grdRecipe.Col = col;
                checkResult.ShowMessageBox(CLASS_CODE, 0);

                if (inputNumberFormatType == InputNumberFormatType.Decimal)
                {
                    rdoInputNumberFormatTypeDecimal.BoolValue = true;
                    rdoInputNumberFormatTypeDecimal.Select();
                }

                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                {
                    rdoInputNumberFormatTypeHexadecimal.BoolValue = true;
                    rdoInputNumberFormatTypeHexadecimal.Select();
                }
                return;
            }
            else
            {
                // When RecipeUtil's IsRecipeDisabledeDeviceValueNoneInputType check is true, the
                // user must confirm before RecipeUtil.InitializeDeviceValueNoneInputType resets
                // the affected values. Declining restores the previous radio.
                if (RecipeUtil.IsRecipeDisabledeDeviceValueNoneInputType(recipeData))
                {
                    CtrlError errMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.RecipeInitializeDeviceValueNoneInputTypeConfirmMessage);
                    if (errMessage.ShowMessageBox() != System.Windows.Forms.DialogResult.OK)
                    {
                        if (inputNumberFormatType == InputNumberFormatType.Decimal)
                        {
                            rdoInputNumberFormatTypeDecimal.BoolValue = true;
                            rdoInputNumberFormatTypeDecimal.Select();
                        }

                        if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                        {
                            rdoInputNumberFormatTypeHexadecimal.BoolValue = true;
                            rdoInputNumberFormatTypeHexadecimal.Select();
                        }
                        return;
                    }
                    RecipeUtil.InitializeDeviceValueNoneInputType(recipeData);
                }
            }

            // Only the display format changes. recipeData stays decimal, and RedrawGrid converts
            // values for display.
            inputNumberFormatType = newInputNumberFormatType;
            RedrawGrid();
        }

        /// <summary>
        /// [メソッド説明]
        /// 表示グリットのセル編集前に「16進法」を設定していた場合のエディターを初期化します。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベントデータ</param>
        private void grdRecipe_StartEdit(object sender, RowColEventArgs e)
        {
            // Before a record cell edit starts, the current editor is replaced by a new one: a
            // hexadecimal box bound to the block's type in hex mode, or a decimal box of 16
            // characters otherwise. Rows outside any block and other columns keep the editors set
            // in the constructor.
            int col = e.Col;
            int row = e.Row;

            int blockDataIndex;
            int blockIndex;
            bool isBlockRow = RecipeUtil.GetBlockRowIndex(grdRecipe, recipeData, row, out blockDataIndex, out blockIndex);
            if (!isBlockRow)
            {
                return;
            }

            RecipeBlockData rcd = recipeData.RecipeBlockDataArray[blockDataIndex];
            if (rcd == null)
            {
                return;
            }
            DataType dataType = rcd.DataType;
                
            if (col >= RecipeData.COLUMN_RECORD_START_INDEX && grdRecipe.Editor != null)
            {
                if (inputNumberFormatType == InputNumberFormatType.Hexadecimal)
                {
                    CustomRecipeDeviceValueHexadecimalTextBox recipeDeviceValueTextBox = new CustomRecipeDeviceValueHexadecimalTextBox();
                    recipeDeviceValueTextBox.DataType = dataType;
                    grdRecipe.Editor = recipeDeviceValueTextBox;
                }
                else
                {
                    CustomRecipeDeviceValueTextBox recipeDeviceValueTextBox = new CustomRecipeDeviceValueTextBox();
                    recipeDeviceValueTextBox.MaxLength = 16;
                    grdRecipe.Editor = recipeDeviceValueTextBox;
                }
            }
        }
        #endregion

        #region グリッド対応
        /// <summary>
        /// [メソッド説明]
        /// 選択セルの表示情報（テキスト）を文字列の配列に変換して返します。
        /// </summary>
        /// <returns>選択セルの表示情報（テキスト）設定</returns>
        public string[][] GetSelectedCellText()
        {
            // Same key-to-text map as the type column's DataMap, so copied type cells carry the
            // display text that PasteSetting matches by value.
            SortedList<sbyte, string> dataTypeMap = new SortedList<sbyte, string>();
            dataTypeMap.Add((sbyte)DataType.None, "");
            dataTypeMap.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);
            dataTypeMap.Add((sbyte)DataType.Int, Properties.Resources.DataTypeIntText);
            dataTypeMap.Add((sbyte)DataType.DInt, Properties.Resources.DataTypeDIntText);
            dataTypeMap.Add((sbyte)DataType.Word, Properties.Resources.DataTypeWordText);
            dataTypeMap.Add((sbyte)DataType.DWord, Properties.Resources.DataTypeDWordText);
            dataTypeMap.Add((sbyte)DataType.Real, Properties.Resources.DataTypeRealText);
            dataTypeMap.Add((sbyte)DataType.DReal, Properties.Resources.DataTypeDRealText);
            dataTypeMap.Add((sbyte)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
            dataTypeMap.Add((sbyte)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);

            FlexGridSelectedInfo selectedCellInfo = grdRecipe.GetSelectedCellInfo();
            List<int> selRowList = selectedCellInfo.SelRowList;
            List<int> selColList = selectedCellInfo.SelColList;

            // The result is jagged but rectangular: one array per selected row, with one entry per
            // selected column.
            string[][] textArray = new string[selRowList.Count][];
            for (int row = 0; row < selRowList.Count; row++)
            {
                int gridRow = selRowList[row];
                textArray[row] = new string[selColList.Count];
                for (int col = 0; col < selColList.Count; col++)
                {
                    int gridCol = selColList[col];
                    {
                        // Each entry starts empty, so columns not handled below, such as the block
                        // number column, copy as empty text.
                        textArray[row][col] = string.Empty;
                        string valueText = string.Empty;
                        if (grdRecipe.GetValue(gridRow, gridCol) != null)
                        {
                            valueText = grdRecipe.GetValue(gridRow, gridCol).ToString();
                        }

                        if (gridCol == RecipeData.COLUMN_DEVICE_START_INDEX)
                        {
                            textArray[row][col] = valueText;
                        }
                        else if (gridCol == RecipeData.COLUMN_DATA_TYPE_INDEX)
                        {
                            // The type cell holds the sbyte key. Its string form is parsed back
                            // and translated, and keys that cannot be parsed or are unknown leave
                            // the entry empty.
                            sbyte dataTypeKey;
                            bool isKeyParse = sbyte.TryParse(valueText, out dataTypeKey);
                            if (isKeyParse && dataTypeMap.ContainsKey(dataTypeKey))
                            {
                                textArray[row][col] = dataTypeMap[dataTypeKey];
                            }
                        }
                        else if (gridCol == RecipeData.COLUMN_DATA_COUNT_INDEX)
                        {
                            textArray[row][col] = valueText;
                        }
                        else if (gridCol == RecipeData.COLUMN_DEVICE_COMMENT_INDEX)
                        {
                            textArray[row][col] = valueText;
                        }
                        else if (gridCol >= RecipeData.COLUMN_RECORD_START_INDEX)
                        {
                            textArray[row][col] = valueText;
                        }
                    }
                }
            }

            return textArray;
        }
        #endregion
    }
}
