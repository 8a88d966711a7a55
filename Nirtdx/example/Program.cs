/*
 * Runs the nirtdx calls in order on one Nirtd object. It sets recovery, logs in and loads the name
 * cache for skillset ids. It then builds a query from an interval query, three selected columns
 * and one condition, and a single request answers it with a table group whose new rows are read by
 * column position. After that it decodes one agent state word, streams to process for a short
 * while, logs out, and shows the exception that a wrong password raises.
 */
using System;
using System.Threading;
using Nirtdx;

// A short tour of nirtdx against the server in nirtd_server.txt: login, a skillset query with a
// condition, its rows with names from the name cache, an agent state, a few stream callbacks,
// logout, and the error of a wrong password.
class Example : Nirtd.rtdCallback
{
    public void process(uint status, Nirtd.NIrtd_TableGroup tableGroup, object yourObject)
    {
        // A null table group carries only a stream status, and reading its tables would throw a
        // NullReferenceException.
        if (tableGroup == null)
        {
            Console.WriteLine("stream status " + status);
            return;
        }
        Console.WriteLine("stream: " + tableGroup.NewTable.NumberOfRows + " new, " + tableGroup.DeletedTable.NumberOfRows
            + " deleted, " + tableGroup.UpdateTable.NumberOfRows + " changed");
    }

    static void Main()
    {
        Nirtd rtd = new Nirtd();
        rtd.NIrtd_setRecovery(30000, 1000);
        rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
        rtd.NIrtd_getNameCacheforDataColumn(NIrtdConst.NIrtd_SKLST_SKILLSET_ID);

        rtd.NIrtd_allocateQuery(NIrtdConst.NIrtd_INTRVL_SKLST);
        rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_SKLST_SKILLSET_ID);
        rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_SKLST_CALL_WAIT);
        rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_SKLST_AGENT_AVAIL);
        rtd.NIrtd_addCondition(NIrtdConst.NIrtd_SKLST_SKILLSET_ID, NIrtdConst.NIrtd_EQ, 1u);

        Nirtd.NIrtd_TableGroup group = rtd.NIrtd_singleDataRequest();
        // Column positions follow the order of the selectColumn calls: 0 is the skillset id, 1 is
        // calls waiting and 2 is agents available.
        for (uint row = 0; row < group.NewTable.NumberOfRows; row++)
        {
            Nirtd.NIrtd_allocateRow r = new Nirtd.NIrtd_allocateRow(group.NewTable, row);
            uint id = (uint)r.NIrtd_getCol(0);
            // The id read from the row is the key into the name cache loaded after login for the
            // same column tag.
            Console.WriteLine("skillset " + id + " (" + rtd.NIrtd_getName(NIrtdConst.NIrtd_SKLST_SKILLSET_ID, id).LastName + "): calls waiting "
                + r.NIrtd_getCol(1) + ", agents available " + r.NIrtd_getCol(2));
        }

        Nirtd.NIrtd_agentState state = rtd.NIrtd_interpAgentState(0x02000100);
        Console.WriteLine("agent state 0x02000100: main 0x" + state.ccCallState.ToString("x") + ", acd 0x" + state.acdCallState.ToString("x"));

        // Example itself is the callback, and "example" is handed back to process as yourObject;
        // the sleep gives the stream 1.8 s of calls before it is stopped.
        rtd.NIrtd_startDataStream(500, new Example(), "example");
        Thread.Sleep(1800);
        rtd.NIrtd_stopDataStream();
        rtd.NIrtd_logout();

        try
        {
            rtd.NIrtd_login("127.0.0.1", "supervisor", "wrong");
        }
        catch (NIrtdException exc)
        {
            // HResult is cast to uint so that an error code with its high bit set prints as a
            // large positive number instead of a negative one.
            Console.WriteLine("wrong password: " + (uint)exc.HResult + " " + exc.Message);
        }
    }
}
