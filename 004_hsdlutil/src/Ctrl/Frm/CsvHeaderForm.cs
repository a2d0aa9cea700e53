/*
 * A modal dialog that edits the CSV header settings of one logging or event setting entry: an
 * include-header flag and two header lines. The SettingType and SettingIndex setters pick the
 * entry in the DataManager singleton and must be set before the form loads. Load opens a change
 * session with StartChange and fills the controls from the stored data. Closing with OK writes a
 * new CsvHeaderData back, checks the combined header length and commits. Closing with Cancel asks
 * for confirmation when anything was edited and then rolls back. The resize handler sizes and
 * places the controls by adding the form's growth to the values recorded in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    ///<summary>CSVヘッダ設定画面クラス</summary>
    public class CsvHeaderForm : DialogForm
    {
        /// <summary>
        /// Passed as the code argument to CtrlError and to AppException.ShowMessageBox, so that
        /// error dialogs raised here carry this form's code.
        /// </summary>
        private const ushort CLASS_CODE = 0x300;

        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> csv文字列をヘッダに含めるチェックボックス </summary>
        private CustomCheckBox chkCsvHeader;
        /// <summary> ヘッダ2行目ラベル </summary>
        private Label lblCsvHeaderRow2;
        /// <summary> ヘッダ2行目テキストボックス </summary>
        private CustomCsvHeaderTextBox txtCsvHeaderRow2;
        /// <summary> ヘッダ1行目ラベル </summary>
        private Label lblCsvHeaderRow1;
        /// <summary> ヘッダ1行目テキストボックス </summary>
        private CustomCsvHeaderTextBox txtCsvHeaderRow1;
        /// <summary> 作成完了時に必要な フィールドです。</summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary> 作成完了時に必要な フィールドです。</summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary> フォームに変更があったかどうか </summary>
        private bool isChanged = false;
        /// <summary>設定データ種別</summary>
        private SettingType _settingType;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsvHeaderForm));
            this.chkCsvHeader = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblCsvHeaderRow2 = new System.Windows.Forms.Label();
            this.txtCsvHeaderRow2 = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCsvHeaderTextBox();
            this.lblCsvHeaderRow1 = new System.Windows.Forms.Label();
            this.txtCsvHeaderRow1 = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCsvHeaderTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkCsvHeader
            // 
            resources.ApplyResources(this.chkCsvHeader, "chkCsvHeader");
            this.chkCsvHeader.BoolValue = false;
            this.chkCsvHeader.Name = "chkCsvHeader";
            this.chkCsvHeader.UseVisualStyleBackColor = true;
            this.chkCsvHeader.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCsvHeaderRow2
            // 
            resources.ApplyResources(this.lblCsvHeaderRow2, "lblCsvHeaderRow2");
            this.lblCsvHeaderRow2.Name = "lblCsvHeaderRow2";
            // 
            // txtCsvHeaderRow2
            // 
            resources.ApplyResources(this.txtCsvHeaderRow2, "txtCsvHeaderRow2");
            this.txtCsvHeaderRow2.IsRequired = false;
            this.txtCsvHeaderRow2.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtCsvHeaderRow2.Name = "txtCsvHeaderRow2";
            this.txtCsvHeaderRow2.StringValue = "";
            this.txtCsvHeaderRow2.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCsvHeaderRow1
            // 
            resources.ApplyResources(this.lblCsvHeaderRow1, "lblCsvHeaderRow1");
            this.lblCsvHeaderRow1.Name = "lblCsvHeaderRow1";
            // 
            // txtCsvHeaderRow1
            // 
            resources.ApplyResources(this.txtCsvHeaderRow1, "txtCsvHeaderRow1");
            this.txtCsvHeaderRow1.IsRequired = false;
            this.txtCsvHeaderRow1.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtCsvHeaderRow1.Name = "txtCsvHeaderRow1";
            this.txtCsvHeaderRow1.StringValue = "";
            this.txtCsvHeaderRow1.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // CsvHeaderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkCsvHeader);
            this.Controls.Add(this.lblCsvHeaderRow2);
            this.Controls.Add(this.txtCsvHeaderRow2);
            this.Controls.Add(this.lblCsvHeaderRow1);
            this.Controls.Add(this.txtCsvHeaderRow1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.Name = "CsvHeaderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.CsvHeaderForm_Load);
            this.SizeChanged += new System.EventHandler(this.CsvHeaderForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CsvHeaderForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>ロギング設定データ/イベント設定データ配列要素番号</summary>
        private int _settingIndex = -1;

        /// <summary>サイズ保存用連想配列</summary>
        private SortedDictionary<string, System.Drawing.Size> sizeMap = new SortedDictionary<string, System.Drawing.Size>();

        /// <summary>
        /// Holds the designer positions of both labels and both text boxes, keyed by control Name,
        /// so every resize works from the original layout instead of adding to earlier changes.
        /// </summary>
        private SortedDictionary<string, System.Drawing.Point> locationMap = new SortedDictionary<string, System.Drawing.Point>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CsvHeaderForm()
        {
            // Must run first, because the size and location maps below read the names, sizes and
            // positions that the designer code and resources assign.
            InitializeComponent();

            // These assignments replace the ItemName values set in InitializeComponent.
            this.txtCsvHeaderRow1.ItemName = Resources.CsvHeaderFormTxtCsvHeaderRow1ItemName;
            this.txtCsvHeaderRow2.ItemName = Resources.CsvHeaderFormTxtCsvHeaderRow2ItemName;

            // Each box is limited to 4096 characters on its own; the limit on both headers
            // together is checked separately in CheckConsistency.
            txtCsvHeaderRow1.MaxLength = 4096;
            txtCsvHeaderRow2.MaxLength = 4096;

            // サイズ保存用連想配列に値を追加
            sizeMap.Add(this.Name, this.Size);
            // Keys are control Names, so two controls with the same Name would make
            // SortedDictionary.Add throw.
            sizeMap.Add(this.txtCsvHeaderRow1.Name, this.txtCsvHeaderRow1.Size);
            sizeMap.Add(this.txtCsvHeaderRow2.Name, this.txtCsvHeaderRow2.Size);

            locationMap.Add(this.lblCsvHeaderRow1.Name, this.lblCsvHeaderRow1.Location);
            locationMap.Add(this.lblCsvHeaderRow2.Name, this.lblCsvHeaderRow2.Location);
            locationMap.Add(this.txtCsvHeaderRow1.Name, this.txtCsvHeaderRow1.Location);
            locationMap.Add(this.txtCsvHeaderRow2.Name, this.txtCsvHeaderRow2.Location);
        }

        /// <summary>
        /// CsvHeaderForm Load.
        /// </summary>
        /// <param name="sender">SenderオブジェクトSoruce</param>
        /// <param name="e">EventArgs イベント</param>
        private void CsvHeaderForm_Load(object sender, EventArgs e)
        {
            // StartChange opens the session that the closing handler later ends with Commit or
            // Rollback.
            DataManager dataManager = DataManager.GetInstance();

            dataManager.StartChange();

            CsvHeaderData csvData = GetCsvHeaderData();

            this.chkCsvHeader.BoolValue = csvData.BCsvHeader;
            this.txtCsvHeaderRow1.StringValue = csvData.StrHeader1;
            this.txtCsvHeaderRow2.StringValue = csvData.StrHeader2;

            // Passing null re-evaluates the checkbox, so the text boxes start enabled only when
            // the header option is on.
            RedrawControls(null);

            // Cleared after the controls are filled, because their change events run DataChanged;
            // only edits made after loading should count as changes.
            isChanged = false;
        }

        /// <summary>
        /// フォームのDialogResultの値によって設定の確定または破棄を行う
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">FormClosingEventArgs EventArgsクラスから継承されたクラス</param>
        private void CsvHeaderForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須項目チェック
                if (!CheckRequired())
                {
                    // Cancelling the close keeps the dialog open so the user can correct the
                    // input.
                    e.Cancel = true;
                    return;
                }
                // CSVヘッダ設定取得
                CsvHeaderData csvData = new CsvHeaderData();

                // A new object is filled from the controls and written to the DataManager before
                // CheckConsistency runs, because that check reads the data back from the
                // DataManager and not from the controls.
                csvData.BCsvHeader = this.chkCsvHeader.BoolValue;
                csvData.StrHeader1 = this.txtCsvHeaderRow1.StringValue;
                csvData.StrHeader2 = this.txtCsvHeaderRow2.StringValue;
                
                //画面情報をDMに設定
                SetCsvHeaderData(csvData);

                //整合性チェック
                if (!CheckConsistency())
                {
                    //アラートを表示済み
                    e.Cancel = true;
                    // If the check fails, the data just written stays in the DataManager until a
                    // later Commit or Rollback ends the session.
                    return;
                }
                else
                {
                    // Commitを行う
                    try
                    {
                        DataManager dataManager = DataManager.GetInstance();
                        // Commit ends the session started in Load; if it throws an AppException,
                        // the message is shown and the dialog stays open.
                        dataManager.Commit();
                    }
                    catch (AppException exp)
                    {
                        exp.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Confirmation is asked only when DataChanged has run since loading.
                if (isChanged)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
                    // Any answer other than OK keeps the dialog open with the edits intact.
                    if (ctrlError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // Rollback呼び出し
                DataManager dataManager = DataManager.GetInstance();
                // Rollback discards everything since StartChange, including header data written by
                // an earlier OK attempt that failed its check.
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// 入力情報チェック
        /// </summary>
        /// <returns>入力情報正常:true ,入力情報異常:false</returns>
        private bool CheckRequired()
        {
            // Returns true unconditionally, so the OK path goes straight on to writing and
            // checking the data.
            return true;
        }

        /// <summary>
        /// データ整合性チェック
        /// </summary>
        /// <returns>チェックOK:trueチェックNG:false</returns>
        private bool CheckConsistency()
        {
            // The data checked here is whatever SetCsvHeaderData has just stored for the selected
            // entry.
            CsvHeaderData csvData = GetCsvHeaderData();

            // ヘッダを含む場合
            if (csvData.BCsvHeader)
            {
                // Both lengths come from AppUtil.GetTextBytesLength. For example, 3000 + 1200 =
                // 4200 is over 4096 and is rejected, while a total of exactly 4096 passes.
                int headerLength1 = AppUtil.GetTextBytesLength(csvData.StrHeader1);
                int headerLength2 = AppUtil.GetTextBytesLength(csvData.StrHeader2);

                //CSVのヘッダ設定の合計文字列長が4096文字を超過した場合、
                if ((headerLength1 + headerLength2) > 4096)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.CsvHeaderTextMaxLengthErrorMessage);
                    ctrlError.ShowMessageBox();
                    return false;
                }
            }

            // When the include-header flag is off, the lengths are not checked at all.
            return true;
        }

        /// <summary>
        /// データが変更されたときのイベント
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // The sender is passed on so that only checkbox changes toggle the text boxes; text
            // edits only mark the form as changed.
            RedrawControls(sender);
            isChanged = true;
        }

        /// <summary>
        /// 複数コントロールの状態をまとめて再描画
        /// </summary>
        /// <param name="sender">センダー</param>
        private void RedrawControls(object sender)
        {
            // A null sender means "refresh everything" and is handled by recursing with the
            // checkbox as the sender.
            if (sender == null)
            {
                RedrawControls(this.chkCsvHeader);
            }

            if (sender == this.chkCsvHeader)
            {
                // Unchecking only disables the text boxes; their text is kept and is still saved
                // on OK.
                if (this.chkCsvHeader.Checked)
                {
                    this.txtCsvHeaderRow1.Enabled = true;
                    this.txtCsvHeaderRow2.Enabled = true;
                }
                else
                {
                    this.txtCsvHeaderRow1.Enabled = false;
                    this.txtCsvHeaderRow2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// GUIから値を取得し、CSVヘッダ設定を作成する
        /// </summary>
        /// <returns>CSVヘッダ設定</returns>
        private CsvHeaderData GetCsvHeaderData()
        {
            DataManager dataManager = DataManager.GetInstance();
            CsvHeaderData csvHeaderData = new CsvHeaderData();

            // _settingIndex must point to a valid element of the chosen array before this runs,
            // since its default is -1. For any other setting type, a new CsvHeaderData is
            // returned.
            switch (this._settingType)
            {
                case SettingType.Logging:
                    LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData;
                    // Returns the stored object itself rather than a copy.
                    csvHeaderData = loggingCsvData.CsvHeaderData;
                    break;
                case SettingType.Event:
                    EventCsvData eventCsvData = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventCsvData;
                    csvHeaderData = eventCsvData.CsvHeaderData;
                    break;
            }
            return csvHeaderData;
        }

        /// <summary>
        /// GUIから取得したCSVヘッダ設定をセットする
        /// </summary>
        /// <param name="csvHeaderData">CSVヘッダ設定</param>
        private void SetCsvHeaderData(CsvHeaderData csvHeaderData)
        {
            DataManager dataManager = DataManager.GetInstance();

            // Replaces the CsvHeaderData reference on the selected entry; setting types other than
            // Logging and Event leave the data unchanged.
            switch (this._settingType)
            {
                case SettingType.Logging:
                    LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData;
                    loggingCsvData.CsvHeaderData = csvHeaderData;
                    break;
                case SettingType.Event:
                    EventCsvData eventCsvData = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventCsvData;
                    eventCsvData.CsvHeaderData = csvHeaderData;
                    break;
            }
        }

        /// <summary>フォーム サイズ変更</summary>
        /// <param name="sender">Object:センダー</param>
        /// <param name="e">EventArgs:イベント</param>
        private void CsvHeaderForm_SizeChanged(object sender, EventArgs e)
        {
            // Differences are measured against the form size recorded in the constructor. If the
            // form has grown 40 px taller, each text box gains 20 px in height, and the second
            // label and box move down 20 px.
            int widthDiff = this.Width - sizeMap[this.Name].Width; 
            int heightDiff = this.Height - sizeMap[this.Name].Height;

            // An odd height difference loses a pixel to integer division: 41 gives 20 px to each
            // box.
            this.txtCsvHeaderRow1.Size = new Size(sizeMap[this.txtCsvHeaderRow1.Name].Width + widthDiff, sizeMap[this.txtCsvHeaderRow1.Name].Height + (heightDiff / 2));
            this.txtCsvHeaderRow2.Size = new Size(sizeMap[this.txtCsvHeaderRow2.Name].Width + widthDiff, sizeMap[this.txtCsvHeaderRow2.Name].Height + (heightDiff / 2));

            // The first row keeps its original position, so only the second row shifts downward.
            this.lblCsvHeaderRow1.Location = new Point(locationMap[this.lblCsvHeaderRow1.Name].X, locationMap[this.lblCsvHeaderRow1.Name].Y);
            this.lblCsvHeaderRow2.Location = new Point(locationMap[this.lblCsvHeaderRow2.Name].X, locationMap[this.lblCsvHeaderRow2.Name].Y + (heightDiff / 2));
            this.txtCsvHeaderRow1.Location = new Point(locationMap[this.txtCsvHeaderRow1.Name].X, locationMap[this.txtCsvHeaderRow1.Name].Y);
            this.txtCsvHeaderRow2.Location = new Point(locationMap[this.txtCsvHeaderRow2.Name].X, locationMap[this.txtCsvHeaderRow2.Name].Y + (heightDiff / 2));
        }

        /// <summary>設定データ種別</summary>
        public SettingType SettingType
        {
            // Both setters are write-only and must be called before the form is shown, because
            // Load reads them at once.
            set { this._settingType = value; }
        }

        /// <summary>ロギング・イベント設定データ配列要素番号</summary>
        public int SettingIndex
        {
            set { this._settingIndex = value; }
        }
    }
}
