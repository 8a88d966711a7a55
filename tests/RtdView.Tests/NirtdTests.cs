using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Nirtdx;
using Xunit;

namespace RtdView.Tests
{
    // Nirtdx.Nirtd over the nirtd stand-in, with server data each test writes
    public class NirtdTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own folder and Nirtd.
        /// </summary>
        private readonly TestDir dir = new TestDir();
        private readonly Nirtd rtd = new Nirtd();

        public NirtdTests()
        {
            // server data: one user, names per column, rows per table. A quoted value comes back
            // as a string and one in angle brackets as bytes.
            dir.Server("user supervisor secret",
                "name 150 1 Sales", "name 150 2 Support", "name 170 4021 Smith|John",
                "row 101 150=1 151=4 153=2", "row 101 150=2 151=1 153=3", "row 107 150=1 151=9",
                "row 102 170=\"4021_a\" 172=16 186=<5551234>");
        }

        public void Dispose()
        {
            // logout throws when no session is open; that is ignored so the folder is always
            // removed.
            try { rtd.NIrtd_logout(); } catch (NIrtdException) { }
            dir.Dispose();
        }

        private static uint Code(Action call)
        {
            // the error code is carried in the exception's HResult.
            return (uint)Assert.Throws<NIrtdException>(() => call()).HResult;
        }

        private static List<object[]> Rows(Nirtd.NIrtd_Table table)
        {
            List<object[]> rows = new List<object[]>();
            for (uint row = 0; row < table.NumberOfRows; row++)
            {
                Nirtd.NIrtd_allocateRow r = new Nirtd.NIrtd_allocateRow(table, row);
                object[] values = new object[table.NumberOfCols];
                for (uint col = 0; col < values.Length; col++)
                    values[col] = r.NIrtd_getCol(col);
                rows.Add(values);
            }
            return rows;
        }

        private void SkillsetQuery()
        {
            rtd.NIrtd_allocateQuery(NIrtdConst.NIrtd_INTRVL_SKLST);
            rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_SKLST_SKILLSET_ID);
            rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_SKLST_AGENT_AVAIL);
        }

        [Fact]
        public void LoginChecksServerUserAndPasswordAndCallsNeedALogin()
        {
            // no server gives 60001, an unknown user 60006, and a wrong password 60007, which
            // getFistLowError still reports afterwards.
            Assert.Equal(60001u, Code(() => rtd.NIrtd_login("", "supervisor", "secret")));
            Assert.Equal(60006u, Code(() => rtd.NIrtd_login("127.0.0.1", "nobody", "secret")));
            Assert.Equal(60007u, Code(() => rtd.NIrtd_login("127.0.0.1", "supervisor", "wrong")));
            Assert.Equal(60007u, rtd.NIrtd_getFistLowError());
            // calls before login, and again after logout, fail with 60019.
            Assert.Equal(60019u, Code(() => rtd.NIrtd_getNameCacheforDataColumn(150)));
            rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
            rtd.NIrtd_getNameCacheforDataColumn(150);
            rtd.NIrtd_logout();
            Assert.Equal(60019u, Code(() => rtd.NIrtd_getName(150, 1u)));
        }

        [Fact]
        public void QueryTakesTheColumnsOfItsTableAndConditionsKeepMatchingRows()
        {
            rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
            // 99 is refused as a query type with 60003.
            Assert.Equal(60003u, Code(() => rtd.NIrtd_allocateQuery(99)));
            SkillsetQuery();
            // a column of another table is refused with 60004.
            Assert.Equal(60004u, Code(() => rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_AGENT_STATE)));
            Assert.Equal(2, Rows(rtd.NIrtd_singleDataRequest().NewTable).Count);

            // a bad operator gives 60049, and a number condition on column 151 gives 60028.
            Assert.Equal(60049u, Code(() => rtd.NIrtd_addCondition(150, 121, 1u)));
            Assert.Equal(60028u, Code(() => rtd.NIrtd_addCondition(151, NIrtdConst.NIrtd_EQ, 1u)));
            // a string value matches too; only the row with id 2 is left, giving {2, 3}.
            rtd.NIrtd_addCondition(150, NIrtdConst.NIrtd_EQ, "2");
            List<object[]> rows = Rows(rtd.NIrtd_singleDataRequest().NewTable);
            Assert.Single(rows);
            Assert.Equal(new object[] { 2u, 3u }, rows[0]);

            // a second condition is another conjunction: a row meeting either one matches
            rtd.NIrtd_addCondition(150, NIrtdConst.NIrtd_EQ, 1u);
            Assert.Equal(2, Rows(rtd.NIrtd_singleDataRequest().NewTable).Count);

            rtd.NIrtd_logout();
            // after logout, query calls fail with 60013 rather than 60019.
            Assert.Equal(60013u, Code(() => rtd.NIrtd_selectColumn(150)));
        }

        [Fact]
        public void ASingleRequestsTableGroupIsFreedByTheNextRequestOrLogout()
        {
            // the nirtd stand-in writes a debug line per call
            List<string> calls = new List<string>();
            // runs on the monitor's thread, hence the lock.
            OnOutputDebugStringHandler handler = (pid, line) =>
            {
                lock (calls)
                    if (line.Contains("DataRequest") || line.Contains("TableGroup") || line.Contains("logout"))
                        calls.Add(line);
            };
            DebugMonitor.OnOutputDebugString += handler;
            DebugMonitor.Start();
            try
            {
                rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
                SkillsetQuery();
                rtd.NIrtd_singleDataRequest();
                rtd.NIrtd_singleDataRequest();
                rtd.NIrtd_logout();
                // waits up to 5 seconds for the logout line, since debug lines arrive on another
                // thread.
                for (int i = 0; i < 100; i++)
                {
                    lock (calls)
                        if (calls.Contains("nirtd: NIrtd_logout"))
                            break;
                    Thread.Sleep(50);
                }
            }
            finally
            {
                DebugMonitor.Stop();
                DebugMonitor.OnOutputDebugString -= handler;
            }
            // the first group is freed before the second request is made, and the second group
            // before logout.
            Assert.Equal(new[] { "nirtd: NIrtd_singleDataRequest", "nirtd: NIrtd_freeTableGroup", "nirtd: NIrtd_singleDataRequest",
                "nirtd: NIrtd_freeTableGroup", "nirtd: NIrtd_logout" }, calls);
        }

        [Fact]
        public void RowsGiveNumbersStringsAndBuffersInSelectedOrderAndZeroForMissingColumns()
        {
            rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
            rtd.NIrtd_allocateQuery(NIrtdConst.NIrtd_INTRVL_AGENT);
            rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_AGENT_STATE);
            rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_AGENT_AGENT_ID);
            rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_AGENT_TIME_IN_STATE);
            rtd.NIrtd_selectColumn(NIrtdConst.NIrtd_AGENT_ANS_DNIS);
            Nirtd.NIrtd_Table table = rtd.NIrtd_singleDataRequest().NewTable;
            object[] row = Rows(table)[0];
            // values come in the order the columns were selected, not the server row's order. A
            // selected column the row lacks reads as 0, and a bracketed value comes back as its
            // ASCII bytes.
            Assert.Equal(16u, row[0]);
            Assert.Equal("4021_a", row[1]);
            Assert.Equal(0u, row[2]);
            Assert.Equal(System.Text.Encoding.ASCII.GetBytes("5551234"), row[3]);

            // a column index past the last gives 60022, and a row index past the last gives 60021.
            Assert.Equal(60022u, Code(() => new Nirtd.NIrtd_allocateRow(table, 0).NIrtd_getCol(4)));
            Assert.Equal(60021u, Code(() => new Nirtd.NIrtd_allocateRow(table, 1)));
        }

        [Fact]
        public void NameCacheServesLoadedColumnsOnly()
        {
            rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
            // column 151 has no names (60049), and removing a column never loaded gives 60040.
            // getName on an unloaded column gives 60050, while getFailedName still finds the name.
            Assert.Equal(60049u, Code(() => rtd.NIrtd_getNameCacheforDataColumn(151)));
            Assert.Equal(60040u, Code(() => rtd.NIrtd_removeNameCacheforDataColumn(150)));
            Assert.Equal(60050u, Code(() => rtd.NIrtd_getName(150, 1u)));
            Assert.Equal("Support", rtd.NIrtd_getFailedName(150, 2u).LastName);

            rtd.NIrtd_getNameCacheforDataColumn(170);
            Nirtd.NIrtd_clName agent = rtd.NIrtd_getName(170, "4021");
            Assert.Equal("Smith", agent.LastName);
            Assert.Equal("John", agent.FirstName);
            // an unknown id in a loaded column gives 60030.
            Assert.Equal(60030u, Code(() => rtd.NIrtd_getName(170, "4099")));

            // loaded names are cached, so a new server entry shows only after refreshNameCache.
            dir.Server("user supervisor secret", "name 170 4099 Green|Ann");
            Assert.Equal(60030u, Code(() => rtd.NIrtd_getName(170, "4099")));
            rtd.NIrtd_refreshNameCache();
            Assert.Equal("Green", rtd.NIrtd_getName(170, "4099").LastName);
            rtd.NIrtd_removeNameCacheforDataColumn(170);
            Assert.Equal(60050u, Code(() => rtd.NIrtd_getName(170, "4099")));
        }

        [Fact]
        public void AgentStateSplitsIntoItsFields()
        {
            // each field keeps its own bits of the value, in place and unshifted. 0x12213040 gives
            // 0x040, 0x3000, 0x10000, 0x200000, 0x2000000 and 0x10000000, and all ones show that
            // walkawayCallState covers the top four bits.
            Nirtd.NIrtd_agentState state = rtd.NIrtd_interpAgentState(0x12213040);
            Assert.Equal(0x040u, state.ccCallState);
            Assert.Equal(0x3000u, state.dnOutCallState);
            Assert.Equal(0x10000u, state.dnInCallState);
            Assert.Equal(0x200000u, state.nacdCallState);
            Assert.Equal(0x2000000u, state.acdCallState);
            Assert.Equal(0x10000000u, state.walkawayCallState);
            Assert.Equal(0xF0000000u, rtd.NIrtd_interpAgentState(0xFFFFFFFF).walkawayCallState);
        }

        private class Recorder : Nirtd.rtdCallback
        {
            public readonly List<string> calls = new List<string>();

            /// <summary>
            /// records the status, then for the new, deleted and update tables " |" followed by
            /// each row comma-joined. For example, "0 | 1,2 2,3 | |" is two new rows and nothing
            /// deleted or changed.
            /// </summary>
            public void process(uint status, Nirtd.NIrtd_TableGroup tableGroup, object yourObject)
            {
                string call = status.ToString();
                if (tableGroup != null)
                {
                    foreach (Nirtd.NIrtd_Table table in new[] { tableGroup.NewTable, tableGroup.DeletedTable, tableGroup.UpdateTable })
                    {
                        call += " |";
                        foreach (object[] row in Rows(table))
                            call += " " + string.Join(",", row);
                    }
                }
                // called on the stream's thread while WaitFor reads from the test thread.
                lock (calls)
                    calls.Add(call);
            }

            public bool WaitFor(string call)
            {
                for (int i = 0; i < 100; i++)
                {
                    lock (calls)
                        if (calls.Contains(call))
                            return true;
                    Thread.Sleep(50);
                }
                return false;
            }
        }

        [Fact]
        public void StreamSendsNewDeletedAndChangedRowsAndTheServerGoingAway()
        {
            rtd.NIrtd_login("127.0.0.1", "supervisor", "secret");
            SkillsetQuery();
            Recorder recorder = new Recorder();
            // a refresh rate of 0 is refused with 60011.
            Assert.Equal(60011u, Code(() => rtd.NIrtd_startDataStream(0, recorder, "test")));
            rtd.NIrtd_startDataStream(100, recorder, "test");
            // setRecovery is refused with 60045 while a stream runs; after the stream stops it
            // succeeds.
            Assert.Equal(60045u, Code(() => rtd.NIrtd_setRecovery(30000, 1000)));
            // the first callback sends every row as new; the next, with nothing changed, has all
            // three tables empty.
            Assert.True(recorder.WaitFor("0 | 1,2 2,3 | |"));
            Assert.True(recorder.WaitFor("0 | | |"));

            dir.Server("user supervisor secret", "row 101 150=1 151=4 153=5", "row 101 150=3 153=1");
            // row 1's value goes from 2 to 5 (update "1,5"), row 2 is gone (deleted "2"), and row
            // 3 is new ("3,1").
            Assert.True(recorder.WaitFor("0 | 3,1 | 2 | 1,5"));

            // removing the server file reports 60046, and writing it back reports 60047.
            File.Delete(Path.Combine(dir.Path, "nirtd_server.txt"));
            Assert.True(recorder.WaitFor("60046"));
            dir.Server("user supervisor secret", "row 101 150=1 151=4 153=5", "row 101 150=3 153=1");
            Assert.True(recorder.WaitFor("60047"));

            rtd.NIrtd_stopDataStream();
            // stopping a stream that is not running gives 60044.
            Assert.Equal(60044u, Code(() => rtd.NIrtd_stopDataStream()));
            rtd.NIrtd_setRecovery(30000, 1000);
        }
    }
}
