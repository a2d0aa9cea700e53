/*
 * Holds the connection state shared by every part of HSDLCommunication, along with the entry
 * points that set it up and tear it down. Connect validates its arguments, creates the unit
 * client, applies the timeouts, checks the model and keeps the client in unitManageClient. Every
 * request tests that field against null to decide whether it is connected. Disconnect, which
 * Dispose also calls, releases and clears the field, and ImportCsv fills projectFileData, which
 * OnlineWrite requires. The constructor sets the shared AppBaseManager singleton, including the
 * code page that ByteToString decodes with.
 */
using System;
using System.Collections.Generic;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtilBase;
using System.Net;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Communicate with the unit.</summary>
    public partial class HSDLCommunication : IDisposable
    {
        /// <summary>code page</summary>
        internal const int ICodePage = 1252;

        /// <summary>unit manage clien</summary>
        UnitManageClient unitManageClient = null;

        /// <summary>Project file data</summary>
        ProjectFileData projectFileData = null;

        /// <summary>timeout value</summary>
        public ushort Timeout { get { return _timeout; } set { if (unitManageClient != null) return; _timeout = value; if (_timeout < 1) _timeout = 1; else if (_timeout > 1800) _timeout = 1800; } }
        /// <summary>
        /// The timeout is kept in seconds and defaults to 600. The setter clamps it to 1 to 1800,
        /// so 0 becomes 1 and 2000 becomes 1800. It ignores writes while connected, because the
        /// value reaches the client only inside Connect.
        /// </summary>
        ushort _timeout = 600;

        /// <summary>
        /// Constructor
        /// </summary>
        public HSDLCommunication()
        {

            // These flags and the code page go to a process-wide singleton, so creating any
            // instance changes them for all code that reads AppBaseManager.
            AppBaseManager.GetInstance().IsExEventEnabled = true;

            AppBaseManager.GetInstance().IsCsvImportEnabled = true;

            // ByteToString reads this code page, so reply strings decode as code page 1252 once an
            // instance exists.
            AppBaseManager.GetInstance().CodePage = HSDLCommunication.ICodePage;

        }

        /// <summary>
        /// Discard the resource
        /// </summary>
        public void Dispose()
        {
            // Disposal is the same as Disconnect, and calling it when not connected does nothing.
            Disconnect();
        }

        /// <summary>
        /// Perform the connection process.
        /// </summary>
        /// <param name="ipAddress">IP address</param>
        /// <param name="userName">User name</param>
        /// <param name="password">Password</param>
        /// <returns>Processing result</returns>
        public HSDLCommunicationResult Connect(System.Net.IPAddress ipAddress, string userName, string password)
        {
            HSDLCommunicationResult result;

            try
            {

                // A null address is refused before the already-connected check.
                if (null == ipAddress)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_IP_ADDRESS_ERROR);
                }

                // A second Connect while connected is refused rather than replacing the live
                // client. The caller must Disconnect first.
                if (null != unitManageClient)
                {
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_ALREADY);
                }

                // User name input check
                byte[] b;
                // Both credentials are optional, but a user name without a password is refused. A
                // password alone is accepted.
                if (null != userName)
                {
                    if (!HSDLCommunicationUtil.CheckKey(userName, CheckKeyType.UserName))
                    {
                        return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_USER_NAME_ERROR);
                    }
                    // The user name must encode to 1 to 20 bytes in code page 1252, a single-byte
                    // code page, so this is effectively 1 to 20 characters.
                    if (!AppUtil.GetTextBytes(userName, HSDLCommunication.ICodePage, out b) || 0 == b.Length || 20 < b.Length)
                    {
                        return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_USER_NAME_ERROR);
                    }
                    if (null == password)
                    {
                        return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_USER_NAME_PASSWORD_ERROR);
                    }
                }

                // Password input check
                byte[] pwdbyte;
                if (null != password)
                {
                    if (!HSDLCommunicationUtil.CheckKey(password, CheckKeyType.Password))
                    {
                        return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_PASSWORD_ERROR);
                    }
                    // The password is limited to 1 to 16 bytes in the same code page.
                    if (!AppUtil.GetTextBytes(password, HSDLCommunication.ICodePage, out pwdbyte) || 0 == pwdbyte.Length || 16 < pwdbyte.Length)
                    {
                        return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_PASSWORD_ERROR);
                    }
                }

                // UnitManage client creation
                unitManageClient = new UnitManageClient(UnitConnectType.IP_ADDRESS, ipAddress);

                // Time out value setting
                unitManageClient.ConnectTimeout = 10000;
                unitManageClient.DisconnectTimeout = 10000;
                // The seconds value is multiplied by 1000, so the default 600 gives 600000 for
                // both the request and asynchronous timeouts. The connect and disconnect timeouts
                // stay fixed at 10000.
                unitManageClient.Timeout = (int)(this._timeout * 1000);
                unitManageClient.AsyncTimeout = (int)(this._timeout * 1000);

                // Connection with unit
                unitManageClient.Connect(userName, password);

                // Module name check
                if (CtrlUtil.CheckModelName(unitManageClient).IsError)
                {
                    // Connection not established
                    Disconnect();

                    // The client has already been torn down at this point, so unitManageClient is
                    // null again and Connect can be retried.
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_MODULE_ERROR);
                }
                

                // Normal return
                result = new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
                
            }
            catch (UnitManageClientException ce)
            {
                // Connection not established
                Disconnect();

                // Every failure path calls Disconnect before returning, so a half-open client is
                // never left in unitManageClient.
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                // Connection not established
                Disconnect();

                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }

            return result;
        }

        /// <summary>
        /// Do the process to cut the connection.
        /// </summary>
        public void Disconnect()
        {
            if (null != unitManageClient)
            {
                // The inner finally runs Dispose even when the client's Disconnect throws. The
                // catch discards an exception from either call, and the outer finally clears the
                // field in every case.
                try
                {
                    // Disconnect unit
                    try { unitManageClient.Disconnect(); }
                    finally { unitManageClient.Dispose(); }
                }
                catch (Exception)
                {
                    // Ignore all exceptions
                }
                finally
                {
                    // Clearing the field is what makes later requests report ONLINE_NOT_CONNECTED
                    // and lets Connect run again.
                    unitManageClient = null;
                }
            }
        }

        /// <summary>
        /// Load and import the CSV file.
        /// </summary>
        /// <param name="dirPath">CSV file folder</param>
        /// <returns>Process result</returns>
        public CsvImportResult ImportCsv(string dirPath)
        {
            try
            {
                // CSV import process
                return CsvImportUtil.Import(dirPath, out projectFileData);
            }
            catch (Exception)
            {
                // Any exception from the import becomes an ERROR result whose item list holds one
                // default entry.
                return new CsvImportResult(new List<CsvImportItemInfo>() { new CsvImportItemInfo() }, HSDLCommunicationReturnCode.ERROR);
            }
        }
    }
}
