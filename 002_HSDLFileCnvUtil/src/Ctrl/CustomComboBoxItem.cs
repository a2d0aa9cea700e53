// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      RgCLXCR{{bNXACe
// -----------------------------------------------------------------------------

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    // ------------------------------------------------------------------
    // DtH[CRĂ`R{{bNXACeNX
    // @: '0001
    // ------------------------------------------------------------------
    public class CustomComboBoxItem
    {
        // ------------------------------------------------------------------
        // yϐz
        // ------------------------------------------------------------------
        /// <summary>
        /// NXR[h
        /// </summary>
        private const ushort CLASS_CODE = 0x0101;

        /// <summary>
        /// l
        /// </summary>
        private int _value = 0;

        /// <summary>
        /// \
        /// </summary>
        private string _text = string.Empty;

        // ------------------------------------------------------------------
        // public lC^tF[Xi
        // ------------------------------------------------------------------
        /// <summary>
        /// l
        /// </summary>
        public int Value
        {
            // Read-only; it is set only by the constructor.
            get { return _value; }
        }

        // ------------------------------------------------------------------
        // protected lC^tF[Xi
        // ------------------------------------------------------------------
        /// <summary>
        /// \
        /// </summary>
        protected string Text
        {
            // Protected, so a subclass can change the shown text after construction; ToString
            // returns the new value.
            get { return _text; }
            set { _text = value; }
        }

        // ------------------------------------------------------------------
        // publicI[o[ChRXg\
        // ------------------------------------------------------------------
        public override string ToString()
        {
            // A ComboBox with no DisplayMember shows an item through ToString, so this text is
            // what appears in the list.
            return _text;
        }

        /// <summary>
        /// RXgN^
        /// </summary>
        public CustomComboBoxItem(int value, string text)
        {
            // Both values are stored as given; a null text makes ToString return null.
            _value = value;
            _text = text;
        }
    }
}
