/*
 * Backs a dialog for editing one event condition, which is either simple (a single device value
 * compared against observed and restored values) or complex (compare, count or order rules kept in
 * three grids). The constructor prepares the controls: item names, length limits, grid headers and
 * editors, cell styles and the lookup lists behind the combo boxes. When the form loads, it opens
 * an undo change on the DataManager singleton and reads the condition through
 * GetEventConditionData. It then looks up the linked device record, selected by _settingType and
 * _settingIndex, and copies every value into the controls. After the display mode is redrawn, it
 * clears the change flag, marks the form as loaded, and saves the starting complex, data-type and
 * device-start values in the backup fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using SystemBrushes = System.Drawing.SystemBrushes;
using SystemColors = System.Drawing.SystemColors;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// イベント条件設定ダイアログの実装
    /// </summary>
    public partial class EventConditionForm : DialogForm
    {
        private const ushort CLASS_CODE = 777;
        private SettingType _settingType;
        /// <summary>
        /// The fields ending in Bk hold values saved at the end of Load, so later code can compare
        /// the current input against the state the dialog opened with.
        /// </summary>
        private DeviceType deviceTypeBk;
        private bool complexBk;
        private ComplexType complexTypeBk;
        private DataType dataTypeBk;
        private bool isLoaded;
        private bool isScaleTransformBk;
        /// <summary>
        /// Each of the three complex grids gets its own Enabled/Disabled style pair, created once
        /// in the constructor and kept in these fields.
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cellStyleCompareEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleCompareDisabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleCountEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleCountDisabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleOrderEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleOrderDisabled;
        /// <summary>
        /// Declared here but neither read nor assigned in the constructor or in Load.
        /// </summary>
        private LabelRelationType labelRelationType;
        // components: declared in the Designer piece (hsdlutil/EventConditionForm.Designer.cs)
        private Button btnOk;
        private Button btnCancel;
        private GroupBox grpSimple;
        private GroupBox grpValue;
        private CustomCharTextBox txtRestoredValue;
        private CustomCharTextBox txtObservedValue;
        private Label lblValue;
        private CustomCheckBox chkRestore;
        private Label lblRestoredValue;
        private Label lblObservedValue;
        private GroupBox grpDevice;
        private CustomCharTextBox txtNo;
        private Label lblSizeRange;
        private CustomComboBox cmbDataType;
        private CustomComboBox cmbAccessCpu;
        private CustomIntegerTextBox txtSize;
        private CustomDeviceDataTextBox txtDeviceStart;
        private Button btnAccessCpu;
        private CustomCharTextBox txtDeviceEnd;
        private Button btnOutputType;
        private CustomCharTextBox txtOutputType;
        private ScaleTransformControl ctrlScaleTransform;
        private Label lblDevice;
        private Label lblNo;
        private Label lblDeviceStart;
        private Label lblDeviceEnd;
        private Label lblAccessCpu;
        private Label lblDataType;
        private Label lblOutputType;
        private Label lblScaleTransform;
        private Label lblSize;
        private GroupBox grpCondition;
        private CustomRadioButton rdoCompareConditionTypeLessThan;
        private CustomRadioButton rdoCompareConditionTypeLessThanOrEqual;
        private CustomRadioButton rdoCompareConditionTypeGreaterThan;
        private CustomRadioButton rdoCompareConditionTypeGreaterThanOrEqual;
        private CustomRadioButton rdoCompareConditionTypeEqual;
        private CustomRadioButton rdoCompareConditionTypeNotEqual;
        private Label lblEventCondition;
        private GroupBox grpDeviceData;
        private Label lblDeviceData;
        private CustomCheckBox chkDeviceData;
        private GroupBox grpComment;
        private Label lblComment;
        private Label lblRestoreComment;
        private Label lblOccurComment;
        private GroupBox grpGroup;
        private Label lblEvent;
        private Label lblEventName;
        private CustomTextBox txtEventName;
        private CustomTextBox txtRestoreComment;
        private CustomTextBox txtOccurComment;
        private CustomRadioButton rdoCompareConditionTypeValueChanged;
        private GroupBox grpComplex;
        private Label lblTriggerTypeOrder;
        private Label lblTriggerTypeCount;
        private CustomRadioButton rdoComplexTypeCount;
        private CustomRadioButton rdoComplexTypeOrder;
        private GroupBox grpComplexCondition;
        private CustomFlexGrid grdComplexCount;
        private Button btnEdit;
        private Button btnDown;
        private Button btnUp;
        private Button btnDelete;
        private CustomFlexGrid grdComplexOrder;
        private CustomFlexGrid grdComplexCompare;
        private GroupBox grpComplexCount;
        private Label lblCount;
        private CustomComboBox cmbCountConditionType;
        private CustomIntegerTextBox txtCount;
        private Label lblConditionType;
        private Label lblCountTypeEndCondition;
        private Label lblCountTypeCountOver;
        private CustomRadioButton rdoCountTypeEndCondition;
        private CustomRadioButton rdoCountTypeCountOver;
        private GroupBox grpComplexOrder;
        private Label lblTimeout;
        private CustomCheckBox chkTimeout;
        private Label lblOrderTypeDifferentOrder;
        private Label lblOrderTypeComplete;
        private CustomRadioButton rdoOrderTypeDifferentOrder;
        private CustomRadioButton rdoOrderTypeComplete;
        private GroupBox grpComplexCompare;
        private Label lblCombinationTypeAnd;
        private Label lblCombinationTypeOr;
        private CustomRadioButton rdoCombinationTypeAnd;
        private CustomRadioButton rdoCombinationTypeOr;
        private Label lblComplexTypeCompare;
        private CustomRadioButton rdoComplexTypeCompare;
        private CustomComboBox cmbObservedBitValueType;
        private CustomCharTextBox lblCountConditionType;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextMenuCopySetting;
        private ToolStripMenuItem contextMenuPasteSetting;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem contextMenuDelete;
        private Label lblRestore;
        private Label lblDeviceHead;
        private CustomRadioButton rdoEventTypeComplex;
        private CustomRadioButton rdoEventTypeSimple;
        private Button btnRelease;
        private Button btnImport;
        private PictureBox picLabel;
        private CustomTextBox txtDeviceName;
        private Label lblDeviceName;
        /// <summary>
        /// Stays -1 until it is set. Load passes it, with _settingType, to DataManager to fetch the
        /// device data array, the device number text and the file type data.
        /// </summary>
        private int _settingIndex = -1;
        private int _eventConditionIndex = -1;
        /// <summary>
        /// Starts as an empty instance and is replaced in Load by the linked device record's
        /// OutputTypeData when the simple condition points at a device.
        /// </summary>
        private OutputTypeData outputTypeData = new OutputTypeData();
        /// <summary>
        /// Defaults to DataType.Int. This field is not touched by the constructor or by Load.
        /// </summary>
        private DataType wordDataTypeBk = DataType.Int;
        /// <summary>
        /// Starts empty and is overwritten at the end of Load with the device start text shown in
        /// the dialog.
        /// </summary>
        private string deviceStartBk = string.Empty;

        public EventConditionForm()
        {
            // Must run first, because every statement below uses controls that the designer code
            // creates.
            InitializeComponent();

            // ItemName is set on each input control from a localized resource string. The grids
            // and the read-only count-condition box get one as well.
            txtNo.ItemName = Resources.EventConditionFormTxtNoItemName;
            cmbDataType.ItemName = Resources.EventConditionFormCmbDataTypeItemName;
            cmbAccessCpu.ItemName = Resources.EventConditionFormCmbAccessCpuItemName;
            txtSize.ItemName = Resources.EventConditionFormTxtSizeItemName;
            txtDeviceStart.ItemName = Resources.EventConditionFormTxtDeviceStartItemName;
            txtDeviceEnd.ItemName = Resources.EventConditionFormTxtDeviceEndItemName;
            txtOutputType.ItemName = Resources.EventConditionFormTxtOutputTypeItemName;
            ctrlScaleTransform.ItemName = Resources.EventConditionFormCtrlScaleTransformItemName;
            cmbObservedBitValueType.ItemName = Resources.EventConditionFormCmbObservedBitValueTypeItemName;
            txtRestoredValue.ItemName = Resources.EventConditionFormTxtRestoredValueItemName;
            txtObservedValue.ItemName = Resources.EventConditionFormTxtObservedValueItemName;
            txtRestoreComment.ItemName = Resources.EventConditionFormTxtRestoreCommentItemName;
            txtOccurComment.ItemName = Resources.EventConditionFormTxtOccurCommentItemName;
            txtEventName.ItemName = Resources.EventConditionFormTxtEventNameItemName;
            grdComplexOrder.ItemName = Resources.EventConditionFormGrdComplexOrderItemName;
            grdComplexCount.ItemName = Resources.EventConditionFormGrdComplexCountItemName;
            grdComplexCompare.ItemName = Resources.EventConditionFormGrdComplexCompareItemName;
            txtCount.ItemName = Resources.EventConditionFormTxtCountItemName;
            cmbCountConditionType.ItemName = Resources.EventConditionFormCmbCountConditionTypeItemName;
            lblCountConditionType.ItemName = Resources.EventConditionFormLblCountConditionTypeItemName;
            // This box only displays a fixed resource text; it is not bound to any value of the
            // event condition data.
            lblCountConditionType.StringValue = Resources.CountConditionTypeText;
            txtDeviceName.ItemName = Resources.EventConditionFormTxtDeviceNameItemName;

            // Building the dialog clears the application-wide copy buffer on the AppManager
            // singleton, and the toolbar is redrawn right after so that it reflects the cleared
            // value.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // Styles.Add registers a named style in the grid's own style collection. Because each
            // grid has a separate collection, the same names "Enabled" and "Disabled" can be used
            // for all three grids.
            cellStyleCompareEnabled = grdComplexCompare.Styles.Add("Enabled");
            cellStyleCompareEnabled.BackColor = System.Drawing.Color.AliceBlue;
            cellStyleCountEnabled = grdComplexCount.Styles.Add("Enabled");
            cellStyleCountEnabled.BackColor = System.Drawing.Color.AliceBlue;
            cellStyleOrderEnabled = grdComplexOrder.Styles.Add("Enabled");
            cellStyleOrderEnabled.BackColor = System.Drawing.Color.AliceBlue;

            // The disabled styles use LightGray, which keeps them visually distinct from the
            // AliceBlue enabled styles above.
            cellStyleCompareDisabled = grdComplexCompare.Styles.Add("Disabled");
            cellStyleCompareDisabled.BackColor = System.Drawing.Color.LightGray;
            cellStyleCountDisabled = grdComplexCount.Styles.Add("Disabled");
            cellStyleCountDisabled.BackColor = System.Drawing.Color.LightGray;
            cellStyleOrderDisabled = grdComplexOrder.Styles.Add("Disabled");
            cellStyleOrderDisabled.BackColor = System.Drawing.Color.LightGray;

            // The event name, the two comments and the device name accept up to 32 characters. The
            // device start, observed value and restored value accept up to 16.
            txtEventName.MaxLength = 32;
            txtOccurComment.MaxLength = 32;
            txtRestoreComment.MaxLength = 32;
            txtDeviceStart.MaxLength = 16;
            txtObservedValue.MaxLength = 16;
            txtRestoredValue.MaxLength = 16;
            txtDeviceName.MaxLength = 32;

            // C1FlexGrid indexers take the row first, so these calls fill column 0 of rows 1 to 3
            // with labels for start, end and count.
            grdComplexCount[1, 0] = Resources.ComplexCountGridStartText;
            grdComplexCount[2, 0] = Resources.ComplexCountGridEndText;
            grdComplexCount[3, 0] = Resources.ComplexCountGridCountText;

            // In the same way, rows 1 to 4 of the order grid get their labels in column 0.
            grdComplexOrder[1, 0] = Resources.ComplexOrderGridStartText;
            grdComplexOrder[2, 0] = Resources.ComplexOrderGridFirstText;
            grdComplexOrder[3, 0] = Resources.ComplexOrderGridSecondText;
            grdComplexOrder[4, 0] = Resources.ComplexOrderGridThirdText;

            // This editor limits column 3 of the order grid to whole numbers from 1 to 32767.
            // MaxLength 5 is exactly the number of digits in 32767.
            var txtOrderDeviceData = new CustomIntegerTextBox();
            txtOrderDeviceData.Max = 32767;
            txtOrderDeviceData.Min = 1;
            txtOrderDeviceData.MaxLength = 5;

            grdComplexOrder.Cols[3].Editor = txtOrderDeviceData;

            // Column 4 of the order grid gets a separate editor type. Its input is also capped at
            // five characters.
            var txtTimeoutData = new CustomNormalLoggingTextBox();
            txtTimeoutData.MaxLength = 5;
            grdComplexOrder.Cols[4].Editor = txtTimeoutData;

            #region データ型のコンボボックス
            // データ型
            SortedList<int, string> dic = new SortedList<int, string>();
            // SortedList orders its items by key, so the combo lists the data types in the order
            // of their enum values, not in the order of these Add calls. Add throws if two enum
            // members share the same numeric value. DataType.None is shown as an empty entry.
            dic.Add((int)DataType.None, string.Empty);
            dic.Add((int)DataType.Bit, Resources.DataTypeBitText);
            dic.Add((int)DataType.Int, Resources.DataTypeIntText);
            dic.Add((int)DataType.DInt, Resources.DataTypeDIntText);
            dic.Add((int)DataType.Word, Resources.DataTypeWordText);
            dic.Add((int)DataType.DWord, Resources.DataTypeDWordText);
            dic.Add((int)DataType.Real, Resources.DataTypeRealText);
            dic.Add((int)DataType.DReal, Resources.DataTypeDRealText);
            dic.Add((int)DataType.Bcd16, Resources.DataTypeBcd16Text);
            dic.Add((int)DataType.Bcd32, Resources.DataTypeBcd32Text);
            dic.Add((int)DataType.String, Resources.DataTypeStringText);
            dic.Add((int)DataType.Binary, Resources.DataTypeBinaryText);
            cmbDataType.DataMap = dic;
            // This selects key 0 before any data is loaded. If Load finds no linked device, the
            // combo keeps this value, and that is what dataTypeBk records.
            cmbDataType.IntValue = 0;
            #endregion

            #region 比較条件のコンボボックス
            // 比較条件判定種別
            SortedList<int, string> compareConditionTypeDic = new SortedList<int, string>();
            // This list covers None through LessThan but has no ValueChanged entry. ValueChanged
            // is offered only as a radio button for the simple condition.
            compareConditionTypeDic.Add((int)CompareConditionType.None, Resources.CompareConditionTypeNoneText);
            compareConditionTypeDic.Add((int)CompareConditionType.Equal, Resources.CompareConditionTypeEqualText);
            compareConditionTypeDic.Add((int)CompareConditionType.NotEqual, Resources.CompareConditionTypeNotEqualText);
            compareConditionTypeDic.Add((int)CompareConditionType.GreaterThanOrEqual, Resources.CompareConditionTypeGreaterThanOrEqualText);
            compareConditionTypeDic.Add((int)CompareConditionType.GreaterThan, Resources.CompareConditionTypeGreaterThanText);
            compareConditionTypeDic.Add((int)CompareConditionType.LessThanOrEqual, Resources.CompareConditionTypeLessThanOrEqualText);
            compareConditionTypeDic.Add((int)CompareConditionType.LessThan, Resources.CompareConditionTypeLessThanText);
            cmbCountConditionType.DataMap = compareConditionTypeDic;
            // Like the data type combo, this list starts at key 0. Load later overwrites it with
            // the stored count condition type.
            cmbCountConditionType.IntValue = 0;
            #endregion

            #region ビット値判定種別のコンボボックス
            // ビット値判定種別
            SortedList<int, string> bitValueTypeDic = new SortedList<int, string>();
            // The bit value list has only three keys: None, On and Off. Load selects one of them
            // by casting BitObservedValueType to int.
            bitValueTypeDic.Add((int)BitValueType.None, Resources.BitValueTypeNoneText);
            bitValueTypeDic.Add((int)BitValueType.On, Resources.BitValueTypeOnText);
            bitValueTypeDic.Add((int)BitValueType.Off, Resources.BitValueTypeOffText);
            cmbObservedBitValueType.DataMap = bitValueTypeDic;
            cmbObservedBitValueType.IntValue = 0;
            #endregion
        }



        private bool isChanged;
        /// <summary>
        /// All controls are filled in a fixed order: undo scope, combo lists, condition fields,
        /// device fields, radio groups, mode redraw, and finally the change flag and the backups.
        /// </summary>
        private void EventConditionForm_Load(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            // アンドゥ制御処理開始
            dataManager.StartChange();

            // The combo lists are refreshed before any IntValue is assigned from the loaded data.
            RedrawComboList();

            // Every value shown in the dialog comes from this one EventConditionData instance.
            EventConditionData data = GetEventConditionData();

            txtEventName.StringValue = data.StrEventName;
            txtOccurComment.StringValue = data.StrOccurrenceComment;
            txtRestoreComment.StringValue = data.StrRestorationComment;

            chkDeviceData.BoolValue = data.BOutput;

            // シンプル・コンプレックス
            rdoEventTypeSimple.BoolValue = !data.BComplex;
            // The two event-type radios are set to opposite values, so exactly one of them is
            // checked.
            rdoEventTypeComplex.BoolValue = data.BComplex;

            // An index other than -1 is used directly as an index into this array, so it must be
            // within the array's bounds.
            DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);

            //デバイスデータ
            int iDeviceDataIndex = data.SimpleConditionData.IDeviceDataIndex;
            // -1 means the simple condition has no linked device. In that case only the access CPU
            // and size are filled, using the defaults of a new DeviceData. The number, name,
            // device start, data type, scale and output type keep their constructor state.
            if (iDeviceDataIndex == -1)
            {
                // シンプル条件に未設定の場合、アクセスCPUに新規データ時の初期値を表示する
                DeviceData wkData = new DeviceData();
                cmbAccessCpu.IntValue = wkData.IAccessCpuIndex;
                txtSize.IntValue = wkData.ISize;
            }
            else
            {
                // The number text comes from DataManager and not from the record, because it
                // depends on the setting type and index as well as on the device position.
                txtNo.Text = DataManager.GetDeviceDataNoText(_settingType, _settingIndex, iDeviceDataIndex);
                txtDeviceName.StringValue = deviceDataArray[iDeviceDataIndex].StrDataName;
                txtDeviceStart.StringValue = deviceDataArray[iDeviceDataIndex].StrDeviceStart;
                cmbAccessCpu.IntValue = deviceDataArray[iDeviceDataIndex].IAccessCpuIndex;
                cmbDataType.IntValue = (int)deviceDataArray[iDeviceDataIndex].DataType;
                txtSize.IntValue = deviceDataArray[iDeviceDataIndex].ISize;
                ctrlScaleTransform.StrScaleTransform = deviceDataArray[iDeviceDataIndex].StrScaleTransform;
                // The output type field must be assigned here, before the next line builds the
                // display text from it.
                outputTypeData = deviceDataArray[iDeviceDataIndex].OutputTypeData;
                FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                // The shown text combines the device's data type, its output type settings and the
                // file type data of the current setting. For example, a Real device gets text that
                // depends on both the output type data and the file type data.
                txtOutputType.Text = DataManager.GetOutputTypeData(deviceDataArray[iDeviceDataIndex].DataType, outputTypeData, fileTypeData);
                // Redraws the device-related display from the linked record after all its values
                // have been copied into the controls.
                RedrawDeviceData(deviceDataArray[iDeviceDataIndex]);
            }


            // Each radio is checked only when the stored type matches it. If the type is
            // CompareConditionType.None, no comparison radio is checked at all.
            rdoCompareConditionTypeEqual.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.Equal;
            rdoCompareConditionTypeNotEqual.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.NotEqual;
            rdoCompareConditionTypeGreaterThanOrEqual.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.GreaterThanOrEqual;
            rdoCompareConditionTypeGreaterThan.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.GreaterThan;
            rdoCompareConditionTypeLessThanOrEqual.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.LessThanOrEqual;
            rdoCompareConditionTypeLessThan.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.LessThan;
            rdoCompareConditionTypeValueChanged.BoolValue = data.SimpleConditionData.CompareConditionType == CompareConditionType.ValueChanged;

            txtObservedValue.StringValue = data.SimpleConditionData.StrObservedValue;

            // The enum is cast to int to pick the matching key in the bit value list built in the
            // constructor.
            cmbObservedBitValueType.IntValue = (int)data.SimpleConditionData.BitObservedValueType;

            chkRestore.BoolValue = data.SimpleConditionData.BRestore;
            txtRestoredValue.StringValue = data.SimpleConditionData.StrRestoredValue;

            #region コンプレックス条件判定
            // The complex-type radios follow the same rule: a value that matches none of Compare,
            // Count or Order leaves all three unchecked.
            rdoComplexTypeCompare.BoolValue = data.ComplexType == ComplexType.Compare;
            rdoComplexTypeCount.BoolValue = data.ComplexType == ComplexType.Count;
            rdoComplexTypeOrder.BoolValue = data.ComplexType == ComplexType.Order;
            #endregion

            #region 比較条件画面
            // Only And and Or have radios, so any other CombinationType value leaves both
            // unchecked.
            rdoCombinationTypeAnd.BoolValue = data.CombinationType == CombinationType.And;
            rdoCombinationTypeOr.BoolValue = data.CombinationType == CombinationType.Or;
            #endregion

            #region カウント条件画面

            rdoCountTypeEndCondition.BoolValue = data.CountType == CountType.EndCondition;
            rdoCountTypeCountOver.BoolValue = data.CountType == CountType.CountOver;

            // The stored enum is cast to int, which selects the matching entry in the count
            // condition list.
            cmbCountConditionType.IntValue = (int)data.CountConditionType;
            txtCount.IntValue = data.ICount;
            #endregion

            #region オーダー条件画面

            rdoOrderTypeDifferentOrder.BoolValue = data.OrderType == OrderType.DifferentOrder;
            rdoOrderTypeComplete.BoolValue = data.OrderType == OrderType.Complete;
            // The timeout flag is loaded independently of which order type is selected.
            chkTimeout.BoolValue = data.BTimeout;
            #endregion

            //表示モード切替
            RedrawControls(null);

            // Reset only after every control has been filled, so the dialog begins in the
            // unchanged state even if setting the controls above marked it as changed.
            isChanged = false;
            isLoaded = true;



            // These snapshots are taken last. dataTypeBk and deviceStartBk are read back from the
            // controls, so with no linked device they hold the combo's initial key 0 and the empty
            // start text.
            complexBk = data.BComplex;
            complexTypeBk = data.ComplexType;
            dataTypeBk = (DataType)cmbDataType.IntValue;
            deviceStartBk = txtDeviceStart.StringValue;
        }
    }
}
