using System.Collections.Generic;

namespace RtdView
{
    // every part reports through this class; a line is queued with its level as the first
    // character, and dispatcherTimer_Log splits it off for the debug list and the log file
    public class Display
    {
        private Queue<string> message;

        public Display(Queue<string> queue)
        {
            message = queue;
        }

        // queue one information line
        public void displayInfoLine(int level, string text)
        {
            displayInfo(level, text);
        }

        // queue a text as it was received, e.g. from the debug output of the dll
        public void displayInfo(int level, string text)
        {
            lock (message)
            {
                message.Enqueue(level.ToString() + text);
            }
        }
    }
}
