using System;
using System.Reflection;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using Xunit;

namespace HSDL.Tests.P004
{
    /// <summary>The rules of the main window that AppManager keeps (tree selection, recent files).</summary>
    public class AppManagerTests
    {
        /// <summary>Leaving an open setting editor for no form (what save and close do) is refused, with the program's readable message.</summary>
        [Fact]
        public void LeavingASettingEditorForNoFormIsRefusedWithItsMessage()
        {
            // AppManager is a process-wide singleton, so this test leaves it on no form in the
            // finally block for the tests after it.
            AppManager manager = AppManager.GetInstance();
            bool canceled = false;
            // The logging setting editor for setting 0 is open first; the refused change below
            // must leave it as the active form.
            manager.ChangeForm(new FormTypeData(FormType.LoggingSetting, 0), ref canceled);
            try
            {
                AppException ex = Assert.Throws<AppException>(() => manager.ChangeForm(new FormTypeData(FormType.None), ref canceled));
                // The check result sits in AppException's private _result field and the text in
                // the nonpublic Resources class, so both are read by reflection.
                AppCheckResult result = (AppCheckResult)typeof(AppException).GetField("_result", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ex);
                string text = (string)typeof(AppManager).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                    .GetProperty("SettingEditingErrorMessage", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // An empty resource would let the comparison below pass with an empty title, so a
                // text must be present.
                Assert.False(string.IsNullOrEmpty(text));
                Assert.Equal(text, result.ErrorList[0].ErrorTitle);
                Assert.Equal(FormType.LoggingSetting, manager.ActiveFormTypeData.FormType);
            }
            finally
            {
                // Leaving the editor straight for None is the refused step, so the editor is left
                // for Project first, then for None.
                manager.ChangeForm(new FormTypeData(FormType.Project), ref canceled);
                manager.ChangeForm(new FormTypeData(FormType.None), ref canceled);
            }
        }

        /// <summary>The recent-file list keeps the five latest projects, newest first, each once.</summary>
        [Fact]
        public void RecentFilesKeepTheFiveLatestNewestFirstWithoutRepeats()
        {
            AppManager manager = AppManager.GetInstance();
            // Five empty slots: the list keeps this length. From a, b, c, d, e the list is e d c b
            // a; f pushes a out; the second c moves to the front instead of appearing twice,
            // giving c f e d b.
            manager.RecentFiles = new string[5];
            foreach (string f in new[] { "a.dlp", "b.dlp", "c.dlp", "d.dlp", "e.dlp", "f.dlp", "c.dlp" })
            {
                manager.AddRecentFile(f);
            }
            Assert.Equal(new[] { "c.dlp", "f.dlp", "e.dlp", "d.dlp", "b.dlp" }, manager.RecentFiles);
        }
    }
}
