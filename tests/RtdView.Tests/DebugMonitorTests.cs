using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace RtdView.Tests
{
    public class DebugMonitorTests
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern void OutputDebugStringA(string text);

        [Fact]
        public void DebugStringReachesTheHandlerWithThisProcessId()
        {
            int pid = 0;
            string text = null;
            ManualResetEvent received = new ManualResetEvent(false);
            OnOutputDebugStringHandler handler = (id, line) =>
            {
                if (line != "debug line from the test")
                    return;
                pid = id;
                text = line;
                received.Set();
            };
            DebugMonitor.OnOutputDebugString += handler;
            DebugMonitor.Start();
            try
            {
                OutputDebugStringA("debug line from the test");
                Assert.True(received.WaitOne(5000));
            }
            finally
            {
                DebugMonitor.Stop();
                DebugMonitor.OnOutputDebugString -= handler;
            }
            Assert.Equal(Process.GetCurrentProcess().Id, pid);
            Assert.Equal("debug line from the test", text);
        }
    }
}
