using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using Xunit;
using Xunit.Abstractions;
using static HSDL.Tests.P004Logging.LoggingPageTests;

namespace HSDL.Tests.P004Logging
{
    public class Probe
    {
        private readonly ITestOutputHelper o;
        public Probe(ITestOutputHelper o) { this.o = o; }

        [Theory]
        [InlineData(FormType.LoggingSummary)]
        [InlineData(FormType.EventSummary)]
        [InlineData(FormType.ReportSummary)]
        public void ProbeButtons(FormType summary)
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    List<string> opened = new List<string>();
                    foreach (Type t in typeof(BaseForm).Assembly.GetTypes().Where(x => typeof(Form).IsAssignableFrom(x)))
                        ui.On(t.Name, d => { opened.Add(d.GetType().Name); d.DialogResult = DialogResult.Cancel; });
                    BaseForm f = Open();
                    try
                    {
                        SelectNode(f, summary);
                        Ui.Get<ToolStripButton>(f, "btnAddItem").PerformClick();
                        SettingControl editor = (SettingControl)Ui.Get<object>(f, "activeForm");
                        if (summary == FormType.LoggingSummary) { Ui.All(editor).OfType<RadioButton>().First(r => r.Name == "rdoLoggingTypeTrigger").Checked = true; }
                        for (int p = 0; p < 12; p++)
                        {
                            Control page = editor.TabControl.SelectedTab;
                            foreach (Button b in Ui.All(page).OfType<Button>().ToList())
                            {
                                if (!b.Enabled || !b.Visible) { o.WriteLine("  " + editor.ActivePageType + "." + b.Name + " disabled"); continue; }
                                opened.Clear(); int m = ui.Messages.Count;
                                try { b.PerformClick(); Application.DoEvents(); o.WriteLine("  " + editor.ActivePageType + "." + b.Name + " -> " + string.Join(",", opened) + " msgs " + string.Join("|", ui.Messages.Skip(m))); }
                                catch (Exception ex) { o.WriteLine("  " + editor.ActivePageType + "." + b.Name + " THREW " + ex.GetType().Name + " " + ex.Message + " @ " + (ex.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains("HSDLUtil"))); }
                            }
                            PageType before = editor.ActivePageType;
                            try { Click(editor, "btnNext"); } catch (Exception ex) { o.WriteLine("next THREW " + ex.Message); }
                            if (editor.ActivePageType == before) { o.WriteLine("stuck at " + before + " " + string.Join("|", ui.Messages)); break; }
                        }
                    }
                    finally
                    {
                        Close(f);
                    }
                }
            });
        }
    }
}
