using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RtdView.Tests
{
    // runs a test in a fresh working directory holding the shipped rtdConfig.xml, as the program
    // runs in its output folder
    public class TestDir : IDisposable
    {
        public readonly string Path;
        private readonly string previous;

        public TestDir()
        {
            previous = Environment.CurrentDirectory;
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rtdview-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rtdConfig.xml"), System.IO.Path.Combine(Path, "rtdConfig.xml"));
            Environment.CurrentDirectory = Path;
        }

        // the server data of the nirtd stand-in, read from the working directory
        public void Server(params string[] lines)
        {
            File.WriteAllLines(System.IO.Path.Combine(Path, "nirtd_server.txt"), lines);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
