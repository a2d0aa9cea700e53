/*
 * Exception derived from ApplicationException that reports a communication operation cancelled
 * partway, with an optional message.
 */
using System;   //--ApplicationException に必要

namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// 通信処理の途中でキャンセル処理が行われたことを知らせる通知
    /// </summary>
    public class CanceledException : ApplicationException
    {
        public CanceledException()
        {
        }

        public CanceledException(string message)
            : base(message)
        {
        }
    }
}
