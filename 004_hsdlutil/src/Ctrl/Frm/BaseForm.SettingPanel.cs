/*
 * Swaps the settings control shown in the right pane of the split container, keeps the tree
 * selection, toolbar and status bar in step with it, and handles adding, deleting and copying
 * logging, event, report and extended event settings. ShowSettingPanel first asks the current
 * control to leave, which may cancel the switch. It then builds the control for the target
 * FormTypeData, selects the matching tree node, disposes the old pane contents and calls EnterForm
 * followed by ActiveControlBackupText. The item handlers check CheckActiveControl first and move
 * between screens through AppManager.ChangeForm. A copy runs between DataManager StartChange and
 * Commit, and a failed consistency check rolls it back.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
  public partial class BaseForm : DialogForm
  {
    #region 公開メソッド

    /// <summary>
    /// パネル設定
    /// </summary>
    /// <param name="formTypeBefore">現在の画面の表示選択状態</param>
    /// <param name="formTypeAfter">これから変更する画面の表示選択状態</param>
    /// <param name="isCanceled">内容変更ステータスが表示されたときにキャンセルが選択されたか否か</param>
    public void ShowSettingPanel(FormTypeData formTypeBefore, FormTypeData formTypeAfter, ref bool isCanceled)
    {
      // Read only by the Project and SystemAutoStart cases, which pick the extended event variant
      // from the stored operation mode.
      DataManager dataMgr = DataManager.GetInstance();
      // Stays null for FormType.None and for types with no case, so only the tree selection
      // changes and the pane keeps its current control.
      FormControl tmpForm = null;

      // 現在の画面状態が「項目選択画面以外」
      if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.None)
      {
        // フォーム固有の後終了処理を行う
        activeForm.LeaveForm(ref isCanceled);
        // isCanceled is a ref parameter, so the caller also sees the cancel. Returning here leaves
        // the tree, the pane and activeForm untouched. The guard reads AppManager's active type,
        // not formTypeBefore.
        if (isCanceled)
        {
          return;
        }
      }

      // Each case creates a fresh control, so state held in the previous instance of the same
      // screen is not carried over.
      switch (formTypeAfter.FormType)
      {
        case FormType.None:
          break;

        // 「プロジェクト」
        case FormType.Project:
          // 拡張イベントモードでのフォーム切り替え
          if (dataMgr.SettingData.SystemSettingData.OperationModeData.BExEventMode)
          {
            // Here the choice follows BExEventMode in the settings data, while the SystemMenu case
            // reads AppBaseManager.IsExEventEnabled instead.
            tmpForm = new ExProjectControl();
          }
          else
          {
            tmpForm = new ProjectControl();
          }
          tmpForm.MinimumSize = tmpForm.Size;
          break;

        // 「システム」
        case FormType.SystemMenu:
          // 拡張イベントモードでのフォーム切り替え
          if (AppBaseManager.GetInstance().IsExEventEnabled)
          {
            // This case reads AppBaseManager rather than the settings data used by the Project and
            // SystemAutoStart cases.
            tmpForm = new ExSystemMenuControl();
          }
          else
          {
            tmpForm = new SystemMenuControl();
          }
          break;

        // 「システム-ネットワーク」
        case FormType.SystemNetwork:
          tmpForm = new SystemNetworkControl();
          break;

        // 「システム-時刻設定」
        case FormType.SystemTime:
          tmpForm = new SystemTimeControl();
          break;

        // 「システム-CPUアクセス設定」
        case FormType.SystemAccessCpu:
          tmpForm = new SystemAccessCpuControl();
          tmpForm.MinimumSize = tmpForm.Size;
          break;

        // 「システム-FTPサーバ」
        case FormType.SystemFtp:
          tmpForm = new SystemFtpControl();
          break;

        // 「システム-メール通知」
        case FormType.SystemMail:
          tmpForm = new SystemMailControl();
          tmpForm.MinimumSize = tmpForm.Size;
          break;

        // 「システム-ユーザー別アカウント設定」
        case FormType.SystemAccount:
          tmpForm = new SystemAccountControl();
          break;

        // 「システム-起動時オートスタート」
        case FormType.SystemAutoStart:
          // 拡張イベントモードでのフォーム切り替え
          if (dataMgr.SettingData.SystemSettingData.OperationModeData.BExEventMode)
          {
            tmpForm = new ExSystemAutoStartControl();
          }
          else
          {
            tmpForm = new SystemAutoStartControl();
          }
          break;

        // 「システム-サンプリングベース基準時間設定」
        case FormType.SystemScan:
          tmpForm = new SystemScanControl();
          break;

        // 「システム-Compact Flash動作設定」
        case FormType.SystemCompactFlash:
          tmpForm = new SystemCompactFlashControl();
          break;

        // 「システム-動作モード設定」
        case FormType.SystemOperationMode:
          tmpForm = new SystemOperationModeControl();
          break;

        // 「ロギング設定一覧」
        case FormType.LoggingSummary:
          tmpForm = new LoggingSummaryControl();
          // On a return from editing, the summary reopens on the entry that was being edited. For
          // example, going from LoggingSetting with index 3 sets InitSettingIndex to 3.
          tmpForm.MinimumSize = tmpForm.Size;
          // ロギング設定無しで編集モードから戻ってきたときは最後に編集していたロギング設定を初期表示する
          if (formTypeBefore.FormType == FormType.LoggingSetting)
          {
            ((LoggingSummaryControl)tmpForm).InitSettingIndex = formTypeBefore.SettingIndex;
          }
          break;

        // 「ロギング設定編集」
        case FormType.LoggingSetting:
          // The editing control gets the slot to edit from the target FormTypeData, not from the
          // screen being left.
          tmpForm = new LoggingControl();
          tmpForm.MinimumSize = tmpForm.Size;
          ((LoggingControl)tmpForm).SettingIndex = formTypeAfter.SettingIndex;
          break;

        // 「イベント設定一覧」
        case FormType.EventSummary:
          tmpForm = new EventSummaryControl();
          tmpForm.MinimumSize = tmpForm.Size;
          // イベント設定無しで編集モードから戻ってきたときは最後に編集していたイベント設定を初期表示する
          if (formTypeBefore.FormType == FormType.EventSetting)
          {
            ((EventSummaryControl)tmpForm).InitSettingIndex = formTypeBefore.SettingIndex;
          }
          break;

        // 「イベント設定編集」
        case FormType.EventSetting:
          // Works the same way as the logging editor: SettingIndex picks the event entry to edit.
          tmpForm = new EventControl();
          tmpForm.MinimumSize = tmpForm.Size;
          ((EventControl)tmpForm).SettingIndex = formTypeAfter.SettingIndex;
          break;

        // 「帳票設定一覧」
        case FormType.ReportSummary:
          tmpForm = new ReportSummaryControl();
          tmpForm.MinimumSize = tmpForm.Size;
          // 帳票設定無しで編集モードから戻ってきたときは最後に編集していた帳票設定を初期表示する
          if (formTypeBefore.FormType == FormType.ReportSetting)
          {
            ((ReportSummaryControl)tmpForm).InitSettingIndex = formTypeBefore.SettingIndex;
          }
          break;

        // 「帳票設定編集」
        case FormType.ReportSetting:
          // Works the same way as the logging editor: SettingIndex picks the report entry to edit.
          tmpForm = new ReportControl();
          tmpForm.MinimumSize = tmpForm.Size;
          ((ReportControl)tmpForm).SettingIndex = formTypeAfter.SettingIndex;
          break;

        // 「拡張イベント設定一覧」
        case FormType.ExEventSummary:
          // Unlike the other summaries, nothing is carried over here when returning from
          // ExEventSetting.
          tmpForm = new ExEventSummaryControl();
          tmpForm.MinimumSize = tmpForm.Size;
          break;

        // 「拡張イベント設定編集」
        case FormType.ExEventSetting:
          tmpForm = new ExEventControl();
          tmpForm.MinimumSize = tmpForm.Size;
          ((ExEventControl)tmpForm).SettingIndex = formTypeAfter.SettingIndex;
          break;

        default:
          break;
      }

      // 表示選択を変更する
      TreeNode tmpNode = GetNode(this.rootNode, formTypeAfter);
      // If no tree node matches both type and index, the tree selection stays as it was.
      // isTreeLocked is true only while the selection is assigned in code.
      if (tmpNode != null)
      {
        this.isTreeLocked = true;
        tmpNode.TreeView.SelectedNode = tmpNode;
        this.isTreeLocked = false;
      }

      // The old pane is emptied only when a new control exists, so a None target keeps the
      // previous control displayed and active.
      if (tmpForm != null)
      {
        // 子コントロールを削除する
        foreach (Control cntTmp in this.splitContainer1.Panel2.Controls)
        {
          cntTmp.Dispose();
        }
        this.splitContainer1.Panel2.Controls.Clear();

        // 指定した画面を表示する
        tmpForm.MinimumSize = tmpForm.Size;
        // activeForm is replaced before EnterForm, so toolbar and menu queries made afterwards go
        // to the new control.
        this.activeForm = tmpForm;
        this.splitContainer1.Panel2.Controls.Add(tmpForm);

        // フォーム固有の前初期表示処理を行う
        this.activeForm.EnterForm();

        // フォーム固有の後初期表示処理を行う
        this.activeForm.ActiveControlBackupText();

        // SplitContainer の Panel2 のリサイズイベントを発行する
        this.splitContainer1_Panel2_SizeChanged(this.splitContainer1.Panel2, new System.EventArgs());
      }
    }

    #endregion 公開メソッド

    #region 非公開メソッド

    /// <summary>
    /// ツールバー表示
    /// </summary>
    private void ShowToolBar()
    {
      // 項目追加
      this.btnAddItem.Enabled = this.IsMenuAddItemEnabled();
      // 項目削除
      this.btnDeleteItem.Enabled = this.IsMenuDeleteItemEnabled();
      // 設定コピー
      this.btnCopySetting.Enabled = this.activeForm.IsMenuCopySettingEnabled();
      // 設定を貼り付け
      this.btnPasteSetting.Enabled = this.activeForm.IsMenuPasteSettingEnabled();
    }

    /// <summary>
    /// ステータスバー表示
    /// </summary>
    private void ShowStatusBar()
    {
      // The status bar text comes from the connection data attached to DataManager, not from the
      // active control.
      DataManager dataMgr = DataManager.GetInstance();
      this.statusBarIpAddress.Text = dataMgr.AttachedData.ConnectSettingData.StrStatusBarIpAddress;
      this.statusBarUserName.Text = dataMgr.AttachedData.ConnectSettingData.StrStatusBarUserName;
      // 拡張イベント設定モードのときは、ロギング、イベント、帳票の設定数を表示しない
      if (dataMgr.SettingData.SystemSettingData.OperationModeData.BExEventMode)
      {
        // In extended event mode, a fixed resource text replaces the logging, event and report
        // counts.
        this.statusBarSettingCount.Text = Resources.StatusBarSettingCountExEventMode;
      }
      else
      {
        // In every other mode, the count string is read ready-formatted from the settings data.
        this.statusBarSettingCount.Text = dataMgr.SettingData.StrSettingCount;
      }
    }

    /// <summary>
    /// 内容変更フラグを表示中のフォームから取得する
    /// </summary>
    private void UpdateChanged()
    {
      // This only ever sets the application-wide flag to true. Once a change is recorded, nothing
      // here clears it.
      if ((this.activeForm != null) && this.activeForm.IsChanged)
      {
        AppManager.GetInstance().IsChanged = true;
      }
    }

    /// <summary>
    /// ツリーノードを全展開する
    /// </summary>
    private void ExpandTree()
    {
      // The tree is shown first, so the node search below runs on the current tree contents.
      ShowTreePanel();
      TreeNode treeNode = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
      // TreeNode.Expand opens only this node. Nodes further down keep their own expanded state.
      treeNode.Expand();
    }

    /// <summary>
    /// ツリーノード取得
    /// </summary>
    /// <param name="node">起点ノード</param>
    /// <param name="formTypeData">検索する表示選択データ</param>
    /// <returns>検索対象ノード</returns>
    private TreeNode GetNode(TreeNode node, FormTypeData formTypeData)
    {
      // 起点ノード終点
      if (node == null)
      {
        // A null start node ends that branch of the recursion.
        return null;
      }

      // 表示選択が一致した場合
      if ((((CustomTreeNode)node).FormTypeData.FormType == formTypeData.FormType)
        && (((CustomTreeNode)node).FormTypeData.SettingIndex == formTypeData.SettingIndex))
      {
        // A match needs the same FormType and the same SettingIndex. Every node visited is cast to
        // CustomTreeNode, so every node in the tree must be of that type.
        return node;
      }

      // 一致しなかったら探し続ける
      foreach (TreeNode tmpNode in node.Nodes)
      {
        // The search is depth-first in tree order, and it returns the first matching node it
        // finds.
        TreeNode returnNode = this.GetNode(tmpNode, formTypeData);
        if (returnNode != null)
        {
          return returnNode;
        }
      }

      // 目的のノード無し
      return null;
    }

    /// <summary>
    /// 項目追加
    /// </summary>
    private void menuAddItem_Click(object sender, EventArgs e)
    {
      // Every item handler starts with this check and stops quietly if it fails.
      if (!this.CheckActiveControl())
      {
        return;
      }

      // These defaults are replaced by the switch, which leaves the handler on any screen other
      // than the four summary screens.
      FormType formType = FormType.None;
      SettingType settingType = 0;
      // index is always overwritten through the out parameter of the count check before it is
      // used.
      int index = -1;
      switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
      {
        // 「ロギング設定一覧」
        case FormType.LoggingSummary:
          {
            formType = FormType.LoggingSetting;
            settingType = SettingType.Logging;
          }
          break;

        // 「イベント設定一覧」
        case FormType.EventSummary:
          {
            formType = FormType.EventSetting;
            settingType = SettingType.Event;
          }
          break;

        // 「帳票設定一覧」
        case FormType.ReportSummary:
          {
            formType = FormType.ReportSetting;
            settingType = SettingType.Report;
          }
          break;

        // 「拡張イベント設定一覧」
        case FormType.ExEventSummary:
          {
            formType = FormType.ExEventSetting;
            settingType = SettingType.ExEvent;
          }
          break;

        // Adding is supported only from a summary screen; on any other screen nothing happens.
        default:
          return;
      }

      // 拡張イベント設定
      if (settingType == SettingType.ExEvent)
      {
        // 設定が追加できるか
        AppCheckResult appCheckResult = DataManager.CheckAddExSettingCount(settingType, out index);

        // Extended event entries are counted by their own check, which also returns the free slot
        // to use.
        if (appCheckResult.IsError)
        {
          appCheckResult.ShowMessageBox(769, 0);
          return;
        }
      }
      // 拡張イベント設定以外
      else
      {
        // 設定が追加できるか
        AppCheckResult appCheckResult = DataManager.CheckAddSettingCount(settingType, out index);
        // If the check fails, its message is shown and no form change happens.
        if (appCheckResult.IsError)
        {
          appCheckResult.ShowMessageBox(769, 0);
          return;
        }
      }

      bool isCanceled = false;
      // This opens the editor on the free slot. For example, on LoggingSummary with free slot 5,
      // it opens LoggingSetting with index 5.
      AppManager.GetInstance().ChangeForm(new FormTypeData(formType, index), ref isCanceled);
    }

    /// <summary>
    /// 項目削除
    /// </summary>
    private void menuDeleteItem_Click(object sender, EventArgs e)
    {
      if (!this.CheckActiveControl())
      {
        return;
      }

      // Deleting goes ahead only if the user answers OK.
      CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, 769, 0, Resources.DeleteItemConfirmMessage);
      DialogResult dialogResult = ctrlError.ShowMessageBox();
      if (dialogResult != DialogResult.OK)
      {
        return;
      }

      int index;
      // The index is captured before the form change, because ChangeFormSummary moves the active
      // type to the summary screen.
      index = AppManager.GetInstance().ActiveFormTypeData.SettingIndex;

      bool isCanceled = false;

      ((SettingControl)this.activeForm).IsIgnoreChangedConfirm = true;
      // IsIgnoreChangedConfirm is set so that leaving the editor does not ask about unsaved
      // changes. The cast expects activeForm to be a SettingControl.
      AppManager.GetInstance().ChangeFormSummary(ref isCanceled, false);
      // The switch now sees the summary screen's type, and each cast expects activeForm to be that
      // summary control by this point.
      switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
      {
        // ロギング設定一覧
        case FormType.LoggingSummary:
          ((LoggingSummaryControl)this.activeForm).MenuDeleteItem(index);
          break;

        // イベント設定一覧
        case FormType.EventSummary:
          ((EventSummaryControl)this.activeForm).MenuDeleteItem(index);
          break;

        // 帳票設定一覧
        case FormType.ReportSummary:
          ((ReportSummaryControl)this.activeForm).MenuDeleteItem(index);
          break;

        // 拡張イベント設定一覧
        case FormType.ExEventSummary:
          ((ExEventSummaryControl)this.activeForm).MenuDeleteItem(index);
          break;

        default:
          // On any other type, the handler returns without refreshing the tree or the toolbar.
          return;
      }

      // The tree and toolbar are rebuilt so they reflect the removed entry.
      ShowTreePanel();
      ShowToolBar();
    }

    /// <summary>
    /// 設定項目コピー
    /// </summary>
    private void menuCopyItem_Click(object sender, EventArgs e)
    {
      DataManager dataMgr = DataManager.GetInstance();

      if (!this.CheckActiveControl())
      {
        return;
      }

      // 書き込んでいない場合
      if (this.activeForm.IsChanged)
      {
        // The copy is taken from the stored data, so unsaved edits on screen are not part of it;
        // the user must confirm this first.
        CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, 769, 0, Resources.CopyItemConfirmMessage);
        DialogResult dialogResult = ctrlError.ShowMessageBox();
        if (dialogResult != DialogResult.OK)
        {
          return;
        }
      }

      // The source type and index are saved because ActiveFormTypeData is reset below, and every
      // failure path returns to this source.
      FormType copySrcFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;
      int copySrcSettingIndex = AppManager.GetInstance().ActiveFormTypeData.SettingIndex;
      SettingType settingType = 0;
      // Only logging, event and report editors can be copied. Extended event editing and every
      // other screen leave the handler.
      switch (AppManager.GetInstance().ActiveFormTypeData.FormType)
      {
        // ロギング設定
        case FormType.LoggingSetting:
          settingType = SettingType.Logging;
          break;

        // イベント設定
        case FormType.EventSetting:
          settingType = SettingType.Event;
          break;

        // 帳票設定
        case FormType.ReportSetting:
          settingType = SettingType.Report;
          break;

        default:
          return;
      }
      // The active type is set to None before LeaveForm runs, while the source is still held in
      // the local variables.
      AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);

      bool isCanceled = false;
      ((SettingControl)this.activeForm).IsIgnoreChangedConfirm = true;
      // The editor is left with change confirmation suppressed. A cancel still aborts the copy.
      this.activeForm.LeaveForm(ref isCanceled);
      if (isCanceled)
      {
        return;
      }

      int index = 0;
      // The free slot for the copy comes from the same count check that adding an item uses.
      AppCheckResult appCheckResult = DataManager.CheckAddSettingCount(settingType, out index);
      if (appCheckResult.IsError)
      {
        appCheckResult.ShowMessageBox(769, 0);

        isCanceled = false;
        // If no slot is free, the source editor is reopened.
        AppManager.GetInstance().ChangeForm(new FormTypeData(copySrcFormType, copySrcSettingIndex), ref isCanceled);

        return;
      }

      // All writes from here until Commit or Rollback form one change.
      dataMgr.StartChange();

      switch (settingType)
      {
        case SettingType.Logging:
          // The copy is a clone of the source, renamed so that neither its save-data file name nor
          // its setting name duplicates an existing one. It is then stored in the free slot.
          LoggingSettingData dataLogging = (LoggingSettingData)dataMgr.SettingData.LoggingSettingDataArray[copySrcSettingIndex].Clone();
          string saveDataNoticeFileName = dataLogging.LoggingSaveData.StrFileName;
          dataLogging.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, saveDataNoticeFileName);
          string settingName = dataLogging.StrLoggingName;
          dataLogging.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, settingName);
          dataMgr.SettingData.LoggingSettingDataArray[index] = dataLogging;
          break;

        case SettingType.Event:
          // Follows the logging branch, using the event array and event names.
          EventSettingData dataEvent = (EventSettingData)dataMgr.SettingData.EventSettingDataArray[copySrcSettingIndex].Clone();
          string eventSaveDataNoticeFileName = dataEvent.EventSaveData.StrFileName;
          dataEvent.EventSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Event, eventSaveDataNoticeFileName);
          string eventSettingName = dataEvent.StrEventName;
          dataEvent.StrEventName = DataManager.GetSettingNameNotDuplicate(SettingType.Event, eventSettingName);
          dataMgr.SettingData.EventSettingDataArray[index] = dataEvent;
          break;

        case SettingType.Report:
          // Follows the logging branch, using the report array and report names.
          ReportSettingData dataReport = (ReportSettingData)dataMgr.SettingData.ReportSettingDataArray[copySrcSettingIndex].Clone();
          string reportSaveDataNoticeFileName = dataReport.ReportSaveData.StrFileName;
          dataReport.ReportSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Report, reportSaveDataNoticeFileName);
          string reportSettingName = dataReport.StrReportName;
          dataReport.StrReportName = DataManager.GetSettingNameNotDuplicate(SettingType.Report, reportSettingName);
          dataMgr.SettingData.ReportSettingDataArray[index] = dataReport;
          break;

        default:
          break;
      }

      // 整合性チェック
      if (!this.CheckCopyItemConsistency())
      {
        // The cloned entry is undone, and the source editor is reopened.
        dataMgr.Rollback();

        isCanceled = false;
        AppManager.GetInstance().ChangeForm(new FormTypeData(copySrcFormType, copySrcSettingIndex), ref isCanceled);

        return;
      }

      // Once committed, the application-wide changed flag is set, and the editor opens on the new
      // copy at its new index.
      dataMgr.Commit();
      AppManager.GetInstance().IsChanged = true;

      FormTypeData formTypeData = new FormTypeData(copySrcFormType, index);
      isCanceled = false;
      AppManager.GetInstance().ChangeForm(formTypeData, ref isCanceled);
      // The tree is refreshed with the new copy's FormTypeData.
      ShowTreePanel(formTypeData);

      ShowToolBar();
    }

    /// <summary>
    /// 設定項目コピー：整合性チェック
    /// </summary>
    private bool CheckCopyItemConsistency()
    {
      DataManager dataMgr = DataManager.GetInstance();

      // 全設定数
      AppCheckResult appCheckResult = DataManager.CheckSettingCount();
      // The checks run in order, and the first failing check shows its message and ends the check
      // with false.
      if (appCheckResult.IsError)
      {
        appCheckResult.ShowMessageBox(769, 0);
        return false;
      }
      // 高速イベント設定数
      appCheckResult = DataManager.CheckHighSpeedSettingCount();
      if (appCheckResult.IsError)
      {
        appCheckResult.ShowMessageBox(769, 0);
        return false;
      }
      // 連続サンプリング設定数
      appCheckResult = DataManager.CheckContinuousSettingCount();
      if (appCheckResult.IsError)
      {
        // Only the first error is examined. A continuous sampling count error gets a copy-specific
        // message, and any other error gets the default message.
        if (appCheckResult.ErrorList[0] is DeviceContinuousSettingCountError)
        {
          // 連続サンプリング上限数
          string message = Resources.DeviceContinuousSettingCountErrorCopyItemMessage;
          CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 769, 0, message);
          ctrlError.ShowMessageBox();
        }
        else
        {
          appCheckResult.ShowMessageBox(769, 0);
        }
        return false;
      }
      // トリガー設定用バッファサイズ
      for (int index = 0; index < dataMgr.SettingData.LoggingSettingDataArray.Length; index++)
      {
        // 設定有り
        if (dataMgr.SettingData.LoggingSettingDataArray[index] != null)
        {
          // 条件を満たしていない
          string errorMessage;
          string errorResourceName;
          LoggingLineData errorLineData;
          // The trigger buffer check runs only on the first filled logging slot. The break after
          // it stops the loop, so later slots are not checked.
          appCheckResult = DataManager.CheckTriggerBuffer(SettingType.Logging, index, out errorMessage, out errorResourceName, out errorLineData);
          if (appCheckResult.IsError == true)
          {
            CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 769, 0, Resources.TriggerBufferMaxErrorMessage);
            ctrlError.ShowMessageBox();
            return false;
          }

          break;
        }
      }

      // Excelテンプレートファイルサイズ
      appCheckResult = DataManager.CheckExcelTemplateFileSize();
      // The Excel template size check runs last, after the count and buffer checks have passed.
      if (appCheckResult.IsError)
      {
        appCheckResult.ShowMessageBox(769, 0);
        return false;
      }

      // Reached only when every check has passed.
      return true;
    }

    /// <summary>
    /// 設定コピー
    /// </summary>
    private void menuCopySetting_Click(object sender, EventArgs e)
    {
      if (!this.CheckActiveControl())
      {
        return;
      }

      // Copying is handled by the active control, and the toolbar is then refreshed so the paste
      // button reflects the new state.
      this.activeForm.MenuCopySetting();
      this.ShowToolBar();
    }

    /// <summary>
    /// 設定貼り付け
    /// </summary>
    private void menuPasteSetting_Click(object sender, EventArgs e)
    {
      if (!this.CheckActiveControl())
      {
        return;
      }

      // Pasting is handled by the active control, and the toolbar is refreshed afterwards.
      this.activeForm.MenuPasteSetting();
      this.ShowToolBar();
    }

    /// <summary>
    /// 上位設定取得
    /// </summary>
    private void menuUpperSetting_Click(object sender, EventArgs e)
    {
      if (!this.CheckActiveControl())
      {
        return;
      }

      // This is handled by the active control, and the toolbar is refreshed afterwards like copy
      // and paste.
      this.activeForm.MenuUpperSetting();
      this.ShowToolBar();
    }

    #endregion 非公開メソッド
  }
}
