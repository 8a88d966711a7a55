/*
 * Exposes a native real-time data library to C# through P/Invoke declarations and structs whose
 * sequential layout mirrors the native ones. Callers hold opaque IntPtr handles for the
 * authorization, queries, conjunctions and rows. Calls such as login and the allocate functions
 * write these handles back through ref parameters, and later calls take them in. Streamed results
 * come back through MyCallback, which reads the native table group into managed NIrtd_Table
 * objects and hands them to Nirtd.applicationListener with Nirtd.yourObject. It then frees the
 * native group. Functions return UInt32 codes compared against NIrtd_eOK, which is 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Nirtdx
{
    /// <summary>
    /// Every member shown is static, so the class serves as a holder for the extern declarations
    /// and the callback rather than as something to instantiate.
    /// </summary>
    public class rtd_c
    {
        /// <summary>
        /// NIrtd_OverallErrors
        /// </summary>
        private const uint NIrtd_eOK = 0;

        /// <summary>
        /// The members take the implicit values 0, 1 and 2 and marshal as a 4-byte int, so the
        /// native side must use the same numbering; inserting a member before NIrtd_eBuffer would
        /// shift its value from 2 to 3.
        /// </summary>
        public enum NIrtd_enumType
        {
            NIrtd_eNumber,
            NIrtd_eString,
            NIrtd_eBuffer
        };

        /// NIrtd_stName structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NIrtd_stName
        {
            /// <summary>
            /// Both fields are raw pointers rather than managed strings, so reading their text
            /// needs an explicit Marshal call such as Marshal.PtrToStringAnsi.
            /// </summary>
            public IntPtr first_name;
            public IntPtr last_name;
        };
        /// NIrtd_stValue structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NIrtd_stValue
        {
            /// <summary>
            /// Field order and sizes (4-byte enum, 4-byte uint, pointer-sized IntPtr) must match
            /// the native struct exactly, since the structure is passed by reference and read field
            /// by field at fixed offsets.
            /// </summary>
            public NIrtd_enumType type;
            public uint number;
            public IntPtr stringValue;
        };
        /// NIrtd_stTable structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NIrtd_stTable
        {
            /// <summary>
            /// MyCallback passes the table pointer unchanged into NIrtd_Table together with the row
            /// and column counts.
            /// </summary>
            public uint numberofrows;
            public uint numberofcols;
            public IntPtr table;
        };
        /// NIrtd_stTableGroup structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NIrtd_stTableGroup
        {
            /// <summary>
            /// The three tables are embedded by value in this order, so PtrToStructure reads them
            /// at fixed offsets. In a 64-bit process each table is 16 bytes (4 + 4 + an 8-byte
            /// pointer), placing newValues at offset 16 and deltaValues at 32; in a 32-bit process
            /// each is 12 bytes.
            /// </summary>
            public NIrtd_stTable deletedValues;
            public NIrtd_stTable newValues;
            public NIrtd_stTable deltaValues;
        };

        /// <summary>
        /// The conjunction handle and the condition value go by reference, so the native side
        /// receives pointers to the caller's variables rather than copies.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_addCondition(ref System.IntPtr conjunction, UInt32 column, UInt32 oper, ref NIrtd_stValue value);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_addConjunction(ref IntPtr query, ref System.IntPtr conjunction);
        /// <summary>
        /// Passing the handle by ref lets the native side store the newly allocated conjunction in
        /// the caller's variable.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_allocateConjunction(ref System.IntPtr conjunction);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_allocateName(ref NIrtd_stName name);
        /// <summary>
        /// The query handle is written back through the ref parameter; table is passed by value.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_allocateQuery(ref System.IntPtr query, UInt32 table);
        /// <summary>
        /// The row handle is written back through the first parameter, built from the table passed
        /// by reference and the row index.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_allocateRow(ref System.IntPtr row, ref NIrtd_stTable table, UInt32 index);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_allocateValue(ref NIrtd_stValue value);
        /// Return Type: unsigned int->uint32_t
        ///destName: NIrtd_stName*
        ///srcName: NIrtd_stName*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_cpName(ref NIrtd_stName destName, ref NIrtd_stName srcName);
        /// Return Type: unsigned int->uint32_t
        ///destValue: NIrtd_stValue*
        ///srcValue: NIrtd_stValue*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_cpValue(ref NIrtd_stValue destValue, ref NIrtd_stValue srcValue);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_freeConjunction(ref System.IntPtr conjunction);
        /// Return Type: unsigned int->uint32_t
        ///name: NIrtd_stName*
        [DllImport("nirtd.dll", CallingConvention=CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_freeName(ref NIrtd_stName name);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_freeQuery(ref System.IntPtr query);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_freeRow(ref System.IntPtr row);
        /// <summary>
        /// Unlike the other free functions, this one takes the pointer by value; MyCallback passes
        /// it the same tableGroupPtr it received.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_freeTableGroup(System.IntPtr tableGroup);
        /// Return Type: void
        ///value: NIrtd_stValue*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void NIrtd_freeValue(ref NIrtd_stValue value);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getCol(ref NIrtd_stValue value, ref System.IntPtr row, UInt32 index);
        /// <summary>
        /// This import returns a short rather than a UInt32 code, and cntType is passed by
        /// reference.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern short NIrtd_getCnt(ref UInt32 cntType);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getFailedName(ref System.IntPtr authorization, UInt32 column, ref NIrtd_stValue value, ref NIrtd_stName name);
        /// Return Type: unsigned int->uint32_t
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getFirstLowError();
        /// Return Type: unsigned int->uint32_t
        ///authorization: void**
        ///column: unsigned int->uint32_t
        ///value: NIrtd_stValue*
        ///name: NIrtd_stName*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getName(ref IntPtr authorization, UInt32 column, ref NIrtd_stValue value, ref NIrtd_stName name);
        /// Return Type: unsigned int->uint32_t
        ///authorization: void*
        ///column: unsigned int->uint32_t
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getNameCacheforDataColumn(ref System.IntPtr authorization, UInt32 column);
        /// Return Type: unsigned int->uint32_t
        ///authorization: void**
        ///name: NIrtd_stName*
        ///column: unsigned int->uint32_t
        ///value: NIrtd_stValue*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getValue(ref System.IntPtr authorization, ref NIrtd_stName name, UInt32 column, ref NIrtd_stValue value);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_getSessionId(ref IntPtr authorization, ref UInt32 sessionId);
        /// Return Type: void
        ///returnedAgentState: unsigned int->uint32_t
        ///ngccCallState: unsigned int*
        ///dnOutCallState: unsigned int*
        ///dnInCallState: unsigned int*
        ///nacdCallState: unsigned int*
        ///acdCallState: unsigned int*
        ///walkawayState: unsigned int*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void NIrtd_interpAgentState(UInt32 returnedAgentState, out UInt32 ngccCallState, out UInt32 dnOutCallState, out UInt32 dnInCallState, out UInt32 nacdCallState, out UInt32 acdCallState, out UInt32 walkawayState);
        /// <summary>
        /// The three strings are marshalled as null-terminated ANSI char pointers. The
        /// authorization handle comes back through the ref parameter, and most of the functions
        /// declared here then take it.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern uint NIrtd_login(ref IntPtr authorization, [In, MarshalAs(UnmanagedType.LPStr)] string servname,
        [In, MarshalAs(UnmanagedType.LPStr)] string userID, [In, MarshalAs(UnmanagedType.LPStr)] string passWord);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_logout(ref IntPtr authorization);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_refreshNameCache(ref IntPtr authorization);
        /// Return Type: unsigned int->uint32_t
        ///authorization: void**
        ///column: unsigned int->uint32_t
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_removeNameCacheforDataColumn(ref IntPtr authorization, UInt32 column);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_selectColumn(ref IntPtr query, UInt32 column);
        /// <summary>
        /// This call takes no authorization or query handle, only the two numeric settings.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_setRecovery(UInt32 pullPlugTimeout, UInt32 wakeupGranularity);
        /// Return Type: unsigned int->uint32_t
        ///tableGroup: NIrtd_stTableGroup**
        ///authorization: void*
        ///query: void*
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_singleDataRequest(ref IntPtr tableGroup, ref IntPtr authorization, ref IntPtr query);

        /// <summary>
        /// Whatever delegate instance is passed to NIrtd_startDataStream has to stay reachable from
        /// managed code until the stream is stopped. The marshalled function pointer alone does not
        /// keep the delegate alive against garbage collection.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate UInt32 nirtdCallback(UInt32 returnCode, UInt32 requestId, IntPtr tableGroupPtr, IntPtr yourObj);
        /// <summary>
        /// requestId is written back through the ref parameter. NIrtd_stopDataStream later takes
        /// that same value by value to end the stream.
        /// </summary>
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_startDataStream(ref IntPtr authorization, ref IntPtr query, UInt32 updateRate,
        [MarshalAs(UnmanagedType.FunctionPtr)] nirtdCallback callbackPointer, ref IntPtr yourPointer, ref UInt32 requestId);
        [DllImport("nirtd.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 NIrtd_stopDataStream(ref IntPtr authorization, UInt32 requestId);

        /// <summary>
        /// Matches the nirtdCallback signature. It turns one native result into an NIrtd_TableGroup
        /// for the listener and releases the native group on the success path.
        /// </summary>
        public static UInt32 MyCallback(UInt32 returnCode, UInt32 requestId, IntPtr tableGroupPtr, IntPtr yourObj)
        {
            // Any code other than NIrtd_eOK takes the error path, and the listener is told only
            // the code.
            if (returnCode != NIrtd_eOK)
            {
                if (Nirtd.applicationListener != null)
                {
                    // The table group argument is null here, so a listener must check it before
                    // use. This path returns without calling NIrtd_freeTableGroup.
                    Nirtd.applicationListener.process(returnCode, null, Nirtd.yourObject);
                }
                return 0;
            }

            // PtrToStructure copies the three embedded table headers (counts and pointers) into a
            // managed struct; the table data behind each pointer stays in native memory.
            object tmp = Marshal.PtrToStructure(tableGroupPtr, typeof(NIrtd_stTableGroup));

            if (tmp == null)
            {
                System.Console.WriteLine("MyCallback(): tableGroup is NULL");
                return 0;
            }
            NIrtd_stTableGroup tableGroup = (NIrtd_stTableGroup)tmp;

            // Each wrapper receives the row count, column count and raw table pointer of one of
            // the three tables.
            Nirtd.NIrtd_Table deletedValues = new Nirtd.NIrtd_Table(tableGroup.deletedValues.numberofrows, tableGroup.deletedValues.numberofcols,
            tableGroup.deletedValues.table);
            Nirtd.NIrtd_Table newValues = new Nirtd.NIrtd_Table(tableGroup.newValues.numberofrows, tableGroup.newValues.numberofcols, tableGroup.newValues.table);
            Nirtd.NIrtd_Table deltaValues = new Nirtd.NIrtd_Table(tableGroup.deltaValues.numberofrows, tableGroup.deltaValues.numberofcols, tableGroup.deltaValues.table);

            Nirtd.NIrtd_TableGroup myTableGroup = new Nirtd.NIrtd_TableGroup(deletedValues, newValues, deltaValues);

            // Without a listener the group is still built and then freed, so the data is dropped.
            if (Nirtd.applicationListener != null)
            {
                Nirtd.applicationListener.process(returnCode, myTableGroup, Nirtd.yourObject);
            }

            // The native group is released only after process returns. The listener therefore runs
            // while the memory behind the table pointers is still allocated.
            UInt32 tableGroupRc = NIrtd_freeTableGroup(tableGroupPtr);

            // A failed free is only written to the console and does not change the value returned.
            if (tableGroupRc != NIrtd_eOK)
            {
                System.Console.WriteLine("Error on free table group rc:" + tableGroupRc);
            }
            // Every path through the method returns 0, whatever the incoming code or the result of
            // the free.
            return 0;
        }
    };
}
