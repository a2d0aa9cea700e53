/*
 * Dialog that edits one trigger condition stored in the DataManager singleton's setting data. The
 * condition is located by setting type, setting index, event-condition index, complex type,
 * condition index and form type, and all of these must be set through the write-only properties
 * before the form loads. Load opens a change session and fills the device drop-downs, then reads
 * the condition into two one-row grids, two radio buttons and an optional timeout box, creating an
 * empty slot when none exists. Control edits flow through DataChanged into RedrawControls, while
 * grid cell changes and cell buttons re-show the second-operand columns or open DeviceDataForm to
 * define a device. Closing with OK validates the required inputs, writes the values back, checks
 * consistency and commits; any other close asks for confirmation when something changed and then
 * rolls the session back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// Both designer buttons carry a DialogResult and are set as DialogAcceptButton and
	/// DialogCancelButton, so FormClosing chooses between commit and rollback from that result
	/// alone.
	/// </summary>
	public class ConditionCountOrderForm :
		DialogForm
	{
		/// <summary>
		/// Class code passed with detail code 0 to every error object and message box this form
		/// raises.
		/// </summary>
		private const  ushort CLASS_CODE              = 777;
		/// <summary>
		/// Both grids are created with two rows in the designer: row 0 holds the merged headers and
		/// row 1 is the only data row, which every read and write addresses through these
		/// constants.
		/// </summary>
		private const  int    DEVICE_GRID_ROW         = 1;
		private const  int    VALUECHANGED_GRID_ROW   = 1;

		private System.ComponentModel.IContainer  components              = null;
		private System.Windows.Forms.Button       btnOk;
		private System.Windows.Forms.Button       btnCancel;
		/// <summary>
		/// Device grid columns as used below: 0 first-operand device index, 1 its button, 2 compare
		/// condition, 3 compare target type, 4 second-operand device index, 5 its button, 6 bit
		/// state, 7 string constant.
		/// </summary>
		private CustomFlexGrid                    grdDeviceData;
		/// <summary>
		/// Column 0 holds the device index and column 1 the button that opens DeviceDataForm for
		/// it.
		/// </summary>
		private CustomFlexGrid                    grdValueChanged;
		private System.Windows.Forms.Label        lblCompareTypeValueChanged;
		private System.Windows.Forms.Label        lblCompareTypeCompare;
		private CustomRadioButton                 rdoCompareTypeValueChanged;
		private CustomRadioButton                 rdoCompareTypeCompare;
		/// <summary>
		/// Timeout entry, read and written through IntValue and checked as required only while it
		/// is both visible and enabled.
		/// </summary>
		private CustomNormalLoggingTextBox txtSecond;
		private System.Windows.Forms.Label        lblSecondUnit;
		private System.Windows.Forms.Label        lblTimeoutTitle;
		private System.Windows.Forms.Label        lblTimeout;

		/// <summary>
		/// データに変更があったかどうか
		/// </summary>
		private bool  isChanged = false;

		/// <summary>
		/// 設定種別
		/// </summary>
		private SettingType  _settingType;

		/// <summary>
		/// 設定インデックス
		/// </summary>
		private int          _settingIndex   = -1;

		/// <summary>
		/// イベント条件インデックス
		/// </summary>
		private int          _eventConditionIndex   = -1;

		/// <summary>
		/// 条件機能
		/// </summary>
		private ComplexType  _complexType;

		/// <summary>
		/// 条件インデックス
		/// </summary>
		private int          _conditionIndex = -1;

		/// <summary>
		/// 同時条件成立数フォームタイプ
		/// </summary>
		private ConditionCountOrderFormType  _conditionCountOrderFormType;

		/// <summary>
		/// 解放されるマネージ リソースがあるかどうかを示す値を指定して、
		/// <see cref="System.Windows.Forms.Form"/> によって使用されているリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを解放する場合は <c>true</c> を指定し、
		/// アンマネージ リソースだけを解放する場合は <c>false</c> を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			// components owns the grids and radio buttons that InitializeComponent constructs with
			// it, so disposing it releases them along with the form.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionCountOrderForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCompareTypeValueChanged = new System.Windows.Forms.Label();
            this.lblCompareTypeCompare = new System.Windows.Forms.Label();
            this.grdDeviceData = new QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.grdValueChanged = new QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.rdoCompareTypeValueChanged = new QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareTypeCompare = new QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.txtSecond = new QD81DL96.HSDLUtil.Ctrl.Component.CustomNormalLoggingTextBox();
            this.lblSecondUnit = new System.Windows.Forms.Label();
            this.lblTimeoutTitle = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdValueChanged)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblCompareTypeValueChanged
            // 
            resources.ApplyResources(this.lblCompareTypeValueChanged, "lblCompareTypeValueChanged");
            this.lblCompareTypeValueChanged.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCompareTypeValueChanged.Name = "lblCompareTypeValueChanged";
            // 
            // lblCompareTypeCompare
            // 
            resources.ApplyResources(this.lblCompareTypeCompare, "lblCompareTypeCompare");
            this.lblCompareTypeCompare.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCompareTypeCompare.Name = "lblCompareTypeCompare";
            // 
            // grdDeviceData
            // 
            this.grdDeviceData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdDeviceData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.grdDeviceData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdDeviceData, "grdDeviceData");
            this.grdDeviceData.ExtendLastCol = true;
            this.grdDeviceData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdDeviceData.ItemName = QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdDeviceData.Name = "grdDeviceData";
            this.grdDeviceData.Rows.Count = 2;
            this.grdDeviceData.Rows.DefaultSize = 16;
            this.grdDeviceData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdDeviceData.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceData.SelectedCols")));
            this.grdDeviceData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceData.SelectedRows")));
            this.grdDeviceData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.EditingAndCurrent;
            this.grdDeviceData.StyleInfo = resources.GetString("grdDeviceData.StyleInfo");
            this.grdDeviceData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdDeviceData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdDeviceData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellChanged);
            // 
            // grdValueChanged
            // 
            this.grdValueChanged.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdValueChanged.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.grdValueChanged.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdValueChanged, "grdValueChanged");
            this.grdValueChanged.ExtendLastCol = true;
            this.grdValueChanged.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdValueChanged.ItemName = QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdValueChanged.Name = "grdValueChanged";
            this.grdValueChanged.Rows.Count = 2;
            this.grdValueChanged.Rows.DefaultSize = 16;
            this.grdValueChanged.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdValueChanged.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdValueChanged.SelectedCols")));
            this.grdValueChanged.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdValueChanged.SelectedRows")));
            this.grdValueChanged.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.EditingAndCurrent;
            this.grdValueChanged.StyleInfo = resources.GetString("grdValueChanged.StyleInfo");
            this.grdValueChanged.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdValueChanged.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdValueChanged_CellButtonClick);
            // 
            // rdoCompareTypeValueChanged
            // 
            resources.ApplyResources(this.rdoCompareTypeValueChanged, "rdoCompareTypeValueChanged");
            this.rdoCompareTypeValueChanged.BoolValue = false;
            this.rdoCompareTypeValueChanged.Name = "rdoCompareTypeValueChanged";
            this.rdoCompareTypeValueChanged.UseVisualStyleBackColor = true;
            this.rdoCompareTypeValueChanged.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCompareTypeCompare
            // 
            resources.ApplyResources(this.rdoCompareTypeCompare, "rdoCompareTypeCompare");
            this.rdoCompareTypeCompare.BoolValue = false;
            this.rdoCompareTypeCompare.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rdoCompareTypeCompare.Name = "rdoCompareTypeCompare";
            this.rdoCompareTypeCompare.UseVisualStyleBackColor = true;
            this.rdoCompareTypeCompare.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSecond
            // 
            resources.ApplyResources(this.txtSecond, "txtSecond");
            this.txtSecond.IntValue = 0;
            this.txtSecond.IsRequired = true;
            this.txtSecond.ItemName = QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.StringValue = "";
            this.txtSecond.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSecondUnit
            // 
            resources.ApplyResources(this.lblSecondUnit, "lblSecondUnit");
            this.lblSecondUnit.Name = "lblSecondUnit";
            // 
            // lblTimeoutTitle
            // 
            resources.ApplyResources(this.lblTimeoutTitle, "lblTimeoutTitle");
            this.lblTimeoutTitle.Name = "lblTimeoutTitle";
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimeout.Name = "lblTimeout";
            // 
            // ConditionCountOrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.lblTimeoutTitle);
            this.Controls.Add(this.grdDeviceData);
            this.Controls.Add(this.grdValueChanged);
            this.Controls.Add(this.lblCompareTypeValueChanged);
            this.Controls.Add(this.lblCompareTypeCompare);
            this.Controls.Add(this.rdoCompareTypeValueChanged);
            this.Controls.Add(this.rdoCompareTypeCompare);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblSecondUnit);
            this.Controls.Add(this.txtSecond);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionCountOrderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ConditionCountOrderForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TriggerConditionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdValueChanged)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region プロパティ

		/// <summary>設定種別を設定します</summary>
		public SettingType SettingType
		{
			// Write-only, like the other properties here: the value is read only by Load, the
			// close handler and the data helpers, so it must be assigned before ShowDialog raises
			// Load.
			set
			{
				this._settingType = value;
			}
		}

		/// <summary>設定インデックスを設定します</summary>
		public int SettingIndex
		{
			set
			{
				// Indexes the per-type setting array in every DataManager lookup and is also
				// passed to the device helpers and to DeviceDataForm.
				this._settingIndex = value;
			}
		}

		/// <summary>イベント条件インデックスを設定します</summary>
		public int EventConditionIndex
		{
			set
			{
				// Used only for SettingType.Event, where it selects the EventConditionDataArray
				// entry that holds the count and order arrays.
				this._eventConditionIndex = value;
			}
		}

		/// <summary>条件機能を設定します</summary>
		public ComplexType ComplexType
		{
			set
			{
				// Selects Compare, Count or Order handling for the title, the timeout layout, the
				// radio-button enablement and which condition array is read and written.
				this._complexType = value;
			}
		}

		/// <summary>条件インデックスを設定します</summary>
		public int ConditionIndex
		{
			set
			{
				// Index into the chosen condition array; for Order, index 0 has its timeout
				// disabled and higher indices have it edited and saved.
				this._conditionIndex = value;
			}
		}

		/// <summary>同時条件成立数フォームタイプを設定します</summary>
		public ConditionCountOrderFormType ConditionCountOrderFormType
		{
			set
			{
				// Save routes GetConditionData and SetConditionData to the save data's compare
				// array, where only Logging and Event are handled.
				this._conditionCountOrderFormType = value;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// <c>ConditionCountOrderForm</c> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public ConditionCountOrderForm()
		{
			// Designer setup must run first, because the lines below replace its item names and
			// attach merges, maps and an editor to the columns it created.
			InitializeComponent();

			// アイテム名設定
			grdDeviceData.ItemName   = Resources.ConditionCountOrderFormGrdDeviceDataItemName;
			grdValueChanged.ItemName = Resources.ConditionCountOrderFormGrdValueChangedItemName;
			txtSecond.ItemName       = Resources.ConditionCountOrderFormTxtSecondItemName;

			// 変更データグリッドの値をセルのリンク状態に合わせる
			grdDeviceData.MergedRanges.Add( grdDeviceData.GetCellRange( 0, 0, 0, 1 ) );
			// Together with the line above, this joins header cells over columns 0–1 and 4–5,
			// pairing each device-index column with its button column.
			grdDeviceData.MergedRanges.Add( grdDeviceData.GetCellRange( 0, 4, 0, 5 ) );
			// Same pairing for the value-changed grid's device column and its button.
			grdValueChanged.MergedRanges.Add( grdValueChanged.GetCellRange( 0, 0, 0, 1 ) );

			// デバイスデータグリッドコンボボックス操作
			SortedList<sbyte, string> conditionProgressCompareType = new SortedList<sbyte, string>();
			// Keys are the enum values cast to sbyte, so the cell stores an sbyte while the
			// drop-down shows the text; None is the entry CheckRequired rejects.
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.None,                Resources.CompareConditionTypeNoneText );
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.Equal,               Resources.CompareConditionTypeEqualText );
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.NotEqual,            Resources.CompareConditionTypeNotEqualText );
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.LessThanOrEqual,     Resources.CompareConditionTypeLessThanOrEqualText );
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.LessThan,            Resources.CompareConditionTypeLessThanText );
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.GreaterThanOrEqual,  Resources.CompareConditionTypeGreaterThanOrEqualText );
			conditionProgressCompareType.Add( ( sbyte )CompareConditionType.GreaterThan,         Resources.CompareConditionTypeGreaterThanText );
			grdDeviceData.Cols[2].DataType    = typeof( sbyte );
			grdDeviceData.Cols[2].DataMap     = conditionProgressCompareType;

			// デバイスデータ比較対象種別
			SortedList<sbyte, string> compareTargetType = new SortedList<sbyte, string>();
			compareTargetType.Add( ( sbyte )CompareTargetType.None,       Resources.CompareTargetTypeNoneText );
			compareTargetType.Add( ( sbyte )CompareTargetType.DeviceData, Resources.CompareTargetTypeDeviceDataText );
			compareTargetType.Add( ( sbyte )CompareTargetType.Constant,   Resources.CompareTargetTypeConstantText );
			grdDeviceData.Cols[3].DataType    = typeof( sbyte );
			// This map is the same SortedList instance that RedrawControls later edits in place,
			// removing DeviceData for continuous Report settings.
			grdDeviceData.Cols[3].DataMap     = compareTargetType;

			// ビット単位のX, Yの状態表示文字列作成
			SortedList<sbyte, string> bitValueType = new SortedList<sbyte, string>();
			bitValueType.Add( ( sbyte )BitValueType.None, Resources.BitValueTypeNoneText );
			bitValueType.Add( ( sbyte )BitValueType.On,   Resources.BitValueTypeOnText );
			bitValueType.Add( ( sbyte )BitValueType.Off,  Resources.BitValueTypeOffText );
			grdDeviceData.Cols[6].DataType    = typeof( sbyte );
			// Column 6 holds the bit state and is shown only when the target is not DeviceData and
			// the first operand is a bit device.
			grdDeviceData.Cols[6].DataMap     = bitValueType;

			// 文字列入力
			// テキストボックス作成
			CustomTextBox myTextBox = new CustomCharTextBox();
			// 最大長指定
			myTextBox.MaxLength = 16;
			// Column 7 edits the string constant through a character text box limited to 16
			// characters.
			grdDeviceData.Cols[7].Editor          = myTextBox;
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// 画面表示処理(フォームのプロパティ設定などを実装)
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void ConditionCountOrderForm_Load( object sender, EventArgs e )
		{
			// StartChange opens the session that the close handler ends with Commit or Rollback,
			// so every write below, including slots created on read, happens inside it.
			DataManager dataManager = DataManager.GetInstance();
			dataManager.StartChange();

			// 信号入力設定データのデバイスデータ削除
			DataManager.OptimizeDeviceData( this._settingType, this._settingIndex );

			// デバイスデータグリッドコンボボックス作成
			RedrawComboList();

			// グリッドに表示する
			ConditionData conditionData = GetConditionData();
			// Each radio button gets the result of its own comparison, so exactly one is set when
			// CompareType is Compare or ValueChanged.
			rdoCompareTypeCompare.BoolValue                   = ( conditionData.CompareType == CompareType.Compare );
			rdoCompareTypeValueChanged.BoolValue              = ( conditionData.CompareType == CompareType.ValueChanged );
			grdDeviceData.SetValue( DEVICE_GRID_ROW, 0,              conditionData.IDeviceDataIndex );
			grdDeviceData.SetValue( DEVICE_GRID_ROW, 2,              conditionData.CompareConditionType );
			grdDeviceData.SetValue( DEVICE_GRID_ROW, 3,              conditionData.CompareTargetType );
			grdDeviceData.SetValue( DEVICE_GRID_ROW, 4,              conditionData.IDeviceDataTargetIndex );
			grdDeviceData.SetValue( DEVICE_GRID_ROW, 6,              conditionData.BitValueType );
			grdDeviceData.SetValue( DEVICE_GRID_ROW, 7,              conditionData.StrValue );
			grdValueChanged.SetValue( VALUECHANGED_GRID_ROW, 0, conditionData.IDeviceDataValueChangedIndex );

			// タイムアウト時間を設定する
			if ( this._complexType == ComplexType.Order && this._conditionIndex > 0 )
			{
				// Timeout applies only to Order conditions after the first; in the non-save path
				// GetConditionData above has already created the Order slot when it was missing,
				// so this lookup finds it.
				ConditionOrderData conditionOrderData = GetConditionOrderData();
				txtSecond.IntValue = conditionOrderData.ITimeout;
			}

			// null selects the one-time layout pass: enablement, hiding the timeout area, window
			// title, and grid enablement from the radio buttons.
			RedrawControls( null );

			// Reset after filling the controls, because setting the radio buttons and the timeout
			// can raise DataChanged, which would otherwise make an untouched dialog ask for
			// confirmation on cancel.
			this.isChanged = false;
		}

		/// <summary>
		/// フォーム クローズ イベント処理
		/// </summary>
		/// <param name="sender">イベント発信元</param>
		/// <param name="e">イベント引数</param>
		private void TriggerConditionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// フォームの戻り値が[OK]の時
			if ((( Form )sender).DialogResult == DialogResult.OK)
			{
				// [IsEdit]プロパティの値が[True(編集している)]の場合
				if (grdDeviceData.Editor != null)
				{
					// While an editor is still open on the device grid, the close is cancelled and
					// focus returned to the grid so the edit can finish before the cells are read.
					grdDeviceData.Focus();
					e.Cancel = true;
					return;
				}

				// 入力必須チェックを行う
				if (!CheckRequired())
				{
					// CheckRequired has already shown the collected errors, so only the close is
					// cancelled here.
					e.Cancel = true;
					return;
				}

				/*-------------------------------------------
				 | データ取得
				 ------------------------------------------*/
				DataManager	dataManager = DataManager.GetInstance();
				// A fresh ConditionData is built from the controls and replaces the stored object,
				// rather than changing the one Load displayed.
				ConditionData conditionData = new ConditionData();
				if (rdoCompareTypeCompare.BoolValue == true)
				{
					conditionData.CompareType        = CompareType.Compare;
				}
				// If neither radio button is on, CompareType keeps the default of a new
				// ConditionData.
				if (rdoCompareTypeValueChanged.BoolValue == true)
				{
					conditionData.CompareType        = CompareType.ValueChanged;
				}
				conditionData.IDeviceDataIndex              = ( int )grdDeviceData.GetValue( DEVICE_GRID_ROW, 0 );
				conditionData.CompareConditionType          = ( CompareConditionType )grdDeviceData.GetValue( DEVICE_GRID_ROW, 2 );
				conditionData.CompareTargetType             = ( CompareTargetType )grdDeviceData.GetValue( DEVICE_GRID_ROW, 3 );
				conditionData.IDeviceDataTargetIndex        = ( int )grdDeviceData.GetValue( DEVICE_GRID_ROW, 4 );
				conditionData.BitValueType                  = ( BitValueType )grdDeviceData.GetValue( DEVICE_GRID_ROW, 6 );
				conditionData.StrValue                      = ( String )grdDeviceData.GetValue( DEVICE_GRID_ROW, 7 );
				conditionData.IDeviceDataValueChangedIndex  = ( int )grdValueChanged.GetValue( VALUECHANGED_GRID_ROW, 0 );

				// 設定機能に設定を保存する
				SetConditionData( conditionData );

				// タイムアウト時間を設定する
				if ( this._complexType == ComplexType.Order && this._conditionIndex > 0 )
				{
					// Re-reads the stored order entry and changes only its timeout, so the
					// ConditionData that SetConditionData just placed in it is kept.
					ConditionOrderData conditionOrderData = GetConditionOrderData();
					conditionOrderData.ITimeout = txtSecond.IntValue;
					SetConditionOrderData( conditionOrderData );
				}

				/*-------------------------------------------
				 | 整合性チェック
				 ------------------------------------------*/
				if ( !this.CheckConsistency() )
				{
					// CheckConsistency reads the condition back from the setting data, which is
					// why the write above comes first; on failure the written values stay in the
					// open session and the dialog remains open.
					e.Cancel = true;
					return;
				}

				/*-------------------------------------------
				 | 信号入力設定データのデバイスデータ削除
				 ------------------------------------------*/
				DataManager.OptimizeDeviceData( this._settingType, this._settingIndex );

				/*-------------------------------------------
				 | データ反映
				 ------------------------------------------*/
				try
				{
					// Commit ends the session opened in Load; an AppException is shown with this
					// form's class code and keeps the dialog open without committing.
					dataManager.Commit();
				}
				catch ( AppException ex )
				{
					ex.ShowMessageBox( CLASS_CODE, 0 );
					e.Cancel = true;
					return;
				}
			}
			else
			{
				// 変更データありの場合
				if ( this.isChanged )
				{
					// 確認
					CtrlError ctrlError = new CtrlError( GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage );
					// Declining the confirmation keeps the dialog open with the session still
					// active; confirming, or closing with no changes, continues to Rollback.
					if ( ctrlError.ShowMessageBox() != DialogResult.OK )
					{
						e.Cancel = true;
						return;
					}
				}

				/*-------------------------------------------
				 | データ反映破棄
				 ------------------------------------------*/
				DataManager dataManager = DataManager.GetInstance();
				// Rollback ends the session opened by StartChange in Load without committing it.
				dataManager.Rollback();
			}
		}

		#endregion

		#region メソッド

		/// <summary>入力必須チェック</summary>
		/// <returns>エラーチェック結果</returns>
		private bool CheckRequired()
		{
			// Errors are collected for every failing field and shown together at the end, rather
			// than stopping at the first.
			List<AppError> appErrorList = new List<AppError>();
			String itemName;
			AppError appError;

			// デバイスデータを編集を許可している場合
			if ( grdDeviceData.Enabled )
			{
				// デバイスデータ
				if ( ( grdDeviceData[DEVICE_GRID_ROW, 0] == null )
				|| ( ( int )grdDeviceData[DEVICE_GRID_ROW, 0] == -1 ) // 空欄は入力エラー
				|| ( ( int )grdDeviceData[DEVICE_GRID_ROW, 0] == Int32.MaxValue ) ) // 新規追加はエラー
				{
					// Item name is the grid's item name followed by the column label in brackets,
					// in the form {grid name}[{column label}].
					itemName = String.Format( "{0}[{1}]", grdDeviceData.ItemName,    Resources.DeviceDataGridColDeviceDataIndexText );
					appError = new DataRequiredComboBoxError( CLASS_CODE, 0, itemName );
					appErrorList.Add( appError );
				}
				// 比較条件区分
				if ( ( grdDeviceData[DEVICE_GRID_ROW, 2] == null )
				|| ( ( CompareConditionType )grdDeviceData[DEVICE_GRID_ROW, 2] == CompareConditionType.None ) ) // 空欄は入力エラー
				{
					itemName = String.Format( "{0}[{1}]", grdDeviceData.ItemName,    Resources.DeviceDataGridColCompareConditionTypeText );
					appError = new DataRequiredComboBoxError( CLASS_CODE, 0, itemName );
					appErrorList.Add( appError );
				}
				// 比較対象区分
				if ( ( grdDeviceData[DEVICE_GRID_ROW, 3] == null )
				|| ( ( CompareTargetType )grdDeviceData[DEVICE_GRID_ROW, 3] == CompareTargetType.None ) ) // 空欄は入力エラー
				{
					itemName = String.Format( "{0}[{1}]", grdDeviceData.ItemName,    Resources.DeviceDataGridColCompareTargetTypeText );
					appError = new DataRequiredComboBoxError( CLASS_CODE, 0, itemName );
					appErrorList.Add( appError );
				}
				// 第2オペランド(デバイス)(Visible)
				if ( grdDeviceData.Cols[4].Visible )
				{
					// Columns 4, 6 and 7 are checked only while visible; after RedrawTargetValue
					// runs, either column 4 or one of columns 6 and 7 is visible, so at most one
					// second-operand field is required.
					if ( ( grdDeviceData[DEVICE_GRID_ROW, 4] == null )
					|| ( ( int )grdDeviceData[DEVICE_GRID_ROW, 4] == -1 ) // 空欄は入力エラー
					|| ( ( int )grdDeviceData[DEVICE_GRID_ROW, 4] == Int32.MaxValue ) ) // 新規追加はエラー
					{
						itemName = String.Format( "{0}[{1}]", grdDeviceData.ItemName,    Resources.DeviceDataGridColDeviceDataTargetIndexText );
						appError = new DataRequiredComboBoxError( CLASS_CODE, 0, itemName );
						appErrorList.Add( appError );
					}
				}
				// 第2オペランド(ビット確定状態)(Visible)
				if ( grdDeviceData.Cols[6].Visible )
				{
					if ( ( grdDeviceData[DEVICE_GRID_ROW, 6] == null )
					|| ( ( BitValueType )grdDeviceData[DEVICE_GRID_ROW, 6] == BitValueType.None ) ) // 空欄は入力エラー
					{
						// The bit-state and string-constant errors reuse the second-operand device
						// label for their item name.
						itemName = String.Format( "{0}[{1}]", grdDeviceData.ItemName,    Resources.DeviceDataGridColDeviceDataTargetIndexText );
						appError = new DataRequiredComboBoxError( CLASS_CODE, 0, itemName );
						appErrorList.Add( appError );
					}
				}
				// 第2オペランド(文字列定数)(Visible)
				if ( grdDeviceData.Cols[7].Visible )
				{
					if ( String.IsNullOrEmpty( ( string )grdDeviceData[DEVICE_GRID_ROW, 7] ) )
					{
						itemName = String.Format( "{0}[{1}]", grdDeviceData.ItemName,    Resources.DeviceDataGridColDeviceDataTargetIndexText );
						// The string constant is typed rather than picked, so a null or empty cell
						// raises DataRequiredError instead of the combo-box variant.
						appError = new DataRequiredError( CLASS_CODE, 0, itemName );
						appErrorList.Add( appError );
					}
				}
			}
			// 変更データを編集を許可している場合
			if ( grdValueChanged.Enabled )
			{
				// デバイスデータ
				if ( ( grdValueChanged[VALUECHANGED_GRID_ROW, 0] == null )
				|| ( ( int )grdValueChanged[VALUECHANGED_GRID_ROW, 0] == -1 ) // 空欄は入力エラー
				|| ( ( int )grdValueChanged[VALUECHANGED_GRID_ROW, 0] == Int32.MaxValue ) ) // 新規追加はエラー
				{
					// Checked only while the grid is enabled, which RedrawControls ties to the
					// value-changed radio button, just as the device grid above is tied to the
					// compare button.
					itemName = String.Format( "{0}[{1}]", grdValueChanged.ItemName,    Resources.ValueChangedGridColDeviceDataIndexText );
					appError = new DataRequiredComboBoxError( CLASS_CODE, 0, itemName );
					appErrorList.Add( appError );
				}
			}
			// Visibleでなければチェックしない
			if ( txtSecond.Visible )
			{
				// Enabledでなければチェックしない
				if ( txtSecond.Enabled )
				{
					// 未入力ならエラー
					if ( string.IsNullOrEmpty( txtSecond.Text ) )
					{
						// txtSecond is hidden for non-Order conditions and disabled for Order
						// index 0, so the timeout is required only for Order conditions after the
						// first.
						appError = new DataRequiredError( CLASS_CODE, 0, txtSecond.ItemName );
						appErrorList.Add( appError );
					}
				}
			}

			AppCheckResult appCheckResult = new AppCheckResult( appErrorList );
			if ( appCheckResult.IsError )
			{
				// Shows every collected error in one message box with this form's class code.
				appCheckResult.ShowMessageBox( CLASS_CODE, 0 );
				return false;
			}

			return true;
		}

		/// <summary>整合性チェック</summary>
		/// <returns>エラーチェック結果</returns>
		private bool CheckConsistency()
		{
			DataManager dataManager = DataManager.GetInstance();

			// 編集中のデータを取得する
			ConditionData conditionData = GetConditionData();

			// データのチェック
			AppCheckResult appCheckResult = DataManager.CheckConditionData( conditionData, this._settingType, this._settingIndex );
			// Validation runs on the stored condition, not on the controls, so it sees the values
			// the close handler has just written.
			if ( appCheckResult.IsError )
			{
				appCheckResult.ShowMessageBox( CLASS_CODE, 0 );
				return false;
			}

			return true;
		}

		/// <summary>
		/// データ変更時の必要なコントロールの有効・無効をセットする
		/// </summary>
		/// <param name="sender">イベント発信元</param>
		/// <param name="e">イベント引数</param>
		private void DataChanged( object sender, EventArgs e )
		{
			// Each control passes itself as sender, so only the radio buttons change grid
			// enablement; changes from the grids and the text box pass through RedrawControls
			// without effect.
			RedrawControls( sender );

			// 変更あり
			isChanged   = true;
		}

		/// <summary>
		/// データ変更時の必要なコントロールの有効・無効をセットする
		/// </summary>
		/// <param name="sender">データ変更したコントロール、nullなら変更しない</param>
		private void RedrawControls( object sender )
		{
			// Only Load passes null, so this block, including the size change below, runs once per
			// dialog.
			if ( sender == null )
			{
				// 偶発条件成立の場合
				if ( this._complexType == ComplexType.Compare )
				{
					// For Compare conditions the value-changed radio button is disabled.
					rdoCompareTypeValueChanged.Enabled = false;

					// 信号入力設定データを取得する
					if ( this._settingType == SettingType.Report )
					{
						// 状態保持用信号か取得する
						bool isContinuous = DataManager.GetDeviceDataContinuous( this._settingType, this._settingIndex );

						if ( isContinuous )
						{
							// This is the SortedList built in the constructor, so removing
							// DeviceData edits it in place, leaving None and Constant as the only
							// choices for column 3.
							SortedList<sbyte, string> compareTargetType = ( SortedList<sbyte, string> )grdDeviceData.Cols[3].DataMap;
							compareTargetType.Remove( ( sbyte )CompareTargetType.DeviceData );
							grdDeviceData.Cols[3].DataMap = compareTargetType;
						}
					}

				}

				// 複合条件
				if ( this._complexType == ComplexType.Order )
				{
					// 0条件目
					if ( this._conditionIndex == 0 )
					{
						// タイムアウト時間は無効にする
						txtSecond.Enabled = false;
					}
				}
				else
				{
					// 条件成立順序設定以外の場合
					// タイムアウト時間は非表示
					this.lblTimeoutTitle.Visible = false;
					this.lblTimeout.Visible      = false;
					this.txtSecond.Visible       = false;
					this.lblSecondUnit.Visible   = false;

					// フォームを小さく、ボタンを上にずらす。
					Size           = new Size( Size.Width, Size.Height - 60 );
					// Both buttons move up by the same 60 pixels the form loses; for example, a
					// 300-pixel-tall form becomes 240 and a button at Y 260 moves to 200.
					btnOk.Location = new Point( btnOk.Location.X, btnOk.Location.Y - 60 );
					btnCancel.Location = new Point( btnCancel.Location.X, btnCancel.Location.Y - 60 );
				}

				// 同時条件成立数
				String[] titleF = new string[] {
					Resources.ComplexCountGridStartText,
					Resources.ComplexCountGridEndText,
					Resources.ComplexCountGridCountText
				};

				// 条件成立順序設定
				String[] titleO = new string[] {
					Resources.ComplexOrderGridStartText,
					Resources.ComplexOrderGridFirstText,
					Resources.ComplexOrderGridSecondText,
					Resources.ComplexOrderGridThirdText
				};

				// ラベルを設定する
				switch ( this._complexType )
				{
					case ComplexType.Compare:	// 偶発条件成立
						if ( this._conditionIndex >= 0 )
						{
							// Compare titles are numbered from 1: condition index 0 formats as 1
							// and index 2 as 3.
							this.Text   = String.Format( Resources.ConditionCountOrderTextCompareFormat,   this._conditionIndex + 1 );
						}
						break;
					case ComplexType.Count:		// 同時条件成立数
						// Count titles come from the three-entry titleF, so only indices 0 to 2
						// change the title and any other index keeps the existing text.
						if ( this._conditionIndex >= 0 && this._conditionIndex < titleF.Length )
						{
							this.Text   = String.Format( Resources.ConditionCountOrderTextCountFormat,   titleF[this._conditionIndex] );
						}
						break;
					case ComplexType.Order:		// 条件成立順序設定
						if ( this._conditionIndex >= 0 && this._conditionIndex < titleO.Length )
						{
							// Order titles use the four-entry titleO, so indices 0 to 3 are
							// covered.
							this.Text   = String.Format( Resources.ConditionCountOrderTextOrderFormat,     titleO[this._conditionIndex] );
						}
						break;
				}

				// 偶発条件のラジオボタンを再描画
				RedrawControls( rdoCompareTypeCompare );
				// These two recursive calls reach the radio-button branches below, setting each
				// grid's Enabled from its own button's Checked state.
				RedrawControls( rdoCompareTypeValueChanged );
			}

			// 偶発条件
			if ( sender == rdoCompareTypeCompare )
			{
				if ( rdoCompareTypeCompare.Checked )
				{
					grdDeviceData.Enabled           = true;
				}
				else
				{
					grdDeviceData.Enabled           = false;
				}
			}

			// 上記からの条件成立
			if ( sender == rdoCompareTypeValueChanged )
			{
				if ( rdoCompareTypeValueChanged.Checked )
				{
					grdValueChanged.Enabled         = true;
				}
				else
				{
					grdValueChanged.Enabled         = false;
				}
			}
		}

		/// <summary>
		/// 設定機能情報の内容に基づいてデバイスデータコンボボックスを再描画する
		/// </summary>
		private void RedrawComboList()
		{
			// 印加データ設定を取得する
			DataManager dataManager = DataManager.GetInstance();

			// Fetched on each call, so a device added through DeviceDataForm appears once the list
			// is rebuilt after that dialog closes.
			DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray( this._settingType, this._settingIndex );

			// 共用
			SortedList<int, string> dataSourceDevice = new SortedList<int, string>();
			// Int32.MinValue and Int32.MinValue + 1 sort ahead of every device index, which starts
			// at 0.
			dataSourceDevice.Add( Int32.MinValue,             "" );										// 空欄
			dataSourceDevice.Add( Int32.MinValue + 1,         Resources.ComboBoxItemAddText );			// 新規追加

			// Keys are array positions, so each device keeps its index even when other entries are
			// skipped; for example, usable entries 0 and 2 with entry 1 of type None give keys 0
			// and 2.
			for ( int i = 0; i < deviceDataArray.Length; i++ )
			{
				// 入力信号データで非入力データを除外
				if ( deviceDataArray[i] != null )
				{
					if ( deviceDataArray[i].DeviceDataType != DeviceDataType.None
					  && deviceDataArray[i].DeviceDataType != DeviceDataType.NoChangeData
					  && deviceDataArray[i].DeviceDataType != DeviceDataType.NoChangeControlData )
					{
					// 入力データリスト
					dataSourceDevice.Add( i, DataManager.GetDeviceDataTitle( this._settingType, this._settingIndex, i ) );
					}
				}
			}

			// データ設定
			grdDeviceData.Cols[0].DataType              = typeof( int );
			// One SortedList instance is the map for both device-index columns and for the
			// value-changed grid, so all three offer the same choices.
			grdDeviceData.Cols[0].DataMap               = dataSourceDevice;
			grdDeviceData.Cols[4].DataType        = typeof( int );
			grdDeviceData.Cols[4].DataMap         = dataSourceDevice;

			grdValueChanged.Cols[0].DataType = typeof( int );
			grdValueChanged.Cols[0].DataMap  = dataSourceDevice;
		}

		/// <summary>
		/// 第2オペランドを再描画する
		/// </summary>
		private void RedrawTargetValue()
		{

			// 第2オペランドがデバイスデータの場合
			if ( grdDeviceData[DEVICE_GRID_ROW, 3] != null
			&& ( CompareTargetType )grdDeviceData[DEVICE_GRID_ROW, 3] == CompareTargetType.DeviceData )
			{
				// 第2オペランドのデバイス比較欄表示
				grdDeviceData.Cols[4].Visible = true;
				grdDeviceData.Cols[5].Visible    = true;

				// Device target: columns 4 and 5 show the second device and its button, and both
				// constant columns are hidden.
				grdDeviceData.Cols[6].Visible           = false;
				grdDeviceData.Cols[7].Visible               = false;
			}
			// 第2オペランドが定数の場合
			else
			{
				// 1オペランドのデバイス名取得
				// ビットデバイスが入力された場合はビット確定状態
				// それ以外が入力された場合は文字列定数
				bool deviceCheck    = false;
				// For any other target (Constant, None or empty), the constant kind follows the
				// first operand: a bit device gets column 6, and any other device, or no usable
				// device, gets column 7.
				if ( grdDeviceData[DEVICE_GRID_ROW, 0] != null
				&& ( int )grdDeviceData[DEVICE_GRID_ROW, 0] != -1
				&& ( int )grdDeviceData[DEVICE_GRID_ROW, 0] != Int32.MaxValue )
				{
					// 印加データ設定を取得する
					DataManager dataManager = DataManager.GetInstance();
					DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray( this._settingType, this._settingIndex );
					// Column 0 holds the array position used as the map key, so it indexes the
					// device array directly.
					DeviceData deviceData = deviceDataArray[( int )grdDeviceData[DEVICE_GRID_ROW, 0]];

					// ビット型チェック
					if ( DataManager.GetDeviceType( deviceData.StrDeviceStart ) == DeviceType.Bit )
					{
						// Only the start device decides: a first operand whose start device
						// DataManager classifies as Bit shows column 6 and hides column 7.
						deviceCheck = true;
					}
				}

				// 第1オペランドがビットデバイスの場合
				if ( deviceCheck )
				{
					// 第2オペランドのデバイス比較欄非表示
					grdDeviceData.Cols[4].Visible        = false;
					grdDeviceData.Cols[5].Visible           = false;
	
					grdDeviceData.Cols[6].Visible           = true;
					grdDeviceData.Cols[7].Visible               = false;
				}
				// 第1オペランドがビットデバイスではない場合
				else
				{
					// 第2オペランドのデバイス比較欄非表示
					grdDeviceData.Cols[4].Visible = false;
					grdDeviceData.Cols[5].Visible    = false;
	
					grdDeviceData.Cols[6].Visible           = false;
					grdDeviceData.Cols[7].Visible               = true;
				}
			}
		}

		#region グリッドイベント処理
		/// <summary>
		/// グリッドでセルが変更された後に発生するイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発信元</param>
		/// <param name="e">イベント引数</param>
		private void grdDeviceData_CellChanged( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
		{
			// 信号入力の処理
			if ( e.Col == 0
			|| e.Col == 3 )
			{
				// 第2オペランドを再描画する
				RedrawTargetValue();
			}
		}

		/// <summary>
		/// デバイスデータグリッドのセルボタンクリック時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発信元</param>
		/// <param name="e">イベント引数</param>
		private void grdDeviceData_CellButtonClick( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
		{
			// 比較デバイスが選択された場合
			if ( e.Col == 1 )
			{
				// Column 1's button opens DeviceDataForm for the first-operand device; the cell
				// value is cast to int and used as the device index.
				if ( ( int )grdDeviceData[DEVICE_GRID_ROW, 0] == ( int )-1 ) // 空欄なら何もしない
				{
					return;
				}

				// デバイスフォームを作成
				using ( DeviceDataForm deviceDataForm = new DeviceDataForm() )
				{
					// 表示データのインデックス
					int deviceDataIndex = ( int )grdDeviceData[DEVICE_GRID_ROW, 0];
					// [新規追加]を選んだ場合
					if ( ( int )grdDeviceData[DEVICE_GRID_ROW, 0] == Int32.MaxValue )
					{
						// 状態保持用信号を比較デバイスに設定でき、入力信号とAnyWireの場合、エラーとする
						if ( this._settingType != SettingType.Report )
						{
							// For non-Report settings, adding a device is refused when DataManager
							// reports continuous device data, before any index is requested.
							if ( DataManager.GetDeviceDataContinuous( this._settingType, this._settingIndex ) )
							{
								// エラーメッセージ表示
								CtrlError ctrlError = new ConditionDeviceError( CLASS_CODE, 0, this._settingType );
								ctrlError.ShowMessageBox();
								return;
							}
						}

						// 未追加分のインデックスを取得
						AppCheckResult appCheckResult = DataManager.CheckAddDeviceDataCount( this._settingType, this._settingIndex, out deviceDataIndex );
						// CheckAddDeviceDataCount supplies the index for the new device through
						// its out parameter, replacing the Int32.MaxValue selection; an error
						// result stops before the dialog opens.
						if ( appCheckResult.IsError )
						{
							// エラーメッセージ表示
							appCheckResult.ShowMessageBox( CLASS_CODE, 0 );
							return;
						}
					}

					// デバイスフォームの初期設定
					deviceDataForm.SettingType          = this._settingType;
					deviceDataForm.SettingIndex         = this._settingIndex;
					deviceDataForm.DeviceDataIndex      = deviceDataIndex;
					// Tells DeviceDataForm which condition is asking: always Trigger, plus this
					// form's complex type, event-condition index and condition index.
					deviceDataForm.DeviceConditionInfo  = new DeviceConditionInfo()
						{
							DeviceConditionType  = DeviceConditionType.Trigger,
							ComplexType          = this._complexType,
							IEventConditionIndex = this._eventConditionIndex,
							IConditionIndex      = this._conditionIndex,
						};

					// On OK the list is rebuilt before the cell is set, so the new or edited index
					// is already a key in the column's map; RedrawTargetValue then picks column 6
					// or 7 for that device's type.
					if ( deviceDataForm.ShowDialog() == DialogResult.OK )
					{
						// リスト再描画
						RedrawComboList();
						// 選択したデバイスデータの表示
						grdDeviceData[DEVICE_GRID_ROW, 0] = deviceDataIndex;

						// ビット確定状態の追加処理
						RedrawTargetValue();
					}
				}
			}

			// 比較対象のデバイスが選択された場合
			if ( e.Col == 5 )
			{
				// 第2オペランドがデバイスデータ以外の場合何もしない
				if ( ( CompareTargetType )grdDeviceData[DEVICE_GRID_ROW, 3] != CompareTargetType.DeviceData )
				{
					// Column 5 acts only when the target type is DeviceData, the one case in which
					// RedrawTargetValue shows columns 4 and 5.
					return;
				}
				if ( ( int )grdDeviceData[DEVICE_GRID_ROW, 4] == ( int )-1 ) // 空欄なら何もしない
				{
					return;
				}

				// デバイスフォームを作成
				using ( DeviceDataForm deviceDataForm = new DeviceDataForm() )
				{
					// 表示データのインデックス
					int deviceDataIndex = ( int )grdDeviceData[DEVICE_GRID_ROW, 4];
					// [新規追加]を選んだ場合
					if ( ( int )grdDeviceData[DEVICE_GRID_ROW, 4] == Int32.MaxValue )
					{
						// 状態保持用信号を比較デバイスに設定でき、入力信号とAnyWireの場合、エラーとする
						if ( this._settingType != SettingType.Report )
						{
							if ( DataManager.GetDeviceDataContinuous( this._settingType, this._settingIndex ) )
							{
								// エラーメッセージ表示
								CtrlError ctrlError = new ConditionDeviceError( CLASS_CODE, 0, this._settingType );
								ctrlError.ShowMessageBox();
								return;
							}
						}

						// 未追加分のインデックスを取得
						AppCheckResult appCheckResult = DataManager.CheckAddDeviceDataCount( this._settingType, this._settingIndex, out deviceDataIndex );
						if ( appCheckResult.IsError )
						{
							// エラーメッセージ表示
							appCheckResult.ShowMessageBox( CLASS_CODE, 0 );
							return;
						}
					}

					// デバイスフォームの初期設定
					deviceDataForm.SettingType          = this._settingType;
					deviceDataForm.SettingIndex         = this._settingIndex;
					deviceDataForm.DeviceDataIndex      = deviceDataIndex;
					deviceDataForm.DeviceConditionInfo       = new DeviceConditionInfo()
						{
							DeviceConditionType  = DeviceConditionType.Trigger,
							ComplexType          = this._complexType,
							IEventConditionIndex = this._eventConditionIndex,
							IConditionIndex      = this._conditionIndex,
						};
					// Same flow as column 1 but for column 4; RedrawTargetValue is not needed
					// because its choice depends only on columns 0 and 3.
					if ( deviceDataForm.ShowDialog() == DialogResult.OK )
					{
						// リスト再描画
						RedrawComboList();
						// 選択したデバイスデータの表示
						grdDeviceData[DEVICE_GRID_ROW, 4] = deviceDataIndex;
					}
				}
			}
		}

		/// <summary>
		/// 変化値グリッドのセルボタンクリック時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発信元</param>
		/// <param name="e">イベント引数</param>
		private void grdValueChanged_CellButtonClick( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
		{
			// デバイスが選択された場合
			if ( e.Col == 1 )
			{
				// Same add-or-edit flow as the device grid's column 1, applied to the
				// value-changed grid's device cell.
				if ( ( int )grdValueChanged[VALUECHANGED_GRID_ROW, 0] == ( int )-1 ) // 空欄なら何もしない
				{
					return;
				}

				// デバイスフォームを作成
				using ( DeviceDataForm deviceDataForm = new DeviceDataForm() )
				{
					// 表示データのインデックス
					int deviceDataIndex = ( int )grdValueChanged[VALUECHANGED_GRID_ROW, 0];
					// [新規追加]を選んだ場合
					if ( ( int )grdValueChanged[VALUECHANGED_GRID_ROW, 0] == Int32.MaxValue )
					{
						// 状態保持用信号を比較デバイスに設定でき、入力信号とAnyWireの場合、エラーとする
						if ( this._settingType != SettingType.Report )
						{
							if ( DataManager.GetDeviceDataContinuous( this._settingType, this._settingIndex ) )
							{
								// エラーメッセージ表示
								CtrlError ctrlError = new ConditionDeviceError( CLASS_CODE, 0, this._settingType );
								ctrlError.ShowMessageBox();
								return;
							}
						}

						// 未追加分のインデックスを取得
						AppCheckResult appCheckResult = DataManager.CheckAddDeviceDataCount( this._settingType, this._settingIndex, out deviceDataIndex );
						if ( appCheckResult.IsError )
						{
							// エラーメッセージ表示
							appCheckResult.ShowMessageBox( CLASS_CODE, 0 );
							return;
						}
					}

					// デバイスフォームの初期設定
					deviceDataForm.SettingType          = this._settingType;
					deviceDataForm.SettingIndex         = this._settingIndex;
					deviceDataForm.DeviceDataIndex      = deviceDataIndex;
					deviceDataForm.DeviceConditionInfo  = new DeviceConditionInfo()
						{
							DeviceConditionType  = DeviceConditionType.Trigger,
							ComplexType          = this._complexType,
							IEventConditionIndex = this._eventConditionIndex,
							IConditionIndex      = this._conditionIndex,
						};

					// As in the device grid handlers, the list is rebuilt before the cell is set.
					if ( deviceDataForm.ShowDialog() == DialogResult.OK )
					{
						// リスト再描画
						RedrawComboList();
						// 選択したデバイスデータの表示
						grdValueChanged[VALUECHANGED_GRID_ROW, 0] = deviceDataIndex;
					}
				}
			}
		}
		#endregion // グリッドイベント処理
		/// <summary>
		/// 設定機能情報からトリガ条件保存設定データ取得
		/// </summary>
		/// <returns>トリガ条件保存設定データ</returns>
		private ConditionData GetConditionData()
		{
			// 印加データ設定情報を取得する
			DataManager dataManager = DataManager.GetInstance();

			// トリガ条件データ
			ConditionData retConditionData = null;

			// 複合条件
			ComplexType complexType = this._complexType;

			// Save mode reads the save data's compare array for Logging and Event only; any other
			// setting type leaves the result null for the fallback below.
			if ( this._conditionCountOrderFormType == ConditionCountOrderFormType.Save )
			{
				switch ( this._settingType )
				{
					case SettingType.Logging:
						LoggingSaveData    loggingTriggerSettingData   = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingSaveData;
						if ( loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] == null )
						{
							// A missing compare slot is created on read, inside the change session
							// opened in Load.
							loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] = new TriggerConditionCompareData();
						}
						retConditionData                        = loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex].ConditionData;
						break;
					case SettingType.Event:
						EventSaveData      eventTriggerSettingData     = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventSaveData;
						if ( eventTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] == null )
						{
							eventTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] = new TriggerConditionCompareData();
						}
						retConditionData                        = eventTriggerSettingData.ConditionCompareDataArray[this._conditionIndex].ConditionData;
						break;
				}

				if ( retConditionData == null )
				{
					retConditionData = new ConditionData();
					this.SetConditionData( retConditionData );
				}

				return retConditionData;
			}

			// Non-save mode reads trigger data: Logging and Report handle Compare, Count and
			// Order, while Event handles only Count and Order, taken from the entry chosen by
			// _eventConditionIndex.
			switch ( this._settingType )
			{
				case SettingType.Logging:
					{
						LoggingTriggerData    loggingTriggerSettingData   = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTriggerData;
						if ( complexType == ComplexType.Compare )
						{
							if ( loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] == null )
							{
								loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] = new TriggerConditionCompareData();
							}
							retConditionData                        = loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex].ConditionData;
						}
						else if ( complexType == ComplexType.Count )
						{
							// Count slots are not created here; a null entry is left for the
							// fallback at the end, which stores a new ConditionData through
							// SetConditionData.
							retConditionData                        = loggingTriggerSettingData.ConditionCountDataArray[this._conditionIndex];
						}
						else if ( complexType == ComplexType.Order )
						{
							if ( loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] == null )
							{
								loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] = new ConditionOrderData();

								// 高速システムの場合、デフォルトの60秒を表示する
								if ( DataManager.GetDeviceDataHighSpeed( this._settingType, this._settingIndex ) )
								{
									// A newly created Order slot gets ITimeout 60000 when
									// DataManager reports the setting as high speed; Load then
									// shows this value in txtSecond for indices above 0.
									loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ITimeout = 60000;
								}
							}
							retConditionData                        = loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ConditionData;
						}
						break;
					}
				case SettingType.Event:
					{
						EventConditionData    eventTriggerSettingData     = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex];
						if ( complexType == ComplexType.Count )
						{
							retConditionData                        = eventTriggerSettingData.ConditionCountDataArray[this._conditionIndex];
						}
						else if ( complexType == ComplexType.Order )
						{
							if ( eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] == null )
							{
								eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] = new ConditionOrderData();

								// 高速システムの場合、デフォルトの60秒を表示する
								if ( DataManager.GetDeviceDataHighSpeed( this._settingType, this._settingIndex ) )
								{
									eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ITimeout = 60000;
								}
							}
							retConditionData                        = eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ConditionData;
						}
						break;
					}
				case SettingType.Report:
					{
						ReportTriggerData     reportTriggerSettingData    = dataManager.SettingData.ReportSettingDataArray[this._settingIndex].ReportTriggerData;
						if ( complexType == ComplexType.Compare )
						{
							if ( reportTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] == null )
							{
								reportTriggerSettingData.ConditionCompareDataArray[this._conditionIndex] = new TriggerConditionCompareData();
							}
							retConditionData                        = reportTriggerSettingData.ConditionCompareDataArray[this._conditionIndex].ConditionData;
						}
						else if ( complexType == ComplexType.Count )
						{
							retConditionData                        = reportTriggerSettingData.ConditionCountDataArray[this._conditionIndex];
						}
						else if ( complexType == ComplexType.Order )
						{
							if ( reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] == null )
							{
								reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] = new ConditionOrderData();

								// 高速システムの場合、デフォルトの60秒を表示する
								if ( DataManager.GetDeviceDataHighSpeed( this._settingType, this._settingIndex ) )
								{
									reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ITimeout = 60000;
								}
							}
							retConditionData                        = reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ConditionData;
						}
						break;
					}
			}

			// Fallback: the new ConditionData is passed to SetConditionData so it is stored in the
			// cases that method handles, and later reads then return the same object.
			if ( retConditionData == null )
			{
				retConditionData = new ConditionData();
				this.SetConditionData( retConditionData );
			}

			return retConditionData;
		}

		/// <summary>
		/// 設定機能情報にトリガ条件保存設定データをセット
		/// </summary>
		/// <param name="conditionData">トリガ条件保存設定データ</param>
		private void SetConditionData( ConditionData conditionData )
		{
			DataManager dataManager = DataManager.GetInstance();

			// Save mode writes into the save data's compare slot, which must already exist;
			// GetConditionData creates it when Load reads the condition.
			if ( this._conditionCountOrderFormType == ConditionCountOrderFormType.Save )
			{
				switch ( this._settingType )
				{
					case SettingType.Logging:
						dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingSaveData.ConditionCompareDataArray[this._conditionIndex].ConditionData = conditionData;
						break;
					case SettingType.Event:
						dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventSaveData.ConditionCompareDataArray[this._conditionIndex].ConditionData = conditionData;
						break;
				}
			}
			else
			{
				// 複合条件
				switch ( this._settingType )
				{
					case SettingType.Logging:
					{
						LoggingTriggerData    loggingTriggerSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTriggerData;
						if ( this._complexType == ComplexType.Compare )
						{
							// Compare and Order set the ConditionData property of an existing slot
							// object, while Count replaces the array element itself.
							loggingTriggerSettingData.ConditionCompareDataArray[this._conditionIndex].ConditionData = conditionData;
						}
						else if ( this._complexType == ComplexType.Count )
						{
							loggingTriggerSettingData.ConditionCountDataArray[this._conditionIndex] = conditionData;
						}
						else if ( this._complexType == ComplexType.Order )
						{
							loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ConditionData = conditionData;
						}
						// The trigger data object is written back to its setting entry after the
						// update.
						dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTriggerData = loggingTriggerSettingData;
						break;
					}
					case SettingType.Event:
					{
						EventConditionData    eventTriggerSettingData     = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex];
						if ( this._complexType == ComplexType.Count )
						{
							eventTriggerSettingData.ConditionCountDataArray[this._conditionIndex]       = conditionData;
						}
						else if ( this._complexType == ComplexType.Order )
						{
							eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ConditionData = conditionData;
						}
						// The event-condition entry is written back to its slot after the update.
						dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex] = eventTriggerSettingData;
						break;
					}
					case SettingType.Report:
					{
						ReportTriggerData     reportTriggerSettingData    = dataManager.SettingData.ReportSettingDataArray[this._settingIndex].ReportTriggerData;
						if ( this._complexType == ComplexType.Compare )
						{
							reportTriggerSettingData.ConditionCompareDataArray[this._conditionIndex].ConditionData = conditionData;
						}
						else if ( this._complexType == ComplexType.Count )
						{
							reportTriggerSettingData.ConditionCountDataArray[this._conditionIndex]      = conditionData;
						}
						else if ( this._complexType == ComplexType.Order )
						{
							reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex].ConditionData = conditionData;
						}
						dataManager.SettingData.ReportSettingDataArray[this._settingIndex].ReportTriggerData = reportTriggerSettingData;
						break;
					}
				}
			}
		}

		/// <summary>
		/// 設定機能情報からタイムアウト情報取得
		/// </summary>
		/// <returns>トリガ条件保存設定データ</returns>
		private ConditionOrderData GetConditionOrderData()
		{
			// 印加データ設定情報を取得する
			DataManager dataManager = DataManager.GetInstance();

			// トリガ条件データ
			ConditionOrderData retConditionData = null;

			// 複合条件
			ComplexType complexType = this._complexType;

			// Returns the order entry for Order conditions and null for any other complex type or
			// setting type; both callers check for Order with index above 0 first.
			switch ( this._settingType )
			{
				case SettingType.Logging:
				{
					LoggingTriggerData    loggingTriggerSettingData   = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTriggerData;
					if ( complexType == ComplexType.Order )
					{
						retConditionData                        = loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex];
					}
					break;
				}
				case SettingType.Event:
				{
					EventConditionData    eventTriggerSettingData     = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex];
					if ( complexType == ComplexType.Order )
					{
						retConditionData                        = eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex];
					}
					break;
				}
				case SettingType.Report:
				{
					ReportTriggerData     reportTriggerSettingData    = dataManager.SettingData.ReportSettingDataArray[this._settingIndex].ReportTriggerData;
					if ( complexType == ComplexType.Order )
					{
						retConditionData                        = reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex];
					}
					break;
				}
			}
			return retConditionData;
		}

		/// <summary>
		/// 設定機能情報にタイムアウト情報をセット
		/// </summary>
		/// <param name="conditionOrderData">トリガ条件保存設定データ</param>
		private void SetConditionOrderData( ConditionOrderData conditionOrderData )
		{
			DataManager dataManager = DataManager.GetInstance();

			// 複合条件
			switch ( this._settingType )
			{
				case SettingType.Logging:
				{
					LoggingTriggerData    loggingTriggerSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTriggerData;
					if ( this._complexType == ComplexType.Order )
					{
						// Replaces the whole order entry, timeout and ConditionData together, so
						// the caller passes the object it read back from GetConditionOrderData.
						loggingTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] = conditionOrderData;
					}
					dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTriggerData = loggingTriggerSettingData;
					break;
				}
				case SettingType.Event:
				{
					EventConditionData    eventTriggerSettingData     = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex];
					if ( this._complexType == ComplexType.Order )
					{
						eventTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] = conditionOrderData;
					}
					dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex] = eventTriggerSettingData;
					break;
				}
				case SettingType.Report:
				{
					ReportTriggerData     reportTriggerSettingData    = dataManager.SettingData.ReportSettingDataArray[this._settingIndex].ReportTriggerData;
					if ( this._complexType == ComplexType.Order )
					{
						reportTriggerSettingData.ConditionOrderDataArray[this._conditionIndex] = conditionOrderData;
					}
					// The report trigger data is written back to its setting entry, as the other
					// two branches do.
					dataManager.SettingData.ReportSettingDataArray[this._settingIndex].ReportTriggerData = reportTriggerSettingData;
					break;
				}
			}
		}
		#endregion
	}
}
