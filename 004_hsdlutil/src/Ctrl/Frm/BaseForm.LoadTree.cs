/*
 * Runs the main form's startup and keeps the tree selection in line with the form AppManager
 * reports as active. The constructor paints a splash form and waits before building controls. The
 * Load handler subscribes this form to AppManager's events and switches to the Project view. It
 * then takes an optional "ipaddress" value from a network-deployment activation query and sets up
 * the file dialogs and menus. When a tree node is selected, AppManager is asked to change form; if
 * it reports a status message or throws AppException, the selection is moved back to the active
 * form's node, and isTreeLocked keeps that move from changing form again.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;
using System.Deployment.Application;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// -------------------------------------------------------------------------
	/// <summary>
	/// ベースフォーム
	/// </summary>
	/// <remarks>
	/// </remarks>
	/// -------------------------------------------------------------------------
	public partial class BaseForm : DialogForm
	{
		/// <summary>起動中フォーム</summary>
		OpeningForm m_OpeningForm = new OpeningForm();

		/// <summary>待機フォーム</summary>
		WaitForm wf = new WaitForm();

		/// -------------------------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// -------------------------------------------------------------------------
		public BaseForm()
		{
			// 起動中フォーム描画
			m_OpeningForm.Show();
			// The constructor is blocking the UI thread with Sleep and InitializeComponent, so an
			// explicit Refresh is what gets the splash form painted before then.
			m_OpeningForm.Refresh();

			// 1秒待つ
			System.Threading.Thread.Sleep(1000);

			// ここでコントロールが作成される(時間が必要)
			InitializeComponent();
		}

		/// -------------------------------------------------------------------------
		/// <summary>
		/// フォームロード時イベントハンドラ
		/// </summary>
		/// --------------------------------------------------------------------------
		private void BaseForm_Load(object sender, EventArgs e)
		{
			// Only passed by ref to ChangeForm below; its value is not read afterwards in this
			// handler.
			bool isStatusMessage = false;

			// 初期化
			ShowTreePanel();
			rootNode.Expand();
			treeView.SelectedNode = rootNode;

			// イベント定義
			AppManager.GetInstance().ShowTree += new AppManager.ShowTreeEventHandler(
				ShowTreePanel);
			AppManager.GetInstance().ShowForm += new AppManager.ShowFormEventHandler(
				ShowSettingPanel);
			AppManager.GetInstance().ShowToolBar += new AppManager.ShowToolBarEventHandler(
				ShowToolBar);
			AppManager.GetInstance().ShowStatusBar += new AppManager.ShowStatusBarEventHandler(
				ShowStatusBar);
			AppManager.GetInstance().UpdateChanged += new AppManager.UpdateChangedEventHandler(
				UpdateChanged);
			AppManager.GetInstance().ExpandTree += new AppManager.ExpandTreeEventHandler(
				ExpandTree);
			AppManager.GetInstance().SetTreeRootName += new AppManager.SetTreeRootNameHandler(
				this.SetTreeRootName);
			// The subscriptions come first, so any of these events raised while switching to the
			// Project view reach this form.
			AppManager.GetInstance().ChangeForm(
				new FormTypeData(FormType.Project), ref isStatusMessage);


			//---------------------------------------------------------------
			// 起動引数の解析
			//---------------------------------------------------------------
			// アプリ情報から配置URLを取得
			Boolean IsNetworkDeployed = ApplicationDeployment.IsNetworkDeployed;
			// An activation URI exists only for a network (ClickOnce) deployment; a normal launch
			// skips the query parsing.
			if (IsNetworkDeployed == true) {
				// 起動URIを取得する
				Uri deployment = ApplicationDeployment.CurrentDeployment.ActivationUri;
				if (deployment != null) {
					var DeploymentPath  = deployment.Query;

					// 起動引数が指定されていたら
					if (!string.IsNullOrEmpty(DeploymentPath)) {
						string[] queries = DeploymentPath.Split(new char[] { '?', '&' });
						string[] query;

						foreach (string item in queries) {
							query = item.Split(new char[] { '=' });

							if (query[0] == "ipaddress") {
								DataManager dataMgr = DataManager.GetInstance();
								// The value is the text between the first and second '=', e.g.
								// "ipaddress=a=b" stores "a". The loop stops at the first
								// "ipaddress" key, so later duplicates are ignored.
								dataMgr.AttachedData.ConnectSettingData.ConnectIpAddress.StrIpAddress = query[1];
								dataMgr.AttachedData.ConnectSettingData.ConnectIpAddress.BEnabled = true;
								break;
							}
						}
					}
				}
			}

			// メニューバーとかの初期化
			ShowStatusBar();
			ShowTreePanel();

			// 保存ファイル用にフィルタを定義
			saveFileDialog1.Filter = Resources.ProjectFileDialogFilter;
			saveFileDialog1.DefaultExt = Resources.ProjectFileDefaultExt;
			// With false, the save dialog does not ask before an existing file is chosen.
			saveFileDialog1.OverwritePrompt = false;
			
			// 読込ファイル用にフィルタを定義
			openFileDialog1.Filter = Resources.ProjectFileDialogFilter;
			openFileDialog1.DefaultExt = Resources.ProjectFileDefaultExt;

			// iniファイル取得
			ReadIniFile();

			// 最近のファイルリストを更新する
			RedrawRecentFileList();

			// 表示ファイル名を更新する
			RedrawBaseFormTitle();
			
			// 取扱説明書を非表示またはWEBページが未定義の場合、非表示に
			if (Resources.IsMenuDrarevoWebVisible == "false")
			{
				// The Help menu item is removed and disposed only when the resource text is
				// exactly "false"; any other value keeps it.
				menuHelp.DropDownItems.Remove(menuMelfansWeb);
				menuMelfansWeb.Dispose();
			}

			// フォルダ選択対応
			if (AppManager.GetInstance().StrCommandLindArgs.Length > 0) 
			{
				// Runs after the ini file and recent-file list are read, and opens only the first
				// command-line argument.
				openProjectProcedure(AppManager.GetInstance().StrCommandLindArgs[0]);
			}

			// csv取り込み無効化指定の場合
			if (AppBaseManager.GetInstance().IsCsvImportEnabled == false)
			{
				importToolStripMenuItem.DropDownItems.Remove(ImportCsvFileToolStripMenuItem);
				ImportCsvFileToolStripMenuItem.Dispose();
			}
			
			// 形状保存
			widthBk = splitContainer1.Panel2.Width - (splitContainer1.Panel2.Padding.Left + splitContainer1.Panel2.Padding.Right);
			heightBk = splitContainer1.Panel2.Height - (splitContainer1.Panel2.Padding.Top + splitContainer1.Panel2.Padding.Bottom);
		}

		/// -------------------------------------------------------------------------
		/// <summary>
		/// フォーム初期化
		/// </summary>
		/// -------------------------------------------------------------------------
		private void FormInitialize()
		{
			// Datamanager 初期状態へ
			DataManager dMan = DataManager.GetInstance();
			// Resets the data and marks no form active, so the Project switch below starts from a
			// cleared state.
			dMan.Initilize();

			// AppManager アクティブフォーム情報更新
			AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);

			// プロジェクトを変更する
			ShowTreePanel();
			// Collapse(false) folds only the root and leaves child nodes' expanded state as it
			// was; Expand then shows the root's children again.
			rootNode.Collapse(false);
			rootNode.Expand();
			treeView.SelectedNode = rootNode;

			// プロジェクトへ変更
			bool bChanged = false;
			AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref bChanged);
		}

		/// -------------------------------------------------------------------------
		/// <summary>
		/// ツリーのノードが、アフターセレクト発生
		/// </summary>
		/// --------------------------------------------------------------------------
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				Refresh();		// タイミングの問題で先に描画しないと表示異常が発生する

				// Set while this handler assigns SelectedNode itself; the nested AfterSelect that
				// assignment raises returns here without changing form.
				if (isTreeLocked)
				{
					return;
				}

				bool isStatusMessage = false;
				// Every node in the tree must be a CustomTreeNode, or this cast throws
				// InvalidCastException.
				AppManager.GetInstance().ChangeForm(((CustomTreeNode)e.Node).FormTypeData, ref isStatusMessage);

				// True means the change did not go through as selected, so the tree is moved to
				// the node of whatever form AppManager now holds as active.
				if (isStatusMessage)
				{
					isTreeLocked = true;

					// ツリーをActiveFormTypeDataを基に更新
					TreeNode activeNode = GetNode(rootNode, AppManager.GetInstance().ActiveFormTypeData);

					// No node matches when the active setting's node has been removed from the
					// tree. The four setting types fall back to their summary node; any other type
					// leaves activeNode null, which clears the selection.
					if (null == activeNode)
					{
						// ツリーから削除されたノードに対応する設定サマリに移動する
						switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
						{
							case FormType.LoggingSetting:
								activeNode = GetNode(rootNode, new FormTypeData(FormType.LoggingSummary));
								break;
							case FormType.EventSetting:
								activeNode = GetNode(rootNode, new FormTypeData(FormType.EventSummary));
								break;
							case FormType.ReportSetting:
								activeNode = GetNode(rootNode, new FormTypeData(FormType.ReportSummary));
								break;
							case FormType.ExEventSetting:
								activeNode = GetNode(rootNode, new FormTypeData(FormType.ExEventSummary));
								break;
						}
					}
					treeView.SelectedNode = activeNode;
					isTreeLocked = false;
				}
			}

			catch (AppException ex)
			{
				// Shows the exception's message, then restores the selection the same way as the
				// status-message path above, whatever ChangeForm had done before throwing.
				ex.ShowMessageBox(769, 0);

				isTreeLocked = true;

				// ツリーをActiveFormTypeDataを基に更新
				TreeNode activeNode = GetNode(rootNode, AppManager.GetInstance().ActiveFormTypeData);

				if (null == activeNode)
				{
					// ツリーから削除されたノードに対応する設定サマリに移動する
					switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
					{
						case FormType.LoggingSetting:
							activeNode = GetNode(rootNode, new FormTypeData(FormType.LoggingSummary));
							break;
						case FormType.EventSetting:
							activeNode = GetNode(rootNode, new FormTypeData(FormType.EventSummary));
							break;
						case FormType.ReportSetting:
							activeNode = GetNode(rootNode, new FormTypeData(FormType.ReportSummary));
							break;
						case FormType.ExEventSetting:
							activeNode = GetNode(rootNode, new FormTypeData(FormType.ExEventSummary));
							break;
					}
				}
				treeView.SelectedNode = activeNode;
				isTreeLocked = false;
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary>
		/// ウィンドウツリー表示
		/// </summary>
		/// -------------------------------------------------------------------------
		public void ShowTreePanel()
		{
			// 何もせず表示だけを行う
			ShowTreePanel(null);
		}
	}
}
