namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Product information</summary>
    public class OnlineDiagnosticsProductInfo
    {
        /// <summary>Product information</summary>
        public string ProductInformation { get; set; }
    }
}
