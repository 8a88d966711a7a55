// Stand-in for the vendor's logging library niloglib, which can't be had here. It does what
// RtdView asks of it: while logging is on, each message is appended, with its time and level,
// to the file <name>.log in the folder given to glGenericLogger; while it is off nothing is written.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace RtdView
{
    public static class niloglib
    {
        private class Logger
        {
            public string file;
            public bool on;
        }

        // create a logger; level, size, append and count are accepted as the library takes them
        public static uint glGenericLogger(ref IntPtr handle, string folder, string name, uint level, uint size, bool append, uint count)
        {
            Logger logger = new Logger();
            logger.file = Path.Combine(folder, name + ".log");
            handle = GCHandle.ToIntPtr(GCHandle.Alloc(logger));
            return 0;
        }

        public static uint glStartLogging(ref IntPtr handle)
        {
            ((Logger)GCHandle.FromIntPtr(handle).Target).on = true;
            return 0;
        }

        public static uint glStopLogging(ref IntPtr handle)
        {
            ((Logger)GCHandle.FromIntPtr(handle).Target).on = false;
            return 0;
        }

        public static uint glLogMsg(ref IntPtr handle, uint level, string text)
        {
            Logger logger = (Logger)GCHandle.FromIntPtr(handle).Target;
            if (logger.on)
            {
                File.AppendAllText(logger.file, String.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, level, text, Environment.NewLine));
            }
            return 0;
        }
    }
}
