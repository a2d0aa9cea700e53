using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Compare
{
    /// <summary>
    /// 照合で見つかった相違1件
    /// </summary>
    public class CompareErrorItem
    {
        private string _message;

        public CompareErrorItem(string message)
        {
            _message = message;
        }

        /// <summary>相違内容</summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// Returns the message itself, so items can be listed or shown without reading Message.
        /// </summary>
        public override string ToString()
        {
            return _message;
        }
    }
}
