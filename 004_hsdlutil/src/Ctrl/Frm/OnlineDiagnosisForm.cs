/*
 * Turns the result of one unit control request into a single message box for the online diagnosis
 * dialog, or into no box at all. The method reads a UnitControlResult in three stages, in this
 * order: a model name check failure, then a request that failed to send (reported through the
 * communication object), then the unit's 16-bit reply code for a request that was sent. Each stage
 * picks an icon and a text, builds a CtrlError from them and shows it. It returns before any later
 * stage can run. The operation kind in unitControlEnum selects which family of resource strings is
 * used at the send-failure and reply stages, and some kinds produce no message at all.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using GalleRex.HsDataLoggerUnit;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
  /// <summary>
  /// OnlineDiagnosisForm.
  /// フォームベース:DialogForm
  /// </summary>
  public partial class OnlineDiagnosisForm : DialogForm
  {
  #region 異常が発生したときの応急処置用(暫定対応)
    //---------------------------------------------------------------------
    /// <summary>
    /// ユニット制御要求の結果メッセージ表示(暫定)
    /// </summary>
    /// <param name="control_result">UnitControlResult</param>
    //---------------------------------------------------------------------
    private void ShowUnitControlResultMessageBox(UnitControlResult control_result)
    {
      // Locals are declared up front and reused across all branches. ce is assigned in whichever
      // branch runs. At most one CtrlError is shown per call, because every branch that shows one
      // then breaks out or returns.
      OnlineDiagnosisCommunication comm;
      UnitControlEnum unitControlEnum;
      UInt16 usRequestReturnCode;
      CtrlError ce;

      // モデル名チェックエラー
      if (control_result.bModelNameCheckError)
      {
        // The model name check is tested first, so when it fails neither the communication object
        // nor the reply code is read, and the text is the same whatever operation was requested.
        // Every CtrlError in this method is built with the same 1019 and 0 arguments, so only the
        // icon and the text differ between boxes.
        ce = new CtrlError(GuiIconIdType.Error, 1019, 0, Resources.OnlineSupportModelErrorMessage);
        // Unlike every other box in this method, this one uses the parameterless overload and does
        // not pass this form as owner.
        ce.ShowMessageBox();
        // Returning here stops the later stages from adding a second box for the same request.
        return;
      }

      // comm carries the outcome of sending the request. Its RetEnum decides between the
      // send-failure branch just below and the reply-code branch further down.
      comm = control_result.communication;
      // In this branch usRequestReturnCode is never consulted. The text comes from
      // comm.ApError.ErrorCode, converted by UmceErrorCode2ErrorMessage.
      if (comm.RetEnum == OnlineDiagnosisReturnEnum.Error)
      {
        //=====================================================================
        // 要求送信失敗した場合はError
        // エラーコードを文字列に変換して表示する
        //=====================================================================
        switch (control_result.unitControlEnum)
        {
          // Clear and ClearErrorLogFile fall through to an empty break, so a failed send for
          // either shows nothing. This switch has no default label, so any operation not listed
          // here also shows nothing.
          case UnitControlEnum.Clear:
          case UnitControlEnum.ClearErrorLogFile:
            break;

          // Each case below follows one pattern. If the client error code equals
          // UNIT_DISK_DISABLE, only the converted error text is shown. Otherwise the converted
          // text and the operation's own failure resource are joined with CR LF. For example, a
          // failed Stop with any other code shows two lines: the UmceErrorCode2ErrorMessage text,
          // then FailToStopUnitMessage.
          case UnitControlEnum.Stop:
            {
              // UNIT_DISK_DISABLE is the only code that drops the second line. The comparison is
              // repeated in every case, so adding another such code means editing each case
              // separately.
              if(comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                // The "{0}" format passes the converted string through unchanged. This keeps the
                // call shaped like the two-line variant below it.
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                         string.Format("{0}", UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                // CR LF is written out explicitly, which puts the converted error text and the
                // operation's failure text on separate lines.
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0, 
                                         string.Format("{0}\r\n{1}",
                                         UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                         Resources.FailToStopUnitMessage));
              }
              // Send-failure boxes use the overload that takes only the owner, with no button set
              // passed.
              ce.ShowMessageBox(this);
              break;
            }
          // Start mirrors Stop, with FailToStartUnitMessage as the second line.
          case UnitControlEnum.Start:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0, 
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0, 
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToStartUnitMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }
          // Update mirrors Stop, with FailToUpdateUnitMessage as the second line.
          case UnitControlEnum.Update:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToUpdateUnitMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }

          // CfStop uses FailToStopCfMessage as its second line. The same resource is also shown on
          // its own in the reply-code branch for CfStop code 0xFF98.
          case UnitControlEnum.CfStop:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToStopCfMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }
          // CfStart pairs with FailToStartCfMessage, which is also reused for CfStart reply code
          // 0xFF98 further down.
          case UnitControlEnum.CfStart:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToStartCfMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }

          // CfFormat pairs with FailToFormatCfMessage, the same text shown for CfFormat reply code
          // 0xFF98.
          case UnitControlEnum.CfFormat:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToFormatCfMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }

          // ClearNowError pairs with FailToClearNowErrorMessage, which appears only on this
          // send-failure path.
          case UnitControlEnum.ClearNowError:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToClearNowErrorMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }

          // ClearErrorHistory pairs with FailToClearErrorHistoryMessage, which also appears only
          // on this path.
          case UnitControlEnum.ClearErrorHistory:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToClearErrorHistoryMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }

          // On this path the FTP resend buffer case does not look at bVersionCheckError. That flag
          // is examined only when the request was sent.
          case UnitControlEnum.ClearFTPResendBuffer:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToFTPResendingBufferClearMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }

          // The mail resend buffer case follows the FTP case, with its own failure resource as the
          // second line.
          case UnitControlEnum.ClearMailResendBuffer:
            {
              if (comm.ApError.ErrorCode == UnitManageClientError.UNIT_DISK_DISABLE)
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode)));
              }
              else
              {
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                   string.Format("{0}\r\n{1}",
                                   UmceErrorCode2ErrorMessage(comm.ApError.ErrorCode),
                                   Resources.FailToMailResendingBufferClearMessage));
              }
              ce.ShowMessageBox(this);
              break;
            }
        }
        // Returning here means a failed send is never also interpreted by the reply-code switch
        // below, which would otherwise read a reply code even though the request was not sent.
        return;
      }

      //=====================================================================
      // 要求送信成功した場合
      // 要求送信成功の場合は、返答コードを文字列に変換して表示する
      //=====================================================================
      unitControlEnum = control_result.unitControlEnum;
      // The reply code is an unsigned 16-bit value, so codes such as 0xFF9B and 0xFFFF are
      // positive case labels. Each operation below reads it through its own table.
      usRequestReturnCode = control_result.usRequestReturnCode;

      // The switch uses the local copy of the operation kind. The default label sits first but
      // still matches only values that no case names, because C# switch matching does not depend
      // on label order.
      switch (unitControlEnum)
      {
        // Operations with no case here, Clear and ClearErrorLogFile among them, show no box for
        // any reply code, including success.
        default:
          break;

        // Within each operation: 0x0000 gives an Information icon, each listed code gives an Error
        // icon with a specific resource, and any unlisted code gives a Warning icon with
        // UnknownErrorMessage.
        case UnitControlEnum.Stop:
          switch (usRequestReturnCode)
          {
            // 0x0000 is the only code in this table that is shown with the Information icon.
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToStopUnitMessage);
              // Reply-path boxes pass MessageBoxButtons.OK explicitly, unlike the send-failure
              // boxes above.
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // 0x1000, 0x1001 and 0x1002 each select a Stop-specific resource. 0x1002 is listed
            // only under Stop, so the same value arriving for Start falls through to the
            // unknown-error warning.
            case 0x1000:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToStopUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x1001:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.NowStoppingUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x1002:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.AlreadyStoppedUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // 0xFF9B appears in every operation's table in this switch, each time with that
            // operation's own resource. Here it selects the no-privilege message for stopping the
            // unit.
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStopUnitBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // An unlisted code is shown with a Warning icon rather than an Error icon, so a reply
            // code not handled here still produces a box instead of silence.
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // Start uses 0x1003 for its already-started case, not 0x1002. For example, a Start reply
        // of 0x1003 shows AlreadyStartedUnitMessage with an Error icon, while 0x1002 shows the
        // Warning box with UnknownErrorMessage.
        case UnitControlEnum.Start:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToStartUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // 0x1000 and 0x1001 are listed for Stop, Start and Update, each time with that
            // operation's own resource.
            case 0x1000:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToStartUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x1001:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.NowStartingUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x1003:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.AlreadyStartedUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;

            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStartUnitBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // Start also handles 0xFF97, 0xFF93 and 0xFF92. 0xFF93 and 0xFF92 appear in no other
            // operation's table, so for any other operation they produce the unknown-error
            // warning.
            case 0xFF97:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStartUnitBecauseOfNoSetCFMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF93:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStartUnitBecauseOfUpdateCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF92:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStartUnitBecauseOf1stStartMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // Update has the largest table. It includes 0x556 and 0x557, which sit below the 0x1000
        // range and appear only here, and 0xFFFF, which is also handled only under Update.
        case UnitControlEnum.Update:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToUpdateUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x556:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToReadCommonConfigFileMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x557:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToVersionErrorCommonConfigFileMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x1000:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToUpdateUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0x1001:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.NowUpdatingUnitMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // 0xFFFF is the largest value a UInt16 can hold. Here it selects the resource for an
            // update refused because of a unit error.
            case 0xFFFF:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotUpdateUnitBecauseUnitErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotUpdateUnitBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF97:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotUpdateUnitBecauseOfNoSetCFMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // 0xFF9A selects NoCommonConfigFileMessage and is handled only under Update. Any other
            // operation shows the unknown-error warning for it.
            case 0xFF9A:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.NoCommonConfigFileMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // CfStop and CfStart both use 0xFF99 and 0xFF98, each with operation-specific text. 0xFF99
        // is the already-stopped message here and the already-started message under CfStart.
        case UnitControlEnum.CfStop:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToStopCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF99:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.AlreadyStoppedCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            // This reply-code failure reuses FailToStopCfMessage, the same resource the
            // send-failure branch appends as its second line, so the same failure wording can come
            // from either path.
            case 0xFF98:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToStopCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStopCfBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // CfStart mirrors CfStop code for code, using the start resources instead.
        case UnitControlEnum.CfStart:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToStartCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF99:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.AlreadyStartedCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF98:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToStartCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotStartCfBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // CfFormat has no 0xFF99 entry, so that value shows the unknown-error warning for a format
        // request.
        case UnitControlEnum.CfFormat:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToFormatCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF98:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.FailToFormatCfMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotFormatCfBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // ClearNowError and ClearErrorHistory share the codes 0xFF9B, 0xFF97 and 0xFF96, each
        // mapped to that operation's own resource. 0xFF96 appears only in these two tables.
        case UnitControlEnum.ClearNowError:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToClearNowErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotClearNowErrorBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF97:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotClearNowErrorBecauseOfNoSetCFMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF96:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotClearNowErrorBecauseOfSystemErrorOccuredMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // This table has the same code set as ClearNowError, mapped to the error-history
        // resources.
        case UnitControlEnum.ClearErrorHistory:
          switch (usRequestReturnCode)
          {
            case 0x0000:
              ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                       Resources.SuccessToClearErrorHistoryMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF9B:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotClearErrorHistoryBecauseOfNoPrivilegeMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF97:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotClearErrorHistoryBecauseOfNoSetCFMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            case 0xFF96:
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                       Resources.CannotClearErrorHistoryBecauseOfSystemErrorOccuredMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
            default:
              ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                       Resources.UnknownErrorMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              break;
          }
          break;

        // For the FTP resend buffer, the version check runs before the reply code is read.
        case UnitControlEnum.ClearFTPResendBuffer:
          {
            // When bVersionCheckError is set, the unsupported-feature message replaces any reading
            // of the reply code, and the method returns at once. So even a reply of 0x0000 shows
            // an Error box in that case, not the success message.
            if(control_result.bVersionCheckError)
            {
              // バージョンで機能落としの場合
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                         Resources.OnlineDiagnosisFTPResendClearUnSupportMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              return;
            }
            // Apart from 0xFF9B, the FTP codes lie between 0xFFF7 and 0xFFFE, with 0xFFFA absent.
            // None of them is used by the unit or CF operations above.
            switch (usRequestReturnCode)
            {
              case 0x0000:
                ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearOKMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFF9B:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearNoPowerMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              // 0xFFFC shows the literal text NULLPOINT, which is written in the code rather than
              // taken from Resources like the other messages.
              case 0xFFFC:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           "NULLPOINT");
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFF7:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearMountingMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              // 0xFFFB and 0xFFFE both select OnlineDiagnosisFTPResendClearUnMountMessage, so the
              // box alone does not tell these two replies apart.
              case 0xFFFB:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearUnMountMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFF9:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearFormattingMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFFE:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearUnMountMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFFD:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearUnFormatMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              // 0xFFF8 selects the no-free-space resource. 0xFFFA has no entry and falls through
              // to the unknown-error warning.
              case 0xFFF8:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisFTPResendClearNoFreeMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              default:
                ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                           Resources.UnknownErrorMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
            }
          }
          break;

        // The mail resend buffer case uses the same version check and the same reply-code set as
        // the FTP case, differing only in its Mail resources.
        case UnitControlEnum.ClearMailResendBuffer:
          {
            // As in the FTP case, a version check failure takes priority over any reply code and
            // ends the method after a single Error box.
            if (control_result.bVersionCheckError)
            {
              // バージョンで機能落としの場合
              ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                         Resources.OnlineDiagnosisMailResendClearUnSupportMessage);
              ce.ShowMessageBox(this, MessageBoxButtons.OK);
              return;
            }
            switch (usRequestReturnCode)
            {
              case 0x0000:
                ce = new CtrlError(GuiIconIdType.Information, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearOKMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFF9B:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearNoPowerMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              // As in the FTP table, 0xFFFC shows the NULLPOINT literal here.
              case 0xFFFC:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           "NULLPOINT");
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFF7:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearMountingMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              // 0xFFFB and 0xFFFE again share the unmount resource, as they do in the FTP table.
              case 0xFFFB:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearUnMountMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFF9:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearFormattingMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFFE:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearUnMountMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFFD:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearUnFormatMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              case 0xFFF8:
                ce = new CtrlError(GuiIconIdType.Error, 1019, 0,
                                           Resources.OnlineDiagnosisMailResendClearNoFreeMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
              default:
                ce = new CtrlError(GuiIconIdType.Warning, 1019, 0,
                                           Resources.UnknownErrorMessage);
                ce.ShowMessageBox(this, MessageBoxButtons.OK);
                break;
            }
          }
          // Reaching this point means exactly one box was shown for an operation that has a case
          // in this switch, since each inner switch has a default. The outer default has already
          // passed over every other operation without showing anything.
          break;
      }

      return;
    }

  #endregion
  }
}
