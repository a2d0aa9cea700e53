/*
 * Dialog that edits an OutputFormatNumberInfo: the caller sets DataType and
 * OutputFormatNumberInfo, and the overridden CustomForm hooks show and read back the number type
 * and the digit count. OK and Cancel close the form with the matching DialogResult. The digit box
 * takes 0 to 14, and ControlMap lists it as the dependent of the decimal and exponential buttons;
 * the hexadecimal button has no entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// 数値形式設定画面
	/// </summary>
	public class OutputFormatNumberForm : CustomForm
	{
		/// <summary>
		/// コンポーネントコンテナ。
		/// </summary>
		private IContainer components;
		private CustomGroupBox numberGroupBox;
		private CustomStaticLabel numberDigitRangeLabel;
		private CustomIntegerTextBox numberDigitTextBox;
		private CustomStaticLabel numberDigitLabel;
		private CustomRadioButton numberHexadecimalRadioButton;
		private CustomRadioButton numberExponentialRadioButton;
		private CustomRadioButton numberDecimalRadioButton;
		private CustomStaticLabel headlineLabel;
		private CustomButton cancelButton;
		private CustomButton okButton;

		/// <summary>
		/// データ型。
		/// </summary>
		private DataType _dataType;
		/// <summary>
		/// 数値出力情報。
		/// </summary>
		private OutputFormatNumberInfo _outputFormatNumberInfo;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputFormatNumberForm));
			this.numberGroupBox = new CustomGroupBox();
			this.numberDigitRangeLabel = new CustomStaticLabel();
			this.numberDigitTextBox = new CustomIntegerTextBox();
			this.numberDigitLabel = new CustomStaticLabel();
			this.numberHexadecimalRadioButton = new CustomRadioButton();
			this.numberExponentialRadioButton = new CustomRadioButton();
			this.numberDecimalRadioButton = new CustomRadioButton();
			this.headlineLabel = new CustomStaticLabel();
			this.cancelButton = new CustomButton();
			this.okButton = new CustomButton();
			this.numberGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// numberGroupBox
			// 
			this.numberGroupBox.Controls.Add(this.numberDigitRangeLabel);
			this.numberGroupBox.Controls.Add(this.numberDigitTextBox);
			this.numberGroupBox.Controls.Add(this.numberDigitLabel);
			this.numberGroupBox.Controls.Add(this.numberHexadecimalRadioButton);
			this.numberGroupBox.Controls.Add(this.numberExponentialRadioButton);
			this.numberGroupBox.Controls.Add(this.numberDecimalRadioButton);
			resources.ApplyResources(this.numberGroupBox, "numberGroupBox");
			this.numberGroupBox.Name = "numberGroupBox";
			this.numberGroupBox.TabStop = false;
			// 
			// numberDigitRangeLabel
			// 
			resources.ApplyResources(this.numberDigitRangeLabel, "numberDigitRangeLabel");
			this.numberDigitRangeLabel.Name = "numberDigitRangeLabel";
			// 
			// numberDigitTextBox
			// 
			resources.ApplyResources(this.numberDigitTextBox, "numberDigitTextBox");
			this.numberDigitTextBox.Max = 14;
			this.numberDigitTextBox.Min = 0;
			this.numberDigitTextBox.Name = "numberDigitTextBox";
			this.numberDigitTextBox.NumberType = NumberType.Dec;
			this.numberDigitTextBox.RequiredError = null;
			this.numberDigitTextBox.StringValue = "0";
			this.numberDigitTextBox.Value = 0;
			// 
			// numberDigitLabel
			// 
			resources.ApplyResources(this.numberDigitLabel, "numberDigitLabel");
			this.numberDigitLabel.Name = "numberDigitLabel";
			// 
			// numberHexadecimalRadioButton
			// 
			resources.ApplyResources(this.numberHexadecimalRadioButton, "numberHexadecimalRadioButton");
			this.numberHexadecimalRadioButton.Name = "numberHexadecimalRadioButton";
			this.numberHexadecimalRadioButton.TabStop = true;
			this.numberHexadecimalRadioButton.UseVisualStyleBackColor = true;
			this.numberHexadecimalRadioButton.Value = false;
			// 
			// numberExponentialRadioButton
			// 
			resources.ApplyResources(this.numberExponentialRadioButton, "numberExponentialRadioButton");
			this.numberExponentialRadioButton.Name = "numberExponentialRadioButton";
			this.numberExponentialRadioButton.TabStop = true;
			this.numberExponentialRadioButton.UseVisualStyleBackColor = true;
			this.numberExponentialRadioButton.Value = false;
			// 
			// numberDecimalRadioButton
			// 
			resources.ApplyResources(this.numberDecimalRadioButton, "numberDecimalRadioButton");
			this.numberDecimalRadioButton.Name = "numberDecimalRadioButton";
			this.numberDecimalRadioButton.TabStop = true;
			this.numberDecimalRadioButton.UseVisualStyleBackColor = true;
			this.numberDecimalRadioButton.Value = false;
			// 
			// headlineLabel
			// 
			resources.ApplyResources(this.headlineLabel, "headlineLabel");
			this.headlineLabel.Name = "headlineLabel";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// OutputFormatNumberForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.headlineLabel);
			this.Controls.Add(this.numberGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "OutputFormatNumberForm";
			this.numberGroupBox.ResumeLayout(false);
			this.numberGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public OutputFormatNumberForm()
		{
			InitializeComponent();

			// Initialize from CustomForm runs after InitializeComponent, so the controls it may
			// touch already exist.
			Initialize();

			ControlMap.Add(numberDecimalRadioButton, new List<Control>(new Control[] { numberDigitTextBox }));

			ControlMap.Add(numberExponentialRadioButton, new List<Control>(new Control[] { numberDigitTextBox }));

			// The range is set again here with the same 0 to 14 bounds the designer code uses.
			numberDigitTextBox.Min = 0;
			numberDigitTextBox.Max = 14;
		}

		/// <summary>
		/// データ型。
		/// </summary>
		public DataType DataType
		{
			get
			{
				return _dataType;
			}
			set
			{
				_dataType = value;
			}
		}

		/// <summary>
		/// 数値出力情報。
		/// </summary>
		public OutputFormatNumberInfo OutputFormatNumberInfo
		{
			get
			{
				return _outputFormatNumberInfo;
			}
			set
			{
				_outputFormatNumberInfo = value;
			}
		}

		/// <summary>
		/// データを画面に設定する。
		/// </summary>
		protected override void SetDataToScreen()
		{
			base.SetDataToScreen();

			// One button is checked for Decimal, Exponential or Hexadecimal, and any other type
			// leaves all three unchecked; _outputFormatNumberInfo must be set before this runs.
			numberDecimalRadioButton.Value = (_outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Decimal);
			numberExponentialRadioButton.Value = (_outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Exponential);
			numberHexadecimalRadioButton.Value = (_outputFormatNumberInfo.OutputFormatNumberType == OutputFormatNumberType.Hexadecimal);
			numberDigitTextBox.Value = _outputFormatNumberInfo.NumberDigit;

			// Whether hexadecimal is offered depends only on the data type, so DataType should be
			// set before the data is shown.
			numberHexadecimalRadioButton.Enabled = AppUtil.IsHexadecimalRadioButtonEnabled(_dataType);
		}

		/// <summary>
		/// 画面のデータを取得する。
		/// </summary>
		protected override void GetDataFromScreen()
		{
			base.GetDataFromScreen();

			// The checks run in order, so if more than one button reads as checked, the last one
			// wins; with none checked, the stored type stays as it was.
			if (numberDecimalRadioButton.Value)
			{
				_outputFormatNumberInfo.OutputFormatNumberType = OutputFormatNumberType.Decimal;
			}
			if (numberExponentialRadioButton.Value)
			{
				_outputFormatNumberInfo.OutputFormatNumberType = OutputFormatNumberType.Exponential;
			}
			if (numberHexadecimalRadioButton.Value)
			{
				_outputFormatNumberInfo.OutputFormatNumberType = OutputFormatNumberType.Hexadecimal;
			}
			// The digit count is written back whatever type is chosen, including hexadecimal.
			_outputFormatNumberInfo.NumberDigit = numberDigitTextBox.Value;
		}

	}
}
