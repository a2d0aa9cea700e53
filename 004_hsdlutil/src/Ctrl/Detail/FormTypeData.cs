namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    /// <summary>
    /// フォームタイプデータクラス
    /// </summary>
    public class FormTypeData
    {
        /// <summary>フォームタイプ</summary>
        private Common.FormType _formType;

        /// <summary>選択されているタブのインデックス</summary>
        /// <remark>基本設定、高速トリガレポートのタブのいずれかが選択されている場合に使用</remark>
        private int _settingIndex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formType">フォームタイプ</param>
        public FormTypeData(Common.FormType formType)
        {
            // SettingIndex is left at 0 here, which cannot be told apart from an explicit tab
            // index 0. Per the field remark, the index matters only when the basic settings or
            // high-speed trigger report tab is selected.
            _formType = formType;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formType">フォームタイプ</param>
        /// <param name="settingIndex">選択されているタブのインデックス</param>
        public FormTypeData(Common.FormType formType, int settingIndex)
        {
            _formType = formType;
            _settingIndex = settingIndex;
        }

        /// <summary>
        /// フォームタイププロパティ
        /// </summary>
        public Common.FormType FormType
        {
            get { return _formType; }
        }

        /// <summary>
        /// 選択されたタブインデックスプロパティ
        /// </summary>
        public int SettingIndex
        {
            get { return _settingIndex; }
        }
    }
}
