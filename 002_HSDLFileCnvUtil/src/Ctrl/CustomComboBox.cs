/*
 * A drop-down list that maps integer keys to display strings and keeps the chosen key even while
 * the control is disabled. SetDataMap fills the items from a sorted key-to-text map and keeps the
 * current text only if the new map still contains it. While enabled, Value reads and writes the
 * selection through the item text. While disabled it uses a backup field instead. The
 * EnabledChanged handler moves the selection into that field when the control is disabled and
 * shows it again when it is re-enabled. The Value setter does nothing until SetDataMap has run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// I/Fデータ画面のコンボボックスクラス
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        /// <summary>データの連想配列</summary>
        private SortedList<int, string> _dataMap = null;

        /// <summary>退避用データ</summary>
        private int _backupData = 0;

        /// <summary>コンポーネントコンテナ</summary>
        private IContainer components;

        /// <summary>ToolTipコントロール</summary>
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データの連想配列
        /// </summary>
        protected SortedList<int, string> DataMap
        {
            get { return _dataMap; }
        }

        /// <summary>
        /// 退避用データ
        /// </summary>
        protected int BackupData
        {
            get { return _backupData; }
            set { _backupData = value; }
        }

        /// <summary>
        /// データ値
        /// </summary>
        public int Value
        {
            get
            {
                // Stays 0 when no item's text matches the current Text, for example after
                // SetDataMap has cleared the text.
                int ret = 0;

                // Enableがtrueの場合
                if (this.Enabled == true)
                {
                    // コンボボックスから値を取得
                    foreach (CustomComboBoxItem item in this.Items)
                    {
                        // Matching is by display text, so if two keys share a text, the loop ends
                        // with the key of the last match.
                        if (this.Text == item.ToString())
                        {
                            ret = item.Value;
                        }
                    }
                }
                else
                {
                    // 退避用データから値を取得
                    ret = _backupData;
                }

                return ret;
            }
            set
            {
                int selectedData = value;

                // 連想配列が設定されていない場合はreturn
                if (_dataMap == null)
                {
                    // Before a map is set, every write is dropped, including the backup value
                    // while the control is disabled.
                    return;
                }

                // Enableがtrueの場合
                if (this.Enabled == true)
                {
                    // 引数のデータに対応するデータを連想配列から検索
                    foreach (int data in _dataMap.Keys)
                    {
                        // A key that is not in the map leaves Text unchanged.
                        if (data == selectedData)
                        {
                            // コンボボックスに値を設定
                            this.Text = _dataMap[data];
                        }
                    }
                }
                else
                {
                    // While disabled, the value is only stored here; the EnabledChanged handler
                    // puts it on screen when the control is enabled again.
                    _backupData = selectedData;
                }
            }
        }

        /// <summary>
        /// SelectedIndexChangedイベント
        /// ※ComboBoxのDrowItemが上手くいかないのでツールチップで代用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs on every selection change, including the reset of SelectedIndex to -1 when the
            // control is disabled.
            this.toolTip.SetToolTip(this, this.Text);
        }

        /// <summary>
        /// 有効状態変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomComboBox_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.Enabled == true)
            {
                // 退避用データを復元
                if (_dataMap != null)
                {
                    // If the backup key is not in the map, the text stays as it was left when the
                    // control was disabled.
                    foreach (int data in _dataMap.Keys)
                    {
                        if (data == _backupData)
                        {
                            this.Text = _dataMap[data];
                        }
                    }
                }
            }
            else
            {
                // データを退避する
                foreach (CustomComboBoxItem item in this.Items)
                {
                    // The key must be captured before SelectedIndex is reset below, or the
                    // selection is lost; with no match, _backupData keeps its earlier value.
                    if (this.Text == item.ToString())
                    {
                        _backupData = item.Value;
                    }
                }

                // コンボボックスアイテムが表示されないように実装
                this.SelectedIndex = -1;
            }

            // コンボボックスのスタイルを切り替え
            SetStyle();
        }

        /// <summary>
        /// データの連想配列を設定する
        /// </summary>
        /// <param name="map"></param>
        public void SetDataMap(SortedList<int, string> map)
        {
            // Read before Items.Clear so the previous selection can be put back after the refill.
            string selectedData = this.Text;

            // Together with EndUpdate, this keeps the list from being redrawn once per added item.
            BeginUpdate();

            _dataMap = map;
            Items.Clear();

            foreach (int key in _dataMap.Keys)
            {
                Items.Add(new CustomComboBoxItem(key, _dataMap[key]));
            }

            // コンボボックスに設定されているデータの存在チェック
            var existData = _dataMap.Values.Contains(selectedData);

            // Example: with the text "B", a new map {1:"A", 2:"B"} keeps "B", while {1:"A"} leaves
            // the box empty.
            if (existData == false)
            {
                // 存在しない場合は空欄にする
                selectedData = string.Empty;
            }

            this.Text = selectedData;

            EndUpdate();
        }

        /// <summary>
        /// コンボボックスのスタイルを切り替え
        /// </summary>
        private void SetStyle()
        {
            if (this.Enabled == true)
            {
                // 編集可能
                this.BackColor = System.Drawing.SystemColors.Window;
                // Both styles are switched together in each branch, with the Window back color
                // while enabled and the Control back color while disabled.
                SetStyle(ControlStyles.Selectable, true);
                SetStyle(ControlStyles.UserMouse, false);
            }
            else
            {
                // 編集不可能
                this.BackColor = System.Drawing.SystemColors.Control;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserMouse, true);
            }
        }

        /// <summary>
        /// ディスポーズ処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the toolTip, so disposing it releases the tooltip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomComboBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // ComboBox
            //
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this, "$this");
            this.EnabledChanged += new System.EventHandler(this.CustomComboBox_EnabledChanged);
            this.SelectedIndexChanged += new System.EventHandler(this.CustomComboBox_SelectedIndexChanged);
            this.ResumeLayout(false);
        }
    }
}
