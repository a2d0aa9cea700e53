/*
 * Shared static helpers for the communication methods. GetUnitManageClientError turns the client
 * library's return codes into this module's result codes. CheckKey tests whole strings against the
 * allowed-character patterns from CtrlUtil. ByteToString decodes fixed-size reply fields with the
 * code page held in AppBaseManager.
 */
using System;
using System.Text;

using GalleRex.HsDataLoggerUnit;
using System.Text.RegularExpressions;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>HSDL Communication Util</summary>
    class HSDLCommunicationUtil
    {
        /// <summary>Standard port for unit communication</summary>
        public const ushort IPortNumber = Disa.Library.ClientPortID.ICM_SERVER_TCP_MAIN;
    
        /// <summary>
        /// Get unit manage client execute 
        /// </summary>
        /// <param name="unitManageReturnCode">result code</param>
        /// <returns>Processing result</returns>
        public static HSDLCommunicationResult GetUnitManageClientError(UnitManageReturnCode unitManageReturnCode)
        {
            // Several client codes collapse into one result. Send, receive, timeout, disconnect,
            // missing unit and connect failures all give ONLINE_CONNECT_NOT_TIME_OUT_ERROR.
            switch (unitManageReturnCode)
            {
                case UnitManageReturnCode.E_UNIT_NONE:
                case UnitManageReturnCode.E_UNIT_SEND_ERROR:
                case UnitManageReturnCode.E_UNIT_RECV_ERROR:
                case UnitManageReturnCode.E_UNIT_TIMEOUT:
                case UnitManageReturnCode.E_UNIT_DISCONNECT:
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_NOT_TIME_OUT_ERROR);

                case UnitManageReturnCode.E_UNIT_CONNECT_ERROR:
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_NOT_TIME_OUT_ERROR);

                case UnitManageReturnCode.E_UNIT_MODEL_ERROR:
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_MODULE_ERROR);

                // File-busy, network-busy and network-timeout all map to ONLINE_SERVER_BUSY_ERROR.
                case UnitManageReturnCode.E_UNIT_TARGET_FILE_BUSY:
                case UnitManageReturnCode.E_UNIT_NET_NW_BUSY:
                case UnitManageReturnCode.E_UNIT_NET_TIMEOUT:
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_SERVER_BUSY_ERROR);

                // An authentication failure is reported as a password error, whatever credential
                // was wrong.
                case UnitManageReturnCode.E_UNIT_AUTHENTICATION:
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_CONNECT_PASSWORD_ERROR);

                // Any code not listed becomes the generic ERROR.
                default:
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }

       /// <summary>
        /// Checks a string of code
        /// </summary>
        /// <param name="strTarget">Check string</param>
        /// <param name="typeKey">Check key type</param>
        /// <returns>true：OK、false：NG</returns>
        public static bool CheckKey(string strTarget, CheckKeyType typeKey)
        {
            // Allowed character
            string strPattern = null;
            if (CheckKeyType.UserName == typeKey)
            {
                // The pattern is anchored at both ends and requires one or more matches of the
                // character class. An empty string fails, and one disallowed character anywhere
                // rejects the whole string.
                strPattern = string.Format("^{0}+$", CtrlUtil.CharPatternLogin);
            } else if (CheckKeyType.Password == typeKey)
            {
                strPattern = string.Format("^{0}+$", CtrlUtil.CharPatternPassword); // Both end-matched
            }else if (CheckKeyType.PingTestTarget == typeKey)
            {
                // For any other key type, strPattern stays null, and Regex.IsMatch throws
                // ArgumentNullException. The callers' catch blocks turn that into ERROR.
                strPattern = string.Format("^{0}+$", CtrlUtil.CharPatternPingTestTagget); // Both end-matched
            }
            // Text check
            return Regex.IsMatch(strTarget, strPattern);
        }

        /// <summary>Convert to a string</summary>
        /// <returns>Character string</returns>
        public static string ByteToString(byte[] a1, int iAryLen)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(AppBaseManager.GetInstance().CodePage);
            // The count is clamped to between 0 and the array length. A 64-byte field with a
            // response length of 1542 decodes all 64 bytes, and a negative length decodes none.
            // Zero bytes in the field become '\0' characters in the string.
            char[] cChar = enc.GetChars(a1, 0, Math.Max(0, Math.Min(iAryLen, a1.Length)));
            return new string(cChar);
        }
    }
}
