/*
 * Exception carrying a message, a UnitManageClientError code and a LibErrorInfo built from a
 * function id and a unique code. Constructors given no code use GENERAL_ERROR and a default
 * LibErrorInfo. The message is kept in a private field and returned by the overridden Message, so
 * the base exception's own message is never shown.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{
    public class UnitManageClientException : ApplicationException
    {
        /// <summary>
        /// Backs the Message override and can be replaced later through SetMessage.
        /// </summary>
        private string PropMessage;
        private UnitManageClientError PropErrorCode;
        private LibErrorInfo PropErrorInfo;

        public UnitManageClientException()
        {
            PropMessage = "";
            PropErrorCode = UnitManageClientError.GENERAL_ERROR;
            PropErrorInfo = new LibErrorInfo();
        }

        public UnitManageClientException(string message)
        {
            PropMessage = message;
            PropErrorCode = UnitManageClientError.GENERAL_ERROR;
            PropErrorInfo = new LibErrorInfo();
        }

        /// <summary>
        /// The inner exception goes to the base with an empty base message, because Message reads
        /// PropMessage instead.
        /// </summary>
        public UnitManageClientException(string message, Exception innerException)
            : base("", innerException)
        {
            PropMessage = message;
            PropErrorCode = UnitManageClientError.GENERAL_ERROR;
            PropErrorInfo = new LibErrorInfo();
        }

        /// <summary>
        /// funcId and uniqueCode go straight into LibErrorInfo, and the message stays empty until
        /// SetMessage is called.
        /// </summary>
        public UnitManageClientException(UnitManageClientError errorCode, ushort funcId, ushort uniqueCode)
        {
            PropMessage = "";
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        public UnitManageClientException(UnitManageClientError errorCode, ushort funcId, ushort uniqueCode, Exception innerException)
            : base("", innerException)
        {
            PropMessage = "";
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        public UnitManageClientException(string message, UnitManageClientError errorCode, ushort funcId, ushort uniqueCode)
        {
            PropMessage = message;
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        public UnitManageClientException(string message, UnitManageClientError errorCode, ushort funcId, ushort uniqueCode, Exception innerException)
            : base("", innerException)
        {
            PropMessage = message;
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// A null argument is ignored so the current message stays; any other string, including an
        /// empty one, replaces it.
        /// </summary>
        public void SetMessage(string message)
        {
            if (message != null)
            {
                PropMessage = message;
            }
        }

        /// <summary>
        /// Returns PropMessage, never the base message, which gives an empty string when the
        /// exception was built without a message.
        /// </summary>
        public override string Message
        {
            get { return PropMessage; }
        }

        public UnitManageClientError ErrorCode
        {
            get { return PropErrorCode; }
        }

        public LibErrorInfo ErrorInfo
        {
            get { return PropErrorInfo; }
        }
    }
}
