/*
 * Edits the event CSV date settings of one extended event entry. The controls are a checkbox, a
 * date title box and a date format box, plus a read-only example box. EnterPage opens a change on
 * the DataManager singleton, loads the EventCsvData of the ExEventSettingDataArray entry picked by
 * the setting control's SettingIndex, redraws and clears the changed flag. LeavePage builds a new
 * EventCsvData from the controls, writes it back to that entry, checks comma counts, optimizes
 * device data and commits. Each failure sets isCanceled. Edits go through DataChanged, which
 * redraws dependent controls and marks the page as changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// スロット拡張イベント.CSV動作設定ページコントローラクラスです。
    /// </summary>
    public class ExEventCsvControl : PageControl
    {
        #region フィールド

        /// <summary>
        /// クラスコードを表す符号なし16ビット整数
        /// </summary>
        private const ushort CLASS_CODE = 0x504;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// ラベル
        /// </summary>
        private System.Windows.Forms.Label lblLoggingCsvTitle;
        /// <summary>
        /// グルーピングボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpDate;
        /// <summary>
        /// 日付書式テキストボックス
        /// </summary>
        private CustomDateFormatTextBox txtDateFormat;
        /// <summary>
        /// 日付タイトルテキストボックス
        /// </summary>
        private CustomDateTitleTextBox txtDateTitle;
        /// <summary>
        /// ラベル
        /// </summary>
        private System.Windows.Forms.Label lblDate;
        /// <summary>
        /// カスタム文字列テキストボックス
        /// </summary>
        private CustomCharTextBox txtExample;
        /// <summary>
        /// ラベル
        /// </summary>
        private System.Windows.Forms.Label lblExample;
        /// <summary>
        /// ラベル
        /// </summary>
        private System.Windows.Forms.Label lblDateFormat;
        /// <summary>
        /// ラベル
        /// </summary>
        private System.Windows.Forms.Label lblDateTitle;
        /// <summary>
        /// 日付書式チェックボックス
        /// </summary>
        private CustomCheckBox chkDateFormat;

        #endregion

        #region デストラクタ

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing">マネージオブジェクトを破棄することを表す値</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing)
            {
                // components is created in InitializeComponent, so it is only null if disposal
                // happens before construction finishes.
                if (components!=null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed on both paths so the control's own resources are always
            // released.
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント初期化

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExEventCsvControl));
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.txtDateFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateFormatTextBox();
            this.txtDateTitle = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDateTitleTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtExample = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblDateTitle = new System.Windows.Forms.Label();
            this.chkDateFormat = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.grpDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingCsvTitle
            // 
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.txtDateFormat);
            this.grpDate.Controls.Add(this.txtDateTitle);
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.txtExample);
            this.grpDate.Controls.Add(this.lblExample);
            this.grpDate.Controls.Add(this.lblDateFormat);
            this.grpDate.Controls.Add(this.lblDateTitle);
            this.grpDate.Controls.Add(this.chkDateFormat);
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // txtDateFormat
            // 
            resources.ApplyResources(this.txtDateFormat, "txtDateFormat");
            this.txtDateFormat.IsRequired = true;
            this.txtDateFormat.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.StringValue = "";
            this.txtDateFormat.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDateTitle
            // 
            resources.ApplyResources(this.txtDateTitle, "txtDateTitle");
            this.txtDateTitle.IsRequired = true;
            this.txtDateTitle.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtDateTitle.Name = "txtDateTitle";
            this.txtDateTitle.StringValue = "";
            this.txtDateTitle.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // txtExample
            // 
            resources.ApplyResources(this.txtExample, "txtExample");
            this.txtExample.IsRequired = false;
            this.txtExample.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText;
            this.txtExample.Name = "txtExample";
            this.txtExample.ReadOnly = true;
            this.txtExample.StringValue = "";
            this.txtExample.TabStop = false;
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            // 
            // lblDateFormat
            // 
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // lblDateTitle
            // 
            resources.ApplyResources(this.lblDateTitle, "lblDateTitle");
            this.lblDateTitle.Name = "lblDateTitle";
            // 
            // chkDateFormat
            // 
            resources.ApplyResources(this.chkDateFormat, "chkDateFormat");
            this.chkDateFormat.BoolValue = false;
            this.chkDateFormat.Name = "chkDateFormat";
            this.chkDateFormat.UseVisualStyleBackColor = true;
            this.chkDateFormat.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // ExEventCsvControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpDate);
            this.Controls.Add(this.lblLoggingCsvTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "ExEvtCsvControl";
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion	

        #region コンストラクタ

        /// <summary>
        /// スロット拡張イベント.CSV動作設定ページコントローラクラスのコンストラクタ
        /// </summary>
        public ExEventCsvControl()
        {
            // コンポーネント初期化
            InitializeComponent();

            // 項目名を設定する
            this.txtDateFormat.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ExEventCsvControlTxtDateFormatItemName;
            // These assignments must come after InitializeComponent, which first sets every
            // ItemName to the same placeholder resource text.
            this.txtDateTitle.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ExEventCsvControlTxtDateTitleItemName;
            this.txtExample.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ExEventCsvControlTxtExampleItemName;

            // 最大文字数を設定する
            this.txtDateTitle.MaxLength = 32;
            // Both date boxes accept at most 32 characters each, so longer stored strings are
            // shown but cannot be typed past this limit.
            this.txtDateFormat.MaxLength = 32;
        }

        #endregion

        #region 公開メソッド
        /// <summary>
        /// ページに入る直前に呼ばれるメソッド
        /// </summary>
        public override void EnterPage()
        {
            // 基本処理
            base.EnterPage();

            // NOTE:データマネージャに変更開始を通知する
            DataManager manager = DataManager.GetInstance();
            // The NOTE comments pair this StartChange with the Commit in LeavePage; leaving by an
            // early return skips that Commit.
            manager.StartChange();

            // イベントCSV動作設定
            DataManager dataManager = DataManager.GetInstance();
            // SettingIndex chooses which extended event entry this page edits; an index outside
            // the array throws when the entry is read.
            int indexc = this._settingControl.SettingIndex;
            // Values are read from the manager's stored data, not from any earlier state of the
            // controls.
            EventCsvData data = dataManager.SettingData.ExEventSettingDataArray[indexc].EventSettingData.EventCsvData;

            //チェックボックス日付書式
            this.chkDateFormat.BoolValue = data.BDateFormat;

            // テキストボックス日付タイトル
            this.txtDateTitle.StringValue = data.StrDateTitle;
            // テキストボックス日付書式
            this.txtDateFormat.StringValue = data.StrDateFormat;

            // コントロール再描画(初期化)		
            this.RedrawControls(null);

            // 更新チェックの初期化
            this._isChanged = false;
           
        }

        /// <summary>
        /// ページを離れる直前に呼ばれるメソッド
        /// </summary>
        /// <param name="isCanceled">キャンセルされたかどうか</param>
        /// <param name="isRequiredCheck">必須チェックを行うかどうか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // 基本処理
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 必須チェック
            if (isRequiredCheck && !this.CheckRequired())
            {
                // Returning here leaves the stored settings untouched and skips Commit.
                isCanceled = true;
                return;
            }

            // イベントCSV動作設定
            DataManager manager = DataManager.GetInstance();
            // A fresh object replaces the stored entry by reference. Only the three members below
            // are assigned from the controls.
            EventCsvData data = new EventCsvData();
            
            //チェックボックス日付書式
            data.BDateFormat = this.chkDateFormat.BoolValue;
            //テキストボックス日付タイトル
            data.StrDateTitle= this.txtDateTitle.StringValue;
            //テキストボックス日付書式
            data.StrDateFormat = this.txtDateFormat.StringValue;

            int indexc = this._settingControl.SettingIndex;
            // The write must happen before CheckConsistency, because that check reads the values
            // back from the manager rather than from the controls.
            manager.SettingData.ExEventSettingDataArray[indexc].EventSettingData.EventCsvData =
                data;

            // 整合性チェック
            if (!this.CheckConsistency())
            {
                // On a consistency failure the new data stays in the manager, but Commit is not
                // called and navigation is cancelled.
                isCanceled = true;
                return;
            }

            // ページを離れる際に最適化出来るものがあれば最適化を実施する
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

            // NOTE:データマネージャに変更終了を通知する
            try
            {
                // Commit may throw AppException. Its message is shown under this page's CLASS_CODE
                // and navigation is cancelled.
                manager.Commit();
            }
            catch (AppException loggingSettingException)
            {
                loggingSettingException.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>true:必須チェックOK, false:必須チェックNG</returns>
        private bool CheckRequired()
        {
            // Every value passes, so in LeavePage the required check never cancels navigation.
            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>true:整合性チェックOK, false:整合性チェックNG</returns>
        private bool CheckConsistency()
        {
            //DataManagerを取得
            DataManager dataManager = DataManager.GetInstance();

            // キャッシュしておく
            int indexa = this._settingControl.SettingIndex;

            // CSV動作設定をキャッシュ
            EventCsvData csvdata;
            // This is the object LeavePage just stored, so the check sees the current control
            // values.
            csvdata = dataManager.SettingData.ExEventSettingDataArray[indexa].EventSettingData.EventCsvData;


            // チェック開始
            if (csvdata.BDateFormat)
            {
                // チェックボックスがオンのとき、
                // 日付カンマ数チェック 日付書式カンマ数と項目カンマ数が一致しているか

                AppCheckResult result;
                // This check only runs when the date checkbox is on. Per the comment, a title
                // containing one comma checked against a format containing none would give an
                // error result.
                result = DataManager.CheckDateFormatCommaCount(
                    csvdata.StrDateTitle,
                    csvdata.StrDateFormat);

                if (result.IsError)
                {
                    // The error is shown before returning false, so LeavePage only has to set
                    // isCanceled.
                    result.ShowMessageBox(CLASS_CODE, 0);
                    return false;
                }
            }


            // When the date checkbox is off, title and format are not checked at all.
            return true;
        }
        #endregion

        #region イベント
        /// <summary>
        /// データ変更時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // コントロール再描画
            this.RedrawControls(sender);

            // 更新フラグON
            this._isChanged = true;
        }
        #endregion

        #region コントロール再描画

        /// <summary>
        /// コントロール再描画
        /// </summary>
        /// <param name="sender">受信時のイベントソース</param>
        private void RedrawControls(object sender)
        {
            // イベントソースがnullの場合は全て描画する
            if (sender == null)
            {
                // A null sender means a full refresh. Passing the checkbox sets the enabled
                // states, and passing the format box refreshes the example text.
                this.RedrawControls(this.chkDateFormat);
                this.RedrawControls(this.txtDateFormat);

            }

            // チェック日付書式のイベント処理
            if (sender == this.chkDateFormat)
            {
                // The enabled states follow Checked, so both date boxes are greyed out whenever
                // the date column is off.
                if (this.chkDateFormat.Checked)
                {
                    this.txtDateTitle.Enabled = true;
                    this.txtDateFormat.Enabled = true;
                }
                else
                {
                    this.txtDateTitle.Enabled = false;
                    this.txtDateFormat.Enabled = false;
                }
            }


            // テキストボックス日付項目のイベント処理
            if (sender == this.txtDateFormat)
            {
                // Only edits to the format box recompute the example. Title edits reach
                // DataChanged but do not change the example.
                this.RedrawLabels();
            }
        }

        /// <summary>
        /// ラベル再描画
        /// </summary>
        private void RedrawLabels()
        {
            if (this.chkDateFormat.Checked)
            {
                // The example is built by DataManager from the current format text each time the
                // format box changes.
                this.txtExample.Text = DataManager.GetDateTimeExample((string)this.txtDateFormat.Text);
            }
            else
            {
                // With the checkbox off, the example is blanked rather than computed.
                this.txtExample.Text = "";
            }
        }
        #endregion
    }
}
