/*
 * Implements the public operations sent to the unit: writing an imported project, hot update,
 * error clear, backup stop and restart, buffer clear, memory card detach, attach and format, and a
 * set of diagnostic reads. Most methods follow one path. They return ONLINE_NOT_CONNECTED when
 * unitManageClient is null, may gate on the module version from GetUnitVersion or the mode from
 * GetOnlineDiagnosticsModuleModeInfo, then send one ExecRequest with 8192-byte buffers. They read
 * a 2-byte end code from the reply and map it to a HSDLCommunicationReturnCode. On a normal end,
 * the remaining little-endian fields are read at fixed offsets into an out object that is created
 * before any check, so it is not null even on failure. Client exceptions go through
 * HSDLCommunicationUtil.GetUnitManageClientError, and any other exception becomes ERROR.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.IO;
using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Communicate with the unit.</summary>
    public partial class HSDLCommunication : IDisposable
    {
        /// <summary>
        /// Executes the Download
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineWrite()
        {
            // The checks run in a fixed order: connection, imported project, the module version
            // query, then the version comparison. A missing import is therefore reported before
            // any request is sent to the unit.
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // CSV not import check
                if (null == projectFileData)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_IMPORTED);
                }

                // get unit version
                uint version;
                // A nonzero result from the version query is returned to the caller as is, without
                // a write being attempted.
                HSDLCommunicationResult res = GetUnitVersion(out version);
                if (0 != res.ReturnCode)
                {
                    return res;
                }

                SettingVersionInformation fileVer = new SettingVersionInformation(projectFileData.SettingData, ICodePage);
                // The module version must be at least the configuration version the project
                // requires. For example, a project at version 4 against a module at version 3 is
                // refused, while equal versions pass. A module whose product reply was too short
                // counts as version 1.
                if (fileVer.GetSettingVersionOfAllOfCfg() > version)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_WRITE_MODULE_VERSION_ERROR);
                }

                // folder creation
                MakeDir();

                // Set the setting data to Data Manager
                DataManager dm = DataManager.GetInstance();
                // The project's settings are put into the shared DataManager because RecipeCreate
                // reads them from there. StartChange is paired with the Rollback in the finally
                // block, which restores the DataManager contents whether the upload succeeds or
                // throws.
                dm.StartChange();
                dm.SettingData = projectFileData.SettingData;

                SortedList<string, byte[]> sortedList;
                try
                {
                    // Convert the project file to a file
                    sortedList = RecipeCreate();

                    // Register config files to a module
                    foreach (string key in sortedList.Keys)
                    {
                        // Files are sent in the SortedList's key order, not the order RecipeCreate
                        // built them. A client exception stops the loop at the failing file, runs
                        // the rollback, and is then mapped by the outer catch.
                        unitManageClient.PutFile(key, sortedList[key], sortedList[key].Length, true, true);
                    }
                }
                finally
                {
                    // Return process of data manager registration contents
                    dm.Rollback();
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Executes a hot update
        /// </summary>
        /// <param name="currentErrorClear">Do the current error clear</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineUpdate(bool currentErrorClear)
        {
            // The hot update has no version gate and no import check. Its only parameter is the
            // first byte of the request buffer, 1 to clear the current error and 0 otherwise.
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                // Both buffers are sent at their full 8192-byte length, and every byte not set
                // explicitly stays zero.
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Request parameter buffer creation
                buf[0] = (byte)(currentErrorClear ? 1 : 0);

                // Hot update request
                int outRecvCount;
                // The reply is parsed from outBuf whatever outRecvCount says. A short reply leaves
                // zero bytes in the unread part, which read as end code 0.
                unitManageClient.ExecRequest(1283,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    // Only end code 0 leaves the switch, and it then reaches the OK return after
                    // the catch blocks. Each listed code has its own result, and any other code
                    // yields ONLINE_REQUEST_ERROR.
                    switch (compCode)
                    {
                        case 0: // Normal end
                            break;

                        // End code 4097 is shared with the backup stop and restart requests and is
                        // mapped to the same ONLINE_REQUEST_IN_PROCESS_ERROR result.
                        case 4097: // Request processing ongoing error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_IN_PROCESS_ERROR);

                        case 1366: // Project file reading error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_FILE_READ_ERROR);

                        case 1367: // Project file version error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_FILE_VERSION_ERROR);

                        // End codes 65431, 65434 and 65435 are also answered by other requests in
                        // this class. Each request maps them on its own, so the same number can
                        // lead to different results elsewhere.
                        case 65431: // CF configuration file transfer-unsupported error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_NOT_PUT_ERROR);

                        case 65434: // No config file error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_NO_FILE_ERROR);

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        case 65535: // Module operation status error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_MODULE_STATUS_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }

            // Normal return
            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
        }

        /// <summary>
        /// Do the error clear execution
        /// </summary>
        /// <param name="onlineErrorClearType">Error clear type</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineErrorClear(OnlineErrorClearType onlineErrorClearType)
        {
            // Each clear type maps to one bit value that is sent as the request parameter. The
            // dictionary is rebuilt on every call and also serves as the range check below.
            SortedDictionary<OnlineErrorClearType, byte> clrTypeDict = new SortedDictionary<OnlineErrorClearType, byte>() {
                { OnlineErrorClearType.CURRENT, 1 },
                { OnlineErrorClearType.GENERAL_ERR, 2 },
                { OnlineErrorClearType.MODULE_ERR, 4 }
            };

            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // If it is out of range
                if (!clrTypeDict.ContainsKey(onlineErrorClearType))
                {
                    // An enum value outside the three listed, such as an integer cast to the enum,
                    // is refused with ERROR before anything is sent. This check comes after the
                    // connection check, so a disconnected call reports ONLINE_NOT_CONNECTED first.
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
                }

                // Request parameter buffer creation
                buf[0] = clrTypeDict[onlineErrorClearType];

                // Error clear request 
                int outRecvCount;
                // The request buffer holds only the one-byte clear type in its first byte, and the
                // rest of the 8192 bytes are zero.
                unitManageClient.ExecRequest(1284,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        // End code 65429 is handled exactly like a normal end. A 4-byte value
                        // after the end code is read into a local, and the method returns OK.
                        case 0:
                        case 65429:
                            int errorCode = reader.ReadInt32();
                            break;

                        case 65428: // Log file clear error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_FILE_CLEAR_FAILED_ERROR);

                        // End code 65430 is reported as ONLINE_REQUEST_MODULE_ERROR, and the two
                        // neighbouring codes 65428 and 65431 each have their own result.
                        case 65430: // Module doesn’t allow reopting
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_MODULE_ERROR);

                        case 65431: // CF configuration file transfer-unsupported error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_NOT_PUT_ERROR);

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }

            // Normal return
            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
        }

        /// <summary>
        /// Performs automatic backup stop
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineModuleStop()
        {
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Automatic backup stop request 
                int outRecvCount;
                // The stop request sends an all-zero buffer, because no parameter byte is set.
                unitManageClient.ExecRequest(1281,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        // On a normal end, the 4-byte length field after the end code is read but
                        // not used, and OK is returned after the catches.
                        case 0: // Normal end
                            reader.ReadInt32();
                            break;

                        case 4097: // Request processing ongoing error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_IN_PROCESS_ERROR);

                        // End code 4098 means backup is already stopped, and it has its own result
                        // distinct from the in-process code 4097.
                        case 4098: // Auto backup stop status error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ALREADY_STOP_ERROR);

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }

            // Normal return
            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
        }

        /// <summary>
        /// Performs automatic backup re-start
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineModuleRestart()
        {
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Automatic backup re-start request 
                int outRecvCount;
                // The restart request also sends an all-zero parameter buffer.
                unitManageClient.ExecRequest(1282,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            break;

                        case 4097: // Request processing ongoing error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_IN_PROCESS_ERROR);

                        // End code 4099 is the restart counterpart of 4098 in OnlineModuleStop,
                        // and it is mapped to ONLINE_REQUEST_ALREADY_START_ERROR.
                        case 4099: // Automatic backup re-opreation error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ALREADY_START_ERROR);

                        // End codes 65426 and 65427 are handled only by this request among those
                        // here.
                        case 65426: // No opreation object error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_NO_SETTING_ERROR);

                        case 65427: // Send/receive opreation source data missing error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_NOT_UPDATED_ERROR);

                        case 65431: // CF configuration file transfer-unsupported error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_NOT_PUT_ERROR);

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }

            // Normal return
            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
        }

        /// <summary>
        /// Executes memory reset
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineFtpBufferClear()
        {
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // get unit version
                uint version;
                // The buffer clear is refused with ONLINE_REQUEST_MODULE_VERSION_ERROR when the
                // module version is below 3. A module whose product reply was too short counts as
                // version 1 and is refused without the clear request being sent.
                HSDLCommunicationResult res = GetUnitVersion(out version);
                if (0 != res.ReturnCode)
                {
                    return res;
                }

                if (version < 3)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_MODULE_VERSION_ERROR);
                }

                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Memory reset request 
                int outRecvCount;
                // The request buffer is all zero, so no parameter is passed with the memory reset.
                unitManageClient.ExecRequest(770,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            break;

                        // The memory card status codes 65527 to 65534 are each mapped here. Both
                        // 65531 and 65534 lead to ONLINE_REQUEST_CF_STOP_ERROR.
                        case 65527: // CF card preparing for access error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_PREPARING_ERROR);

                        case 65528: // MELCFG.CFG file error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_FAULTY_ERROR);

                        case 65533: // CF card not formatted error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_NOT_FORMAT_ERROR);

                        case 65531: // Stopped CF card error
                        case 65534: // CF card error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_STOP_ERROR);

                        case 65529: // CF card format ongoing error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_FORMATTING_ERROR);
                        
                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);

                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Execute the ATA detachment
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineCompactFlashStop()
        {
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Memory card detachment request 
                int outRecvCount;
                // The detach request carries no parameter bytes.
                unitManageClient.ExecRequest(1287,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    // Only a normal end reaches the 3-second pause after this block, so error
                    // codes return at once. The pause blocks the calling thread for the whole 3000
                    // ms before OK is returned.
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            break;

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        // For detach, end code 65433 means the card is already stopped.
                        // OnlineCompactFlashRestart reads the same number as already started.
                        case 65433: // Stopped CF card error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ALREADY_CF_STOP_ERROR);

                        case 65432: // CF card error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_ACCESS_FAILED_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // When the request is complete with no error, wait 3 seconds
                // (to be sure that the state can be returned to normal operation)
                System.Threading.Thread.Sleep(3000);

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Execute the ATA attachment
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineCompactFlashRestart()
        {
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Memory card attachment request 
                int outRecvCount;
                // The attach request has no parameter bytes and, unlike the detach request, no
                // pause after success.
                unitManageClient.ExecRequest(1288,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            break;

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        // The same numeric code 65433 means "already started" for attach and
                        // "already stopped" for detach, so the mapping must stay tied to the
                        // request code.
                        case 65433: // Already started CF card error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ALREADY_CF_START_ERROR);

                        case 65432: // CF card error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_ACCESS_FAILED_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }


        /// <summary>
        /// Format the ATA
        /// </summary>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineCompactFlashFormat()
        {
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Memory card format request 
                int outRecvCount;
                // The format request has no parameters. Its reply handling checks only the
                // authority and card error codes, and any other nonzero code becomes
                // ONLINE_REQUEST_ERROR.
                unitManageClient.ExecRequest(1289,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            break;

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        case 65432: // CF card error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_CF_ACCESS_FAILED_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get operation mode info
        /// </summary>
        /// <param name="onlineDiagnosticsModuleModeInfo">Operation mode info</param>
        /// <returns>Process result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsModuleModeInfo(out OnlineDiagnosticsModuleModeInfo onlineDiagnosticsModuleModeInfo)
        {
            // The out object is created before the try block, so callers always receive an
            // instance. Its ModuleMode keeps the enum default unless a path below sets it.
            onlineDiagnosticsModuleModeInfo = new OnlineDiagnosticsModuleModeInfo();

            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // get unit version
                uint version;
                HSDLCommunicationResult res = GetUnitVersion(out version);
                if (0 != res.ReturnCode)
                {
                    return res;
                }

                // Modules below version 6 are not asked for their mode. They are reported as
                // NORMAL with OK, so GetOnlineDiagnosticsExEventLoggingInfo always refuses them,
                // while GetOnlineDiagnosticsDataLoggingInfo lets them through.
                if (version < 6)
                {
                    onlineDiagnosticsModuleModeInfo.ModuleMode = ModuleMode.NORMAL;
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
                }
                
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Operation mode information get request 
                int outRecvCount;
                unitManageClient.ExecRequest(263,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            // The 16-bit value is cast to the enum without a range check, so a
                            // number with no matching member is stored as is.
                            onlineDiagnosticsModuleModeInfo.ModuleMode = (ModuleMode)reader.ReadUInt16();
                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get module info
        /// </summary>
        /// <param name="onlineDiagnosticsModuleInfo">Module info</param>
        /// <returns>Process result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsModuleInfo(out OnlineDiagnosticsModuleInfo onlineDiagnosticsModuleInfo)
        {
            onlineDiagnosticsModuleInfo = new OnlineDiagnosticsModuleInfo();

            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Module information obtain request 
                int outRecvCount;
                unitManageClient.ExecRequest(257,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            // Reply layout after the end code: a 4-byte length, a 2-byte module
                            // state, a 2-byte error state and 2 unused bytes. The current error
                            // record then comes as a 4-byte time, 4 skipped bytes, a 2-byte code
                            // and 22 padding bytes.
                            reader.ReadInt32();
                            onlineDiagnosticsModuleInfo.ModuleState = (ModuleState)reader.ReadUInt16();
                            onlineDiagnosticsModuleInfo.ErrorState = (ErrorState)reader.ReadUInt16();
                            reader.ReadBytes(2);
                            // The time is read before the code because the record stores it first.
                            // It is kept only if the code turns out to be nonzero.
                            uint errortime = reader.ReadUInt32();
                            reader.ReadBytes(4);
                            ushort cerrorcode = reader.ReadUInt16();
                            // An error code of 0 marks an empty record, so PresentErrorInfo is
                            // null when there is no current error.
                            if (cerrorcode == 0)
                            {
                                onlineDiagnosticsModuleInfo.PresentErrorInfo = null;
                            }
                            else
                            {
                                onlineDiagnosticsModuleInfo.PresentErrorInfo = new OnlineDiagnosticsErrorInfo();
                                onlineDiagnosticsModuleInfo.PresentErrorInfo.ErrorCode = cerrorcode;
                                onlineDiagnosticsModuleInfo.PresentErrorInfo.ErrorTime = errortime;
                            }
                            reader.ReadBytes(22);
                            // Sixteen history records follow, each 32 bytes (4 + 4 + 2 + 22) in
                            // the same layout as the current error. Indexes 0 to 15 are written,
                            // so the ErrorInfoArray created in OnlineDiagnosticsModuleInfo must
                            // hold at least 16 slots. Otherwise the resulting exception is
                            // reported as ERROR.
                            for (int i = 0; i < 16; i++)
                            {
                                errortime = reader.ReadUInt32();
                                reader.ReadBytes(4);
                                cerrorcode = reader.ReadUInt16();
                                // An empty history slot is set to null explicitly, so a reused or
                                // prefilled array carries no stale entry.
                                if (cerrorcode == 0)
                                {
                                    onlineDiagnosticsModuleInfo.ErrorInfoArray[i] = null;
                                }
                                else
                                {
                                    onlineDiagnosticsModuleInfo.ErrorInfoArray[i] = new OnlineDiagnosticsErrorInfo();
                                    onlineDiagnosticsModuleInfo.ErrorInfoArray[i].ErrorCode = cerrorcode;
                                    onlineDiagnosticsModuleInfo.ErrorInfoArray[i].ErrorTime = errortime;
                                }
                                reader.ReadBytes(22);
                            }

                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the time info
        /// </summary>
        /// <param name="onlineDiagnosticsModuleTimeInfo">Time info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsModuleTimeInfo(out OnlineDiagnosticsModuleTimeInfo onlineDiagnosticsModuleTimeInfo)
        {
            onlineDiagnosticsModuleTimeInfo = new OnlineDiagnosticsModuleTimeInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // get unit version
                uint version;
                HSDLCommunicationResult res = GetUnitVersion(out version);
                if (0 != res.ReturnCode)
                {
                    return res;
                }

                // The time request needs module version 3 or higher. A lower version returns
                // ONLINE_REQUEST_MODULE_VERSION_ERROR, and SecTime and NanoTime stay 0.
                if (version < 3)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_MODULE_VERSION_ERROR);
                }

                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Time information obtain request 
                int outRecvCount;
                unitManageClient.ExecRequest(262,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            reader.ReadInt32();
                            // After the 4-byte length come the seconds part and the nanoseconds
                            // part of the module time, then 2 trailing bytes that are skipped.
                            onlineDiagnosticsModuleTimeInfo.SecTime = reader.ReadUInt32();
                            onlineDiagnosticsModuleTimeInfo.NanoTime = reader.ReadUInt32();
                            reader.ReadBytes(2);
                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the error logs info
        /// </summary>
        /// <param name="onlineDiagnosticsErrorHistoryInfo">Error logs info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsErrorHistoryInfo(out OnlineDiagnosticsErrorHistoryInfo onlineDiagnosticsErrorHistoryInfo)
        {
            onlineDiagnosticsErrorHistoryInfo = new OnlineDiagnosticsErrorHistoryInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // Records from both log files collect here before being copied into the fixed-size
                // result array.
                List<OnlineDiagnosticsErrorInfo> allerrors = new List<OnlineDiagnosticsErrorInfo>();

                // The file from the first resource path is read before the one from the second, so
                // its records come first in the result.
                string[] errfiles = new string[] { Resources.OnlineDiagnosisErrorlogFilePath, Resources.OnlineDiagnosisErrorlogOldFilePath };
                foreach (string errfile in errfiles)
                {
                    List<OnlineDiagnosticsErrorInfo> errorinfo = new List<OnlineDiagnosticsErrorInfo>();
                    byte[] errbuf;
                    try
                    {
                        // The whole error log file is fetched in one call. No ExecRequest or
                        // version check is involved.
                        errbuf = unitManageClient.GetFile(errfile, true);// Get errorlog file data
                    }
                    catch (UnitManageClientException e)
                    {
                        // A missing file is skipped, so having neither file still returns OK with
                        // an empty history. Any other client error is rethrown and mapped by the
                        // outer catch.
                        if (UnitManageClientError.UNIT_FILE_NOT_FOUND == e.ErrorCode)
                        {
                            continue; // not exists
                        }
                        throw;
                    }

                    using (MemoryStream memstrm = new MemoryStream(errbuf))
                    using (BinaryReader reader = new BinaryReader(memstrm))
                    {
                        string unit = Resources.UnitNameLength18;
                        // The first 18 bytes must decode in ASCII to the unit name resource, or
                        // the file is ignored.
                        string readunit = System.Text.Encoding.ASCII.GetString(reader.ReadBytes(18));
                        if (string.Compare(readunit, unit) != 0)
                        {
                            continue;
                        }

                        ushort head = reader.ReadUInt16();
                        // A header value above 6 makes the whole file be skipped and contribute no
                        // records.
                        if (head > 6)
                        {
                            continue;
                        }

                        // Together with the 18-byte name and the 2-byte header, these 108 bytes
                        // make a 128-byte file header.
                        reader.ReadBytes(108);

                        try
                        {
                            // Each record is 128 bytes (a 4-byte time, 4 skipped bytes, a 2-byte
                            // code and 118 bytes of padding), and at most 1000 are read. A file
                            // that ends early raises EndOfStreamException, which ends the loop and
                            // keeps the records read so far.
                            for (int i = 0; i < 1000; i++)
                            {
                                uint errortime = reader.ReadUInt32();
                                reader.ReadBytes(4);
                                ushort cerrorcode = reader.ReadUInt16();
                                // Records with code 0 are empty and are not added, so the count of
                                // returned entries can be smaller than the number of records read.
                                if (cerrorcode != 0)
                                {
                                    OnlineDiagnosticsErrorInfo item = new OnlineDiagnosticsErrorInfo();
                                    item.ErrorCode = cerrorcode;
                                    item.ErrorTime = errortime;
                                    errorinfo.Add(item);
                                }
                                reader.ReadBytes(118);
                            }
                        }
                        catch (EndOfStreamException)
                        {
                            // End of stream
                        }
                    }
                    // The records of each file are reversed before being appended, so the last
                    // record in a file appears first. For example, records A, B, C in the first
                    // file and D, E in the second give C, B, A, E, D.
                    errorinfo.Reverse();
                    allerrors.AddRange(errorinfo);
                }

                {
                    for (int i = 0; i < allerrors.Count; i++)
                    {
                        // Entries beyond the result array's length are dropped, and unused slots
                        // stay null.
                        if (i >= onlineDiagnosticsErrorHistoryInfo.ErrorInfoArray.Length)
                        {
                            break;
                        }

                        onlineDiagnosticsErrorHistoryInfo.ErrorInfoArray[i] = allerrors[i];
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get CPU module info
        /// </summary>
        /// <param name="onlineDiagnosticsCpuInfo">CPU module info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsCpuInfo(out OnlineDiagnosticsCpuInfo onlineDiagnosticsCpuInfo)
        {
            onlineDiagnosticsCpuInfo = new OnlineDiagnosticsCpuInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // CPU information obtain request 
                int outRecvCount;
                // The CPU information request sends an all-zero buffer.
                unitManageClient.ExecRequest(513,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        // iRet is the response length taken from the reply. ByteToString uses it
                        // as a byte count, which is clamped to the 64-byte field, so each name is
                        // decoded from its full 64 bytes whenever the reply reports at least 64.
                        case 0: // Normal end
                            // Response length
                            int iRet = reader.ReadInt32();

                            // CPU information
                            ushort terrorcode;
                            // Sixty-four fixed 96-byte entries follow. An occupied entry is a
                            // 2-byte code, a 64-byte name, a 2-byte error code and 28 bytes of
                            // padding, and an empty entry is a zero code plus 94 skipped bytes.
                            for (int i = 0; i < 64; i++)
                            {
                                terrorcode = reader.ReadUInt16();
                                // A zero leading code marks an unused slot, which is set to null.
                                if (terrorcode == 0)
                                {
                                    reader.ReadBytes(94);
                                    onlineDiagnosticsCpuInfo.DataInfoArray[i] = null;
                                    continue;
                                }

                                string cpuname = HSDLCommunicationUtil.ByteToString(reader.ReadBytes(64), iRet);
                                onlineDiagnosticsCpuInfo.DataInfoArray[i] = new OnlineDiagnosticsCpuDataInfo();
                                onlineDiagnosticsCpuInfo.DataInfoArray[i].CpuName = cpuname;
                                // The stored ErrorCode is the second 16-bit field of the entry,
                                // not the leading nonzero value that marked the slot as in use.
                                onlineDiagnosticsCpuInfo.DataInfoArray[i].ErrorCode = reader.ReadUInt16();
                                reader.ReadBytes(28);
                            }

                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the FTP info
        /// </summary>
        /// <param name="onlineDiagnosticsFtpInfo">FTP info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsFtpInfo(out OnlineDiagnosticsFtpInfo onlineDiagnosticsFtpInfo)
        {
            onlineDiagnosticsFtpInfo = new OnlineDiagnosticsFtpInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // FTP information obtain request 
                int outRecvCount;
                // The FTP information request carries no parameters.
                unitManageClient.ExecRequest(769,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            // Response length
                            int iRet = reader.ReadInt32();

                            // FTP information
                            for (int i = 0; i < 16; i++)
                            {
                                // Sixteen 96-byte entries follow. An occupied entry is a 2-byte
                                // code, a 64-byte name, a 2-byte error code, two 4-byte counters
                                // and 20 bytes of padding.
                                int currentErrorCode = reader.ReadUInt16();
                                if (currentErrorCode == 0)
                                {
                                    // An unused slot is skipped without being written, so it keeps
                                    // the null it had when the array was created.
                                    reader.ReadBytes(94);
                                    continue;
                                }
                                onlineDiagnosticsFtpInfo.DataInfoArray[i] = new OnlineDiagnosticsFtpDataInfo();
                                onlineDiagnosticsFtpInfo.DataInfoArray[i].FtpName = HSDLCommunicationUtil.ByteToString(reader.ReadBytes(64), iRet);
                                onlineDiagnosticsFtpInfo.DataInfoArray[i].ErrorCode = reader.ReadUInt16();
                                onlineDiagnosticsFtpInfo.DataInfoArray[i].NormalEnd = reader.ReadUInt32();
                                onlineDiagnosticsFtpInfo.DataInfoArray[i].ErrorEnd = reader.ReadUInt32();
                                reader.ReadBytes(20);
                            }

                            // FTP Send/receive condition
                            if (1542 < outRecvCount)
                            {
                                // This runs only when the reply is longer than 1542 bytes, which
                                // is 2 + 4 + 16 × 96 for the fixed entries, so the buffer
                                // statistics exist only past that point. Otherwise BufferInfo
                                // stays null.
                                onlineDiagnosticsFtpInfo.BufferInfo = new OnlineDiagnosticsBufferInfo();
                                onlineDiagnosticsFtpInfo.BufferInfo.BufferSize = reader.ReadUInt32();
                                onlineDiagnosticsFtpInfo.BufferInfo.BufferingNumberCurrentValue = reader.ReadUInt32();
                                onlineDiagnosticsFtpInfo.BufferInfo.BufferingNumberMaxValue = reader.ReadUInt32();
                                onlineDiagnosticsFtpInfo.BufferInfo.BufferUsageRateCurrentValue = reader.ReadUInt16();
                                onlineDiagnosticsFtpInfo.BufferInfo.BufferUsageRateMaxValue = reader.ReadUInt16();
                            }

                            break;

                        default:
                            // Invalid response
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the memory cards info
        /// </summary>
        /// <param name="onlineDiagnosticsCompactFlashInfo">Memory card info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsCompactFlashInfo(out OnlineDiagnosticsCompactFlashInfo onlineDiagnosticsCompactFlashInfo)
        {
            onlineDiagnosticsCompactFlashInfo = new OnlineDiagnosticsCompactFlashInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Memory card information obtain request 
                int outRecvCount;
                // The memory card information request sends an all-zero buffer.
                unitManageClient.ExecRequest(1286,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            // Response length
                            reader.ReadInt32();

                            // Memory card information
                            ushort accessInfo = reader.ReadUInt16();
                            // Access values other than 0 and 1 leave AccessState at its enum
                            // default.
                            switch (accessInfo)
                            {
                                case 0: // Memory card access stopped
                                    onlineDiagnosticsCompactFlashInfo.AccessState = CompactFlashAccessState.ACCESS_STOP;
                                    break;

                                case 1: // Memory card accessible (including occurrence of minor faults)
                                    onlineDiagnosticsCompactFlashInfo.AccessState = CompactFlashAccessState.ACCESSIBLE;
                                    break;
                            }

                            // A reply of only 8 bytes (end code, length and access value) carries
                            // no detail, so DetailInfo stays null.
                            if (outRecvCount > 8)
                            {
                                onlineDiagnosticsCompactFlashInfo.DetailInfo = new OnlineDiagnosticsCompactFlashDetailInfo();
                                onlineDiagnosticsCompactFlashInfo.DetailInfo.TotalCapacity = reader.ReadUInt32();
                                onlineDiagnosticsCompactFlashInfo.DetailInfo.FreeCapacity = reader.ReadUInt32();
                                onlineDiagnosticsCompactFlashInfo.DetailInfo.UsageRate = reader.ReadUInt16();

                                ushort errCode = reader.ReadUInt16();
                                // A total capacity of 0 means no usable card data. The detail
                                // object is dropped, and the trailing error code may refine
                                // AccessState.
                                if (onlineDiagnosticsCompactFlashInfo.DetailInfo.TotalCapacity == 0)
                                {
                                    onlineDiagnosticsCompactFlashInfo.DetailInfo = null;
                                    switch (errCode)
                                    {
                                        // The card status codes here match those named in
                                        // OnlineFtpBufferClear. 65528 and 65530 map to
                                        // CARD_ERROR_DETECTED, 65529 to FORMATTING and 65527 to
                                        // PREPARING_ACCESS.
                                        case 65528:
                                        case 65530:
                                            onlineDiagnosticsCompactFlashInfo.AccessState = CompactFlashAccessState.CARD_ERROR_DETECTED;
                                            break;
                                        case 65529:
                                            onlineDiagnosticsCompactFlashInfo.AccessState = CompactFlashAccessState.FORMATTING;
                                            break;
                                        case 65527:
                                            onlineDiagnosticsCompactFlashInfo.AccessState = CompactFlashAccessState.PREPARING_ACCESS;
                                            break;
                                        // Any other code keeps the AccessState taken from the
                                        // access value above.
                                        default:
                                            break;
                                    }
                                }
                            }
                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the data logging info
        /// </summary>
        /// <param name="onlineDiagnosticsDataLoggingInfo">Data logging info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsDataLoggingInfo(out OnlineDiagnosticsDataLoggingInfo onlineDiagnosticsDataLoggingInfo)
        {
            onlineDiagnosticsDataLoggingInfo = new OnlineDiagnosticsDataLoggingInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // get module mode info
                OnlineDiagnosticsModuleModeInfo moduleInfo;
                // The mode is read first, which may add a version query and a mode request before
                // the logging request is sent. Its failures are passed back unchanged.
                HSDLCommunicationResult res = GetOnlineDiagnosticsModuleModeInfo(out moduleInfo);
                if (0 != res.ReturnCode)
                {
                    return res;
                }
                // Only Ex.Event mode is refused. Modules below version 6 are reported as NORMAL
                // and so pass this check.
                if (ModuleMode.EX_EVENT == moduleInfo.ModuleMode)
                {
                    // Ex.Event Logging mode
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_EX_EVENT_MODE_REQUEST_ERROR);
                }

                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Data logging information obtain request 
                int outRecvCount;
                unitManageClient.ExecRequest(1537,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            // Response length
                            int iRet = reader.ReadInt32();

                            // Data logging information
                            ushort terrorcode;
                            // Sixty-four 96-byte entries follow. An occupied entry is a 2-byte
                            // code, a 64-byte name, 2 skipped bytes, a 2-byte error code and 26
                            // bytes of padding, and an empty one is a zero code plus 94 bytes.
                            for (int i = 0; i < 64; i++)
                            {
                                terrorcode = reader.ReadUInt16();
                                if (terrorcode == 0)
                                {
                                    reader.ReadBytes(94);
                                    onlineDiagnosticsDataLoggingInfo.DataInfoArray[i] = null;
                                    continue;
                                }

                                string logname = HSDLCommunicationUtil.ByteToString(reader.ReadBytes(64), iRet);
                                // The 2 bytes between the name and the error code are skipped.
                                // This is what makes this layout differ from the CPU entries,
                                // where the error code follows the name directly.
                                reader.ReadBytes(2);
                                onlineDiagnosticsDataLoggingInfo.DataInfoArray[i] = new OnlineDiagnosticsDataLoggingDataInfo();
                                onlineDiagnosticsDataLoggingInfo.DataInfoArray[i].DataLoggingName = logname;
                                onlineDiagnosticsDataLoggingInfo.DataInfoArray[i].ErrorCode = reader.ReadUInt16();
                                reader.ReadBytes(26);
                            }

                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the Ex.Event logging info
        /// </summary>
        /// <param name="onlineDiagnosticsExEventLoggingInfo">Ex.Event logging info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsExEventLoggingInfo(out OnlineDiagnosticsExEventLoggingInfo onlineDiagnosticsExEventLoggingInfo)
        {
            onlineDiagnosticsExEventLoggingInfo = new OnlineDiagnosticsExEventLoggingInfo();
            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // get module mode info
                OnlineDiagnosticsModuleModeInfo moduleInfo;
                // The mode check runs first, as in GetOnlineDiagnosticsDataLoggingInfo, but with
                // the opposite condition.
                HSDLCommunicationResult res = GetOnlineDiagnosticsModuleModeInfo(out moduleInfo);
                if (0 != res.ReturnCode)
                {
                    return res;
                }
                // Only NORMAL is refused. Because modules below version 6 are reported as NORMAL,
                // this request is never sent to them.
                if (ModuleMode.NORMAL == moduleInfo.ModuleMode)
                {
                    // Normal mode
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NORMAL_MODE_REQUEST_ERROR);
                }

                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Ex.Event logging information obtain request 
                int outRecvCount;
                // The Ex.Event logging request carries no parameters.
                unitManageClient.ExecRequest(3585,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            // Response length
                            reader.ReadInt32();

                            // Ex.Event logging information
                            short eventOccurrence = reader.ReadInt16();
                            // A zero occurrence value leaves DataInfo null with an OK result. The
                            // detail fields are read only when it is nonzero.
                            if (eventOccurrence != 0)
                            {
                                OnlineDiagnosticsExEventLoggingDataInfo item = new OnlineDiagnosticsExEventLoggingDataInfo();
                                // Skip the unused info
                                reader.ReadBytes(14);
                                // Before the error code, this skips 14, 2, 6, 2 and 34 bytes, 58
                                // bytes in all after the occurrence field. These skips fix the
                                // offsets of every field read below.
                                reader.ReadUInt16();
                                reader.ReadBytes(6);
                                reader.ReadUInt16();
                                reader.ReadBytes(34);

                                // - Error code
                                item.ErrorCode = reader.ReadUInt16();

                                // - Latest File Number
                                item.LatestSavedFileNumber = reader.ReadUInt32();
                                // - Lowest File Number
                                item.LowestSavedFileNumber = reader.ReadUInt32();

                                // Skip the unused info
                                reader.ReadBytes(6);
                                // After the two file numbers, 6 + 2 + 2 + 10 = 20 bytes are
                                // skipped before the monitoring cycle values.
                                reader.ReadUInt16();
                                reader.ReadUInt16();
                                reader.ReadBytes(10);

                                // - Actual monitoring cycle moving average value
                                item.RealMonitoringCycleMovingAverage = reader.ReadUInt32();

                                // - Actual monitoring cycle max value
                                item.RealMonitoringCycleMaximum = reader.ReadUInt32();

                                // Skip the unused info
                                reader.ReadUInt32();
                                // Two 4-byte values are skipped between the cycle maximum and the
                                // concurrence count.
                                reader.ReadUInt32();

                                // - Max Concurrence Events
                                item.ConcurrenceEventMaximumNumber = reader.ReadUInt16();

                                // Skip the unused info
                                reader.ReadUInt16();
                                // - Event occurrence detection total
                                item.EventOccurrenceDetectionTotalCount = reader.ReadUInt32();

                                // Skip the unused info
                                reader.ReadUInt16();
                                // Four 16-bit values, 8 bytes in all, are skipped before the
                                // Ex.Event logging total.
                                reader.ReadUInt16();
                                reader.ReadUInt16();
                                reader.ReadUInt16();

                                // - Ex.Event logging total
                                item.ExEventLoggingTotalCount = reader.ReadUInt32();

                                // The item is attached only after every field has been read. An
                                // end-of-stream during parsing therefore leaves DataInfo null and
                                // returns ERROR.
                                onlineDiagnosticsExEventLoggingInfo.DataInfo = item;
                            }

                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Executes the ping testing
        /// </summary>
        /// <param name="target">Ping name</param>
        /// <param name="timeout">Timeout period</param>
        /// <param name="onlineDiagnosticsPingTestInfo">Processing result</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult OnlineDiagnosticsPingTest(string target, int timeout, out OnlineDiagnosticsPingTestInfo onlineDiagnosticsPingTestInfo)
        {
            onlineDiagnosticsPingTestInfo = new OnlineDiagnosticsPingTestInfo();

            try
            {
                // Parameter check
                if (null == target)
                {
                    // The arguments are checked before the connection: first null, then allowed
                    // characters, then byte length, then the timeout range. Each target check
                    // returns the same ONLINE_PING_TEST_TARGET_ERROR.
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_PING_TEST_TARGET_ERROR);
                }
                if (!HSDLCommunicationUtil.CheckKey(target, CheckKeyType.PingTestTarget))
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_PING_TEST_TARGET_ERROR);
                }
                byte[] b;
                // The target must encode to between 1 and 32 bytes in the class code page.
                if (!AppUtil.GetTextBytes(target, ICodePage, out b) || 0 == b.Length || 32 < b.Length)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_PING_TEST_TARGET_ERROR);
                }

                // The timeout must be from 1 to 30 inclusive. It is later sent as a single byte,
                // so this range keeps it within a byte.
                if (timeout < 1 || 30 < timeout)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_PING_TEST_TIMEOUT_ERROR);
                }

                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }

                // get unit version
                uint version;
                HSDLCommunicationResult res = GetUnitVersion(out version);
                if (0 != res.ReturnCode)
                {
                    return res;
                }

                // A ping needs module version 3 or higher, and a short product reply counts as
                // version 1.
                if (version < 3)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_MODULE_VERSION_ERROR);
                }

                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Request parameter buffer creation
                using (MemoryStream memstrm = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(memstrm))
                {
                    // The request is the target as a 64-byte ASCII field followed by one timeout
                    // byte, 65 bytes written.
                    writer.Write(AppUtil.StringToAsciiBytes(target, 64));
                    writer.Write((byte)timeout);
                    // GetBuffer returns the stream's internal array. Its length is the stream
                    // capacity, which can exceed the 65 bytes written, and that length is what
                    // gets sent.
                    buf = memstrm.GetBuffer();
                }

                // Ping testing request 
                int outRecvCount;
                unitManageClient.ExecRequest(3073,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        // Ping success is end code 1, not 0 as in the other requests here.
                        case 1: // Ping testing success
                            onlineDiagnosticsPingTestInfo.ResultType = PingTestResultType.OK;
                            break;

                        // A timeout is not an error result. The method still returns OK with
                        // ResultType TIMEOUT, and the date and target fields are read as for a
                        // success.
                        case 65433: // Ping testing timeout error
                            onlineDiagnosticsPingTestInfo.ResultType = PingTestResultType.TIMEOUT;
                            break;

                        case 65435: // Without opration authority error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_AUTHORITY_ERROR);

                        case 65434: // Ping testing target name setting error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_PING_TEST_TARGET_NAME_ERROR);

                        case 65431: // Ping testing target time getting error
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_PING_TEST_GET_TIME_ERROR);

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }

                    // Response length
                    int iRet = reader.ReadInt32();

                    // Ping testing information
                    onlineDiagnosticsPingTestInfo.TestDate = reader.ReadUInt32();
                    // The layout after the 4-byte length is a 4-byte test date, 4 skipped bytes, a
                    // 16-byte target name and 64 skipped bytes.
                    reader.ReadBytes(4);
                    // The target name is decoded from its 16-byte field, with the count clamped to
                    // 16 whenever the response length is at least that large.
                    onlineDiagnosticsPingTestInfo.TargetDevice = HSDLCommunicationUtil.ByteToString(reader.ReadBytes(16), iRet);
                    reader.ReadBytes(64);
                    // The response time is read only for a successful ping, so on a timeout it
                    // keeps its default of 0.
                    if (onlineDiagnosticsPingTestInfo.ResultType == PingTestResultType.OK)
                    {
                        onlineDiagnosticsPingTestInfo.ResponseTime = reader.ReadUInt32();
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

        /// <summary>
        /// Get the product info
        /// </summary>
        /// <param name="onlineDiagnosticsProductInfo">Product info</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult GetOnlineDiagnosticsProductInfo(out OnlineDiagnosticsProductInfo onlineDiagnosticsProductInfo)
        {
            onlineDiagnosticsProductInfo = new OnlineDiagnosticsProductInfo();

            try
            {
                // Connection check
                if (null == unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_NOT_CONNECTED);
                }
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Product information obtain request 
                int outRecvCount;
                // This is the same request code that GetUnitVersion sends. This method uses only
                // the 32-byte product string, not the version further on.
                unitManageClient.ExecRequest(2305,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        // The product string is the 32 bytes after the length field, decoded with
                        // the count clamped to 32.
                        case 0: // Normal end
                            // Response length
                            int iRet = reader.ReadInt32();
                            // Product information
                            onlineDiagnosticsProductInfo.ProductInformation = HSDLCommunicationUtil.ByteToString(reader.ReadBytes(32), iRet);
                            break;

                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

    }
}
