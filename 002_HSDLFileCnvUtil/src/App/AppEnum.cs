// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      v֘AGǗpxN
// -----------------------------------------------------------------------------

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
    /// <summary>
    /// HSD.Logݗ^Cv
    /// </summary>
    public enum BinLoggingFileType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x0000, 

        /// <summary>
        /// _[Xݗf[^
        /// </summary>
        Data = 0x0001, 

        /// <summary>
        /// Cxݗf[^
        /// </summary>
        Event = 0x0002, 
    }

    /// <summary>
    /// HSD.Logݗt@CoV^Cv
    /// </summary>
    public enum BinLoggingFileVersionType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x0000, 

        /// <summary>
        /// o1
        /// </summary>
        Version1 = 0x0001, 
    }

    /// <summary>
    /// f^
    /// </summary>
    public enum DataType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x0000, 

        /// <summary>
        /// r
        /// </summary>
        Bit = 0x0001, 

        /// <summary>
        /// signed Short(16)
        /// </summary>
        Short = 0x0002, 

        /// <summary>
        /// signed Long(32)
        /// </summary>
        Long = 0x0003, 

        /// <summary>
        /// unsigned Short(16)
        /// </summary>
        UShort = 0x0004, 

        /// <summary>
        /// unsigned Long(32)
        /// </summary>
        ULong = 0x0005, 

        /// <summary>
        /// Single(32)
        /// </summary>
        Float = 0x0006, 

        /// <summary>
        /// Double(64)
        /// </summary>
        Double = 0x0007, 

        /// <summary>
        /// BCD 4
        /// </summary>
        Bcd16 = 0x0008, 

        /// <summary>
        /// BCD 8
        /// </summary>
        Bcd32 = 0x0009, 

        /// <summary>
        /// String
        /// </summary>
        String = 0x000A, 

        /// <summary>
        /// kCi binary j
        /// </summary>
        Raw = 0x000B, 
    }

    /// <summary>
    /// Cxf[^ԍ^Cv
    /// </summary>
    public enum EventLoggingDataNumberType : ushort
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x0000, 

        /// <summary>
        /// (0x00)̒l
        /// </summary>
        Count = 0x1000, 

        /// <summary>
        /// (0x01)̒l
        /// </summary>
        Order = 0x1001, 
    }

    /// <summary>
    /// ̊^Cv
    /// </summary>
    public enum NumberType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x0000, 

        /// <summary>
        /// P(10)
        /// </summary>
        Dec = 10, 

        /// <summary>
        /// P(16)
        /// </summary>
        Hex = 16, 
    }

    /// <summary>
    /// Zf[^^Cv
    /// </summary>
    public enum OperationDataType : sbyte
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x00, 

        /// <summary>
        /// r̉
        /// </summary>
        Bit = 0x01, 

        /// <summary>
        /// l̉
        /// </summary>
        Number = 0x02, 

        /// <summary>
        /// LXg̉
        /// </summary>
        String = 0x03, 

        /// <summary>
        /// oC i BcdEKk
        /// </summary>
        Binary = 0x04, 
    }

    /// <summary>
    /// o̓tH[}bgr^Cv
    /// </summary>
    public enum OutputFormatBitType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x00, 

        /// <summary>
        /// tHg
        /// </summary>
        Default = 0x01, 

        /// <summary>
        /// w
        /// </summary>
        Specify = 0x02, 
    }

    /// <summary>
    /// o̓tH[}bg^Cv
    /// </summary>
    public enum OutputFormatNumberType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x00, 

        /// <summary>
        /// P
        /// </summary>
        Decimal = 0x01, 

        /// <summary>
        /// w`
        /// </summary>
        Exponential = 0x02, 

        /// <summary>
        /// Zi16
        /// </summary>
        Hexadecimal = 0x03, 
    }

    /// <summary>
    /// v݃G[^Cv
    /// </summary>
    public enum ProjectFileErrorType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0, 

        /// <summary>
        /// vf͕K{
        /// </summary>
        ElementRequired = 1, 

        /// <summary>
        /// vfĂ
        /// </summary>
        ElementDuplicate = 2, 

        /// <summary>
        /// vf摮͕K{
        /// </summary>
        AttributeRequired = 3, 

        /// <summary>
        /// vf摮l
        /// </summary>
        AttributeValueInvalid = 4, 

        /// <summary>
        /// vf摮lĂ
        /// </summary>
        AttributeValueDuplicate = 5, 
    }

    /// <summary>
    /// 萔pXe[^X^Cv
    /// </summary>
    public enum TextParseStatusType : int
    {
        /// <summary>
        /// J
        /// </summary>
        New = 0, 

        /// <summary>
        /// Tu
        /// </summary>
        Edit = 1, 

        /// <summary>
        /// ڕ
        /// </summary>
        Quote = 2, 

        /// <summary>
        /// LJn
        /// </summary>
        Escape = 3, 

        /// <summary>
        /// R s
        /// </summary>
        Return = 4, 
    }

    /// <summary>
    /// K^Cv
    /// </summary>
    public enum TriggerType : int
    {
        /// <summary>
        /// Ȃ
        /// </summary>
        None = 0x0000, 

        /// <summary>
        /// ON K
        /// </summary>
        On = 0x0001, 

        /// <summary>
        /// OFF K
        /// </summary>
        Off = 0x0002, 
    }
}
