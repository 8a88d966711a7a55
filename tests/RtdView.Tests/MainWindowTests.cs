/*
 * Drives MainRtdView and Configuration through their private handlers by reflection, the way their
 * menu items and buttons would, with each test inside its own TestDir. Report swaps the view's
 * Display for one over a fresh queue. Lines removes the level character from each queued line so
 * that assertions compare plain text. The tests cover loading and applying the configuration tabs,
 * the ping loop with its counts and CSV capture, the registry check stopping at its first wrong
 * value, and the sequence and time stamps of the debug list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RtdView.Tests
{
    // the main window's own commands, through the forms as the program builds them
    public class MainWindowTests
    {
        private static object Field(object form, string name)
        {
            // Uses the StartTests helper for reading private fields, so both test classes look up
            // fields the same way.
            return StartTests.Field(form, name);
        }

        private static void Click(object form, string handler)
        {
            // Handlers are private instance methods taking a sender and EventArgs; null and
            // EventArgs.Empty are passed for them.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // the view reports to a queue of the test's own: the timers of every window made so far
        // drain the shared one whenever a message box runs its loop
        private static Queue<string> Report(MainRtdView view)
        {
            Queue<string> lines = new Queue<string>();
            // Only messages reported after this swap land in the returned queue; earlier ones stay
            // in the view's own queue.
            view.GetType().GetField("display", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(view, new Display(lines));
            return lines;
        }

        private static string[] Lines(Queue<string> lines)
        {
            // Locked on the queue just as Display.displayInfo locks it, since the ping thread may
            // enqueue while the test reads; Substring(1) drops the one-digit level.
            lock (lines)
                return lines.Select(line => line.Substring(1)).ToArray();
        }

        [Fact]
        public void ConfigurationLoadsItsTabsAndApplySavesThem()
        {
            using (TestDir dir = new TestDir())
            {
                XmlReadWrite config = new XmlReadWrite("rtdConfig.xml");
                // Stored scrambled as the program stores it, so the form has to unscramble it to
                // show "secret".
                config.writeItem("passwd", ScramplePassword.Encrypt("secret", "RtdView"));
                config.writeItem("refresh", "");
                config.writeItem("type", "IVR");
                config.writeItem("NetPacket", "3");
                using (Configuration form = new Configuration())
                {
                    Assert.Equal("secret", ((TextBox)Field(form, "textBox_passwd")).Text);
                    // refresh was written empty, yet the box shows 2; the same 2 is expected in
                    // the file after Apply.
                    Assert.Equal("2", ((TextBox)Field(form, "TextBox_refreshRate")).Text);
                    Assert.Equal("IVR", ((ComboBox)Field(form, "comboBox_statusReporting")).SelectedItem);
                    // NetPacket "3" is parsed into numberOfSends when the form loads.
                    Assert.Equal(3u, form.numberOfSends);

                    ((TextBox)Field(form, "IpTextBox")).Text = "127.0.0.1";
                    ((TextBox)Field(form, "textBox_passwd")).Text = "changed";
                    ((TextBox)Field(form, "textBox_wakeup")).Text = "";
                    ((TextBox)Field(form, "textBox_ttl")).Text = "64";
                    ((ComboBox)Field(form, "comboBox_collectionWindow")).SelectedIndex = 0;
                    // Apply writes the tab values to rtdConfig.xml and updates the form's fields,
                    // which the checks below read.
                    Click(form, "button_configApply_Click");

                    Assert.Equal("127.0.0.1", config.getItem("ip"));
                    // The stored password differs from the typed one but unscrambles back to it.
                    Assert.NotEqual("changed", config.getItem("passwd"));
                    Assert.Equal("changed", ScramplePassword.Decrypt(config.getItem("passwd"), "RtdView"));
                    Assert.Equal("1000", config.getItem("wakeupTime"));
                    Assert.Equal("2", config.getItem("refresh"));
                    Assert.Equal("64", config.getItem("NetTTL"));
                    Assert.Equal(64u, form.ttl);
                    // SelectedIndex 0 of the collection window is saved under range as Interval.
                    Assert.Equal("Interval", config.getItem("range"));
                }
            }
        }

        // Options > Test Network Connection, waited for until the ping thread ends; gives the time
        // it took
        private static long Ping(MainRtdView view, Queue<string> report)
        {
            // Stopwatch started before the click, so the measured time includes every send and its
            // delays.
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            Click(view, "verifyConnectionToolStripMenuItem_Click");
            // The pings run on their own thread, so this polls up to 200 × 50 ms = 10 s for the
            // end line.
            for (int i = 0; i < 200 && !Lines(report).Contains("Ending Packet sends"); i++)
                System.Threading.Thread.Sleep(50);
            Assert.Contains("Ending Packet sends", Lines(report));
            // One housekeeping tick after the sends end, invoked directly instead of waiting for
            // the timer.
            StartTests.Tick(view, "dispatcherTimer_HouseKeep");
            return watch.ElapsedMilliseconds;
        }

        [Fact]
        public void PingLoopCountsRepliesAndCapturesThemToFile()
        {
            using (TestDir dir = new TestDir())
            {
                new XmlReadWrite("rtdConfig.xml").writeItem("ip", "127.0.0.1");
                using (MainRtdView view = new MainRtdView())
                {
                    Queue<string> report = Report(view);
                    Configuration configuration = (Configuration)Field(view, "configuration");
                    // Three sends with no delay between packets, captured to a file in the test's
                    // folder.
                    configuration.numberOfSends = 3;
                    configuration.delayBtwnPacket = 0;
                    configuration.captureToFile = true;
                    configuration.fileName = Path.Combine(dir.Path, "ping.csv");
                    Ping(view, report);

                    string[] lines = Lines(report);
                    for (int count = 1; count <= 3; count++)
                        Assert.Contains(lines, line => line.StartsWith("Successful ping - Number of successful pings:" + count + ","));

                    string[] csv = File.ReadAllLines(configuration.fileName);
                    // Six lines: two before the header, the header at index 2, then one row per
                    // successful reply at indexes 3 to 5.
                    Assert.Equal(6, csv.Length);
                    Assert.Equal("Time, Result, RoundTripTime, AvgRoundTripTime, SuccessfulSendCount, BufferSize", csv[2]);
                    for (int count = 1; count <= 3; count++)
                        Assert.Matches(", Success, [0-9]+, [0-9]+, " + count + ", 55$", csv[2 + count]);

                    // a send that throws waits out the same 250 ms delay as a reply
                    new XmlReadWrite("rtdConfig.xml").writeItem("ip", "no.such.host.invalid");
                    configuration.numberOfSends = 2;
                    report.Clear();
                    // Two failed sends at 250 ms each give at least 2 × 250 = 500 ms.
                    Assert.True(Ping(view, report) >= 500);
                    Assert.Contains("Number of failed sends =2", Lines(report));
                }
            }
        }

        [Fact]
        public void RegistryCheckReportsTheFirstWrongValueOnly()
        {
            // The values the registry check reads live under this key, created here and removed in
            // the finally block.
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver";
            using (TestDir dir = new TestDir())
            using (MainRtdView view = new MainRtdView())
            using (Timer closer = new Timer())
            {
                // the check's message box is closed as soon as it shows
                closer.Interval = 100;
                closer.Tick += (sender, e) =>
                {
                    // Modal forms are closed from a timer tick, which still fires inside the
                    // message box's own loop, so the click below returns.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
                        form.Close();
                };
                closer.Start();
                Queue<string> report = Report(view);
                try
                {
                    // Only DefaultCardNme and mode are set to 1. The check names DefaultCardNme
                    // and not mode, which shows it stops at the first mismatch.
                    Registry.SetValue(key, "ErrorMessage", "OKAY !!");
                    Registry.SetValue(key, "CLan", "");
                    Registry.SetValue(key, "DefaultCardNme", 1, RegistryValueKind.DWord);
                    Registry.SetValue(key, "ErrorCode", 0, RegistryValueKind.DWord);
                    Registry.SetValue(key, "mode", 1, RegistryValueKind.DWord);
                    Registry.SetValue(key, "NSAddr", "");
                    Registry.SetValue(key, "NSPath", "/opt/ns");
                    Registry.SetValue(key, "SiteName", "");
                    Click(view, "verifyRegistryToolStripMenuItem_Click");
                    Assert.Contains("RTD Registry configuration is not configured correctly for value DefaultCardNme", Lines(report));
                    Assert.DoesNotContain("RTD Registry configuration is not configured correctly for value mode", Lines(report));

                    // With both set to 0 every value matches and the check reports success.
                    Registry.SetValue(key, "DefaultCardNme", 0, RegistryValueKind.DWord);
                    Registry.SetValue(key, "mode", 0, RegistryValueKind.DWord);
                    Click(view, "verifyRegistryToolStripMenuItem_Click");
                    Assert.Contains("RTD Registry is configured correctly", Lines(report));
                }
                finally
                {
                    // The key is removed even when an assertion fails; false means no error if it
                    // is already gone.
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Nortel\Setup\NINameserver", false);
                }
            }
        }

        [Fact]
        public void TimeDisplayStampsEachLineByTheChosenMode()
        {
            using (TestDir dir = new TestDir())
            using (MainRtdView view = new MainRtdView())
            {
                ListView debugList = (ListView)Field(view, "listViewOut");
                Display display = (Display)Field(view, "display");
                // A first tick drains the lines queued while the window was built, so the last
                // items checked below are the ones added here.
                StartTests.Tick(view, "dispatcherTimer_Log");

                Click(view, "sequenceToolStripMenuItem_Click");
                display.displayInfoLine(2, "first");
                display.displayInfoLine(2, "second");
                StartTests.Tick(view, "dispatcherTimer_Log");
                // Sequence mode numbers lines from 0, so the last two items read 0 and 1.
                Assert.Equal(new[] { "0", "1" }, debugList.Items.Cast<ListViewItem>().Skip(debugList.Items.Count - 2).Select(item => item.Text));

                Click(view, "timeToolStripMenuItem_Click");
                display.displayInfoLine(2, "third");
                StartTests.Tick(view, "dispatcherTimer_Log");
                // Time mode stamps each line with HH:mm:ss and a trailing space.
                Assert.Matches("^[0-9]{2}:[0-9]{2}:[0-9]{2} $", debugList.Items[debugList.Items.Count - 1].Text);

                Click(view, "clearDisplayToolStripMenuItem_Click");
                Click(view, "sequenceToolStripMenuItem_Click");
                display.displayInfoLine(2, "after clear");
                StartTests.Tick(view, "dispatcherTimer_Log");
                // After Clear Display and a fresh choice of sequence mode, numbering starts again
                // at 0 and the text sits in the second column.
                Assert.Equal("0", debugList.Items[0].Text);
                Assert.Equal("after clear", debugList.Items[0].SubItems[1].Text);
            }
        }
    }
}
