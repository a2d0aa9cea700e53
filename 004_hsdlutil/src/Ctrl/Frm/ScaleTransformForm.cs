/*
 * Shows a modal dialog for editing one scale conversion, made of two operator and value pairs, in
 * a single-row grid. The caller sets ScaleTransform and ScaleTransformName before showing the
 * form; Load copies them into the grid and clears the change flag. Grid edits set isChanged, and
 * choosing no operator clears the value beside it. When closing with OK, the grid is read back
 * into a new ScaleTransform, which the caller reads afterwards, and the close is cancelled if
 * required-input, divide-by-zero or consistency checks fail. Cancelling after edits asks for
 * confirmation first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;


namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// Scale conversion setting form class
	/// </summary>
	public class ScaleTransformForm : DialogForm
    {
        #region Constants
        /// <summary>
        /// Passed as the class code to every error and message box this form raises.
        /// </summary>
        private const UInt16 CLASS_CODE = 776;
        /// <summary>
        /// The grid has two rows (row 0 is the header), so row 1 is the only data row and the one
        /// every read and write addresses.
        /// </summary>
        private const Int32 DATA_GRID_ROW = 1;
        /// <summary>
        /// Column layout of the data row: name, then the first operator with its value, then the
        /// second operator with its value.
        /// </summary>
        private const Int32 DATA_GRID_NAME_COL = 0;
        private const Int32 DATA_GRID_OPERATOR1_COL = 1;
        private const Int32 DATA_GRID_VALUE1_COL = 2;
        private const Int32 DATA_GRID_OPERATOR2_COL = 3;
        private const Int32 DATA_GRID_VALUE2_COL = 4;
        #endregion

        #region #Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private CustomFlexGrid grdScaleTransform;
        /// <summary>
        /// Set by grid edits and cleared at the end of Load; it decides whether Cancel asks for
        /// confirmation.
        /// </summary>
        private bool isChanged;
        /// <summary>
        /// Held until Load, which writes it into the name cell only when it is non-empty.
        /// </summary>
        private string _scaleTransformName;
        #endregion

        #region #Properties
        /// <summary>
        /// Scale conversion
        /// </summary>
        public ScaleTransform ScaleTransform { get; set; }

        /// <summary>
        /// Scale conversion name
        /// </summary>
        public string ScaleTransformName
        {
            // There is no getter; the name is only shown in the grid and never read back when
            // closing.
            set
            {
                _scaleTransformName = value;
            }

        }
        #endregion

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which also owns the grid, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Screen layout
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleTransformForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdScaleTransform = new CustomFlexGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdScaleTransform)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grdScaleTransform
            // 
            this.grdScaleTransform.AllowDragging = AllowDraggingEnum.None;
            this.grdScaleTransform.AllowMerging = AllowMergingEnum.Custom;
            this.grdScaleTransform.AllowSorting = AllowSortingEnum.None;
            resources.ApplyResources(this.grdScaleTransform, "grdScaleTransform");
            this.grdScaleTransform.ExtendLastCol = true;
            this.grdScaleTransform.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdScaleTransform.Name = "grdScaleTransform";
            this.grdScaleTransform.Rows.Count = 2;
            this.grdScaleTransform.Rows.DefaultSize = 16;
            this.grdScaleTransform.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdScaleTransform.SelectedCols = ((List<int>)(resources.GetObject("grdScaleTransform.SelectedCols")));
            this.grdScaleTransform.SelectedRows = ((List<int>)(resources.GetObject("grdScaleTransform.SelectedRows")));
            this.grdScaleTransform.SelectionMode = SelectionModeEnum.Cell;
            this.grdScaleTransform.StyleInfo = resources.GetString("grdScaleTransform.StyleInfo");
            this.grdScaleTransform.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdScaleTransform.CellChanged += new RowColEventHandler(this.grdScaleTransform_CellChanged);
            // 
            // ScaleTransformForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdScaleTransform);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScaleTransformForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ScaleTransformForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScaleConvertSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdScaleTransform)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Form
        /// <summary>
        /// Constructor
        /// </summary>
        public ScaleTransformForm()
        {
            // Layout must exist before the column editors and data maps below can be attached to
            // the grid.
            InitializeComponent();

            #region Design the screen
            //Set the grid item name.
            grdScaleTransform.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ScaleTransformFormGrdScaleTransformItemName;

            //OperatorType1 combo set
            SortedList<sbyte, string> operatorType1List = new SortedList<sbyte, string>();
            // Maps stored sbyte operator codes to display text; None shows as an empty entry, so a
            // cell holding None looks blank.
            operatorType1List.Add((sbyte)OperatorType.None, string.Empty);
            operatorType1List.Add((sbyte)OperatorType.Multiplication, Resources.OperatorTypeMultiplicationText);
            operatorType1List.Add((sbyte)OperatorType.Division, Resources.OperatorTypeDivisionText);

            // Setting the data type and an empty combo list lets the DataMap drive the drop-down,
            // so the cell keeps the sbyte code while showing the text.
            grdScaleTransform.Cols[DATA_GRID_OPERATOR1_COL].DataType = typeof(sbyte);
            grdScaleTransform.Cols[DATA_GRID_OPERATOR1_COL].ComboList = string.Empty;
            grdScaleTransform.Cols[DATA_GRID_OPERATOR1_COL].DataMap = operatorType1List;

            //OperatorType2 combo set
            SortedList<sbyte, string> operatorType2List = new SortedList<sbyte, string>();
            // The second operator offers only addition and subtraction, while the first offers
            // only multiplication and division.
            operatorType2List.Add((sbyte)OperatorType.None, string.Empty);
            operatorType2List.Add((sbyte)OperatorType.Plus, Resources.OperatorTypePlusText);
            operatorType2List.Add((sbyte)OperatorType.Minus, Resources.OperatorTypeMinusText);

            grdScaleTransform.Cols[DATA_GRID_OPERATOR2_COL].DataType = typeof(sbyte);
            grdScaleTransform.Cols[DATA_GRID_OPERATOR2_COL].ComboList = string.Empty;
            grdScaleTransform.Cols[DATA_GRID_OPERATOR2_COL].DataMap = operatorType2List;

            //Fraction1 edit set
            CustomTextBox Value1TextBox = new CustomScaleTransformValueTextBox();
            // Value text is limited to 10 characters; the input rules themselves come from
            // CustomScaleTransformValueTextBox.
            Value1TextBox.MaxLength = 10;
            grdScaleTransform.Cols[DATA_GRID_VALUE1_COL].Editor = Value1TextBox;

            //Fraction2 edit set
            CustomTextBox Value2TextBox = new CustomScaleTransformValueTextBox();
            Value2TextBox.MaxLength = 10;
            grdScaleTransform.Cols[DATA_GRID_VALUE2_COL].Editor = Value2TextBox;

            #endregion
        }

        /// <summary>
        /// Load process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScaleTransformForm_Load(object sender, EventArgs e)
        {	//Set the grid	
            // An empty or null name leaves the name cell as it is.
            if (!string.IsNullOrEmpty(_scaleTransformName))
            {
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_NAME_COL] = _scaleTransformName;
            }
            // A caller that set no ScaleTransform gets a fresh default object, so the reads below
            // do not hit null.
            if (ScaleTransform == null)
            {
                ScaleTransform = new ScaleTransform();
            }

            // A value is formatted into the grid only when its operator is set; otherwise the
            // operator cell gets None and the value cell is emptied.
            if (ScaleTransform.Operator1 != OperatorType.None)
            {
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR1_COL] = ScaleTransform.Operator1;
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE1_COL] = DataManager.GetScaleTransformValueText(ScaleTransform.LValue1);
            }
            else
            {
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR1_COL] = OperatorType.None;
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE1_COL] = null;
            }

            if (ScaleTransform.Operator2 != OperatorType.None)
            {
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR2_COL] = ScaleTransform.Operator2;
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE2_COL] = DataManager.GetScaleTransformValueText(ScaleTransform.LValue2);
            }
            else
            {
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR2_COL] = OperatorType.None;
                grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE2_COL] = null;
            }

            // Flag is cleared last so the cell writes made while loading do not count as user
            // edits when Cancel is pressed.
            this.RedrawControls(null);
            this.isChanged = false;
        }

        /// <summary>
        /// FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScaleConvertSetting_FormClosing(object sender, FormClosingEventArgs e)
        {	// Do not handle if edit box is active in datagrid
            // While a cell editor is open, closing is refused whatever button was used, so an
            // uncommitted edit is neither lost nor read half-done.
            if (grdScaleTransform.Editor != null)
            {
                e.Cancel = true;
                return;
            }

            //Form terminating process
            if (((Form)sender).DialogResult == System.Windows.Forms.DialogResult.OK)
            {	// Check if edit box is active in datagrid
                if (grdScaleTransform.Editor != null)
                {
                    grdScaleTransform.Focus();
                    e.Cancel = true;
                    return;
                }

                // Any AppException from the checks or value conversion is shown and keeps the
                // dialog open.
                try
                {
                    // required items check
                    if (!CheckRequired())
                    {
                        e.Cancel = true;
                        return;
                    }

                    // ScaleTransform is replaced before the zero check, so if a later check
                    // cancels the close, the property already holds the new, rejected values.
                    this.ScaleTransform = new ScaleTransform();
                    ScaleTransform lastScaleTransform = new ScaleTransform();

                    // A pair is copied only when both its operator and value cells are non-null;
                    // otherwise that pair keeps the new object's defaults.
                    if (grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR1_COL] != null && grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE1_COL] != null)
                    {
                        this.ScaleTransform.Operator1 = (OperatorType)grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR1_COL];
                        // Prefixing string.Empty turns the cell object into text before
                        // DataManager parses it into the stored numeric value.
                        this.ScaleTransform.LValue1 = DataManager.GetScaleTransformValue(string.Empty + grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE1_COL]);
                    }
                    if (grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR2_COL] != null && grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE2_COL] != null)
                    {
                        this.ScaleTransform.Operator2 = (OperatorType)grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR2_COL];
                        this.ScaleTransform.LValue2 = DataManager.GetScaleTransformValue(string.Empty + grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE2_COL]);
                    }

                    //Zero check divide by 0
                    if (ScaleTransform.Operator1 == OperatorType.Division || ScaleTransform.Operator1 == OperatorType.Remainder)
                    {
                        // Example: first operator set to division with a value that parses to 0
                        // gives an error and the dialog stays open; multiplication by 0 passes.
                        // Only the first pair is checked, since the second pair offers only
                        // addition and subtraction.
                        if (ScaleTransform.LValue1 == 0)
                        {	// Target data is divide by 0 error
                            CtrlError errorCtrl = new CtrlError(GuiIconIdType.Error, CLASS_CODE, (UInt16)0
                                , Resources.ScaleTransformValueCheckZeroDivisionError);
                            errorCtrl.ShowMessageBox();
                            e.Cancel = true;
                            return;
                        }
                    }

                    //Consistency check
                    if (!CheckConsistency())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch (AppException ex)
                {	//Error processing when an error occurs
                    ex.ShowMessageBox(CLASS_CODE, (UInt16)0);
                    e.Cancel = true;
                }
            }
            else if (((Form)sender).DialogResult == System.Windows.Forms.DialogResult.Cancel && this.isChanged)
            {	//Process when press Cancel button and changed datagridview data
                // Pressing OK in the confirmation lets the close go ahead and drops the edits; any
                // other answer keeps the dialog open.
                CtrlError errorCtrl = new CtrlError(GuiIconIdType.Question, CLASS_CODE, (UInt16)0
                                , Resources.DialogCancelConfirmMessage);
                if (errorCtrl.ShowMessageBox() != System.Windows.Forms.DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion

        #region Operator
        #region Check
        /// <summary>
        /// required items check * error
        /// </summary>
        /// <returns>true:Normal end/false:Abnormal end</returns>
        private bool CheckRequired()
        {
            // Errors from all four checks are gathered first and then shown together in one
            // message box.
            List<AppError> errorList = new List<AppError>();
            //Select data
            OperatorType selectOperatorType1;
            object selectValue1;
            OperatorType selectOperatorType2;
            object selectValue2;


            // When the grid is disabled nothing is checked, the list stays empty and the method
            // returns true.
            if (grdScaleTransform.Enabled)
            {   //screen disable null

                selectOperatorType1 = (OperatorType)grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR1_COL];
                selectValue1 = grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE1_COL];
                selectOperatorType2 = (OperatorType)grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR2_COL];
                selectValue2 = grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE2_COL];

                //operatorType1 drop-down required check
                if (selectOperatorType1 == OperatorType.None && selectValue1 != null && !string.IsNullOrEmpty((string)selectValue1))
                {
                    string itemName = string.Format("{0}[{1}]", grdScaleTransform.ItemName, Resources.ScaleTransformGridOperatorType1Text);

                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, (UInt16)0, itemName));
                }

                //value1 input required check
                if (selectOperatorType1 != OperatorType.None)
                {
                    // An operator with no value is an input error, for example multiplication with
                    // an empty value cell.
                    if (selectValue1 == null || string.IsNullOrEmpty((string)selectValue1))
                    {
                        string itemName = string.Format("{0}[{1}]", grdScaleTransform.ItemName, Resources.ScaleTransformGridValue1Text);

                        errorList.Add(new DataRequiredError(CLASS_CODE, (UInt16)0, itemName));
                    }
                }

                //operatorType2 drop-down required check
                if (selectOperatorType2 == OperatorType.None && selectValue2 != null && !string.IsNullOrEmpty((string)selectValue2))
                {
                    string itemName = string.Format("{0}[{1}]", grdScaleTransform.ItemName, Resources.ScaleTransformGridOperatorType2Text);

                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, (UInt16)0, itemName));
                }

                //value2 input required check
                if (selectOperatorType2 != OperatorType.None)
                {
                    if (selectValue2 == null || string.IsNullOrEmpty((string)selectValue2))
                    {
                        string itemName = string.Format("{0}[{1}]", grdScaleTransform.ItemName, Resources.ScaleTransformGridValue2Text);

                        errorList.Add(new DataRequiredError(CLASS_CODE, (UInt16)0, itemName));
                    }
                }

            }
            AppCheckResult checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, (UInt16)0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// consistency check
        /// </summary>
        /// <returns>true:OK,No check/false:NG</returns>
        private bool CheckConsistency()
        {
            // Returns true whatever the grid holds, so this step never stops the dialog from
            // closing.
            return true;
        }



        #endregion Check

        #region Event
        /// <summary>
        /// Cell items change process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdScaleTransform_CellChanged(object sender, RowColEventArgs e)
        {

            //row !=0
            if (e.Row != DATA_GRID_ROW)
            {
                // Changes outside the data row, such as the header, do not mark the form as
                // changed.
                return;
            }

            //Flag set
            this.isChanged = true;

            //When the operator1 changes to none, clear the value1
            if (e.Col == DATA_GRID_OPERATOR1_COL)
            {
                // Choosing None blanks the matching value, so CheckRequired later sees neither an
                // orphan value nor a missing one for that pair.
                OperatorType selectOperatorType1 = (OperatorType)grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR1_COL];
                if (selectOperatorType1 == OperatorType.None)
                {
                    grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE1_COL] = null;
                }
            }

            //When the operator2 changes to none, clear the value2
            if (e.Col == DATA_GRID_OPERATOR2_COL)
            {
                OperatorType selectOperatorType2 = (OperatorType)grdScaleTransform[DATA_GRID_ROW, DATA_GRID_OPERATOR2_COL];
                if (selectOperatorType2 == OperatorType.None)
                {
                    grdScaleTransform[DATA_GRID_ROW, DATA_GRID_VALUE2_COL] = null;
                }
            }
        }

        /// <summary>
        /// Data change process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Raised by the grid's ChangeEdit event; it calls RedrawControls with the grid as
            // sender and marks the data as changed.
            this.RedrawControls(sender);
            this.isChanged = true;
        }

        /// <summary>
        /// Screen update processing
        /// </summary>
        /// <param name="sender">target item</param>
        private void RedrawControls(object sender)
        {
            
        }
        #endregion
        #endregion #Operator
    }
}
