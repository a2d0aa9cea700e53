/*
 * Holds the application-wide UI state (active form type, project path, change flag, copy data,
 * recent files, culture, command-line arguments, mutex number) in one shared instance and relays
 * UI requests to whichever handlers subscribe to its events. Form switches go through ChangeForm
 * or ChangeFormSummary, which raise ShowForm with the current and requested form types and commit
 * the new type only when no handler cancels. After a committed switch, the toolbar and status bar
 * redraw events are raised. Reading IsChanged raises UpdateChanged first, so subscribers get a
 * chance to refresh the flag before it is returned.
 */
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil
{
    /// <summary>
    /// 共通処理定義クラス
    /// いずれかのキーとなるものを保持する
    /// アプリケーション起動時に最初に生成するインスタンス
    /// </summary>
    public class AppManager
    {
        /// <summary>
        /// Handlers receive the active and the requested form type and may set isCanceled to true,
        /// which stops ChangeForm and ChangeFormSummary from storing the new type or raising any
        /// redraw.
        /// </summary>
        public delegate void ShowFormEventHandler(Ctrl.Detail.FormTypeData formTypeBefore, Ctrl.Detail.FormTypeData formTypeAfter, ref bool isCanceled);
        public event ShowFormEventHandler ShowForm;

        public delegate void ShowTreeEventHandler();
        public event ShowTreeEventHandler ShowTree;

        public delegate void ShowToolBarEventHandler();
        public event ShowToolBarEventHandler ShowToolBar;

        public delegate void ShowStatusBarEventHandler();
        public event ShowStatusBarEventHandler ShowStatusBar;

        /// <summary>
        /// Raised from the IsChanged getter on every read, not when the flag is set.
        /// </summary>
        public delegate void UpdateChangedEventHandler();
        public event UpdateChangedEventHandler UpdateChanged;

        public delegate void ExpandTreeEventHandler();
        public event ExpandTreeEventHandler ExpandTree;

        public delegate void SetTreeRootNameHandler(string text);
        public event SetTreeRootNameHandler SetTreeRootName;

        /// <summary>
        /// Passed as the class-code argument of AppErrorCode when ChangeForm rejects a switch.
        /// </summary>
        const ushort CLASS_CODE = 0x5;

        /// <summary>
        /// Created when the type is initialised, so GetInstance returns this same object on every
        /// call.
        /// </summary>
        private static AppManager instance = new AppManager();

        public static AppManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// フォームタイプデータ
        /// </summary>
        private Ctrl.Detail.FormTypeData _activeFormTypeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.None);

        /// <summary>
        /// 概要系のフォームに表示を変更する
        /// </summary>
        /// <param name="isCanceled">入力エラーがあるかどうかのフラグ</param>
        /// <param name="isExpand">ツリーを拡張するかどうかのフラグ</param>
        public void ChangeFormSummary(ref bool isCanceled, bool isExpand)
        {
            Ctrl.Detail.FormTypeData typeData = null;

            // Maps each setting form to its matching summary form: logging, event, report and
            // extended event.
            if (_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting)
            {
                typeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.LoggingSummary);
            }
            else if (_activeFormTypeData.FormType == Ctrl.Common.FormType.EventSetting)
            {
                typeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.EventSummary);
            }
            else if (_activeFormTypeData.FormType == Ctrl.Common.FormType.ReportSetting)
            {
                typeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.ReportSummary);
            }
            else if (_activeFormTypeData.FormType == Ctrl.Common.FormType.ExEventSetting)
            {
                typeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.ExEventSummary);
            }
            else
            {
                // Any other active form, including None or a summary form, leaves the state
                // unchanged and raises no event.
                return;
            }

            if (ShowForm != null)
            {
                // The active field is still the old type here, so handlers see the real before and
                // after pair.
                ShowForm.Invoke(_activeFormTypeData, typeData, ref isCanceled);
            }
            // isCanceled is never reset, so a caller that passes true returns here even when no
            // handler is subscribed.
            if (isCanceled)
            {
                return;
            }

            _activeFormTypeData = typeData;
            if (isExpand)
            {
                // Runs only for a committed switch with isExpand set; the tree is expanded after
                // the new type is stored.
                ExpandTree.Invoke();
            }
            // Redraws come after the assignment so toolbar and status bar handlers read the new
            // active type.
            RedrawToolBar();
            RedrawStatusBar();
        }

        /// <summary>
        /// Formを切替える
        /// </summary>
        /// <param name="formTypeData">フォームタイプの情報</param>
        /// <param name="isCanceled">入力エラーがあるかどうかのフラグ</param>
        public void ChangeForm(Ctrl.Detail.FormTypeData formTypeData, ref bool isCanceled)
        {
            //**************************************************
            //同期データ編集中はエラーメッセージ表示
            //設定編集中はエラーメッセージ表示
            //**************************************************
            if (_activeFormTypeData.FormType == Ctrl.Common.FormType.ExEventSetting)
            {
                // Leaving an extended-event setting form for None throws before ShowForm is
                // raised, so no handler runs and the active type is kept.
                if (formTypeData.FormType == Ctrl.Common.FormType.None)
                {
                    AppErrorCode errorCode = new AppErrorCode(2, 0, 0, 0, CLASS_CODE, 0);
                    throw new AppException(new AppError(errorCode, Properties.Resources.ExEventSettingEditingErrorMessage));
                }
            }
            else if ((_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting) ||
                    (_activeFormTypeData.FormType == Ctrl.Common.FormType.EventSetting) ||
                    (_activeFormTypeData.FormType == Ctrl.Common.FormType.ReportSetting))
            {
                // The same rule for logging, event and report setting forms, with its own message;
                // any target other than None is allowed through.
                if (formTypeData.FormType == Ctrl.Common.FormType.None)
                {
                    AppErrorCode errorCode = new AppErrorCode(2, 0, 0, 0, CLASS_CODE, 0);
                    throw new AppException(new AppError(errorCode, Properties.Resources.SettingEditingErrorMessage));
                }
            }

            if (ShowForm != null)
            {
                ShowForm.Invoke(_activeFormTypeData, formTypeData, ref isCanceled);
            }
            if (isCanceled)
            {
                return;
            }

            // Unlike ChangeFormSummary, this path never raises ExpandTree.
            _activeFormTypeData = formTypeData;
            RedrawToolBar();
            RedrawStatusBar();
        }

        /// <summary>
        /// ツリーパネル再描画を通知する
        /// </summary>
        public void RedrawTreePanel()
        {
            // Each Redraw method only raises its event and does nothing when no handler is
            // subscribed.
            if (ShowTree != null)
            {
                ShowTree.Invoke();
            }
        }

        /// <summary>
        /// ツールバー再描画のを通知する
        /// </summary>
        public void RedrawToolBar()
        {
            if (ShowToolBar != null)
            {
                ShowToolBar.Invoke();
            }
        }

        /// <summary>
        /// ステータスバー再描画を通知する
        /// </summary>
        public void RedrawStatusBar()
        {
            if (ShowStatusBar != null)
            {
                ShowStatusBar.Invoke();
            }
        }

        /// <summary>
        /// ツリーのRootNameをリフレッシュさせるイベント
        /// </summary>
        public void RedrawTreeRootName(string text)
        {
            if (SetTreeRootName != null)
            {
                SetTreeRootName.Invoke(text);
            }
        }

        /// <summary>
        /// 表示しているフォームの情報(フォームタイプ)
        /// </summary>
        public Ctrl.Detail.FormTypeData ActiveFormTypeData
        {
            get
            {
                return _activeFormTypeData;
            }
            set
            {
                // Direct assignment: no ShowForm check, no cancel and no redraw, unlike
                // ChangeForm.
                _activeFormTypeData = value;
            }
        }

        private string _projectPath;
        public string ProjectPath
        {
            get
            {
                return _projectPath;
            }
            set
            {
                _projectPath = value;
            }
        }

        private bool _isChanged;
        public bool IsChanged
        {
            get
            {
                // Subscribers may write the flag through the setter during this call; the value
                // read afterwards is returned.
                if (UpdateChanged != null)
                {
                    UpdateChanged.Invoke();
                }
                return _isChanged;
            }
            set
            {
                _isChanged = value;
            }
        }

        private Ctrl.Detail.CopyDataInfo _copyDataIndfo;
        public Ctrl.Detail.CopyDataInfo CopyDataInfo
        {
            get { return _copyDataIndfo; }
            set { _copyDataIndfo = value; }
        }

        private bool _isClickOnce;
        public bool IsClickOnce
        {
            get { return _isClickOnce; }
            set { _isClickOnce = value; }
        }

        private string _uiCulture = "";
        public string UICulture
        {
            get { return _uiCulture; }
            set { _uiCulture = value; }
        }

        private string[] _strCommandLindArgs;
        public string[] StrCommandLindArgs
        {
            get { return _strCommandLindArgs; }
            set { _strCommandLindArgs = value; }
        }

        /// <summary>
        /// Five fixed slots, newest first; AddRecentFile reads indices 0 to 4, so a shorter array
        /// set through the property makes it throw.
        /// </summary>
        private string[] _recentFiles = new string[5];
        public string[] RecentFiles
        {
            get { return _recentFiles; }
            set { _recentFiles = value; }
        }

        /// <summary>
        /// Recent Filesへのプロジェクトファイルパス追加
        /// </summary>
        /// <param name="filepath">対象プロジェクトファイルパス</param>
        public void AddRecentFile(string filepath)
        {
            // Builds a new list with the given path first, then the old non-empty entries in
            // order, skipping ones equal to the path by case-sensitive string comparison. Example:
            // [A,B,C,D,E] plus C gives [C,A,B,D,E]; plus F gives [F,A,B,C,D], dropping E.
            string filePath = filepath;
            string[] tmp = new string[5];
            int index = 0;

            tmp[index] = filepath;
            index++;

            for (int i = 0; i < 5; i++)
            {
                if ((_recentFiles[i] != null) && (_recentFiles[i].Length > 0))
                {
                    if (filePath != _recentFiles[i])
                    {
                        tmp[index] = _recentFiles[i];
                        index++;
                        // Stops once five entries are filled, so the oldest entry falls off.
                        if (index >= 5)
                        {
                            break;
                        }
                    }
                }
            }
            // The old array is replaced, not edited, so a reference taken earlier from RecentFiles
            // keeps the old order.
            _recentFiles = tmp;
        }

        /// <summary>
        /// -1 until a caller assigns a number.
        /// </summary>
        private int _mutexNumber = -1;
        public int MutexNumber
        {
            get { return _mutexNumber; }
            set { _mutexNumber = value; }
        }

        /// <summary>
        /// パソコンシリーズタイプのレジストリ値取得
        /// </summary>
        /// <returns>true:パソコンが構成比面の場合、false:パソコン形状未選択の場合</returns>
        public static bool GetRegistryPcSeriesTypeEnabled()
        {
            // Delegates to AppUtil; this class adds no caching or logic of its own.
            return AppUtil.GetRegistryPcSeriesTypeEnabled();
        }
    }

}
