/*
 * Checks that a line written to the debug channel reaches the OnOutputDebugString handler with
 * this process's id. It starts the monitor, makes one nirtdx call that emits a known line, and
 * waits up to 5 s for that line.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace RtdView.Tests
{
    public class DebugMonitorTests
    {
        [Fact]
        public void DebugStringReachesTheHandlerWithThisProcessId()
        {
            int pid = 0;
            string text = null;
            ManualResetEvent received = new ManualResetEvent(false);
            OnOutputDebugStringHandler handler = (id, line) =>
            {
                // Other processes may write to the same channel, so only the expected line is
                // recorded.
                if (line != "nirtd: NIrtd_interpAgentState")
                    return;
                pid = id;
                text = line;
                received.Set();
            };
            DebugMonitor.OnOutputDebugString += handler;
            DebugMonitor.Start();
            try
            {
                // the nirtd stand-in writes its line with kernel32's OutputDebugStringA
                new Nirtdx.Nirtd().NIrtd_interpAgentState(0);
                Assert.True(received.WaitOne(5000));
            }
            finally
            {
                // Stop and unsubscribe run even when the wait fails, because the monitor is static
                // and a capture still running would make the next Start throw.
                DebugMonitor.Stop();
                DebugMonitor.OnOutputDebugString -= handler;
            }
            Assert.Equal(Process.GetCurrentProcess().Id, pid);
            Assert.Equal("nirtd: NIrtd_interpAgentState", text);
        }
    }
}
