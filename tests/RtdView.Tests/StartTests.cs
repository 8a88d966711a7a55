using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RtdView.Tests
{
    public class StartTests
    {
        internal static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        internal static void Tick(object form, string timer)
        {
            form.GetType().GetMethod(timer, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void MainWindowStartsAndItsDebugListGetsTheStartUpLines()
        {
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi";
            object debugOn = Microsoft.Win32.Registry.GetValue(key, "DebugOn", null);
            Microsoft.Win32.Registry.SetValue(key, "DebugOn", 0, Microsoft.Win32.RegistryValueKind.DWord);
            MainRtdView.message.Clear();
            try
            {
                using (TestDir dir = new TestDir())
                using (MainRtdView view = new MainRtdView())
                {
                    Tick(view, "dispatcherTimer_Log");
                    ListView debugList = (ListView)Field(view, "listViewOut");
                    Assert.Equal("RTD debug flag is off", debugList.Items[0].SubItems[1].Text);
                    Assert.True(File.Exists(Path.Combine(dir.Path, "CCMS_RTD_VIEW.log")));
                    Assert.Equal("RTD View \\\\", view.Text);
                }
            }
            finally
            {
                Microsoft.Win32.Registry.SetValue(key, "DebugOn", debugOn ?? 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        [Fact]
        public void AStreamedDeleteRemovesItsOwnRowAndStopRtdLeavesTheTableEmpty()
        {
            using (TestDir dir = new TestDir())
            using (MainRtdView view = new MainRtdView())
            {
                dir.Server("user supervisor secret", "row 107 150=10", "row 107 150=1", "row 107 150=2");
                XmlReadWrite config = new XmlReadWrite("rtdConfig.xml");
                config.writeItem("ip", "127.0.0.1");
                config.writeItem("usr", "supervisor");
                config.writeItem("passwd", ScramplePassword.Encrypt("secret", "RtdView"));
                ProgramRtd programRtd = (ProgramRtd)Field(view, "programRtd");
                programRtd.startRtd();
                ListView table = (ListView)Field(view, "listViewSkillset");
                for (int i = 0; i < 100 && table.Items.Count < 3; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Tick(view, "dispatcherTimer_HouseKeep");
                }
                Assert.Equal(3, table.Items.Count);

                // skillset 1 leaves: its row goes, not the row of 10 that its id begins
                dir.Server("user supervisor secret", "row 107 150=10", "row 107 150=2");
                for (int i = 0; i < 100 && table.Items.Count > 2; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Tick(view, "dispatcherTimer_HouseKeep");
                }
                Assert.Equal(new[] { "10", "2" }, table.Items.Cast<ListViewItem>().Select(item => item.Text));

                programRtd.shutdown();
                Tick(view, "dispatcherTimer_HouseKeep");
                Assert.Empty(table.Items);
            }
        }

        [Fact]
        public void ConfigFileKeepsOtherKeysAndPasswordsRoundTrip()
        {
            using (TestDir dir = new TestDir())
            {
                XmlReadWrite config = new XmlReadWrite("missing.xml");
                Assert.Equal("", config.getItem("ip"));
                config.writeItem("ip", "127.0.0.1");
                config.writeItem("usr", "supervisor");
                config.writeItem("ip", "127.0.0.2");
                Assert.Equal("127.0.0.2", config.getItem("ip"));
                Assert.Equal("supervisor", config.getItem("usr"));
                Assert.Equal("", config.getItem("passwd"));

                string scrambled = ScramplePassword.Encrypt("s3cret", "RtdView");
                Assert.NotEqual("s3cret", scrambled);
                Assert.Equal("s3cret", ScramplePassword.Decrypt(scrambled, "RtdView"));
                Assert.Equal("", ScramplePassword.Decrypt("", "RtdView"));
            }
        }
    }
}
