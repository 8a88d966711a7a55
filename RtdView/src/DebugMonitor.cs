/*
 * Receives OutputDebugString text from processes on the machine by acting as the reader of the
 * Windows debug-output channel. Start creates the two named auto-reset events, maps the 4096-byte
 * named buffer read-only and starts a background thread. That thread signals that the buffer is
 * free, waits for data, reads the writer's process id and text, and raises OnOutputDebugString on
 * its own thread. Stop clears the running flag, wakes the thread through the data event, joins it
 * and then closes the handles. Start and Stop have to alternate, and both are serialized on
 * syncRoot.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace RtdView
{
    public delegate void OnOutputDebugStringHandler(int pid, string text);

    // captures the strings written with OutputDebugString (by nirtd.dll among others) through the
    // debug-output channel of Windows: the writer waits for DBWIN_BUFFER_READY, puts its process
    // id and text into the shared memory DBWIN_BUFFER and sets DBWIN_DATA_READY
    public static class DebugMonitor
    {
        /// <summary>
        /// Raised on the capture thread, so a handler that touches WinForms controls has to marshal
        /// to the UI thread itself.
        /// </summary>
        public static event OnOutputDebugStringHandler OnOutputDebugString;

        private const uint PAGE_READWRITE = 0x04;
        private const uint FILE_MAP_READ = 0x04;
        private const uint INFINITE = 0xFFFFFFFF;
        private const uint WAIT_OBJECT_0 = 0;
        private const int BUFFER_SIZE = 4096;

        [DllImport("kernel32.dll", EntryPoint = "CreateEventA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetEvent(IntPtr handle);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint WaitForSingleObject(IntPtr handle, uint milliseconds);
        [DllImport("kernel32.dll", EntryPoint = "CreateFileMappingA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr CreateFileMapping(IntPtr file, IntPtr attributes, uint protect, uint maximumSizeHigh, uint maximumSizeLow, string name);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr MapViewOfFile(IntPtr mapping, uint desiredAccess, uint offsetHigh, uint offsetLow, UIntPtr bytesToMap);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool UnmapViewOfFile(IntPtr baseAddress);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Handles shared by Start, Capture, Stop and Dispose; IntPtr.Zero means not open, which
        /// Dispose uses to skip a handle.
        /// </summary>
        private static IntPtr ackEvent = IntPtr.Zero;
        private static IntPtr readyEvent = IntPtr.Zero;
        private static IntPtr sharedFile = IntPtr.Zero;
        private static IntPtr sharedMem = IntPtr.Zero;
        private static Thread capturer = null;
        /// <summary>
        /// Volatile so that the capture thread sees the false written by Stop once the data event
        /// wakes it.
        /// </summary>
        private static volatile bool running = false;
        private static object syncRoot = new object();

        // open the channel and start the capture thread
        public static void Start()
        {
            lock (syncRoot)
            {
                if (capturer != null)
                    throw new ApplicationException("This DebugMonitor is already started.");
                try
                {
                    // Auto-reset and unsignalled at first; Capture sets it before each wait to
                    // tell writers the buffer may be filled.
                    ackEvent = CreateEvent(IntPtr.Zero, false, false, "DBWIN_BUFFER_READY");
                    if (ackEvent == IntPtr.Zero)
                        throw new ApplicationException("Failed to create event 'DBWIN_BUFFER_READY'");
                    readyEvent = CreateEvent(IntPtr.Zero, false, false, "DBWIN_DATA_READY");
                    if (readyEvent == IntPtr.Zero)
                        throw new ApplicationException("Failed to create event 'DBWIN_DATA_READY'");
                    // A file handle of -1 backs the mapping with the paging file instead of a disk
                    // file; the size goes in the low dword as BUFFER_SIZE.
                    sharedFile = CreateFileMapping(new IntPtr(-1), IntPtr.Zero, PAGE_READWRITE, 0, BUFFER_SIZE, "DBWIN_BUFFER");
                    if (sharedFile == IntPtr.Zero)
                        throw new ApplicationException("Failed to create a file mapping to slot 'DBWIN_BUFFER'");
                    // A read-only view is enough because this side only reads what the writer put
                    // into the buffer.
                    sharedMem = MapViewOfFile(sharedFile, FILE_MAP_READ, 0, 0, new UIntPtr(BUFFER_SIZE));
                    if (sharedMem == IntPtr.Zero)
                        throw new ApplicationException("Shared memory mapping failed");
                }
                catch (ApplicationException)
                {
                    // Dispose closes whatever opened before the failing step, so a failed Start
                    // leaves every handle zero and capturer null, and Start can be called again.
                    Dispose();
                    throw;
                }
                catch (Exception exc)
                {
                    // e.g. no kernel32 on this machine
                    Dispose();
                    // Wrapped so that callers only need to catch ApplicationException; the
                    // original exception stays as InnerException.
                    throw new ApplicationException("Failed to open the debug output channel: " + exc.Message, exc);
                }
                // Set before the thread starts, so the first check after a wait does not end the
                // loop at once.
                running = true;
                capturer = new Thread(Capture);
                // A background thread, so a capture that was never stopped does not keep the
                // process alive.
                capturer.IsBackground = true;
                capturer.Start();
            }
        }

        // end the capture thread and close the channel
        public static void Stop()
        {
            lock (syncRoot)
            {
                if (capturer == null)
                    throw new ApplicationException("This DebugMonitor is not running.");
                running = false;
                // The capture thread blocks in an INFINITE wait; signalling the data event wakes
                // it, it sees running false and leaves the loop, and so Join returns.
                SetEvent(readyEvent);
                capturer.Join();
                capturer = null;
                // Handles close only after Join, so the thread never reads a view that is already
                // unmapped.
                Dispose();
            }
        }

        private static void Capture()
        {
            while (true)
            {
                // The buffer is announced free before every wait, and a writer fills it only after
                // that, so the text is read before the next message can overwrite it.
                SetEvent(ackEvent);
                uint ret = WaitForSingleObject(readyEvent, INFINITE);
                if (!running)
                    break;
                if (ret == WAIT_OBJECT_0)
                {
                    // Buffer layout is a 4-byte process id followed by a null-terminated ANSI
                    // string, which PtrToStringAnsi reads from offset 4.
                    int pid = Marshal.ReadInt32(sharedMem);
                    string text = Marshal.PtrToStringAnsi(new IntPtr(sharedMem.ToInt64() + 4));
                    // Copying the event to a local means a handler removed on another thread
                    // between the check and the call cannot turn into a null call.
                    OnOutputDebugStringHandler handler = OnOutputDebugString;
                    if (handler != null)
                        handler(pid, text);
                }
            }
        }

        private static void Dispose()
        {
            // Each handle is closed only if it was opened; the empty catch keeps an error here
            // from replacing the exception that Start goes on to rethrow.
            try
            {
                if (sharedMem != IntPtr.Zero)
                    UnmapViewOfFile(sharedMem);
                if (sharedFile != IntPtr.Zero)
                    CloseHandle(sharedFile);
                if (ackEvent != IntPtr.Zero)
                    CloseHandle(ackEvent);
                if (readyEvent != IntPtr.Zero)
                    CloseHandle(readyEvent);
            }
            catch (Exception) { }
            // All four are zeroed in every case, so a later Start begins from a clean state and a
            // second Dispose closes nothing twice.
            sharedMem = sharedFile = ackEvent = readyEvent = IntPtr.Zero;
        }
    }
}
