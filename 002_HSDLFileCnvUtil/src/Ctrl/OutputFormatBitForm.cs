/*
 * A dialog for editing how BIT values are written: either the default form or user-given ON and
 * OFF texts. SetDataToScreen copies the held OutputFormatBitInfo into the radio buttons and text
 * boxes, and GetDataFromScreen copies them back into the same object. CheckConsistency then checks
 * that object, not the controls: it requires an ON and an OFF text where AppUtil reports them
 * enabled, rejects equal texts, and replaces a Specify setting of "1" and "0" with a fresh default
 * object. The caller sets OutputFormatBitInfo before showing the dialog and reads it back
 * afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Msg;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// BIT出力書式設定フォーム
    /// </summary>
    public class OutputFormatBitForm : CustomForm
    {
        // フィールド定義
        private OutputFormatBitInfo _outputFormatBitInfo;

        // コントロール定義
        private IContainer components;
        private CustomGroupBox bitGroupBox;
        /// <summary>
        /// Both text boxes are tied to the Specify radio button through ControlMap.
        /// </summary>
        private CustomCharDoubleStringTextBox bitOffTextBox;
        private CustomCharDoubleStringTextBox bitOnTextBox;
        private CustomStaticLabel bitOffLabel;
        private CustomStaticLabel bitOnLabel;
        private CustomSupplementaryLabel bitSpecifyLabel;
        private CustomSupplementaryLabel bitDefaultLabel;
        private CustomRadioButton bitSpecifyRadioButton;
        private CustomRadioButton bitDefaultRadioButton;
        private CustomButton cancelButton;
        private CustomButton okButton;
        private CustomStaticLabel headlineLabel;

        /// <summary>
        /// BIT出力書式設定フォームクラス
        /// </summary>
        public OutputFormatBitForm()
        {
            // InitializeComponent must run first so that the controls exist before Initialize runs
            // and before ControlMap and MaxLength use them.
            InitializeComponent();
            Initialize();

            // 指定ラジオボタンと文言入力欄を連動させる。
            ControlMap.Add(bitSpecifyRadioButton, new List<Control>() { bitOnTextBox, bitOffTextBox });
            // Set after InitializeComponent, so this limit of 16 replaces any length applied from
            // the form resources.
            bitOnTextBox.MaxLength = 16;
            bitOffTextBox.MaxLength = 16;
        }

        #region プロパティ

        /// <summary>
        /// BIT出力書式設定情報を取得または設定
        /// </summary>
        public OutputFormatBitInfo OutputFormatBitInfo
        {
            get { return _outputFormatBitInfo; }
            // The dialog edits this object in place, but CheckConsistency may swap in a new
            // instance, so callers must read the property again after the dialog closes.
            set { _outputFormatBitInfo = value; }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// データ設定(オーバーライド)
        /// </summary>
        protected override void SetDataToScreen()
        {
            base.SetDataToScreen();

            // BIT出力書式設定情報→画面項目
            this.bitDefaultRadioButton.Value = this._outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Default;
            this.bitSpecifyRadioButton.Value = this._outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Specify;
            // Both texts are loaded even in Default mode, so texts entered earlier are shown and
            // kept.
            this.bitOnTextBox.StringValue = this._outputFormatBitInfo.BitOnText;
            this.bitOffTextBox.StringValue = this._outputFormatBitInfo.BitOffText;
        }

        /// <summary>
        /// データ取得(オーバーライド)
        /// </summary>
        protected override void GetDataFromScreen()
        {
            // The base class copies its own data first; this override adds only the BIT fields.
            base.GetDataFromScreen();

            // 画面項目→BIT出力書式設定情報
            if (this.bitDefaultRadioButton.Value) 
            {
                this._outputFormatBitInfo.OutputFormatBitType = OutputFormatBitType.Default;
            }
            if (this.bitSpecifyRadioButton.Value) 
            {
                this._outputFormatBitInfo.OutputFormatBitType = OutputFormatBitType.Specify;
            }
            // The texts are copied whatever the mode, so switching back to Default does not erase
            // them.
            this._outputFormatBitInfo.BitOnText = this.bitOnTextBox.StringValue;
            this._outputFormatBitInfo.BitOffText = this.bitOffTextBox.StringValue;
        }

        /// <summary>
        /// 画面整合性チェック(オーバーライド)
        /// </summary>
        /// <param name="isCanceled">処理続行判定</param>
        /// <returns>処理結果</returns>
        protected override AppResult CheckConsistency(ref bool isCanceled)
        {
            // 基本のチェック
            AppResult result = base.CheckConsistency(ref isCanceled);

            // 基本NGなら以降の処理は行わない。
            if (result.IsError) 
            {
                return result;
            }
            // 確認メッセージでキャンセルが選択された場合は以降の処理は行わない。
            if (isCanceled) 
            {
                return new AppResult();
            }

            // CSV出力時のON文言入力可判定
            bool isBitCsvOnTextEnabled = AppUtil.IsBitCsvOnTextEnabled(this._outputFormatBitInfo);
            if (isBitCsvOnTextEnabled) 
            {
                // 入力チェック、未入力ならエラー
                bool isEmpty = AppUtil.IsTextEmpty(this._outputFormatBitInfo.BitOnText);
                if (isEmpty) 
                {
                    // Moves focus to the empty box so the user can correct it after the error is
                    // shown.
                    this.bitOnTextBox.Select();

                    DataRequiredError error = new DataRequiredError(Resources.BitCsvOnText);
                    return new AppResult(error);
                }
            }

            // CSV出力時のOFF文言入力可判定
            bool isBitCsvOffTextEnabled = AppUtil.IsBitCsvOffTextEnabled(this._outputFormatBitInfo);
            // The OFF check runs only when the ON check passed, so at most one required-field
            // error is reported at a time.
            if (isBitCsvOffTextEnabled) 
            {
                // 入力チェック、未入力ならエラー
                bool isEmpty = AppUtil.IsTextEmpty(this._outputFormatBitInfo.BitOffText);
                if (isEmpty) 
                {
                    this.bitOffTextBox.Select();

                    DataRequiredError error = new DataRequiredError(Resources.BitCsvOffText);
                    return new AppResult(error);
                }
            }

            // CSV出力時のON・OFF文言入力可と判定された場合の同値可否判定
            if (isBitCsvOnTextEnabled) 
            {
                // ON・OFF文言が同値ならエラー
                if (isBitCsvOffTextEnabled && this._outputFormatBitInfo.BitOnText == this._outputFormatBitInfo.BitOffText) 
                {
                    OutputFormatBitOnOffTextError error = new OutputFormatBitOnOffTextError();
                    return new AppResult(error);
                }
            }

            // デフォルト値と同じ値が指定されている場合
            if (_outputFormatBitInfo.OutputFormatBitType == OutputFormatBitType.Specify &&
                _outputFormatBitInfo.BitOnText == "1" && _outputFormatBitInfo.BitOffText == "0")
            {
                // BIT出力書式をデフォルトに設定する。
                _outputFormatBitInfo = new OutputFormatBitInfo();
            }

            // A success result lets the base form go on; it carries no error.
            return new AppResult();
        }

        /// <summary>
        /// リソース解放(オーバーライド)
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Components holds the two text boxes, which were created with it, so they are
            // disposed here along with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント初期化

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OutputFormatBitForm));
            this.bitGroupBox = new CustomGroupBox();
            this.bitOffTextBox = new CustomCharDoubleStringTextBox(this.components);
            this.bitOnTextBox = new CustomCharDoubleStringTextBox(this.components);
            this.bitOffLabel = new CustomStaticLabel();
            this.bitOnLabel = new CustomStaticLabel();
            this.bitSpecifyLabel = new CustomSupplementaryLabel();
            this.bitDefaultLabel = new CustomSupplementaryLabel();
            this.bitSpecifyRadioButton = new CustomRadioButton();
            this.bitDefaultRadioButton = new CustomRadioButton();
            this.cancelButton = new CustomButton();
            this.okButton = new CustomButton();
            this.headlineLabel = new CustomStaticLabel();
            this.bitGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bitGroupBox
            // 
            this.bitGroupBox.AccessibleDescription = null;
            this.bitGroupBox.AccessibleName = null;
            resources.ApplyResources(this.bitGroupBox, "bitGroupBox");
            this.bitGroupBox.BackgroundImage = null;
            this.bitGroupBox.Controls.Add(this.bitOffTextBox);
            this.bitGroupBox.Controls.Add(this.bitOnTextBox);
            this.bitGroupBox.Controls.Add(this.bitOffLabel);
            this.bitGroupBox.Controls.Add(this.bitOnLabel);
            this.bitGroupBox.Controls.Add(this.bitSpecifyLabel);
            this.bitGroupBox.Controls.Add(this.bitDefaultLabel);
            this.bitGroupBox.Controls.Add(this.bitSpecifyRadioButton);
            this.bitGroupBox.Controls.Add(this.bitDefaultRadioButton);
            this.bitGroupBox.Name = "bitGroupBox";
            this.bitGroupBox.TabStop = false;
            // 
            // bitOffTextBox
            // 
            this.bitOffTextBox.AccessibleDescription = null;
            this.bitOffTextBox.AccessibleName = null;
            resources.ApplyResources(this.bitOffTextBox, "bitOffTextBox");
            this.bitOffTextBox.BackgroundImage = null;
            this.bitOffTextBox.Name = "bitOffTextBox";
            this.bitOffTextBox.RequiredError = null;
            this.bitOffTextBox.StringValue = "";
            // 
            // bitOnTextBox
            // 
            this.bitOnTextBox.AccessibleDescription = null;
            this.bitOnTextBox.AccessibleName = null;
            resources.ApplyResources(this.bitOnTextBox, "bitOnTextBox");
            this.bitOnTextBox.BackgroundImage = null;
            this.bitOnTextBox.Name = "bitOnTextBox";
            this.bitOnTextBox.RequiredError = null;
            this.bitOnTextBox.StringValue = "";
            // 
            // bitOffLabel
            // 
            this.bitOffLabel.AccessibleDescription = null;
            this.bitOffLabel.AccessibleName = null;
            resources.ApplyResources(this.bitOffLabel, "bitOffLabel");
            this.bitOffLabel.Name = "bitOffLabel";
            // 
            // bitOnLabel
            // 
            this.bitOnLabel.AccessibleDescription = null;
            this.bitOnLabel.AccessibleName = null;
            resources.ApplyResources(this.bitOnLabel, "bitOnLabel");
            this.bitOnLabel.Name = "bitOnLabel";
            // 
            // bitSpecifyLabel
            // 
            this.bitSpecifyLabel.AccessibleDescription = null;
            this.bitSpecifyLabel.AccessibleName = null;
            resources.ApplyResources(this.bitSpecifyLabel, "bitSpecifyLabel");
            this.bitSpecifyLabel.ForeColor = Color.CadetBlue;
            this.bitSpecifyLabel.Name = "bitSpecifyLabel";
            // 
            // bitDefaultLabel
            // 
            this.bitDefaultLabel.AccessibleDescription = null;
            this.bitDefaultLabel.AccessibleName = null;
            resources.ApplyResources(this.bitDefaultLabel, "bitDefaultLabel");
            this.bitDefaultLabel.ForeColor = Color.CadetBlue;
            this.bitDefaultLabel.Name = "bitDefaultLabel";
            // 
            // bitSpecifyRadioButton
            // 
            this.bitSpecifyRadioButton.AccessibleDescription = null;
            this.bitSpecifyRadioButton.AccessibleName = null;
            resources.ApplyResources(this.bitSpecifyRadioButton, "bitSpecifyRadioButton");
            this.bitSpecifyRadioButton.BackgroundImage = null;
            this.bitSpecifyRadioButton.Name = "bitSpecifyRadioButton";
            this.bitSpecifyRadioButton.TabStop = true;
            this.bitSpecifyRadioButton.UseVisualStyleBackColor = true;
            this.bitSpecifyRadioButton.Value = false;
            // 
            // bitDefaultRadioButton
            // 
            this.bitDefaultRadioButton.AccessibleDescription = null;
            this.bitDefaultRadioButton.AccessibleName = null;
            resources.ApplyResources(this.bitDefaultRadioButton, "bitDefaultRadioButton");
            this.bitDefaultRadioButton.BackgroundImage = null;
            this.bitDefaultRadioButton.Name = "bitDefaultRadioButton";
            this.bitDefaultRadioButton.TabStop = true;
            this.bitDefaultRadioButton.UseVisualStyleBackColor = true;
            this.bitDefaultRadioButton.Value = false;
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // headlineLabel
            // 
            this.headlineLabel.AccessibleDescription = null;
            this.headlineLabel.AccessibleName = null;
            resources.ApplyResources(this.headlineLabel, "headlineLabel");
            this.headlineLabel.Name = "headlineLabel";
            // 
            // OutputFormatBitForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.headlineLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.bitGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "OutputFormatBitForm";
            this.bitGroupBox.ResumeLayout(false);
            this.bitGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
