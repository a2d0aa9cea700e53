using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtilBase;
using Xunit;

namespace HSDL.Tests.P004System
{
    /// <summary>The project and system pages as BaseForm shows them from its settings tree.</summary>
    [Collection("P005 DataManager")]
    public class SystemPageTests
    {
        /// <summary>A text of 004's Resources.</summary>
        internal static string R(string name)
        {
            // Finds the Resources type by its full name in the assembly that defines AppManager,
            // then reads the named static property through reflection. NonPublic is included so an
            // internal resource class is found too. If the type is missing, GetType returns null;
            // if the name is misspelled, GetProperty returns null. Either way the chained call
            // throws NullReferenceException. Tests build their expected messages from these texts,
            // so the assertions follow the program's own wording rather than literals.
            return (string)typeof(AppManager).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>Selects the tree node of the page, as a click does, and gives the page BaseForm shows.</summary>
        internal static FormControl Open(BaseForm form, FormType type)
        {
            // Every node is expanded first, so the node that gets selected can sit at any depth,
            // as if a user had opened its branches.
            TreeView tree = Ui.Get<TreeView>(form, "treeView");
            tree.ExpandAll();
            // Nodes walks the whole tree depth-first, and the first node whose _formTypeData
            // carries the requested FormType is selected. First throws InvalidOperationException
            // when no node has that type, so a page absent from the tree fails the test here.
            tree.SelectedNode = Nodes(tree.Nodes).First(n => Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail.FormTypeData>(n, "_formTypeData").FormType == type);
            // Lets any work that the selection posted to the message queue run before activeForm
            // is read.
            Application.DoEvents();
            // Gives whatever page is active after the selection. When the current page refuses to
            // be left, this is still the old page; several tests rely on that with Assert.Same.
            return Ui.Get<FormControl>(form, "activeForm");
        }

        /// <summary>
        /// Pre-order traversal: each node is yielded, then all of its descendants, before its next
        /// sibling. For a root A with children B and C, the order is A, B, C. The iterator is lazy,
        /// so First in Open stops at the first match.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode m in Nodes(n.Nodes)) yield return m;
            }
        }

        /// <summary>Runs the job on the main window as Program.Main opens it, on a new project.</summary>
        private static void WithPages(Action<BaseForm, Ui> body)
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // DataManager is a shared singleton. It is reset before the window opens, so
                    // each test starts from a new project whatever an earlier test left. The
                    // Collection attribute keeps these tests from running in parallel with the
                    // other tests in that collection.
                    DataManager.GetInstance().Initilize();
                    try
                    {
                        P004.MainWindow.Open(ui, form =>
                        {
                            // The finally runs even when body throws, so a failed assertion still
                            // leaves the window able to close.
                            try { body(form, ui); }
                            // a page left with edits would have closing ask to save them
                            finally { Ui.Get<FormControl>(form, "activeForm").IsChanged = false; }
                        });
                    }
                    finally
                    {
                        // Reset again after the window closes, even on failure, so settings a test
                        // wrote do not leak into the next test.
                        DataManager.GetInstance().Initilize();
                    }
                }
            });
        }

        /// <summary>The connection a former Online job left: the unit stand-in on 127.0.0.1.</summary>
        private static void Connect()
        {
            // Points the shared connection settings at OnlineTests.Loopback over IP and enables
            // them. The test sends below use these settings. The tests call this inside WithPages,
            // after its reset.
            ConnectSettingData c = DataManager.GetInstance().AttachedData.ConnectSettingData;
            c.ConnectType = ConnectType.Ip;
            c.ConnectIpAddress.UiIpAddress = P004Online.OnlineTests.Loopback;
            c.BEnabled = true;
        }

        /// <summary>
        /// Each access reads DataManager's current SettingData rather than a copy kept in a field,
        /// so the property still gives current data if the instance is replaced.
        /// </summary>
        private static SettingData Data { get { return DataManager.GetInstance().SettingData; } }

        /// <summary>Project page: the comment shows, an edit is kept after leaving, its button opens the system menu page
        /// (no operation mode without extended events), whose buttons open the system pages.</summary>
        [Fact]
        public void ProjectCommentIsKeptAndTheSystemButtonOpensTheSystemPage()
        {
            WithPages((form, ui) =>
            {
                // Another page is made active first, so the project page opened below is entered
                // anew after StrComment is set.
                Open(form, FormType.SystemNetwork);
                Data.StrComment = "line one";
                FormControl page = Open(form, FormType.Project);
                TextBox comment = Ui.Get<TextBox>(page, "txtComment");
                // The text box is filled from the data when the page opens.
                Assert.Equal("line one", comment.Text);
                comment.Text = "plant 2";
                // Clicking the button leaves the project page. The assertion on Data.StrComment
                // comes only after this, showing that leaving writes the page's edits to the data.
                Ui.Get<Button>(page, "btnSystemSetting").PerformClick();
                FormControl menu = Ui.Get<FormControl>(form, "activeForm");
                Assert.IsType<SystemMenuControl>(menu);
                // IsExEventEnabled is not set in this test, so the operation mode button is
                // hidden. ExEventModeIsConfirmedKeptAndOpensTheExPages sets it and sees the Ex
                // pages instead.
                Assert.False(Ui.Get<Button>(menu, "btnOperationMode").Visible);
                Assert.Equal("plant 2", Data.StrComment);
                Ui.Get<Button>(menu, "btnNetworkSetting").PerformClick();
                Assert.IsType<SystemNetworkControl>(Ui.Get<FormControl>(form, "activeForm"));
                // A fresh round trip to the project page shows the kept comment is read back from
                // the data.
                Assert.Equal("plant 2", Ui.Get<TextBox>(Open(form, FormType.Project), "txtComment").Text);
            });
        }

        /// <summary>Network page: the host name is kept; an empty IP address, or one that is the subnet's broadcast address,
        /// gives the program's message and the page stays.</summary>
        [Fact]
        public void NetworkEditIsKeptAndAnEmptyAddressIsRefused()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemNetwork);
                TextBox host = Ui.Get<TextBox>(page, "txtHostName");
                // The host name box starts with the stored value.
                Assert.Equal(Data.SystemSettingData.NetworkData.StrHostName, host.Text);
                host.Text = "LOGGER7";
                // Leaving the page is what commits the host name to the data.
                Open(form, FormType.Project);
                Assert.Equal("LOGGER7", Data.SystemSettingData.NetworkData.StrHostName);

                page = Open(form, FormType.SystemNetwork);
                Assert.Equal("LOGGER7", Ui.Get<TextBox>(page, "txtHostName").Text);
                string address = Data.SystemSettingData.NetworkData.IpAddress.StrIpAddress;
                TextBox ip = Ui.Get<TextBox>(page, "txtIpAddress");
                Assert.Equal(address, ip.Text);
                // Empties a required field, so the next attempt to leave must be refused.
                ip.Text = "";
                Open(form, FormType.Project);
                // The active page is still the same object, so the selection of the project node
                // did not take effect.
                Assert.Same(page, Ui.Get<FormControl>(form, "activeForm"));
                // The expected text is the resource format filled with the box's ItemName. This
                // makes it exactly one message, at index 0.
                Assert.Equal(new[] { string.Format(R("DataRequiredErrorMessageFormat"), ((GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox)ip).ItemName) }, ui.Messages);
                // A refused page writes nothing, so the stored address is unchanged.
                Assert.Equal(address, Data.SystemSettingData.NetworkData.IpAddress.StrIpAddress);

                // the subnet's broadcast address is no host address
                ip.Text = "192.168.1.255";
                // The second refusal adds its message at index 1, after the empty-address one.
                Open(form, FormType.Project);
                Assert.Same(page, Ui.Get<FormControl>(form, "activeForm"));
                // The expected text is the first error title from the program's own
                // address-and-mask check, run on the same address with a 24-bit mask. The test
                // therefore assumes the page holds that mask.
                Assert.Equal(DataManager.CheckIpAddressAndSubnetMask("192.168.1.255", "255.255.255.0").ErrorList[0].ErrorTitle, ui.Messages[1]);
                Assert.Equal(address, Data.SystemSettingData.NetworkData.IpAddress.StrIpAddress);
                // Puts the valid address back, so the page holds no refused value when the window
                // closes.
                ip.Text = address;
            });
        }

        /// <summary>Time page: SNTP with its server and time zone is kept; SNTP without a server gives the required message.</summary>
        [Fact]
        public void TimeSntpSettingIsKeptAndItsEmptyFieldsAreRefused()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemTime);
                // Choosing SNTP enables the server box, as the next assertion checks.
                Ui.Get<RadioButton>(page, "rdoSynchronousSntp").Checked = true;
                TextBox server = Ui.Get<TextBox>(page, "txtSntpServer");
                Assert.True(server.Enabled);
                // The server box is still empty, so leaving is refused with a single
                // required-field message.
                Open(form, FormType.Project);
                Assert.Same(page, Ui.Get<FormControl>(form, "activeForm"));
                // Here the item name comes from a resource, not from the box itself.
                Assert.Equal(new[] { string.Format(R("DataRequiredErrorMessageFormat"), R("SystemTimeControlTxtSntpServerItemName")) }, ui.Messages);

                server.Text = "192.168.3.40";
                ComboBox zone = Ui.Get<ComboBox>(page, "cmbTimeZone");
                // Picks the combo item whose text equals the resource text for this zone. First
                // throws if the list has no such item.
                zone.SelectedItem = zone.Items.Cast<object>().First(i => i.ToString() == R("TimeZoneTypeGmtPlus0100Text"));
                Open(form, FormType.Project);
                TimeData time = Data.SystemSettingData.TimeData;
                Assert.Equal(SynchronousType.Sntp, time.SynchronousType);
                // Spaces are removed before comparing, so the stored address may carry padding.
                // The later assertion compares the raw stored string with the reopened box, so the
                // box shows the stored form as it is.
                Assert.Equal("192.168.3.40", time.SntpAddress.StrIpAddress.Replace(" ", ""));
                Assert.Equal(TimeZoneType.GmtPlus0100, time.TimeZoneType);
                page = Open(form, FormType.SystemTime);
                Assert.Equal(time.SntpAddress.StrIpAddress, Ui.Get<TextBox>(page, "txtSntpServer").Text);
                Assert.Equal(R("TimeZoneTypeGmtPlus0100Text"), Ui.Get<ComboBox>(page, "cmbTimeZone").Text);
            });
        }

        /// <summary>Scan, CompactFlash and auto-start pages keep their edits; a free space past its range and an empty stop time are refused.</summary>
        [Fact]
        public void ScanCompactFlashAndAutoStartEditsAreKeptAndBadValuesRefused()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemScan);
                // The scan choice is checked only after the next Open, because leaving the page
                // writes it.
                Ui.Get<RadioButton>(page, "rdoScanTypeOne").Checked = true;

                page = Open(form, FormType.SystemCompactFlash);
                Assert.Equal(ScanType.One, Data.SystemSettingData.ScanData.ScanType);
                Ui.Get<CheckBox>(page, "chkFreeSpace").Checked = true;
                Ui.Get<RadioButton>(page, "rdoFreeSpaceTypePercent").Checked = true;
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox percent = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox>(page, "txtFreeSpaceTypePercent");
                percent.Text = "60";
                // TextBoxValidating is called directly. For 60, which is past the accepted range,
                // it returns false and adds exactly one message. For 25 it returns true and adds
                // none.
                Assert.False(percent.TextBoxValidating());
                Assert.Single(ui.Messages);
                percent.Text = "25";
                Assert.True(percent.TextBoxValidating());

                page = Open(form, FormType.SystemAutoStart);
                CompactFlashData flash = Data.SystemSettingData.CompactFlashData;
                Assert.True(flash.BFreeSpace);
                Assert.Equal(FreeSpaceType.Percent, flash.FreeSpaceType);
                // Opening the auto-start page committed the CompactFlash page: the switch, the
                // percent mode and the value 25.
                Assert.Equal(25, flash.IPercent);
                Ui.Get<CheckBox>(page, "chkAutoStart").Checked = true;
                Ui.Get<CheckBox>(page, "chkLoggingStop").Checked = true;
                Ui.Get<CheckBox>(page, "chkTimerStop").Checked = true;
                TextBox time = Ui.Get<TextBox>(page, "txtTime");
                // With timer stop checked, the time is required, so an empty box blocks leaving.
                time.Text = "";
                Open(form, FormType.Project);
                // Index 1, because the out-of-range percent already gave message 0.
                Assert.Equal(string.Format(R("DataRequiredErrorMessageFormat"), R("SystemAutoStartControlTxtTimeItemName")), ui.Messages[1]);
                time.Text = "3600";
                // With 3600 the page can be left and all three switches are stored.
                Open(form, FormType.Project);
                AutoStartData auto = Data.SystemSettingData.AutoStartData;
                Assert.True(auto.BAutoStart && auto.BLoggingStop && auto.BTimerStop);
                Assert.Equal(3600, auto.ITime);
                // Reopening the scan page shows its radio button still reflects the stored
                // ScanType.
                Assert.True(Ui.Get<RadioButton>(Open(form, FormType.SystemScan), "rdoScanTypeOne").Checked);
            });
        }

        /// <summary>Access CPU page: the edit dialog names a second CPU, the list shows it and it is kept; a name that the first CPU has is refused.</summary>
        [Fact]
        public void AccessCpuDialogAddsACpuAndRefusesARepeatedName()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemAccessCpu);
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdAccessCpu");
                // Grid row Rows.Fixed shows array entry 0, and row Rows.Fixed + i shows entry i;
                // column 1 holds the name.
                string first = Data.SystemSettingData.AccessCpuDataArray[0].StrAccessCpuName;
                Assert.Equal(first, grid.GetValue(grid.Rows.Fixed, 1));
                // Selects the second data row, entry 1, which the edit button will act on.
                grid.SelectedRows = new System.Collections.Generic.List<int> { grid.Rows.Fixed + 1 };
                // The handler is registered before the click that shows the dialog; registering it
                // after the click would be too late.
                ui.On<AccessCpuForm>(d =>
                {
                    TextBox name = Ui.Get<TextBox>(d, "txtName");
                    name.Text = first;
                    // A name the first CPU already has is refused: OK leaves the dialog visible.
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                    Assert.True(d.Visible);
                    name.Text = "LINE2";
                    Ui.Get<CheckBox>(d, "chkLabel").Checked = true;
                    Ui.Get<TextBox>(d, "txtLabelGd2ProjectPath").Text = "/tmp/line2.gxw";
                    // The second OK carries a unique name and a label project path, and closes the
                    // dialog.
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                Ui.Get<Button>(page, "btnEdit").PerformClick();
                // Only the duplicate-name refusal produced a message.
                Assert.Single(ui.Messages);
                Assert.Equal("LINE2", grid.GetValue(grid.Rows.Fixed + 1, 1));
                Open(form, FormType.Project);
                // The grid row Rows.Fixed + 1 edited above is stored as array entry 1.
                Assert.Equal("LINE2", Data.SystemSettingData.AccessCpuDataArray[1].StrAccessCpuName);
                Assert.True(Data.SystemSettingData.AccessCpuDataArray[1].AccessCpuLabelRelationData.BLabel);
                Assert.Equal("/tmp/line2.gxw", Data.SystemSettingData.AccessCpuDataArray[1].AccessCpuLabelRelationData.StrLabelGd2ProjectPath);
            });
        }

        /// <summary>FTP page: the edit dialog sets a server (a differing password confirmation is refused), the test send of
        /// that row goes through the unit, whose stand-in reports the transfer failed, and the setting is kept.</summary>
        [Fact]
        public void FtpServerIsSetThroughItsDialogAndItsTestSendReachesTheUnit()
        {
            // The unit process is disposed when the test ends, whether it passes or fails.
            using (P006.UnitStandInProcess unit = P004Online.OnlineTests.StartUnit())
            {
                WithPages((form, ui) =>
                {
                    // Called inside WithPages so the connection is set on the project the window
                    // uses.
                    Connect();
                    FormControl page = Open(form, FormType.SystemFtp);
                    GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdFtpSetting");
                    // Selects the first data row, FtpDataArray[0].
                    grid.SelectedRows = new System.Collections.Generic.List<int> { grid.Rows.Fixed };
                    ui.On<FtpForm>(d =>
                    {
                        Ui.Get<TextBox>(d, "txtFtpServerName").Text = "ftp.plant.local";
                        Ui.Get<TextBox>(d, "txtLoginUserName").Text = "logger";
                        Ui.Get<TextBox>(d, "txtLoginPassword").Text = "pw1";
                        Ui.Get<TextBox>(d, "txtLoginPasswordConfirm").Text = "pw2";
                        // The password and its confirmation differ, so OK is refused and the
                        // dialog stays visible.
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                        Assert.True(d.Visible);
                        Ui.Get<TextBox>(d, "txtLoginPasswordConfirm").Text = "pw1";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    Ui.Get<Button>(page, "btnEdit").PerformClick();
                    // The mismatch gives exactly one message; the accepted second OK adds none.
                    Assert.Equal(new[] { R("ConfirmedPasswordDifferentErrorMessage") }, ui.Messages);
                    Assert.Equal("ftp.plant.local", grid.GetValue(grid.Rows.Fixed, 1));

                    // The test send acts on the selected row and goes through the connection set
                    // by Connect. The unit process reports a failed transfer.
                    Ui.Get<Button>(page, "btnTest").PerformClick();
                    // The row number in the message is 1 for array entry 0, so rows are numbered
                    // from one.
                    Assert.Equal(string.Format(R("FtpSettingValidateNgMessage"), 1), ui.Messages[1]);

                    Open(form, FormType.Project);
                    FtpData ftp = Data.SystemSettingData.FtpDataArray[0];
                    Assert.Equal("ftp.plant.local", ftp.StrFtpServerName);
                    // The password set through the dialog is stored as typed.
                    Assert.Equal("pw1", ftp.StrLoginPassword);
                });
            }
        }

        /// <summary>Mail page: server, sender and a group row typed in the grid, SMTP authentication through its dialog (an
        /// empty user name is refused); the test send of the row reaches the unit stand-in; all is kept after leaving.</summary>
        [Fact]
        public void MailSettingWithAuthenticationIsKeptAndItsTestSendReachesTheUnit()
        {
            using (P006.UnitStandInProcess unit = P004Online.OnlineTests.StartUnit())
            {
                WithPages((form, ui) =>
                {
                    Connect();
                    FormControl page = Open(form, FormType.SystemMail);
                    Ui.Get<TextBox>(page, "txtSmtpServerName").Text = "smtp.plant.local";
                    Ui.Get<TextBox>(page, "txtMailAddress").Text = "logger@plant.local";
                    GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdMailSetting");
                    int row = grid.Rows.Fixed;
                    // Each cell is selected before it is written, as a user's edit of that cell
                    // would be.
                    grid.Select(row, 1);
                    grid[row, 1] = "ops";
                    grid.Select(row, 2);
                    grid[row, 2] = "ops@plant.local";
                    ui.On<MailAuthenticationForm>(d =>
                    {
                        Ui.Get<CheckBox>(d, "chkMailAuthentication").Checked = true;
                        Ui.Get<RadioButton>(d, "rdoAuthenticationTypeSmtpAuth").Checked = true;
                        // Authentication is turned on with the user name, password and
                        // confirmation still empty, so OK is refused and the dialog stays.
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                        Assert.True(d.Visible);
                        Ui.Get<TextBox>(d, "txtUserName").Text = "mailer";
                        Ui.Get<TextBox>(d, "txtPassword").Text = "secret";
                        Ui.Get<TextBox>(d, "txtPasswordConfirm").Text = "secret";
                        Ui.Get<Button>(d, "btnOk").PerformClick();
                    });
                    Ui.Get<Button>(page, "btnAuthentication").PerformClick();
                    // Those three empty fields give three messages, with the user name first.
                    Assert.Equal(3, ui.Messages.Count); // user name, password, its confirmation
                    Assert.Equal(string.Format(R("DataRequiredErrorMessageFormat"), R("SystemMailControlTxtUserNameItemName")), ui.Messages[0]);

                    // The row is selected again before the test send, which acts on the selected
                    // row.
                    grid.Select(row, 1);
                    Ui.Get<Button>(page, "btnTest").PerformClick();
                    // Index 3, after the three authentication messages; row number 1 stands for
                    // MailDetailDataArray[0].
                    Assert.Equal(string.Format(R("MailSettingValidateNgMessage"), 1), ui.Messages[3]);

                    Open(form, FormType.Project);
                    MailData mail = Data.SystemSettingData.MailData;
                    Assert.Equal("smtp.plant.local", mail.StrSmtpServerName);
                    Assert.Equal("logger@plant.local", mail.StrMailAddress);
                    Assert.True(mail.BAuthentication);
                    Assert.Equal(AuthenticationType.SmtpAuth, mail.AuthenticationType);
                    Assert.Equal("mailer", mail.StrUserName);
                    // The address typed in grid row Rows.Fixed is stored in detail entry 0.
                    Assert.Equal("ops@plant.local", mail.MailDetailDataArray[0].StrMailAddress);
                    // Reopening the mail page shows the group name from the data at the same grid
                    // row.
                    Assert.Equal("ops", Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(Open(form, FormType.SystemMail), "grdMailSetting")[row, 1]);
                });
            }
        }

        /// <summary>Account page: with authentication on, an account is set through its dialog (a short password is
        /// refused); leaving without an administrator is refused; with one, the accounts are kept.</summary>
        [Fact]
        public void AccountsNeedAnAdministratorAndAPasswordOfEightCharacters()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemAccount);
                Ui.Get<CheckBox>(page, "chkAccountAuthentication").Checked = true;
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdAccountSetting");
                grid.SelectedRows = new System.Collections.Generic.List<int> { grid.Rows.Fixed };
                bool administrator = false;
                ui.On<AccountForm>(d =>
                {
                    Ui.Get<TextBox>(d, "txtUserName").Text = "operator";
                    Ui.Get<TextBox>(d, "txtPassword").Text = "abc";
                    Ui.Get<TextBox>(d, "txtPasswordConfirm").Text = "abc";
                    Ui.Get<RadioButton>(d, administrator ? "rdoAuthorityTypeAdministrator" : "rdoAuthorityTypeReadOnly").Checked = true;
                    // A three-character password is refused, leaving the dialog visible; eight
                    // characters are then accepted.
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                    Assert.True(d.Visible);
                    Ui.Get<TextBox>(d, "txtPassword").Text = "abcdefgh";
                    Ui.Get<TextBox>(d, "txtPasswordConfirm").Text = "abcdefgh";
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                Ui.Get<Button>(page, "btnEdit").PerformClick();
                // Password and confirmation each give one message, so the count is 2.
                Assert.Equal(2, ui.Messages.Count); // password and its confirmation too short
                Assert.Equal("operator", grid.GetValue(grid.Rows.Fixed, 1));

                // The only account is read-only, so leaving is refused, and its message is the
                // third, at index 2.
                Open(form, FormType.Project);
                Assert.Same(page, Ui.Get<FormControl>(form, "activeForm"));
                Assert.Equal(R("AccountDataNoAdministratorErrorMessage"), ui.Messages[2]);

                administrator = true;
                // The dialog runs the same steps again and again rejects the short password first.
                // That adds two messages, so 2 + 1 + 2 gives the final count of 5.
                Ui.Get<Button>(page, "btnEdit").PerformClick();
                Open(form, FormType.Project);
                AccountData accounts = Data.SystemSettingData.AccountData;
                Assert.True(accounts.BAuthentication);
                Assert.Equal(AuthorityType.Administrator, accounts.AccountDetailDataArray[0].AuthorityType);
                // The account from the second dialog replaces the first in entry 0, now as
                // administrator.
                Assert.Equal("abcdefgh", accounts.AccountDetailDataArray[0].StrPassword);
                Assert.Equal(5, ui.Messages.Count);
            });
        }

        /// <summary>Operation mode page (extended events enabled): turning the mode on asks first and clears the logging
        /// settings; the mode is kept and the project, system menu, auto-start and account pages open in their Ex forms.</summary>
        [Fact]
        public void ExEventModeIsConfirmedKeptAndOpensTheExPages()
        {
            // IsExEventEnabled lives on a shared singleton. Its value is saved here and restored
            // in the finally, so other tests see the original setting.
            GalleRex.QD81DL96.HSDLUtilBase.AppBaseManager app = GalleRex.QD81DL96.HSDLUtilBase.AppBaseManager.GetInstance();
            bool enabled = app.IsExEventEnabled;
            app.IsExEventEnabled = true;
            try
            {
                WithPages((form, ui) =>
                {
                    Open(form, FormType.SystemNetwork);
                    // A logging setting is put in place so that its clearing by the mode change
                    // can be observed.
                    Data.LoggingSettingDataArray[0] = new LoggingSettingData { StrLoggingName = "L1" };
                    FormControl page = Open(form, FormType.SystemOperationMode);
                    Assert.IsType<SystemOperationModeControl>(page);
                    // The answer is set to Cancel before the first check of the box.
                    ui.Answer(DialogResult.Cancel);
                    Ui.Get<CheckBox>(page, "chkExEventMode").Checked = true;
                    // After Cancel the box is unchecked again and the logging setting remains.
                    Assert.False(Ui.Get<CheckBox>(page, "chkExEventMode").Checked);
                    Assert.NotNull(Data.LoggingSettingDataArray[0]);
                    // The second check is not cancelled, so the mode turns on and entry 0 of the
                    // logging settings becomes null.
                    Ui.Get<CheckBox>(page, "chkExEventMode").Checked = true;
                    // The confirmation is shown on each attempt, so the same message appears
                    // twice.
                    Assert.Equal(new[] { R("ExEventModeOnConfirmMessage"), R("ExEventModeOnConfirmMessage") }, ui.Messages);
                    Assert.Null(Data.LoggingSettingDataArray[0]);

                    // Leaving the operation mode page stores BExEventMode. From then on the system
                    // menu, project, auto-start and account pages open in their Ex forms.
                    Assert.IsType<ExSystemMenuControl>(Open(form, FormType.SystemMenu));
                    Assert.True(Data.SystemSettingData.OperationModeData.BExEventMode);
                    Assert.IsType<ExProjectControl>(Open(form, FormType.Project));
                    page = Open(form, FormType.SystemAutoStart);
                    Assert.IsType<ExSystemAutoStartControl>(page);
                    Ui.Get<CheckBox>(page, "chkAutoStart").Checked = true;
                    page = Open(form, FormType.SystemAccount);
                    // Opening the account page committed the Ex auto-start page, as with the
                    // ordinary pages.
                    Assert.True(Data.SystemSettingData.AutoStartData.BAutoStart);
                    GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdAccountSetting");
                    grid.SelectedRows = new System.Collections.Generic.List<int> { grid.Rows.Fixed };
                    bool shown = false;
                    // Cancel closes the dialog without changing the account; the flag only proves
                    // that the Ex dialog was the one shown.
                    ui.On<ExAccountForm>(d => { shown = true; Ui.Get<Button>(d, "btnCancel").PerformClick(); });
                    Ui.Get<Button>(page, "btnEdit").PerformClick();
                    Assert.True(shown);
                });
            }
            finally
            {
                app.IsExEventEnabled = enabled;
            }
        }

        /// <summary>Edit menu on the access CPU page: copy a row, paste it two rows down, close the gaps (move rows up);
        /// the first row takes no paste; the result is kept after leaving.</summary>
        [Fact]
        public void EditMenuCopiesPastesAndMovesUpAccessCpuRows()
        {
            WithPages((form, ui) =>
            {
                Open(form, FormType.SystemNetwork);
                // Entry 1 is set while another page is active, so the access CPU page reads it
                // when it opens.
                Data.SystemSettingData.AccessCpuDataArray[1] = new AccessCpuData { StrAccessCpuName = "LINE2" };
                FormControl page = Open(form, FormType.SystemAccessCpu);
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdAccessCpu");
                int first = grid.Rows.Fixed;
                // Copies data row 1, which holds LINE2.
                grid.SelectedRows = new System.Collections.Generic.List<int> { first + 1 };
                Ui.Get<ToolStripButton>(form, "btnCopySetting").PerformClick();
                grid.SelectedRows = new System.Collections.Generic.List<int> { first };
                // Paste is unavailable while the first row is selected.
                Assert.False(page.IsMenuPasteSettingEnabled());
                grid.SelectedRows = new System.Collections.Generic.List<int> { first + 3 };
                // Redraws the toolbar after the selection change, so the paste button's state
                // matches row Rows.Fixed + 3 before it is clicked.
                AppManager.GetInstance().RedrawToolBar();
                Ui.Get<ToolStripButton>(form, "btnPasteSetting").PerformClick();
                Assert.Equal("LINE2", grid.GetValue(first + 3, 1));
                // Moving up closes gaps. Before the move the entries are: 0 holds the first CPU, 1
                // holds LINE2, 2 is empty, 3 holds LINE2. After it, the LINE2 from entry 3 sits in
                // entry 2 and entry 3 is empty.
                Ui.Call(form, "menuUpperSetting_Click", form, EventArgs.Empty);
                Assert.Equal("LINE2", grid.GetValue(first + 2, 1));
                Assert.Equal("", grid.GetValue(first + 3, 1));
                Open(form, FormType.Project);
                AccessCpuData[] cpus = Data.SystemSettingData.AccessCpuDataArray;
                // Leaving stores the grid as it is after the move, so entry 3 is null.
                Assert.Equal(new[] { "LINE2", "LINE2" }, new[] { cpus[1].StrAccessCpuName, cpus[2].StrAccessCpuName });
                Assert.Null(cpus[3]);
            });
        }

        /// <summary>Time page: the summer-time week grid, below the page area of the window as it opens, is reached by
        /// scrolling that area, whole.</summary>
        [Fact]
        public void SummerTimeWeekGridIsReachedByScrollingThePageArea()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemTime);
                Control grid = Ui.Get<Control>(page, "grdWeekSpecify");
                SplitterPanel area = Ui.Get<SplitContainer>(form, "splitContainer1").Panel2;
                // the page area scrolled to its end, as dragging its scroll bar down does
                area.AutoScrollPosition = new System.Drawing.Point(0, page.Height);
                // The grid's bounds are relative to its parent, so they are turned into screen
                // coordinates through that parent before being compared with the page area and the
                // page.
                System.Drawing.Rectangle onScreen = grid.Parent.RectangleToScreen(grid.Bounds);
                // The grid must lie inside the visible client area of the scrolled panel. The
                // second argument prints both rectangles when the assertion fails.
                Assert.True(area.ClientRectangle.Contains(area.RectangleToClient(onScreen)), area.RectangleToClient(onScreen) + " in " + area.ClientRectangle);
                // The grid must also lie inside the page itself, so the page is not cut off above
                // the grid.
                Assert.True(page.ClientRectangle.Contains(page.RectangleToClient(onScreen)), page.RectangleToClient(onScreen) + " in " + page.ClientRectangle);
            });
        }

        /// <summary>Time page: a summer time starting on 30 February gives the program's February message and is not
        /// taken; 28 February is.</summary>
        [Fact]
        public void SummerTimeOnAFebruaryDayPastItsEndIsRefused()
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemTime);
                // SNTP with a server is set, so the only check left to fail is the summer-time
                // date.
                Ui.Get<RadioButton>(page, "rdoSynchronousSntp").Checked = true;
                Ui.Get<TextBox>(page, "txtSntpServer").Text = "192.168.3.40";
                Ui.Get<CheckBox>(page, "chkSummerTime").Checked = true;
                Ui.Get<RadioButton>(page, "rdoSummerTimeDate").Checked = true;
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid dates = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdDateSpecify");
                // Grid row 1 is the start of summer time and row 2 its end; columns 1 to 3 are
                // month, day and time.
                dates.SetValue(1, 1, MonthType.February);
                dates.SetValue(1, 2, DayType.Day30);
                dates.SetValue(1, 3, TimeType.Time0200);
                dates.SetValue(2, 1, MonthType.October);
                dates.SetValue(2, 2, DayType.Day01);
                dates.SetValue(2, 3, TimeType.Time0300);
                Open(form, FormType.Project);
                Assert.Same(page, Ui.Get<FormControl>(form, "activeForm"));
                // The expected text fills the February message with the grid's item name, the
                // start label, and the displayed month and day of row 1.
                Assert.Equal(new[] { string.Format(R("FebCheckErrorMessage"), dates.ItemName, R("DateSpecifyGridRangeStartText"),
                    dates.GetDataDisplay(1, 1), dates.GetDataDisplay(1, 2)) }, ui.Messages);

                // With day 28 the page can be left, and no further message is added.
                dates.SetValue(1, 2, DayType.Day28);
                Open(form, FormType.Project);
                DateSpecifyData start = Data.SystemSettingData.TimeData.DateSpecifyDataArray[0];
                // Grid row 1 is stored as DateSpecifyDataArray[0].
                Assert.Equal(new object[] { MonthType.February, DayType.Day28 }, new object[] { start.MonthType, start.DayType });
                Assert.Single(ui.Messages);
            });
        }

        /// <summary>Access CPU page: a CPU that a logging setting's device reads from is not deleted (the program's
        /// message names it); an unused one is, after the confirmation.</summary>
        [Fact]
        public void AccessCpuUsedByALoggingDeviceIsNotDeleted()
        {
            WithPages((form, ui) =>
            {
                Open(form, FormType.SystemNetwork);
                AccessCpuData[] cpus = Data.SystemSettingData.AccessCpuDataArray;
                cpus[1] = new AccessCpuData { StrAccessCpuName = "LINE2" };
                cpus[2] = new AccessCpuData { StrAccessCpuName = "LINE3" };
                LoggingSettingData logging = new LoggingSettingData { StrLoggingName = "L1" };
                // The device reads from access CPU index 1, which is LINE2, shown at grid row
                // Rows.Fixed + 1.
                logging.DeviceDataArray[0] = new DeviceData { StrDataName = "Temp", StrDeviceStart = "D100", DataType = DataType.Int, IAccessCpuIndex = 1 };
                Data.LoggingSettingDataArray[0] = logging;
                FormControl page = Open(form, FormType.SystemAccessCpu);
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdAccessCpu");
                grid.SelectedRows = new System.Collections.Generic.List<int> { grid.Rows.Fixed + 1 };
                // Deleting LINE2 is refused with one message that names it, and the row stays.
                Ui.Get<Button>(page, "btnDelete").PerformClick();
                Assert.Contains("LINE2", Assert.Single(ui.Messages));
                Assert.Equal("LINE2", grid.GetValue(grid.Rows.Fixed + 1, 1));

                grid.SelectedRows = new System.Collections.Generic.List<int> { grid.Rows.Fixed + 2 };
                // LINE3, at grid row Rows.Fixed + 2, is used by no device, so the delete asks for
                // confirmation. The test expects the row to be removed after that.
                Ui.Get<Button>(page, "btnDelete").PerformClick();
                Assert.Equal(R("DeleteConfirmMessage"), ui.Messages[1]);
                Open(form, FormType.Project);
                // Only entry 2 is cleared; entry 1, still in use, is kept.
                Assert.NotNull(Data.SystemSettingData.AccessCpuDataArray[1]);
                Assert.Null(Data.SystemSettingData.AccessCpuDataArray[2]);
            });
        }

        /// <summary>FTP page and the FTP summary dialog: a password typed into the grid's password cell is kept.</summary>
        [Fact]
        public void FtpPasswordTypedInTheGridIsKept()
        {
            WithPages((form, ui) =>
            {
                Open(form, FormType.SystemNetwork);
                // The FTP entry is set while another page is active, so the FTP page shows it on
                // opening.
                Data.SystemSettingData.FtpDataArray[0] = new FtpData { StrFtpServerName = "ftp.plant.local", StrLoginUserName = "logger", StrLoginPassword = "pw1" };
                FormControl page = Open(form, FormType.SystemFtp);
                GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grid = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(page, "grdFtpSetting");
                int row = grid.Rows.Fixed;
                // Column 3 of the FTP grid holds the login password.
                grid.Select(row, 3);
                grid[row, 3] = "pw2";
                Open(form, FormType.Project);
                Assert.Equal("pw2", Data.SystemSettingData.FtpDataArray[0].StrLoginPassword);

                // The handler is registered before ShowDialog, which is what triggers it.
                ui.On<FtpSummaryForm>(d =>
                {
                    GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid summary = Ui.Get<GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid>(d, "grdFtpSetting");
                    summary.Select(row, 3);
                    summary[row, 3] = "pw3";
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                // The summary dialog is created and shown directly over the main window and
                // disposed when it closes.
                using (FtpSummaryForm dialog = new FtpSummaryForm())
                {
                    // OK closes the dialog, and the password edited in its grid reaches
                    // FtpDataArray[0].
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog(form));
                }
                Assert.Equal("pw3", Data.SystemSettingData.FtpDataArray[0].StrLoginPassword);
                Assert.Empty(ui.Messages);
            });
        }

        /// <summary>Time page: week- or date-based summer time set under SNTP, then CPU synchronisation chosen: the
        /// summer-time grids no longer apply, so their empty cells do not keep the page from being left.</summary>
        [Theory]
        [InlineData("rdoSummerTimeWeek")]
        [InlineData("rdoSummerTimeDate")]
        public void SummerTimeGridIsNotRequiredUnderCpuSynchronisation(string summerTimeType)
        {
            WithPages((form, ui) =>
            {
                FormControl page = Open(form, FormType.SystemTime);
                Ui.Get<RadioButton>(page, "rdoSynchronousSntp").Checked = true;
                Ui.Get<TextBox>(page, "txtSntpServer").Text = "192.168.3.40";
                Ui.Get<CheckBox>(page, "chkSummerTime").Checked = true;
                Ui.Get<RadioButton>(page, summerTimeType).Checked = true;
                // Switching to CPU synchronisation after choosing a summer-time mode leaves that
                // mode's grid with empty cells.
                Ui.Get<RadioButton>(page, "rdoSynchronousCpu").Checked = true;
                Open(form, FormType.Project);
                // The active page has changed, so leaving the time page was allowed despite the
                // empty grid, with no message.
                Assert.NotSame(page, Ui.Get<FormControl>(form, "activeForm"));
                Assert.Empty(ui.Messages);
                Assert.Equal(SynchronousType.Cpu, Data.SystemSettingData.TimeData.SynchronousType);
            });
        }
    }
}
