/*
 * Provides a text box for entering an IP address, subnet mask or default gateway, chosen by the
 * string in Tag. KeyCheck filters single keystrokes. Check routes the text to the DataManager
 * validator for that kind. When validation succeeds, the Validated handler passes StringValue
 * through the matching IpAddressData property and writes back what that property returns. The
 * constructor's InitializeComponent call attaches that handler, so it is wired on every instance.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// IPƒAƒhƒŒƒX€2N3[BOX
    /// </summary>
    public class CustomIpAddressTextBox : CustomCharTextBox
    {
        /// <summary>
        /// ‹t_†WR[h’è”
        /// </summary>
        private const ushort CLASS_CODE = 0x0200;

        #region ƒRƒ“ƒ|[ƒlƒ“ƒg’è‹`

        /// <summary> 
        /// •K—vƒfƒUƒCƒi‚³B
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// ƒRƒ“ƒXƒgƒ‰ƒNƒ^
        /// </summary>
        public CustomIpAddressTextBox()
        {
            //
            // ƒfƒUƒCƒi ƒTƒ|[ƒg‚É‚Í InitializeComponent ‚ªıŠÖ‚Å‚·B
            //
            InitializeComponent();
        }

        #region ƒIƒuƒWƒFƒNƒgXV

        /// <summary>
        /// •`Ê
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            return;
        }
        #endregion

        #region ƒƒ\ƒbƒh
        /// <summary>
        /// “ü—Í•¶šƒ`ƒFƒbƒNˆ—
        /// </summary>
        /// <param name="c">“ü—Í•¶š</param>
        /// <returns>é</returns>
        protected override bool KeyCheck(char c)
        {
            // The single character is matched against one character class, so the test is exact.
            // The class holds the digits, the literal dot, a space and, because "\b" in a normal
            // C# string is the backspace character, backspace. For example, 'a' returns false and
            // '.' returns true.
            return System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), "[0-9. \b]");
        }

        /// <summary>
        /// “ü—Íƒ`ƒFƒbƒNˆ—
        /// </summary>
        /// <param name="text">“ü—Íƒoƒbƒtƒ@•¶š—ñ</param>
        /// <returns>ƒ`ƒFƒbƒN‡ÊŒ‹</returns>
        protected override AppCheckResult Check(string text)
        {
            uint res;

            //“ü—Í”ÍˆÍãŒÀ’l,‰ºŒÀ’l‚ğƒ`ƒFƒbƒN
            if ((string)this.Tag == "subnet")
            {
                // ƒTƒuƒlƒbƒgƒ}ƒXƒN
                return DataManager.CheckSubnetMask(text, out res);
            }
            // A null Tag casts to null and matches neither "subnet" nor "gateway", so it falls
            // through to the IP address check. A Tag that is not a string would throw on the cast.
            if ((string)this.Tag == "gateway")
            {
                // ƒfƒtƒHƒ‹ƒgƒQ[ƒgƒEƒF
                return DataManager.CheckGateway(text, out res);
            }
            // IPƒAƒhƒŒƒX
            return DataManager.CheckIpAddress(text, out res);
        }

        #endregion

        #region ƒCƒxƒ“ƒgƒnƒ“ƒhƒ‰[
        /// <summary>
        /// ƒtƒH[ƒJƒXƒAƒEƒgƒCƒxƒ“ƒg
        /// </summary>
        /// <param name="sender">ƒCƒxƒ“ƒg”­¶“™</param>
        /// <param name="e">ƒCƒxƒ“ƒg”­¶“™</param>
        private void CustomIpAddressTextBox_Validated(object sender, System.EventArgs e)
        {
            // A new IpAddressData is made on each validation. The value is set and then read back
            // through the same kind of property, so the text box shows the stored form.
            IpAddressData ipaddr = new IpAddressData();

            //“ü—Í”ÍˆÍãŒÀ’l,‰ºŒÀ’l‚ğƒ`ƒFƒbƒN
            if ((string)this.Tag == "subnet")
            {
                // ƒTƒuƒlƒbƒgƒ}ƒXƒN
                ipaddr.StrSubnetMask = StringValue;
                // ›K¬‚·‚é
                this.StringValue = ipaddr.StrSubnetMask;
            }
            else if ((string)this.Tag == "gateway")
            {
                // ƒfƒtƒHƒ‹ƒgƒQ[ƒgƒEƒF
                ipaddr.StrGateway = StringValue;
                // ›K¬‚·‚é
                this.StringValue = ipaddr.StrGateway;
            }
            else
            {
                // IPƒAƒhƒŒƒX
                ipaddr.StrIpAddress = StringValue;
                // ›K¬‚·‚é
                this.StringValue = ipaddr.StrIpAddress;
            }

            return;
        }

        #endregion

        #region ëƒRƒ“ƒ|[ƒlƒ“ƒg ƒfƒUƒCƒi‚Åê‚½ƒR[ƒh

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">End processing</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed last, after the child components are released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Èƒƒ\ƒbƒhA‚Ü‚½‚ÍƒRƒ“ƒXƒgƒ‰ƒNƒ^ ‚Ì’†g‚ğƒRİ‚µÄ‚«‚¦I
        /// ‚Ä•ÒW‚µ‚È‚¢‚Å‚­‚¾‚³‚¢B
        /// </summary>
        private void InitializeComponent()
        {
            //
            // CustomTextBox
            //
            this.SuspendLayout();
            
            this.Validated += new System.EventHandler(this.CustomIpAddressTextBox_Validated);

            this.ResumeLayout(false);
        }
        #endregion

    }
}
