/*
 * Edits the compact flash free-space check settings: whether the check is on, whether it uses a
 * percentage or a size, and the value for each. EnterForm starts a change on the shared
 * DataManager, copies the stored CompactFlashData into the controls and refreshes which inputs are
 * enabled. LeaveForm validates the enabled inputs, writes a new CompactFlashData back and commits
 * it, setting isCanceled to keep the user on the form whenever a check or the commit fails.
 * RedrawControls cascades from the checkbox to the radio buttons to the text boxes, so only inputs
 * that currently apply stay editable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// システム情報詳細設定部品。
    /// </summary>
    public partial class SystemCompactFlashControl : FormControl
    {
        /// <summary>
        /// エラーコード用、クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 1024;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SystemCompactFlashControl()
        {
            // The item names must be set after InitializeComponent, which assigns a shared
            // placeholder name; CheckRequired passes these names into its error messages.
            InitializeComponent();

            // 初期化
            this.txtFreeSpaceTypePercent.ItemName
                = Resources.SystemCompactFlashControlTxtFreeSpaceTypePercentItemName;
            this.txtFreeSpaceTypeSize.ItemName
                = Resources.SystemCompactFlashControlTxtFreeSpaceTypeSizeItemName;
        }

        /// <summary>
        /// フォーム入室イベント内処理。
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // The manager is a shared instance; the StartChange here is paired with the Commit in
            // LeaveForm.
            DataManager manager = DataManager.GetInstance();

            // 入室時に変更開始
            manager.StartChange();

            // データの呼出し
            CompactFlashData compactFlashData = manager.SettingData.SystemSettingData.CompactFlashData;
            this.chkFreeSpace.BoolValue = compactFlashData.BFreeSpace;
            this.rdoFreeSpaceTypePercent.BoolValue = compactFlashData.FreeSpaceType == FreeSpaceType.Percent;
            this.rdoFreeSpaceTypeSize.BoolValue = compactFlashData.FreeSpaceType == FreeSpaceType.Size;
            this.txtFreeSpaceTypePercent.IntValue = compactFlashData.IPercent;
            this.txtFreeSpaceTypeSize.IntValue = compactFlashData.ISize;

            // データ更新イベント呼出
            DataChanged(null, new EventArgs());

            // A null sender runs the full cascade from the checkbox, so every input's enabled
            // state matches the loaded values.
            RedrawControls(null);

            // Loading the values and the redraws above set the flag to true, so it is cleared
            // here; otherwise just entering the form would mark it as modified.
            _isChanged = false;
        }

        /// <summary>
        /// フォーム退室イベント内処理。<br />
        /// 入力エラーの検査を行う。
        /// </summary>
        /// <param name="isCanceled">フォーム退室イベントの取消し状態</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // Runs first so that empty enabled fields are reported before any data is written to
            // the settings.
            if (this.CheckRequired() == false)
            {
                // 未入力チェックでエラーが起きていた場合
                isCanceled = true;
                return;
            }

            DataManager manager = DataManager.GetInstance();

            // データの呼び出し
            CompactFlashData compactFlashData = new CompactFlashData();
            compactFlashData.BFreeSpace = this.chkFreeSpace.BoolValue;
            // If neither radio is set, FreeSpaceType keeps the value a new CompactFlashData starts
            // with; if both were set, Size would win because it is assigned last.
            if (this.rdoFreeSpaceTypePercent.BoolValue)
            {
                compactFlashData.FreeSpaceType = FreeSpaceType.Percent;
            }
            if (this.rdoFreeSpaceTypeSize.BoolValue)
            {
                compactFlashData.FreeSpaceType = FreeSpaceType.Size;
            }
            compactFlashData.IPercent = this.txtFreeSpaceTypePercent.IntValue;
            compactFlashData.ISize = this.txtFreeSpaceTypeSize.IntValue;
            // The new object replaces the stored settings before the consistency check and commit,
            // so a later cancel leaves these values in the settings.
            manager.SettingData.SystemSettingData.CompactFlashData = compactFlashData;

            if (CheckConsistency() == false)
            {
                // 整合性チェックでエラーが起きていた場合
                isCanceled = true;
                return;
            }

            try
            {
                // 各データのコミット
                manager.Commit();
            }
            catch (AppException appException)
            {
                // A failed commit is shown with this control's class code and the user stays on
                // the form.
                appException.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }
        }

        #region 基本チェック

        /// <summary>
        /// 必須入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            List<AppError> errors = new List<AppError>();


            // Only enabled boxes are checked, so a box disabled by its radio may be empty; for
            // example, with Percent chosen an empty size box raises no error.
            if (this.txtFreeSpaceTypePercent.Enabled && string.IsNullOrEmpty(this.txtFreeSpaceTypePercent.Text))
            {
                errors.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFreeSpaceTypePercent.ItemName));
            }

            if (this.txtFreeSpaceTypeSize.Enabled && string.IsNullOrEmpty(this.txtFreeSpaceTypeSize.Text))
            {
                errors.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFreeSpaceTypeSize.ItemName));
            }

            // Errors from both boxes are gathered and shown together in one message box.
            AppCheckResult checkResult = new AppCheckResult(errors);

            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            return true;
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォーム内にある入力項目の入力値に対する更新時イベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // 更新処理
            RedrawControls(sender);

            _isChanged = true;
        }

        /// <summary>
        /// 状態に応じたフォーム表示更新
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        private void RedrawControls(object sender)
        {
            // Initial pass: null first recurses with the checkbox, which recurses into both
            // radios, so one call refreshes every level; the later branches do not match null.
            if (sender == null)
            {
                // 初期化時
                RedrawControls(this.chkFreeSpace);
            }

            if (sender == this.chkFreeSpace)
            {
                // 空きチェック対象サイズ
                if (this.chkFreeSpace.Checked)
                {
                    // The radios follow the checkbox, and both radios are then redrawn so their
                    // text boxes are updated as well.
                    this.rdoFreeSpaceTypePercent.Enabled = true;
                    this.rdoFreeSpaceTypeSize.Enabled = true;
                }
                else
                {
                    this.rdoFreeSpaceTypePercent.Enabled = false;
                    this.rdoFreeSpaceTypeSize.Enabled = false;
                }
                RedrawControls(this.rdoFreeSpaceTypePercent);
                RedrawControls(this.rdoFreeSpaceTypeSize);
            }

            if (sender == this.rdoFreeSpaceTypePercent)
            {
                // 空きチェック方法：パーセント
                if (this.rdoFreeSpaceTypePercent.Checked)
                {
                    // Each text box is enabled only while its own radio is checked.
                    this.txtFreeSpaceTypePercent.Enabled = true;
                }
                else
                {
                    this.txtFreeSpaceTypePercent.Enabled = false;
                }
            }

            if (sender == this.rdoFreeSpaceTypeSize)
            {
                // 空きチェック方法：サイズ
                if (this.rdoFreeSpaceTypeSize.Checked)
                {
                    this.txtFreeSpaceTypeSize.Enabled = true;
                }
                else
                {
                    this.txtFreeSpaceTypeSize.Enabled = false;
                }
            }

            // Every redraw marks the form as changed, including the one EnterForm makes, which is
            // why EnterForm clears the flag afterwards.
            _isChanged = true;
        }

        #endregion

    }
}
