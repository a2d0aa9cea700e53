// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      㑫Rgx
// -----------------------------------------------------------------------------
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    // ------------------------------------------------------------------
    // DtH[C㑫Rgxpx NX
    // @: 544060-002-04
    // ------------------------------------------------------------------
    public class CustomSupplementaryLabel : Label
    {
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // ------------------------------------------------------------------
        // protected\bh
        // ------------------------------------------------------------------
        // \[X̉
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when disposing is true; the base Label is disposed
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ------------------------------------------------------------------
        // C^CVC
        // ------------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSupplementaryLabel));
            this.SuspendLayout();
            // 
            // CustomSupplementaryLabel
            // 
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.CadetBlue;
            this.ResumeLayout(false);

        }

        // ------------------------------------------------------------------
        // C^CNX
        // ------------------------------------------------------------------
        public CustomSupplementaryLabel()
        {
            // InitializeComponent applies the resources first and then sets ForeColor to
            // CadetBlue, so the blue overrides any colour taken from resources.
            InitializeComponent();
        }
    }
}
