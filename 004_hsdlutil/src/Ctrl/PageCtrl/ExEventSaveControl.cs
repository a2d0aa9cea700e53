/*
 * Edits the save-file options of one extended-event entry, the one chosen by
 * _settingControl.SettingIndex, inside the shared DataManager singleton. EnterPage opens a change,
 * copies the stored EventSaveData into the controls and lays them out through RedrawControls and
 * RedrawGrid. LeavePage rebuilds the record from the controls, keeps the condition fields already
 * stored, checks it and commits. In between, DataChanged and the edit, delete, transfer and
 * file-name buttons read and write that same stored record directly, so checkbox flags and
 * condition data change in the DataManager before the page is left. The modal dialogs receive
 * SettingType and SettingIndex, and the page redraws from the stored data when a dialog returns
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl {
    public partial class ExEventSaveControl : PageControl {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 1291;

        /// <summary>
        /// 1行表示のグリッド用の行位置
        /// </summary>
        private const int SIMPLE_GRID_ROW = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExEventSaveControl() {
            // Builds the designer controls first, which also wires DataChanged and the button
            // handlers; the ItemName assignments below then overwrite the text the designer gave
            // each input.
            InitializeComponent();

            txtFtp.ItemName = Resources.ExEventSaveControlTxtFtpItemName;
            // The grid's ItemName is later passed into the DataRequiredError that CheckConsistency
            // raises when no condition is set.
            grdCondition.ItemName = Resources.ExEventSaveControlGrdConditionItemName;
            txtFileSize.ItemName = Resources.ExEventSaveControlTxtFileSizeItemName;
            txtLineSize.ItemName = Resources.ExEventSaveControlTxtLineSizeItemName;
            txtFileCount.ItemName = Resources.ExEventSaveControlTxtFileCountItemName;
            txtSaveFileNameExample.ItemName = Resources.ExEventSaveControlTxtSaveFileExampleItemName;
            txtFileName.ItemName = Resources.ExEventSaveControlTxtFileNameItemName;

            // ファイル名（ユーザ設定部）の最大文字数を設定
            txtFileName.MaxLength = 32;
        }
        /// <summary>
        /// ページに入ったときの処理
        /// </summary>
        public override void EnterPage() {
            base.EnterPage();

            // データ取得
            DataManager data = DataManager.GetInstance();
            // LeavePage later calls data.Commit(), and only after the consistency check has
            // passed.
            data.StartChange();

            // Each access on this page indexes ExEventSettingDataArray with SettingIndex, so an
            // index outside the array throws on the first such access.
            int settingIndex = this._settingControl.SettingIndex;
            EventSaveData eventSaveData = data.SettingData.
                                ExEventSettingDataArray[settingIndex].
                                EventSettingData.
                                EventSaveData;

            // 格納したデータより画面の初期値を設定
            txtFileName.StringValue = eventSaveData.StrFileName;

            // If setting a box changes its state, CheckedChanged runs DataChanged and
            // RedrawControls for that box. RedrawControls writes only that box's flag back to the
            // stored record, so boxes not yet set here cannot overwrite their own stored flags.
            chkFileChangeTypeLine.BoolValue = eventSaveData.BFileChangeLine;
            chkFileChangeTypeFileSize.BoolValue = eventSaveData.BFileChangeFileSize;
            chkFileChangeTypeCondition.BoolValue = eventSaveData.BFileChangeCondition;

            // The designer gives these boxes ranges of 100 to 100000, 10 to 16384 and 1 to 65535,
            // in that order. RedrawControls hides txtLineSize and txtFileSize again when their
            // checkbox is off.
            txtLineSize.IntValue = eventSaveData.ILineSize;
            txtFileSize.IntValue = eventSaveData.IFileSize;
            txtFileCount.IntValue = eventSaveData.IFileCount;

            // Each radio button is set from an equality test. A FileExcessType other than
            // Overwrite or Stop therefore leaves both unchecked, and LeavePage then keeps whatever
            // a fresh EventSaveData holds.
            rdoFileExcessTypeOverwrite.BoolValue
                = (eventSaveData.FileExcessType == FileExcessType.Overwrite);
            rdoFileExcessTypeStop.BoolValue
                = (eventSaveData.FileExcessType == FileExcessType.Stop);

            // コントロールを再表示
            RedrawControls(null);

            // グリッドを再表示する
            RedrawGrid();

            // チェックボックスへの反映時に ChangeFlag が ON となるが、読み込みの場合はOFFに戻す
            _isChanged = false;
        }

        /// <summary>
        /// ページを離れるときの処理
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck) {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 必須チェック（キャンセルするかどうかはipCanceledの設定による）
            if (isRequiredCheck && !CheckRequired()) {
                // Cancels before anything is written, so the stored record is left untouched.
                isCanceled = true;
                return;
            }

            // データ取得
            DataManager data = DataManager.GetInstance();

            // EventSaveDataの変更部分の取得
            EventSaveData eventSaveData = new EventSaveData();

            // 条件格納用のデータ退避
            eventSaveData.SaveFileNameData = data.
                SettingData.
                ExEventSettingDataArray[this._settingControl.SettingIndex].
                EventSettingData.
                EventSaveData.
                SaveFileNameData;

            // 変更する値を取得
            eventSaveData.StrFileName = txtFileName.StringValue;

            eventSaveData.BFileChangeLine = chkFileChangeTypeLine.BoolValue;
            eventSaveData.BFileChangeFileSize = chkFileChangeTypeFileSize.BoolValue;
            eventSaveData.BFileChangeCondition = chkFileChangeTypeCondition.BoolValue;

            // These values are read even when a box is hidden because its checkbox is off, so the
            // last number entered survives in the record.
            eventSaveData.ILineSize = txtLineSize.IntValue;
            eventSaveData.IFileSize = txtFileSize.IntValue;
            eventSaveData.IFileCount = txtFileCount.IntValue;

            // ラジオボタンから対象のデータを処理する
            if (rdoFileExcessTypeOverwrite.BoolValue) {
                // Overwrite is tested first and Stop second, so Stop would win if both were set.
                // With neither set, the field keeps the value the EventSaveData constructor gave
                // it.
                eventSaveData.FileExcessType = FileExcessType.Overwrite;
            }
            if (rdoFileExcessTypeStop.BoolValue) {
                eventSaveData.FileExcessType = FileExcessType.Stop;
            }

            // 変更する値を以下にコピーする
            int settingIndex = this._settingControl.SettingIndex;

            // シンプル条件設定の退避
            eventSaveData.SimpleConditionData = data.
                                    SettingData.
                                    ExEventSettingDataArray[settingIndex].
                                    EventSettingData.
                                    EventSaveData.
                                    SimpleConditionData;

            // The condition fields (simple condition, BComplex, CombinationType and the condition
            // array) are changed only through SaveConditionCompareForm and btnDelete_Click, so
            // they are carried over from the stored record unchanged.
            eventSaveData.BComplex = data.
                                SettingData.
                                ExEventSettingDataArray[settingIndex].
                                EventSettingData.
                                EventSaveData.
                                BComplex;
            eventSaveData.CombinationType = data.
                                    SettingData.
                                    ExEventSettingDataArray[settingIndex].
                                    EventSettingData.
                                    EventSaveData.
                                    CombinationType;

            // 複合条件情報をクローンから設定
            eventSaveData.ConditionCompareDataArray = data.
                                    SettingData.
                                    ExEventSettingDataArray[settingIndex].
                                    EventSettingData.
                                    EventSaveData.
                                    ConditionCompareDataArray;

            // データマネージャに退避したデータを設定
            data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData = eventSaveData;

            // 整合性チェック（キャンセルするかどうかはipCanceledの設定による）
            if (!CheckConsistency()) {
                // The new record was stored before this check, so on failure it stays in the
                // DataManager; only OptimizeDeviceData and Commit are skipped.
                isCanceled = true;
                return;
            }

            // ファイル転送用のデータを最適化
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // コミット（例外が出たら捕捉して通知ダイアログを表示し、キャンセルする）
            try {
                // Runs after OptimizeDeviceData has run for this entry. Only AppException is
                // caught, so any other exception reaches the caller.
                data.Commit();
            }
            catch (AppException e) {
                // Shows the error under this class's code. The record placed in the DataManager
                // above is not restored here.
                e.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>エラーが無ければtrue</returns>
        bool CheckRequired() {
            // Always returns true, so LeavePage never cancels at its required check.
            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>エラーが無ければtrue</returns>
        bool CheckConsistency() {

            // Errors are gathered in errList and handed to AppCheckResult together, so one message
            // box reports every failure found rather than only the first.
            AppCheckResult appCheckResult;
            List<AppError> errList = new List<AppError>();
            DataManager data = DataManager.GetInstance();

            // 設定インデックス
            int settingIndex = this._settingControl.SettingIndex;

            // 保存ファイル変更条件が全てOFFならエラー
            if (this.chkFileChangeTypeLine.Checked == false
                && this.chkFileChangeTypeFileSize.Checked == false
                && this.chkFileChangeTypeCondition.Checked ==false) {
                    // Example: with the line, size and condition boxes all off, this adds exactly
                    // one error; any one box on passes this test.
                    errList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, Properties.Resources.SaveFileChangeTypeItemName));
            }

            // 以下条件次第ではグリッド自体が複合条件設定とセット
            if (this.grdCondition.Enabled) {
                // シンプルな条件が設定されているか
                TriggerConditionCompareData simpleConditionData = data.
                                                                SettingData.
                                                                ExEventSettingDataArray[settingIndex].
                                                                EventSettingData.
                                                                EventSaveData.
                                                                SimpleConditionData;

                // FileChangeTypeをONにしていて単純設定条件が設定されていない時エラー
                if (this.chkFileChangeTypeCondition.Checked == true && simpleConditionData == null) {
                    // grdCondition.Enabled follows the condition checkbox through RedrawControls,
                    // so this check runs only when that box is on. A null simple condition is then
                    // accepted only if BComplex is true.
                    bool isComplex = data.
                        SettingData.
                        ExEventSettingDataArray[settingIndex].
                        EventSettingData.
                        EventSaveData.
                        BComplex;
                    if (isComplex == false) {
                        // Example: box on, SimpleConditionData null and BComplex false adds this
                        // error under the grid's ItemName; with BComplex true, no error is added.
                        errList.Add(new DataRequiredError(CLASS_CODE, 0, this.grdCondition.ItemName));
                    }
                }
            }

            // チェック結果の収集とメッセージ捕捉
            appCheckResult = new AppCheckResult(errList);
            if (appCheckResult.IsError) {
                // Shows the gathered errors; LeavePage then sets isCanceled.
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 変更時処理
        /// （呼出し元で変更を監視する必要のないコントロールについては、ここで全てまとめて処理する）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        void DataChanged(object sender, EventArgs e) {
            // Shared handler for the three checkboxes, both radio buttons and the file name, line
            // size, file size and count boxes. For senders that RedrawControls has no branch for,
            // the only effect is that the stored record is written back.
            RedrawControls(sender);
            // The flag is set after the redraw, so changes caused by EnterPage's own assignments
            // also set it until EnterPage clears it at the end.
            _isChanged = true;
        }
        /// <summary>
        /// シンプル条件グリッドを再表示する
        /// </summary>
        private void RedrawGrid() {
            // データ取得
            DataManager data = DataManager.GetInstance();

            // 設定インデックス
            int settingIndex = this._settingControl.SettingIndex;

            // RedrawGrid reads the stored record, not the checkboxes, so it shows whatever is in
            // the DataManager at the moment it is called.
            EventSaveData eventSaveData = data.
                                SettingData.
                                ExEventSettingDataArray[settingIndex].
                                EventSettingData.
                                EventSaveData;

            TriggerConditionCompareData simpleConditionData = data.
                                SettingData.
                                ExEventSettingDataArray[settingIndex].
                                EventSettingData.
                                EventSaveData.
                                SimpleConditionData;


            // Row 1 is the only row below row 0, because the designer sets Rows.Count to 2. Column
            // 0 gets the compare-type text and column 1 the summary, both built by DataManager
            // from the simple condition and BComplex; the summary also uses CombinationType and
            // the setting.
            this.grdCondition.SetValue(
                SIMPLE_GRID_ROW,
                0,
                DataManager.GetSaveConditionCompareType(simpleConditionData
                                                        , eventSaveData.BComplex)
            );

            this.grdCondition.SetValue(
                SIMPLE_GRID_ROW,
                1,
                DataManager.GetSaveConditionCompareSummary(
                    simpleConditionData,
                    this._settingControl.SettingType,
                    this._settingControl.SettingIndex,
                    eventSaveData.BComplex,
                    eventSaveData.CombinationType)
            );

            // The Delete button depends on the same condition data the grid shows, so it is
            // updated here whenever the grid is.
            this.RedrawButtons();
        }
       

        /// <summary>
        /// ボタンの再表示する（シンプルな条件設定が無い時には削除ボタンを無効化）
        /// </summary>
        private void RedrawButtons() {
            // Example: box on, no simple condition and BComplex false gives false, and Delete is
            // disabled. Setting BComplex true enables it. With the box off, Delete is always
            // disabled.
            DataManager data = DataManager.GetInstance();

            // 設定インデックス
            int settingIndex = this._settingControl.SettingIndex;

            // シンプル条件設定が設定されているか
            TriggerConditionCompareData simpleConditionData =
                data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.SimpleConditionData;

            // 複合条件が設定されているか
            bool isComplex =
                data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.BComplex;

            // ファイル変更条件の「条件成立」にチェックが入っていないか、シンプル設定、複合設定が無い場合は削除不可
            this.btnDelete.Enabled = (this.chkFileChangeTypeCondition.Checked && (simpleConditionData != null || isComplex == true));
        }

        

        /// <summary>
        /// コントロールを再表示する
        /// </summary>
        /// <param name="sender">送信元</param>
        private void RedrawControls(object sender) {

            // senderがnull（初期表示）ならすべてのコントロールを再表示
            if (sender == null) {
                // With a null sender, this recurses once for each checkbox and once for the file
                // name, so every dependent control is laid out. The outer call then matches none
                // of the branches below and only writes the record back.
                this.RedrawControls(this.chkFileChangeTypeLine);
                this.RedrawControls(this.chkFileChangeTypeFileSize);
                this.RedrawControls(this.chkFileChangeTypeCondition);

                this.RedrawControls(this.txtFileName);
            }

            // ①ファイル変更条件 行
            if (sender == this.chkFileChangeTypeLine) {
                // Checked shows the editable box. Unchecked swaps in the read-only box filled with
                // DataManager's line default, so the default is shown in place of the stored
                // value.
                if(this.chkFileChangeTypeLine.Checked) {
                    this.txtLineSize.Visible = true;
                    this.txtLineSizeDefault.Visible = false;
                }
                else {
                    this.txtLineSize.Visible = false;
                    int lineSizeCode = DataManager.GetFileChangeLineDefault();
                    this.txtLineSizeDefault.IntValue = lineSizeCode;
                    this.txtLineSizeDefault.Visible = true;
                }
            }

            // ①ファイル変更条件 ファイル容量超過
            if (sender == this.chkFileChangeTypeFileSize) {

                if(this.chkFileChangeTypeFileSize.Checked) {
                    this.txtFileSize.Visible = true;
                    this.txtFileSizeDefault.Visible = false;
                }
                else {
                    this.txtFileSize.Visible = false;
                    // ファイル送信設定取得のデータを取得
                    DataManager transferDataManager = DataManager.GetInstance();
                    int transferSettingIndex = this._settingControl.SettingIndex;
                    // The size default depends on the transfer settings:
                    // GetFileChangeFileSizeDefault receives the BMailSend flag. This is why
                    // btnTransfer_Click reruns this branch after its dialog.
                    EventTransferData transferData = transferDataManager.SettingData.
                                                ExEventSettingDataArray[transferSettingIndex].
                                                EventSettingData.
                                                EventTransferData;

                    int codeValue =
                        DataManager.GetFileChangeFileSizeDefault(
                                transferData.BMailSend);
                    this.txtFileSizeDefault.IntValue = codeValue;
                    this.txtFileSizeDefault.Visible = true;
                }
            }

            // ①ファイル変更条件 条件成立
            if (sender == this.chkFileChangeTypeCondition) {
                // Turning the condition on enables the grid and the Edit button and refreshes the
                // grid. CheckConsistency relies on grdCondition.Enabled matching this box.
                if (this.chkFileChangeTypeCondition.Checked) {
                    this.grdCondition.Enabled = true;
                    this.btnEdit.Enabled = true;
                    // グリッドを再表示する
                    this.RedrawGrid();
                } else {
                    this.grdCondition.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                // Updates Delete in both cases; with the box off, Delete ends up disabled.
                this.RedrawButtons();
            }

            // ファイル名
            if (sender == this.txtFileName) {
                // Only a file-name change rebuilds the labels here; the dialog buttons call
                // RedrawLabels directly.
                this.RedrawLabels(sender);
            }

            // チェックボックスの場合はデータに反映
            // 入力欄は入力を許さないか数値しか入力できないので処理しない
            int settingIndex = this._settingControl.SettingIndex;
            DataManager data = DataManager.GetInstance();

            // From here on, a sender that is one of the three checkboxes has its flag copied into
            // the stored record at once, before LeavePage runs. Any other sender changes no field.
            EventSaveData eventSaveData =
                data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData;

            // 保存ファイル変更条件
            if (sender == this.chkFileChangeTypeLine) { 
                eventSaveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue; 
            }
            if (sender == this.chkFileChangeTypeFileSize) {
                eventSaveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue; 
            }
            if (sender == this.chkFileChangeTypeCondition) {
                eventSaveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue; 
            }

            // Puts the record back into the same array slot it was read from.
            data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData = eventSaveData;
            
        }

        /// <summary>
        /// ラベルを再表示する
        /// </summary>
        /// <param name="sender">送信元</param>
        private void RedrawLabels(object sender)
        {

            // ファイル名（ユーザ設定部）
            if (sender == this.txtFileName) {
                // Uses Text, where the calls below use StringValue. UseMnemonic is off on this
                // label in the designer, so an ampersand in the name is shown as typed.
                this.lblFileNameFooter.Text = string.Format(Resources.SaveFileNameFooterCsvFormat, this.txtFileName.Text);
            }

            // ファイル名（フォーマット部）
            this.txtSaveFileNameFormat.Text = DataManager.GetSaveFileNameFormatText(
                this._settingControl.SettingType, 
                this._settingControl.SettingIndex,
                this.txtFileName.StringValue
            );

            // ファイル名（例）
            this.txtSaveFileNameExample.Text = DataManager.GetSaveFileNameExampleText(
                this._settingControl.SettingType, 
                this._settingControl.SettingIndex,
                this.txtFileName.StringValue
            );

            // FTP送信先
            DataManager data = DataManager.GetInstance();
            // The FTP summary is refreshed for every sender, which is what btnTransfer_Click
            // relies on after its dialog returns.
            int settingIndex = this._settingControl.SettingIndex;
            EventTransferData transferData =
                                data.SettingData.ExEventSettingDataArray[settingIndex].
                                EventSettingData.
                                EventTransferData;
            this.txtFtp.Text = transferData.StrFtpSummary;
        }
        /// <summary>
        /// [条件成立]横の編集ボタンを押したときの処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnEdit_Click(object sender, EventArgs e) {
            // シンプル条件設定画面からグリッドを持ってきた処理を実施して結果に応じて再描画
            DataManager data = DataManager.GetInstance();

            // 変更する値を以下にコピーする
            int settingIndex = this._settingControl.SettingIndex;

            // Copies the current checkbox flags into the stored record before the dialog opens, so
            // the record matches the screen while the dialog is open. These writes remain even if
            // the dialog is cancelled.
            EventSaveData eventSaveData = data.SettingData.
                                ExEventSettingDataArray[settingIndex].
                                EventSettingData.
                                EventSaveData;

            // 変更する値を取得
            eventSaveData.BFileChangeLine = this.chkFileChangeTypeLine.BoolValue;
            eventSaveData.BFileChangeFileSize = this.chkFileChangeTypeFileSize.BoolValue;
            eventSaveData.BFileChangeCondition = this.chkFileChangeTypeCondition.BoolValue;
            // The form is disposed when the using block ends, whatever result ShowDialog returned.
            using(SaveConditionCompareForm form = new SaveConditionCompareForm()) {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;
                // 編集画面を表示
                if (form.ShowDialog() == DialogResult.OK) {
                    // Only OK marks the page changed and redraws the grid; on cancel the grid
                    // stays as it was.
                    _isChanged = true;
                    this.RedrawGrid();
                }
            }
        }
        /// <summary>
        /// 条件成立削除ボタンクリック時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnDelete_Click(object sender, EventArgs e) {

            // クリアして良いか問いかけ
            CtrlError error = new CtrlError(GuiIconIdType.Question,
                                            ExEventSaveControl.CLASS_CODE,
                                            0,
                                            Resources.DeleteConfirmMessage);

            // Any result other than OK leaves all condition data untouched.
            DialogResult result = error.ShowMessageBox();

            if (result != DialogResult.OK) {
                return;
            }
            // シンプル設定、複合設定を表示しないようにする
            // 単純化のため、シンプル設定との組み合わせが無いことを明示するために両方にnullを設定する
            DataManager data = DataManager.GetInstance();

            int settingIndex = this._settingControl.SettingIndex;
            // Clears the simple condition directly in the stored record, before LeavePage and
            // without a commit.
            data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.SimpleConditionData = null;

            // EventSaveDataの変更部分の取得
            EventSaveData eventSaveData = new EventSaveData();

            // A fresh EventSaveData supplies the reset values for BComplex, CombinationType and
            // the condition array, so they match a newly created record.
            data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.BComplex = eventSaveData.BComplex;
            data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.CombinationType = eventSaveData.CombinationType;
            data.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.ConditionCompareDataArray = eventSaveData.ConditionCompareDataArray;

            _isChanged = true;

            // ファイル転送用のデータを最適化
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            // RedrawGrid then reruns RedrawButtons, so the Delete button is checked against the
            // reset data.
            this.RedrawGrid();
        }

        /// <summary>
        /// [送信]ボタンを押下したときの処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnTransfer_Click(object sender, EventArgs e) {
            // The typed file name is written into the stored record below before TransferForm
            // opens, even though LeavePage has not run yet. That write remains even if the dialog
            // is cancelled.
            DataManager data = DataManager.GetInstance();

            // ファイル名を取得した状態で進む
            EventSaveData eventSaveData = data.
                SettingData.
                ExEventSettingDataArray[this._settingControl.SettingIndex].
                EventSettingData.
                EventSaveData;

            // 現在操作途中の画面を格納したデータで上書き（格納先は保存用の函数を流用する等は致し方なし）
            eventSaveData.StrFileName = this.txtFileName.StringValue;

            // FTP送信処理ダイアログを表示
            using(TransferForm form = new TransferForm()) {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;

                // 編集画面を表示
                if (form.ShowDialog() == DialogResult.OK) {
                    // After OK, the labels are rebuilt and the file-size branch of RedrawControls
                    // reruns, because its default reads BMailSend from the transfer record. The
                    // footer label is not rebuilt, since the sender here is the button.
                    this._isChanged = true;
                    this.RedrawLabels(sender);
                    this.RedrawControls(this.chkFileChangeTypeFileSize);
                }
            }
        }

        /// <summary>
        /// ファイル名編集ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnSaveFileNameEdit_Click(object sender, EventArgs e) {
            using(SaveFileNameForm form = new SaveFileNameForm()) {
                form.SettingType = this._settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;
                // The typed name is passed in. After OK only the derived labels are rebuilt, and
                // txtFileName keeps its current text.
                form.FileName = this.txtFileName.StringValue;   // 画面のものをとりあえずわたす

                // ファイル名設定画面を表示
                if (form.ShowDialog() == DialogResult.OK) {
                    _isChanged = true;
                    // With the button as sender, the footer label is not rebuilt; the format,
                    // example and FTP text are.
                    this.RedrawLabels(sender);
                }
            }
        }
    }
}
