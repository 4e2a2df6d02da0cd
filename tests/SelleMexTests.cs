/*
 * Drives the SelleMex window end to end through a SelleMexSession harness. Each test starts a
 * session, feeds list and settings replies with Serve, pushes device messages with Publish, and
 * works menus and dialogs with Click. It then checks the grid, the messages the program published,
 * the message-box texts, or the files it wrote. Grid reads go through OnUi, and WaitFor polls
 * because pushed messages may reach the grid after the call returns. Messages have the form
 * index,Name,value, where index 0 is used for program-wide requests and replies and 1 upward for
 * devices.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace tests
{
    public class SelleMexTests
    {
        /// <summary>
        /// Menu paths from the top-level item down, given to Click to reach a command.
        /// </summary>
        private static readonly string[] Import = { "File", "Import Redbox IP Address" };
        private static readonly string[] Export = { "File", "Export Icd File" };
        private static readonly string[] Options = { "Options" };

        /// <summary>
        /// Only builds a unique path in the temp folder and does not create anything there. With an
        /// empty extension the path serves as a folder name.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [Fact]
        public void StartAsksForTheSettingsThenTheListAndHidesTheSavedColumns()
        {
            // The settings text is handed to the session before the window starts, so the saved
            // HideView list is already in place on the first layout.
            using (SelleMexSession session = new SelleMexSession("[Common]\nHideView=4,5\n"))
            {
                // At start the program is expected to publish the seven settings queries and then
                // the list request; Expect returns what came before the list request.
                Assert.Equal(new[] { "0,GetLogPath,0", "0,GetRefreshPeriod,0", "0,GetSnmpport,0", "0,GetSnmproc,0",
                    "0,GetSnmpretry,0", "0,GetSnmptimeout,0", "0,GetSnmprwc,0" }, session.Expect("0,GetIPs,0"));

                // The grid has 22 columns, so index 21 is the last, "Link B".
                Assert.Equal(22, session.OnUi(grid => grid.Columns.Count));
                Assert.Equal("Link B", session.OnUi(grid => grid.Columns[21].HeaderText));
                // HideView=4,5 becomes exactly the hidden column indexes 4 and 5.
                Assert.Equal(new[] { 4, 5 }, session.OnUi(grid => grid.Columns.Cast<DataGridViewColumn>()
                    .Where(c => !c.Visible).Select(c => c.Index).ToArray()));
            }
        }

        [Fact]
        public void DeviceMessagesFillTheGridAndNodeCountAsksForTheListAgain()
        {
            using (SelleMexSession session = new SelleMexSession())
            {
                session.Serve("10.0.0.1:1,10.0.0.2:2");
                // Device 1 sends counters, mode and both link states, and device 2 sends a failed
                // status, an interface index and the other mode.
                session.Publish("1,Status,1", "1,CntTxA,5", "1,CntDupC,7", "1,PrpMode,2", "1,LinkStsA,1", "1,LinkStsB,2",
                    "2,Status,-1", "2,IfIdx,4", "2,PrpMode,1");

                // Device 2's mode is the last value published, so the test waits until it shows
                // before reading any cell.
                Assert.True(SelleMexSession.WaitFor(() => session.OnUi(grid => grid.RowCount == 2 && Equals(grid[19, 1].Value, "PRP"))));
                session.OnUi(grid =>
                {
                    // Expected columns are 1 index, 2 address, 3 interface index, 4 Tx A, 18
                    // duplicates C, 19 mode, 20 and 21 link states. PrpMode 2 reads "HSR",
                    // LinkStsA 1 reads "up" and LinkStsB 2 reads "down".
                    Assert.Equal(new object[] { 1, "10.0.0.1", 1, 5, 7, "HSR", "up", "down" },
                        new[] { 1, 2, 3, 4, 18, 19, 20, 21 }.Select(c => grid[c, 0].Value));
                    // Column 0 is coloured by Status: 1 gives lime and -1 gives indian red.
                    Assert.Equal(Color.Lime, grid[0, 0].Style.BackColor);
                    Assert.Equal(Color.IndianRed, grid[0, 1].Style.BackColor);
                    Assert.Equal(4, grid[3, 1].Value);
                    // OnUi needs a returned value, so the check block returns a dummy 0.
                    return 0;
                });

                // A node count from index 0 makes the program ask for the list again.
                session.Publish("0,NodeCnt,3");
                session.Expect("0,GetIPs,0");
            }
        }

        [Fact]
        public void ImportOverwritesOrAddsTheAddressesOfAFile()
        {
            string file = TempFile(".txt");
            File.WriteAllLines(file, new[] { "10.0.0.5:3", "not an address", "10.1:2", "10.0.0.5:3", "10.0.0.6" });
            using (SelleMexSession session = new SelleMexSession())
            {
                session.Serve("10.0.0.1:1");

                // The handlers answer the dialogs in order: pick the file, answer the overwrite
                // question, then dismiss the final message. Answering Yes replaces the list with
                // the file's entries.
                session.Click(Import, SelleMexSession.ChooseFile(file, "Open"), session.Press("Yes"), session.Press("OK"));
                Assert.Equal("0,SetIPs,10.0.0.5:3,10.0.0.6:1", session.Published().Single());

                session.Click(Import, SelleMexSession.ChooseFile(file, "Open"), session.Press("No"), session.Press("OK"));
                Assert.Equal("0,SetIPs,10.0.0.1:1,10.0.0.5:3,10.0.0.6:1", session.Published().Single());
            }
        }

        [Fact]
        public void ExportWritesOneLnAndSeventeenFcdaPerDeviceOnceAllHaveReported()
        {
            string file = TempFile(".icd");
            using (SelleMexSession session = new SelleMexSession())
            {
                // With no devices, export stops at the first message.
                session.Click(Export, session.Press("OK"));
                session.Serve("10.0.0.1:1,10.0.0.2:1");
                session.Publish("1,Status,1");
                // Device 2 has not reported yet, so export refuses and asks to wait.
                session.Click(Export, session.Press("OK"));
                Assert.Equal(new[] { "No devices in list!", "Wait for all device information income, try again." }, session.Messages);

                session.Publish("2,Status,1");
                // Waiting for row 2 to show index 2 ensures both devices have reported before
                // exporting again.
                Assert.True(SelleMexSession.WaitFor(() => session.OnUi(grid => grid.RowCount == 2 && Equals(grid[1, 1].Value, 2))));
                // As when the save dialog has made the chosen folder current.
                Directory.SetCurrentDirectory(Path.GetTempPath());
                session.Click(Export, SelleMexSession.ChooseFile(file, "Save"), session.Press("OK"));
                Assert.Equal("Export Icd File Complete.", session.Messages.Last());
            }

            XmlDocument icd = new XmlDocument();
            icd.Load(file);
            XmlNamespaceManager scl = new XmlNamespaceManager(icd.NameTable);
            scl.AddNamespace("scl", "http://www.iec.ch/61850/2003/SCL");
            // Two devices times 17 FCDA entries make 34 entries in the single data set.
            Assert.Equal(34, icd.SelectNodes("/scl:SCL/scl:LDevice/scl:LN0/scl:DataSet/scl:FCDA", scl).Count);
            // Device 2's entries carry its index as lnInst under logical device C1 and class LPIT.
            Assert.Equal(17, icd.SelectNodes("//scl:FCDA[@lnInst='2' and @ldInst='C1' and @lnClass='LPIT']", scl).Count);
            Assert.Equal(new[] { "1", "2" }, icd.SelectNodes("/scl:SCL/scl:LDevice/scl:LN", scl).Cast<XmlElement>().Select(e => e.GetAttribute("inst")));
        }

        [Fact]
        public void OptionsPublishOnlyTheChangedSettingsAndSaveTheHiddenColumns()
        {
            string logFolder = TempFile("");
            using (SelleMexSession session = new SelleMexSession())
            {
                // The empty first argument serves an empty device list. The extra replies give a
                // log folder and a refresh period so the dialog opens with known values.
                session.Serve("", "0,GetLogPath,0,0," + logFolder, "0,GetRefreshPeriod,5");

                session.Click(Options, dialog =>
                {
                    SelleMexSession.Control<TextBox>(dialog, "textBoxPort").Text = "1161";
                    // The view tab must be selected before its list boxes are used.
                    SelleMexSession.Control<TabControl>(dialog, "tabControlOptions").SelectedTab = SelleMexSession.Control<TabPage>(dialog, "tabPageView");
                    ListBox show = SelleMexSession.Control<ListBox>(dialog, "listBoxShow");
                    // Moving "Tx A" to the hidden side hides column 4, as the checks below show.
                    show.SetSelected(show.Items.IndexOf("Tx A"), true);
                    SelleMexSession.ClickButton(dialog, "-->");
                    SelleMexSession.ClickButton(dialog, "OK");
                });
                // Only the port changed, so only its setter is published.
                Assert.Equal(new[] { "0,SetSnmpport,1161" }, session.Published());
                Assert.False(session.OnUi(grid => grid.Columns[4].Visible));
                Assert.Contains("HideView=4", File.ReadAllText(SelleMexSession.SettingsFile));

                session.Click(Options, dialog =>
                {
                    // 65536 is one past the largest port, so OK shows an error and leaves the
                    // dialog open for the next try.
                    SelleMexSession.Control<TextBox>(dialog, "textBoxPort").Text = "65536";
                    SelleMexSession.ClickButton(dialog, "OK");
                    SelleMexSession.Control<TextBox>(dialog, "textBoxPort").Text = "161";
                    // A negative retry count fails the next OK the same way.
                    SelleMexSession.Control<TextBox>(dialog, "textBoxRetry").Text = "-1";
                    SelleMexSession.ClickButton(dialog, "OK");
                    SelleMexSession.ClickButton(dialog, "Cancel");
                }, session.Press("OK"), session.Press("OK"));
                Assert.Equal(new[] { "Invalid SNMP port!", "Invalid Snmp Retry Value!" }, session.Messages);
                Assert.Empty(session.Published());
            }
        }

        [Fact]
        public void AboutOpensAndCloses()
        {
            using (SelleMexSession session = new SelleMexSession())
            {
                string title = null;
                // The About dialog is identified by its runtime type name.
                session.Click(new[] { "About" }, dialog =>
                {
                    title = dialog.GetType().Name;
                    SelleMexSession.ClickButton(dialog, "OK");
                });
                Assert.Equal("AboutBoxSelmeria", title);
            }
        }

        [Fact]
        public void ExitEndsTheProgramAndClosingDisconnects()
        {
            using (SelleMexSession session = new SelleMexSession())
            {
                session.Click(new[] { "File", "Exit" });
                Assert.True(session.Ended);
            }
            using (SelleMexSession session = new SelleMexSession())
            {
                // Close must run on the form's own thread, so it goes through Invoke.
                session.Form.Invoke(new Action(session.Form.Close));
                Assert.True(session.Ended);
                Assert.False(session.Client.IsConnected);
            }
        }

        [Fact]
        public void ListRepliesKeepOnlyEntriesWithAPositiveIndex()
        {
            using (SelleMexSession session = new SelleMexSession())
            {
                // Only indexes 1 and 6 are positive integers. A zero, missing, non-numeric or
                // negative index drops the entry, unlike on import, where a missing index becomes
                // 1.
                session.Serve("10.0.0.1:1,10.0.0.2:0,10.0.0.3,10.0.0.4:x,10.0.0.5:-1,10.0.0.6:6");
                Assert.True(SelleMexSession.WaitFor(() => session.OnUi(grid => grid.RowCount == 2)));
                Assert.Equal(new object[] { "10.0.0.1", "10.0.0.6" }, session.OnUi(grid => new[] { grid[2, 0].Value, grid[2, 1].Value }));
            }
        }

        [Fact]
        public void SnmpRepliesOutsideTheirRangesAreIgnored()
        {
            using (SelleMexSession session = new SelleMexSession())
            {
                // Opens Options, reads the port, timeout and retry boxes, and cancels, so each
                // call leaves nothing published.
                Func<string[]> shown = () =>
                {
                    string[] values = null;
                    session.Click(Options, dialog =>
                    {
                        values = new[] { "textBoxPort", "textBoxTimeout", "textBoxRetry" }
                            .Select(name => SelleMexSession.Control<TextBox>(dialog, name).Text).ToArray();
                        SelleMexSession.ClickButton(dialog, "Cancel");
                    });
                    return values;
                };

                // Retry 5 is in range and kept. Port 65536 and 0, timeout 0 and retry -1 are out
                // of range, so the dialog is expected to still show 161 and 10 for port and
                // timeout and 5 for retry.
                session.Serve("", "0,GetSnmpretry,5", "0,GetSnmpport,65536", "0,GetSnmpport,0", "0,GetSnmptimeout,0", "0,GetSnmpretry,-1");
                Assert.Equal(new[] { "161", "10", "5" }, shown());

                // The boundary values 65535, 1 and 0 are accepted. The test polls by reopening the
                // dialog until they show.
                session.Publish("0,GetSnmpport,65535", "0,GetSnmptimeout,1", "0,GetSnmpretry,0");
                Assert.True(SelleMexSession.WaitFor(() => shown().SequenceEqual(new[] { "65535", "1", "0" })));
            }
        }

        [Fact]
        public void AddingARedboxTakesAFourPartAddressAndTheNextFreeIndexUpToTwoHundred()
        {
            using (SelleMexSession session = new SelleMexSession())
            {
                session.Serve("10.0.0.1:1");
                string[] added = null;
                session.Click(Options, dialog =>
                {
                    TextBox address = SelleMexSession.Control<TextBox>(dialog, "textBoxIpAddr");
                    foreach (string text in new[] { "10.0.0.1", "10.0.0.1:1", "10.1", "10.0.0.2:x", "10.0.0.2:65537" })
                    {
                        address.Text = text;
                        SelleMexSession.ClickButton(dialog, "Add IP");
                    }
                    added = SelleMexSession.Control<ListBox>(dialog, "listBoxIpAddr").Items.Cast<string>().ToArray();
                    SelleMexSession.ClickButton(dialog, "Cancel");
                }, session.Press("OK"), session.Press("OK"), session.Press("OK"));
                Assert.Equal(new[] { "10.0.0.1:1", "10.0.0.1:2", "10.0.0.1:3" }, added);
                Assert.Equal(new[] { "Invalid IP Address!", "Invalid IP Address!", "Invalid index number!" }, session.Messages);

                // The node count triggers a new list request, which is answered with 200 entries
                // to fill the list.
                session.Publish("0,NodeCnt,200");
                session.Serve(string.Join(",", Enumerable.Range(1, 200).Select(i => "10.0.1.1:" + i)));
                session.Click(Options, dialog =>
                {
                    SelleMexSession.Control<TextBox>(dialog, "textBoxIpAddr").Text = "10.0.0.9";
                    SelleMexSession.ClickButton(dialog, "Add IP");
                    SelleMexSession.ClickButton(dialog, "Cancel");
                }, session.Press("OK"));
                // With 200 entries present, adding another one is refused.
                Assert.Equal("The maximum item is 200!", session.Messages.Last());
            }
        }
    }
}
