/*
 * Wraps the LabelDatabase DZClientManager in an open-workspace, open-project, query sequence whose
 * results are ArrayLists of the LabelDZClient data classes. OpenWorkspace stores the loaded
 * project list in m_workspace, and OpenProject picks one entry of it into m_project. The query
 * methods read from those two fields. CloseWorkspace clears both fields, and OpenWorkspace and
 * Terminate call it first, so a selected project never outlives its workspace. Each query returns
 * an empty list instead of failing when the state it needs is null.
 */
using System.Collections;
using System.Collections.Generic;
using LabelDatabase;

namespace GalleRex.QD81DL96.HSDLLabel
{
    public unsafe class CHSDLDZClientManager
    {
        private CDZClientManager* m_lpdzClientManager;
        private CDZClient* m_lpdzClient;

        // native の DZClient の代わりに呼ぶラベルデータベース（stubs/LabelDatabase）
        private DZClientManager m_dzClientManager = new DZClientManager();
        /// <summary>
        /// Null while no workspace is open, and OpenProject and GetProjectDataList treat null as
        /// empty.
        /// </summary>
        private List<DZProject> m_workspace;
        /// <summary>
        /// Holds one element of m_workspace chosen by OpenProject, or null. The global variable and
        /// device comment queries read only this field.
        /// </summary>
        private DZProject m_project;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHSDLDZClientManager()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool Initialize()
        {
            return m_dzClientManager.Initialize();
        }

        /// <summary>
        /// 終了（開いているワークスペースも閉じる）
        /// </summary>
        public void Terminate()
        {
            // Clearing the workspace first means queries made after shutdown return empty lists.
            CloseWorkspace();
            m_dzClientManager.Terminate();
        }

        /// <summary>
        /// 初期化済みかどうか
        /// </summary>
        /// <returns>true:初期化済み</returns>
        public bool IsInitialized()
        {
            return m_dzClientManager.IsInitialized;
        }

        /// <summary>
        /// ワークスペース（プロジェクトファイル）を開く
        /// </summary>
        /// <param name="strPath">プロジェクトファイルのパス</param>
        /// <returns>true:成功、false:未初期化、ファイルなし、プロジェクトとして読めない</returns>
        public bool OpenWorkspace(string strPath)
        {
            // Closing first drops the previously opened project, so no project is selected even
            // when this open fails.
            CloseWorkspace();
            m_workspace = m_dzClientManager.OpenWorkspace(strPath);
            return m_workspace != null;
        }

        /// <summary>
        /// ワークスペースを閉じる
        /// </summary>
        public void CloseWorkspace()
        {
            m_workspace = null;
            m_project = null;
        }

        /// <summary>
        /// ワークスペース内のプロジェクト情報リスト
        /// </summary>
        /// <returns>LabelDZClientProjectData のリスト（ワークスペース未オープン時は空）</returns>
        public ArrayList GetProjectDataList()
        {
            ArrayList list = new ArrayList();
            if (m_workspace != null)
            {
                foreach (DZProject project in m_workspace)
                {
                    // The bool UserManage flag is passed on as 1 for true and 0 for false.
                    list.Add(new LabelDZClientProjectData(project.Name, project.CpuType, project.Title, project.UserManage ? 1 : 0));
                }
            }
            return list;
        }

        /// <summary>
        /// ワークスペース内のプロジェクトを開く
        /// </summary>
        /// <param name="strProjectName">プロジェクト名</param>
        /// <returns>true:成功、false:ワークスペース未オープンまたはプロジェクトなし</returns>
        public bool OpenProject(string strProjectName)
        {
            // The == operator compares names ordinally and case-sensitively, and Find returns the
            // first match, so with duplicate names the earlier project wins. A failed lookup also
            // clears any project opened before.
            m_project = (m_workspace == null) ? null : m_workspace.Find(p => p.Name == strProjectName);
            return m_project != null;
        }

        /// <summary>
        /// 開いているプロジェクトのグローバル変数リスト
        /// </summary>
        /// <returns>LabelDZClientGlobalVariableData のリスト（プロジェクト未オープン時は空）</returns>
        public ArrayList GetGlobalVariableDataList()
        {
            ArrayList list = new ArrayList();
            if (m_project != null)
            {
                foreach (DZLabel label in m_project.Labels)
                {
                    ArrayList elementList = new ArrayList();
                    // Each label becomes a variable with exactly one element, and that element's
                    // struct data type and node depth are always 0.
                    elementList.Add(new LabelDZClientGlobalVariableElementData(label.Name, label.DataType, label.Device, 0, 0));
                    list.Add(new LabelDZClientGlobalVariableData(label.Name, elementList));
                }
            }
            return list;
        }

        /// <summary>
        /// 開いているプロジェクトのデバイスコメントリスト
        /// </summary>
        /// <param name="deviceInfoDataList">DeviceInfoData のリスト（先頭デバイス、基数、デバイス数）</param>
        /// <returns>コメントのあるデバイスの LabelDZClientDeviceCommentData のリスト（指定順、デバイス番号順）</returns>
        public ArrayList GetDeviceCommentDataList(ArrayList deviceInfoDataList)
        {
            ArrayList list = new ArrayList();
            if (m_project != null)
            {
                // The argument is read only when a project is open. Its items are cast to
                // DeviceInfoData, so any other item type throws InvalidCastException.
                foreach (DeviceInfoData deviceInfo in deviceInfoDataList)
                {
                    // Results follow the order of deviceInfoDataList, and within one entry the
                    // order GetDeviceComments yields. The pair key becomes the device name and the
                    // value becomes the comment.
                    foreach (KeyValuePair<string, string> comment in m_project.GetDeviceComments(deviceInfo.GetStrDevice(), deviceInfo.GetIBase(), deviceInfo.GetIDeviceCount()))
                    {
                        list.Add(new LabelDZClientDeviceCommentData(comment.Key, comment.Value));
                    }
                }
            }
            return list;
        }
    }
}
