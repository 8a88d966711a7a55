/*
 * Holds one change to the statistics table: the row id, whether the row is added, deleted or
 * updated, and its column texts, each read back through a getter.
 */
namespace RtdView
{
    // one change of the statistics table, queued by ProgramRtd.TableWorks and applied by
    // dispatcherTimer_HouseKeep
    public class StatTransaction
    {
        public enum trans { add, delete, update };

        private string id;
        private trans action;
        /// <summary>
        /// The array is kept as passed, not copied, so later changes by the caller show through
        /// getInfo.
        /// </summary>
        private string[] info;

        public StatTransaction(string id, trans action, string[] info)
        {
            this.id = id;
            this.action = action;
            this.info = info;
        }

        public trans getAction()
        {
            return action;
        }

        public string getId()
        {
            return id;
        }

        public string[] getInfo()
        {
            return info;
        }
    }
}
