/*
 * Wraps a native real-time statistics API behind a .NET class, turning its numeric result codes
 * into exceptions and its native structures into managed objects. The session, the current query,
 * the last conjunction and the last table group are held as static handles, so every Nirtd
 * instance shares one login and one query. Callers log in first, allocate a query, then add
 * conditions and select columns, and finally either pull one result with NIrtd_singleDataRequest
 * or start a stream that reports through a callback. Each native call whose result is checked is
 * followed by the same test against NIrtd_eOK, and any other value is turned into an
 * NIrtdException by getNIrtdException.
 */
using System;
using System.Runtime.InteropServices;

namespace Nirtdx
{
    /// <summary>
    /// Instance methods act on static handles, so two instances calling NIrtd_allocateQuery replace
    /// each other's query rather than holding separate ones.
    /// </summary>
    public class Nirtd
    {
        /// <summary>
        /// Listener type an application implements to receive streamed table groups;
        /// NIrtd_startDataStream stores the instance in applicationListener.
        /// </summary>
        public interface rtdCallback
        {
            /// <summary>
            /// Receives a status code, the table group of one update, and the object the
            /// application passed to NIrtd_startDataStream.
            /// </summary>
            void process(uint status, NIrtd_TableGroup tableGroup, Object yourObject);
        }

        /// <summary>
        /// Set on each NIrtd_startDataStream call; only one listener is held, so a second start
        /// replaces the first one's listener for the whole process.
        /// </summary>
        public static rtdCallback applicationListener = null;
        /// <summary>
        /// Caller-supplied object stored alongside applicationListener by NIrtd_startDataStream and
        /// overwritten by the next start in the same way.
        /// </summary>
        public static Object yourObject = null;

        /// <summary>
        /// Holds the delegate handed to native code by NIrtd_startDataStream; keeping it in a field
        /// keeps it referenced for as long as this Nirtd instance is reachable, so the garbage
        /// collector does not reclaim it while native code may still call it.
        /// </summary>
        private rtd_c.nirtdCallback cb;

        /// <summary>
        /// Session handle filled by NIrtd_login and passed by reference to every call that needs an
        /// authorized session; reset to zero by NIrtd_logout.
        /// </summary>
        private static IntPtr NIrtd_tAPIauth = IntPtr.Zero;
        /// <summary>
        /// Current query handle; created by NIrtd_allocateQuery and extended by the addCondition
        /// overloads and NIrtd_selectColumn.
        /// </summary>
        private static IntPtr NIrtd_tQuery = IntPtr.Zero;
        /// <summary>
        /// Handle of the most recent conjunction; each addCondition call frees it and allocates a
        /// fresh one before use.
        /// </summary>
        private static IntPtr NIrtd_tConjunction = IntPtr.Zero;
        /// <summary>
        /// The table group of the last single data request. Its tables are read after the request
        /// returns, so it is freed by the next request or by logout.
        /// </summary>
        private static IntPtr NIrtd_tTableGroup = IntPtr.Zero;
        /// <summary>
        /// Native success code; any other result is an error number passed to getNIrtdException.
        /// </summary>
        private const uint NIrtd_eOK = 0;
        /// <summary>
        /// Registration id written by native code when a stream starts and read back by
        /// NIrtd_stopDataStream; being static, only the last started stream's id is kept.
        /// </summary>
        private static uint requestId = 0;

        /// <summary>
        /// Immutable pair of first and last name built from the native name structure by the
        /// getName and getFailedName overloads.
        /// </summary>
        public class NIrtd_clName
        {
            private string firstName;
            private string lastName;

            public NIrtd_clName(string fn, string ln)
            {
                firstName = fn;
                lastName = ln;
            }

            public string FirstName
            {
                get { return firstName; }
            }

            public string LastName
            {
                get { return lastName; }
            }
        }

        /// <summary>
        /// Managed view of one native result table: row and column counts plus a raw pointer to
        /// native table memory, which this class neither copies nor frees.
        /// </summary>
        public class NIrtd_Table
        {
            private uint numberofrows;
            private uint numberofcols;
            private IntPtr table;

            /// <summary>
            /// Stores the values as given; no check ties the counts to the memory the pointer
            /// refers to.
            /// </summary>
            public NIrtd_Table(uint row, uint col, IntPtr tb)
            {
                numberofrows = row;
                numberofcols = col;
                table = tb;
            }

            public uint NumberOfRows
            {
                get { return numberofrows; }
            }

            public uint NumberOfCols
            {
                get { return numberofcols; }
            }

            public IntPtr Table
            {
                get { return table; }
            }
        }

        /// <summary>
        /// Groups the three tables of one result: rows deleted, rows newly added, and rows whose
        /// values changed.
        /// </summary>
        public class NIrtd_TableGroup
        {
            private NIrtd_Table newTable;
            private NIrtd_Table deletedTable;
            private NIrtd_Table updateTable;

            /// <summary>
            /// Parameter order is deleted, new, update, which differs from the field order;
            /// NIrtd_singleDataRequest passes its arguments in this constructor order.
            /// </summary>
            public NIrtd_TableGroup(NIrtd_Table delTb, NIrtd_Table newTb, NIrtd_Table updateTb)
            {
                deletedTable = delTb;
                newTable = newTb;
                updateTable = updateTb;
            }

            public NIrtd_Table NewTable
            {
                get { return newTable; }
            }

            public NIrtd_Table UpdateTable
            {
                get { return updateTable; }
            }

            public NIrtd_Table DeletedTable
            {
                get { return deletedTable; }
            }
        }

        /// <summary>
        /// Reads one row of an NIrtd_Table through the native API and frees the native row when the
        /// object is finalized.
        /// </summary>
        public class NIrtd_allocateRow
        {
            /// <summary>
            /// Native row handle; stays zero if allocation fails, so the finalizer has nothing to
            /// free.
            /// </summary>
            IntPtr rowPtr = IntPtr.Zero;
            /// <summary>
            /// Copies the table's counts and pointer into the native table struct and asks native
            /// code for the row at index; a failing result, for example an index past the last row,
            /// becomes an exception thrown from the constructor.
            /// </summary>
            public NIrtd_allocateRow(NIrtd_Table table, uint index)
            {
                rtd_c.NIrtd_stTable stTable;
                stTable.numberofrows = table.NumberOfRows;
                stTable.numberofcols = table.NumberOfCols;
                stTable.table = table.Table;
                // The native call fills rowPtr by reference; a failing result is thrown before the
                // object can be used.
                uint res = rtd_c.NIrtd_allocateRow(ref rowPtr, ref stTable, index);
                if (res != NIrtd_eOK)
                {
                    throw Nirtd.getNIrtdException(res);
                }
            }

            /// <summary>
            /// Native rows are released only here, at finalization, so the timing depends on the
            /// garbage collector rather than on the caller.
            /// </summary>
            ~NIrtd_allocateRow()
            {
                if (rowPtr != IntPtr.Zero)
                {
                    rtd_c.NIrtd_freeRow(ref rowPtr);
                }
            }

            /// <summary>
            /// Returns one column of the row as a boxed uint, a string or a byte array, chosen by
            /// the type that native code writes into the value. The value struct is allocated
            /// natively, filled, converted and then freed on each path, including both error paths.
            /// </summary>
            public Object NIrtd_getCol(uint index)
            {
                rtd_c.NIrtd_stValue colVal;
                colVal.number = 0;
                colVal.type = rtd_c.NIrtd_enumType.NIrtd_eNumber;
                colVal.stringValue = IntPtr.Zero;
                // The value starts as a number with a zero string pointer, giving the native
                // allocator a defined starting state.
                uint res = rtd_c.NIrtd_allocateValue(ref colVal);
                if (res != NIrtd_eOK)
                {
                    rtd_c.NIrtd_freeValue(ref colVal);
                    throw Nirtd.getNIrtdException(res);
                }
                // Overwrites colVal's type, number and pointer with the column's contents at the
                // given index.
                res = rtd_c.NIrtd_getCol(ref colVal, ref rowPtr, index);
                if (res != NIrtd_eOK)
                {
                    rtd_c.NIrtd_freeValue(ref colVal);
                    throw Nirtd.getNIrtdException(res);
                }

                // Numbers come back directly in the number field and need no further copying
                // before the value is freed.
                if (colVal.type == rtd_c.NIrtd_enumType.NIrtd_eNumber)
                {
                    uint value = colVal.number;
                    rtd_c.NIrtd_freeValue(ref colVal);
                    return value;
                }
                else if (colVal.type == rtd_c.NIrtd_enumType.NIrtd_eString)
                {
                    // Strings are read as null-terminated ANSI text and copied into a managed
                    // string before the native value is freed.
                    string value = Marshal.PtrToStringAnsi(colVal.stringValue);
                    rtd_c.NIrtd_freeValue(ref colVal);
                    return value;
                }
                else
                {
                    // Any type other than number or string is treated as a buffer whose length is
                    // in number; a value with number 5 yields a 5-byte array copied from
                    // stringValue.
                    byte[] value = new byte[colVal.number];
                    Marshal.Copy(colVal.stringValue, value, 0, (int)colVal.number);
                    rtd_c.NIrtd_freeValue(ref colVal);
                    return value;
                }
            }
        }


        /// <summary>
        /// Holds the six call-state parts that NIrtd_interpAgentState unpacks from a single
        /// agent-state number.
        /// </summary>
        public class NIrtd_agentState
        {
            private uint m_ccCallState;
            private uint m_dnOutCallState;
            private uint m_dnInCallState;
            private uint m_nacdCallState;
            private uint m_acdCallState;
            private uint m_walkawayCallState;

            /// <summary>
            /// Stores the six parts exactly as native code returned them; no part is checked or
            /// changed here.
            /// </summary>
            public NIrtd_agentState(uint callState, uint dnOutState, uint dnInState, uint nacdState, uint acdState, uint walkawayState)
            {
                m_ccCallState = callState;
                m_dnOutCallState = dnOutState;
                m_dnInCallState = dnInState;
                m_nacdCallState = nacdState;
                m_acdCallState = acdState;
                m_walkawayCallState = walkawayState;
            }

            public uint ccCallState
            {
                get { return m_ccCallState; }
            }

            public uint dnOutCallState
            {
                get { return m_dnOutCallState; }
            }

            public uint dnInCallState
            {
                get { return m_dnInCallState; }
            }

            public uint nacdCallState
            {
                get { return m_nacdCallState; }
            }

            public uint acdCallState
            {
                get { return m_acdCallState; }
            }

            public uint walkawayCallState
            {
                get { return m_walkawayCallState; }
            }
        }

        /// <summary>
        /// Appends one string condition to the current query. Each call builds a new conjunction
        /// holding only this condition and then adds that conjunction to the query, so
        /// NIrtd_allocateQuery must have run first.
        /// </summary>
        public void NIrtd_addCondition(uint column, uint oper, String value)
        {
            // The previous conjunction is released before a new one is allocated into the same
            // static handle.
            if (NIrtd_tConjunction != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeConjunction(ref NIrtd_tConjunction);
            }

            // A failing allocation throws before any condition is added, leaving the query as it
            // was.
            uint rtxRes = rtd_c.NIrtd_allocateConjunction(ref NIrtd_tConjunction);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }

            rtd_c.NIrtd_stValue value_st;
            value_st.type = rtd_c.NIrtd_enumType.NIrtd_eString;
            value_st.number = 0;
            // The string is copied into unmanaged ANSI memory because the native value struct
            // takes a pointer rather than a managed string.
            value_st.stringValue = Marshal.StringToHGlobalAnsi(value);
            rtxRes = rtd_c.NIrtd_addCondition(ref NIrtd_tConjunction, column, oper, ref value_st);
            // The temporary buffer is freed right after the native call, whatever it returned, so
            // no error path holds it.
            Marshal.FreeHGlobal(value_st.stringValue);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }

            // Only after the condition is in place is the conjunction attached to the query.
            rtxRes = rtd_c.NIrtd_addConjunction(ref NIrtd_tQuery, ref NIrtd_tConjunction);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Numeric form of NIrtd_addCondition; the value travels in the number field and no
        /// unmanaged buffer is needed.
        /// </summary>
        public void NIrtd_addCondition(uint column, uint oper, uint value)
        {
            if (NIrtd_tConjunction != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeConjunction(ref NIrtd_tConjunction);
            }

            uint rtxRes = rtd_c.NIrtd_allocateConjunction(ref NIrtd_tConjunction);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }

            // The string pointer is left zero because a number value carries all its data in the
            // number field.
            rtd_c.NIrtd_stValue value_st;
            value_st.type = rtd_c.NIrtd_enumType.NIrtd_eNumber;
            value_st.number = value;
            value_st.stringValue = new IntPtr();
            rtxRes = rtd_c.NIrtd_addCondition(ref NIrtd_tConjunction, column, oper, ref value_st);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }

            rtxRes = rtd_c.NIrtd_addConjunction(ref NIrtd_tQuery, ref NIrtd_tConjunction);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Buffer form of NIrtd_addCondition; the bytes are copied into unmanaged memory and their
        /// count travels in the number field.
        /// </summary>
        public void NIrtd_addCondition(uint column, uint oper, byte[] value)
        {
            if (NIrtd_tConjunction != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeConjunction(ref NIrtd_tConjunction);
            }

            uint rtxRes = rtd_c.NIrtd_allocateConjunction(ref NIrtd_tConjunction);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }

            rtd_c.NIrtd_stValue value_st;
            value_st.type = rtd_c.NIrtd_enumType.NIrtd_eBuffer;
            // The length is carried separately because a buffer may hold zero bytes; a 3-byte
            // array gives number 3 and a 3-byte unmanaged block.
            value_st.number = (uint)value.Length;
            value_st.stringValue = Marshal.AllocHGlobal(value.Length);
            Marshal.Copy(value, 0, value_st.stringValue, value.Length);
            rtxRes = rtd_c.NIrtd_addCondition(ref NIrtd_tConjunction, column, oper, ref value_st);
            Marshal.FreeHGlobal(value_st.stringValue);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }

            rtxRes = rtd_c.NIrtd_addConjunction(ref NIrtd_tQuery, ref NIrtd_tConjunction);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Replaces any existing query with a new empty one for the given table id; conditions and
        /// selected columns added earlier are released along with the old query.
        /// </summary>
        public void NIrtd_allocateQuery(uint table)
        {
            // Freeing an existing query and zeroing the handle gives the native allocator an empty
            // handle to fill; the error mapping includes code 60012 for a query parameter that is
            // not NULL on initialization.
            if (NIrtd_tQuery != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeQuery(ref NIrtd_tQuery);
                NIrtd_tQuery = IntPtr.Zero;
            }

            // A failing allocation throws after the old query has already been freed.
            uint rtxRes = rtd_c.NIrtd_allocateQuery(ref NIrtd_tQuery, table);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Looks up a name for a numeric id in the given column through the session's name cache,
        /// using the native failed-name lookup. The id is passed as a number value; the two name
        /// strings are copied into managed memory before the native name is freed.
        /// </summary>
        public NIrtd_clName NIrtd_getFailedName(uint column, uint id)
        {
            rtd_c.NIrtd_stName name;
            name.first_name = new IntPtr();
            name.last_name = new IntPtr();
            // The name struct must be allocated natively before the lookup can fill it; a failure
            // here throws with nothing else to free.
            uint rtxRes = rtd_c.NIrtd_allocateName(ref name);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stValue id_st;
            id_st.type = rtd_c.NIrtd_enumType.NIrtd_eNumber;
            id_st.number = id;
            id_st.stringValue = Marshal.StringToHGlobalAnsi("");
            // Uses the session handle, so NIrtd_login must have succeeded first.
            rtxRes = rtd_c.NIrtd_getFailedName(ref NIrtd_tAPIauth, column, ref id_st, ref name);
            Marshal.FreeHGlobal(id_st.stringValue);


            // On failure the allocated name is released before the exception leaves the method.
            if (rtxRes != NIrtd_eOK)
            {
                rtd_c.NIrtd_freeName(ref name);
                throw getNIrtdException(rtxRes);
            }

            // Both strings are copied before NIrtd_freeName, since the pointers refer to memory
            // that call releases.
            String f_name = Marshal.PtrToStringAnsi(name.first_name);
            String l_name = Marshal.PtrToStringAnsi(name.last_name);
            rtd_c.NIrtd_freeName(ref name);

            return new NIrtd_clName(f_name, l_name);
        }

        /// <summary>
        /// Same failed-name lookup as the numeric overload, with the id passed as an ANSI string in
        /// a temporary unmanaged buffer.
        /// </summary>
        public NIrtd_clName NIrtd_getFailedName(uint column, String id)
        {
            rtd_c.NIrtd_stName name;
            name.first_name = new IntPtr();
            name.last_name = new IntPtr();
            uint rtxRes = rtd_c.NIrtd_allocateName(ref name);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stValue id_st;
            id_st.type = rtd_c.NIrtd_enumType.NIrtd_eString;
            id_st.number = 0;
            id_st.stringValue = Marshal.StringToHGlobalAnsi(id);
            rtxRes = rtd_c.NIrtd_getFailedName(ref NIrtd_tAPIauth, column, ref id_st, ref name);
            Marshal.FreeHGlobal(id_st.stringValue);


            if (rtxRes != NIrtd_eOK)
            {
                rtd_c.NIrtd_freeName(ref name);
                throw getNIrtdException(rtxRes);
            }

            String f_name = Marshal.PtrToStringAnsi(name.first_name);
            String l_name = Marshal.PtrToStringAnsi(name.last_name);
            rtd_c.NIrtd_freeName(ref name);

            return new NIrtd_clName(f_name, l_name);
        }

        /// <summary>
        /// Same failed-name lookup with a binary id; the array length goes in the number field and
        /// its bytes in a temporary unmanaged block.
        /// </summary>
        public NIrtd_clName NIrtd_getFailedName(uint column, byte[] id)
        {
            rtd_c.NIrtd_stName name;
            name.first_name = new IntPtr();
            name.last_name = new IntPtr();
            uint rtxRes = rtd_c.NIrtd_allocateName(ref name);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stValue id_st;
            id_st.type = rtd_c.NIrtd_enumType.NIrtd_eBuffer;
            id_st.number = (uint)id.Length;
            id_st.stringValue = Marshal.AllocHGlobal(id.Length);
            Marshal.Copy(id, 0, id_st.stringValue, id.Length);
            rtxRes = rtd_c.NIrtd_getFailedName(ref NIrtd_tAPIauth, column, ref id_st, ref name);
            Marshal.FreeHGlobal(id_st.stringValue);


            if (rtxRes != NIrtd_eOK)
            {
                rtd_c.NIrtd_freeName(ref name);
                throw getNIrtdException(rtxRes);
            }

            String f_name = Marshal.PtrToStringAnsi(name.first_name);
            String l_name = Marshal.PtrToStringAnsi(name.last_name);
            rtd_c.NIrtd_freeName(ref name);

            return new NIrtd_clName(f_name, l_name);
        }

        /// <summary>
        /// Returns whatever code the native first-low-error call reports; no check against
        /// NIrtd_eOK is made and no exception is thrown.
        /// </summary>
        public uint NIrtd_getFistLowError()
        {
            return rtd_c.NIrtd_getFirstLowError();
        }

        /// <summary>
        /// Looks up a name for a numeric id in the given column, following the same allocate, look
        /// up, copy and free sequence as NIrtd_getFailedName but calling the native NIrtd_getName.
        /// </summary>
        public NIrtd_clName NIrtd_getName(uint column, uint id)
        {
            rtd_c.NIrtd_stName name;
            name.first_name = IntPtr.Zero;
            name.last_name = IntPtr.Zero;
            uint rtxRes = rtd_c.NIrtd_allocateName(ref name);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stValue id_st;
            id_st.type = rtd_c.NIrtd_enumType.NIrtd_eNumber;
            id_st.number = id;
            id_st.stringValue = Marshal.StringToHGlobalAnsi("");
            rtxRes = rtd_c.NIrtd_getName(ref NIrtd_tAPIauth, column, ref id_st, ref name);
            Marshal.FreeHGlobal(id_st.stringValue);


            if (rtxRes != NIrtd_eOK)
            {
                rtd_c.NIrtd_freeName(ref name);
                throw getNIrtdException(rtxRes);
            }

            String f_name = Marshal.PtrToStringAnsi(name.first_name);
            String l_name = Marshal.PtrToStringAnsi(name.last_name);
            rtd_c.NIrtd_freeName(ref name);

            return new NIrtd_clName(f_name, l_name);
        }

        /// <summary>
        /// String-id form of NIrtd_getName; the id is copied to ANSI unmanaged memory and freed
        /// right after the native call returns.
        /// </summary>
        public NIrtd_clName NIrtd_getName(uint column, String id)
        {
            rtd_c.NIrtd_stName name;
            name.first_name = new IntPtr();
            name.last_name = new IntPtr();
            uint rtxRes = rtd_c.NIrtd_allocateName(ref name);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stValue id_st;
            id_st.type = rtd_c.NIrtd_enumType.NIrtd_eString;
            id_st.number = 0;
            id_st.stringValue = Marshal.StringToHGlobalAnsi(id);
            rtxRes = rtd_c.NIrtd_getName(ref NIrtd_tAPIauth, column, ref id_st, ref name);
            Marshal.FreeHGlobal(id_st.stringValue);


            if (rtxRes != NIrtd_eOK)
            {
                rtd_c.NIrtd_freeName(ref name);
                throw getNIrtdException(rtxRes);
            }

            String f_name = Marshal.PtrToStringAnsi(name.first_name);
            String l_name = Marshal.PtrToStringAnsi(name.last_name);
            rtd_c.NIrtd_freeName(ref name);

            return new NIrtd_clName(f_name, l_name);
        }

        /// <summary>
        /// Binary-id form of NIrtd_getName; the id's length travels in the number field and its
        /// bytes in an unmanaged block freed after the call.
        /// </summary>
        public NIrtd_clName NIrtd_getName(uint column, byte[] id)
        {
            rtd_c.NIrtd_stName name;
            name.first_name = new IntPtr();
            name.last_name = new IntPtr();
            uint rtxRes = rtd_c.NIrtd_allocateName(ref name);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stValue id_st;
            id_st.type = rtd_c.NIrtd_enumType.NIrtd_eBuffer;
            id_st.number = (uint)id.Length;
            id_st.stringValue = Marshal.AllocHGlobal(id.Length);
            Marshal.Copy(id, 0, id_st.stringValue, id.Length);
            rtxRes = rtd_c.NIrtd_getName(ref NIrtd_tAPIauth, column, ref id_st, ref name);
            Marshal.FreeHGlobal(id_st.stringValue);


            if (rtxRes != NIrtd_eOK)
            {
                rtd_c.NIrtd_freeName(ref name);
                throw getNIrtdException(rtxRes);
            }

            String f_name = Marshal.PtrToStringAnsi(name.first_name);
            String l_name = Marshal.PtrToStringAnsi(name.last_name);
            rtd_c.NIrtd_freeName(ref name);

            return new NIrtd_clName(f_name, l_name);
        }

        /// <summary>
        /// Splits one packed agent-state value into its six call-state parts by native code and
        /// returns them as an NIrtd_agentState.
        /// </summary>
        public NIrtd_agentState NIrtd_interpAgentState(uint agentState)
        {
            uint callState = 0;
            uint dnOutState = 0;
            uint dnInState = 0;
            uint nacdState = 0;
            uint acdState = 0;
            uint walkawayState = 0;
            // The result of this native call is not read, so no exception can come from here; the
            // parts keep whatever native code writes into the out arguments.
            rtd_c.NIrtd_interpAgentState(agentState, out callState, out dnOutState, out dnInState, out nacdState, out acdState, out walkawayState);
            return new NIrtd_agentState(callState, dnOutState, dnInState, nacdState, acdState, walkawayState);
        }

        /// <summary>
        /// Asks the session to load the name cache for one data column; per the error mapping, code
        /// 60050 reports a column not loaded into the name cache.
        /// </summary>
        public void NIrtd_getNameCacheforDataColumn(uint column)
        {
            uint rtxRes = rtd_c.NIrtd_getNameCacheforDataColumn(ref NIrtd_tAPIauth, column);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Opens the session and stores its handle in the shared static field; every later call
        /// that takes NIrtd_tAPIauth depends on this succeeding.
        /// </summary>
        public void NIrtd_login(String servName, String usrId, String passwrd)
        {
            uint rtxRes = rtd_c.NIrtd_login(ref NIrtd_tAPIauth, servName, usrId, passwrd);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Releases the query, the conjunction and the last table group before ending the session,
        /// so no native result is held past logout.
        /// </summary>
        public void NIrtd_logout()
        {
            // The query and conjunction handles are passed by reference to the free calls; this
            // method does not set them to zero itself.
            if (NIrtd_tQuery != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeQuery(ref NIrtd_tQuery);
            }
            if (NIrtd_tConjunction != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeConjunction(ref NIrtd_tConjunction);
            }
            if (NIrtd_tTableGroup != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeTableGroup(NIrtd_tTableGroup);
                NIrtd_tTableGroup = IntPtr.Zero;
            }
            // Logout is attempted even when some of the handles above were never allocated.
            uint rtxRes = rtd_c.NIrtd_logout(ref NIrtd_tAPIauth);
            // The handle is cleared before the result is checked, so a failed logout still leaves
            // no session handle in this class.
            NIrtd_tAPIauth = IntPtr.Zero;
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Asks native code to reload the session's name caches; requires a logged-in session.
        /// </summary>
        public void NIrtd_refreshNameCache()
        {
            uint rtxRes = rtd_c.NIrtd_refreshNameCache(ref NIrtd_tAPIauth);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Drops the cached names for one column; the error mapping includes code 60040 for a
        /// failure to remove a name cache.
        /// </summary>
        public void NIrtd_removeNameCacheforDataColumn(uint column)
        {
            uint rtxRes = rtd_c.NIrtd_removeNameCacheforDataColumn(ref NIrtd_tAPIauth, column);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Adds a column to the current query, so NIrtd_allocateQuery must have run first.
        /// </summary>
        public void NIrtd_selectColumn(uint column)
        {
            uint rtxRes = rtd_c.NIrtd_selectColumn(ref NIrtd_tQuery, column);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Sets the timeout and wake-up granularity used for stream recovery; the message for code
        /// 60045 states this may only be called before real-time data propagation starts.
        /// </summary>
        public void NIrtd_setRecovery(uint pullTimeout, uint wakeUpGranularity)
        {
            uint rtxRes = rtd_c.NIrtd_setRecovery(pullTimeout, wakeUpGranularity);
            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Runs the current query once and wraps the three native result tables. The table pointers
        /// stay in native memory until the next request or logout frees them.
        /// </summary>
        public NIrtd_TableGroup NIrtd_singleDataRequest()
        {
            // The previous group is freed first, so any NIrtd_Table obtained from the last request
            // must already have been read.
            if (NIrtd_tTableGroup != IntPtr.Zero)
            {
                rtd_c.NIrtd_freeTableGroup(NIrtd_tTableGroup);
                NIrtd_tTableGroup = IntPtr.Zero;
            }
            // The result goes into a local and reaches the static field only after the native call
            // succeeds.
            IntPtr tableGroup = IntPtr.Zero;
            uint rtxRes = rtd_c.NIrtd_singleDataRequest(ref tableGroup, ref NIrtd_tAPIauth, ref NIrtd_tQuery);

            if (rtxRes != NIrtd_eOK)
            {
                throw getNIrtdException(rtxRes);
            }
            // Stored so the next request or logout can free it.
            NIrtd_tTableGroup = tableGroup;
            // Copies the native group header into a managed struct; the table pointers inside it
            // still refer to native memory.
            Object tmp = Marshal.PtrToStructure(tableGroup, typeof(rtd_c.NIrtd_stTableGroup));
            if (tmp == null)
            {
                throw getNIrtdException(rtxRes);
            }
            rtd_c.NIrtd_stTableGroup NIrtd_tableGroup = (rtd_c.NIrtd_stTableGroup)tmp;

            // Each native table becomes an NIrtd_Table holding its counts and pointer, without
            // copying the table data.
            NIrtd_Table deletedTable = new NIrtd_Table(NIrtd_tableGroup.deletedValues.numberofrows,
                NIrtd_tableGroup.deletedValues.numberofcols, NIrtd_tableGroup.deletedValues.table);
            NIrtd_Table newTable = new NIrtd_Table(NIrtd_tableGroup.newValues.numberofrows,
                NIrtd_tableGroup.newValues.numberofcols, NIrtd_tableGroup.newValues.table);
            // The native deltaValues table is what callers see as UpdateTable.
            NIrtd_Table updateTable = new NIrtd_Table(NIrtd_tableGroup.deltaValues.numberofrows,
                NIrtd_tableGroup.deltaValues.numberofcols, NIrtd_tableGroup.deltaValues.table);

            return new NIrtd_TableGroup(deletedTable, newTable, updateTable);
        }

        /// <summary>
        /// Starts a stream of updates at the given refresh rate using the current session and
        /// query, with results delivered through the native callback.
        /// </summary>
        public void NIrtd_startDataStream(uint refRate, rtdCallback callb, Object yourObj)
        {
            // The listener and user object are stored before the native call, so they are already
            // set if it fails.
            applicationListener = callb;
            yourObject = yourObj;
            IntPtr user = new IntPtr();
            // The delegate is kept in the instance field cb rather than only in a local.
            cb = rtd_c.MyCallback;
            // Reset before the call so requestId holds only what native code writes for this
            // stream.
            requestId = 0;
            // Passes requestId by reference so native code can record the registration id that
            // NIrtd_stopDataStream later needs.
            uint rtxRes = rtd_c.NIrtd_startDataStream(ref NIrtd_tAPIauth, ref NIrtd_tQuery, refRate, cb, ref user, ref requestId);
            if (rtxRes != NIrtd_eOK)
            {
                throw Nirtd.getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Stops the stream whose id was recorded by the last NIrtd_startDataStream call on the
        /// shared session.
        /// </summary>
        public void NIrtd_stopDataStream()
        {
            // With only one static requestId, an earlier stream's id is no longer available once a
            // later one has started.
            uint rtxRes = rtd_c.NIrtd_stopDataStream(ref NIrtd_tAPIauth, requestId);
            if (rtxRes != NIrtd_eOK)
            {
                throw Nirtd.getNIrtdException(rtxRes);
            }
        }

        /// <summary>
        /// Turns a native result code into an NIrtdException whose message names the failure and
        /// repeats the code. Codes 60001 through 60062 each have a fixed message; callers only pass
        /// codes that are not NIrtd_eOK.
        /// </summary>
        private static NIrtdException getNIrtdException(uint result)
        {
            // Each case returns immediately, so the switch has no fall-through and the code stored
            // in the exception always equals the case value.
            switch (result)
            {
                case 60001:
                    return new NIrtdException("Invalid server id passed (60001)", 60001);
                case 60002:
                    return new NIrtdException("Allocation and init of row failed (60002)", 60002);
                case 60003:
                    return new NIrtdException("Invalid table id (query) passed (60003)", 60003);
                case 60004:
                    return new NIrtdException("Invalid column selection (query) passed (60004)", 60004);
                case 60005:
                    return new NIrtdException("The query asked for a statistic that is not currently being collected by the server (60005)", 60005);
                case 60006:
                    return new NIrtdException("Invalid user id passed (60006)", 60006);
                case 60007:
                    return new NIrtdException("Invalid password passed (60007)", 60007);
                case 60008:
                    return new NIrtdException("Too many users logged in to the server (60008)", 60008);
                case 60009:
                    return new NIrtdException("General login failure (60009)", 60009);
                case 60010:
                    return new NIrtdException("General logout failure (60010)", 60010);
                case 60011:
                    return new NIrtdException("Invalid update rate passed (60011)", 60011);
                case 60012:
                    return new NIrtdException("Query parm found not to be NULL on initialization (60012)", 60012);
                case 60013:
                    return new NIrtdException("Query found to be NULL. Should be initialized in call to NIrtd_allocateQuery (60013)", 60013);
                case 60014:
                    return new NIrtdException("Failed to initialize Query (60014)", 60014);
                case 60015:
                    return new NIrtdException("Failed to initialize Conjunction (60015)", 60015);
                case 60016:
                    return new NIrtdException("Conjunction found to be NULL. Should be initialized in call to NIrtd_allocateConjunction (60016)", 60016);
                case 60017:
                    return new NIrtdException("Failed to initialize authorization structure (60017)", 60017);
                case 60018:
                    return new NIrtdException("Failed to initialize the server structure (60018)", 60018);
                case 60019:
                    return new NIrtdException("Failed to validate pre-authorization. Ensure NIrtd_Login has been called (60019)", 60019);
                case 60020:
                    return new NIrtdException("Failed to allocate registration (60020)", 60020);
                case 60021:
                    return new NIrtdException("The row indicated does not exist (60021)", 60021);
                case 60022:
                    return new NIrtdException("The column indicated does not exist (60022)", 60022);
                case 60023:
                    return new NIrtdException("The data returned from the remote server was invalid (60023)", 60023);
                case 60024:
                    return new NIrtdException("Attempt to logout before deregistration failed (60024)", 60024);
                case 60025:
                    return new NIrtdException("Attempt to free an un-allocated group table (60025)", 60025);
                case 60026:
                    return new NIrtdException("Failed to initialize a listener for data propagation (60026)", 60026);
                case 60027:
                    return new NIrtdException("Failed to allocate and initialize the group table being returned (60027)", 60027);
                case 60028:
                    return new NIrtdException("Passed value is not a key or is not a key for this table (60028)", 60028);
                case 60029:
                    return new NIrtdException("Keys in this conjunction are from different tables (60029)", 60029);
                case 60030:
                    return new NIrtdException("The requested name was not found. Translation of Securiy server errors (60030)", 60030);
                case 60031:
                    return new NIrtdException("PC user login notification (60031)", 60031);
                case 60032:
                    return new NIrtdException("PC user login error (60032)", 60032);
                case 60033:
                    return new NIrtdException("No PC user login yet (60033)", 60033);
                case 60034:
                    return new NIrtdException("PC user login already (60034)", 60034);
                case 60035:
                    return new NIrtdException("Need to initialize the name/column cache (60035)", 60035);
                case 60036:
                    return new NIrtdException("Failed to allocate name (60036)", 60036);
                case 60037:
                    return new NIrtdException("Failed to get skillset name cache (60037)", 60037);
                case 60038:
                    return new NIrtdException("Failed to get application name cache (60038)", 60038);
                case 60039:
                    return new NIrtdException("Failed to get agent name cache (60039)", 60039);
                case 60040:
                    return new NIrtdException("Failed to remove a name a cache (60040)", 60040);
                case 60041:
                    return new NIrtdException("Value content mismatch as compared to the indicated column (60041)", 60041);
                case 60042:
                    return new NIrtdException("Failed to login to the server due to the real time access feature not having been purchase (60042)", 60042);
                case 60043:
                    return new NIrtdException("Failed to login due to a failure to read the system record at the remote site (60043)", 60043);
                case 60044:
                    return new NIrtdException("Invalid registration identifier passed (60044)", 60044);
                case 60045:
                    return new NIrtdException("The setRecovery routine can only be called prior to calls for real-time data propagation (60045)", 60045);
                case 60046:
                    return new NIrtdException("A de-registration / re-registration attempt is being made (60046)", 60046);
                case 60047:
                    return new NIrtdException("The above attempt was successful (60047)", 60047);
                case 60048:
                    return new NIrtdException("The above attempt was not successful and a retry has been scheduled (60048)", 60048);
                case 60049:
                    return new NIrtdException("The passed value is invalid (60049)", 60049);
                case 60050:
                    return new NIrtdException("Column not loaded into name cache (60050)", 60050);
                case 60051:
                    return new NIrtdException("A passed parameter exceeds the defined limit (60051)", 60051);
                case 60052:
                    return new NIrtdException("A required memory allocation failed (60052)", 60052);
                case 60053:
                    return new NIrtdException("A null call back function was passed (60053)", 60053);
                case 60054:
                    return new NIrtdException("Failed to initialize a worker for registration recovery (60054)", 60054);
                case 60055:
                    return new NIrtdException("A communications failure occured (60055)", 60055);
                case 60056:
                    return new NIrtdException("Failure in DP communication with RDC or a failure of the defined query when being processed by RDC. See server logs (60056)", 60056);
                case 60057:
                    return new NIrtdException("Failed to get IVR name cache (60057)", 60057);
                case 60058:
                    return new NIrtdException("Failed to get Route name cache (60058)", 60058);
                case 60059:
                    return new NIrtdException("Failed in DP (60059)", 60059);
                case 60060:
                    return new NIrtdException("Login requires EULA (60060)", 60060);
                case 60061:
                    return new NIrtdException("Could not locate CC server version during login (60061)", 60061);
                case 60062:
                    return new NIrtdException("Login failed, incorrect CC server version (60062)", 60062);
            }

            // Any code outside the mapped range, such as 70000, still produces an exception,
            // carrying the original number with a generic message.
            return new NIrtdException("Unknown exception", result);
        }
    }
}
