namespace GalleRex.QD81DL96.HSDLLabel
{
    /// <summary>
    /// デバイスコメント
    /// </summary>
    public class LabelDZClientDeviceCommentData
    {
        /// <summary>
        /// Both strings are kept exactly as passed, including null or empty. Duplicate device names
        /// are not detected here.
        /// </summary>
        private string _strDevice;
        private string _strComment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strDevice">デバイス名</param>
        /// <param name="strComment">デバイスコメント</param>
        public LabelDZClientDeviceCommentData(string strDevice, string strComment)
        {
            _strDevice = strDevice;
            _strComment = strComment;
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        /// <returns></returns>
        public string GetStrDevice()
        {
            // Returns the stored name with no trimming or case change.
            return _strDevice;
        }

        /// <summary>
        /// デバイスコメント
        /// </summary>
        /// <returns></returns>
        public string GetStrComment()
        {
            return _strComment;
        }
    }
}
