/*
 * Carries one project's name, CPU type name, title and user-manage flag, set once in the
 * constructor and returned unchanged by the getters. CHSDLDZClientManager.GetProjectDataList
 * creates one instance per DZProject in the open workspace, in workspace order. The flag is an int
 * even though the parameter description speaks of true and false, and that caller passes 1 for a
 * user-managed project and 0 otherwise.
 */
namespace GalleRex.QD81DL96.HSDLLabel
{
    /// <summary>
    /// プロジェクト情報
    /// </summary>
    public class LabelDZClientProjectData
    {
        private string _strProjectName;
        private string _strCPUTypeName;
        private string _strTitle;
        /// <summary>
        /// Any int is stored as given, but GetProjectDataList only ever supplies 1 or 0.
        /// </summary>
        private int _lUserManage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strProjectName">プロジェクト名</param>
        /// <param name="strCPUTypeName">CPU機種シリアル名</param>
        /// <param name="strTitle">タイトル</param>
        /// <param name="lUserManage">ユーザー管理プロジェクトかどうか（trueの時はユーザー管理、falseの時はGXLW管理）</param>
        public LabelDZClientProjectData(string strProjectName, string strCPUTypeName, string strTitle, int lUserManage)
        {
            _strProjectName = strProjectName;
            _strCPUTypeName = strCPUTypeName;
            _strTitle = strTitle;
            _lUserManage = lUserManage;
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        /// <returns></returns>
        public string GetStrProjectName()
        {
            return _strProjectName;
        }

        /// <summary>
        /// CPU機種シリアル名
        /// </summary>
        /// <returns></returns>
        public string GetStrCPUTypeName()
        {
            return _strCPUTypeName;
        }

        /// <summary>
        /// タイトル
        /// </summary>
        /// <returns></returns>
        public string GetStrTitle()
        {
            return _strTitle;
        }

        /// <summary>
        /// ユーザー管理プロジェクトかどうか（trueの時はユーザー管理、falseの時はGXLW管理）
        /// </summary>
        /// <returns></returns>
        public int GetLUserManage()
        {
            return _lUserManage;
        }
    }
}
