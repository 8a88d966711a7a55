/*
 * Runs a real-time statistics session through the Nirtdx client library and passes its rows to a
 * form as queued transactions. startRtd is the automatic path: it pings the configured server, on
 * later runs clears any earlier session, reads rtdConfig.xml, then sets recovery, logs in, loads
 * name caches, allocates a query, selects the columns for the chosen statistic kind and starts the
 * data stream with an Rtdcallback, which shutdown later undoes. singleStepApi makes the same
 * library calls one per invocation, records which succeeded and names the next step for the
 * caller. Stream callbacks go to TableWorks, which decodes rows, looks up names, enqueues
 * StatTransaction objects on the queue shared with the form and keeps ids in the static table ht.
 * init must run before startRtd, singleStepApi, shutdown or any callback, because all of them
 * write to the static display.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;       // need to add this to reference the Queue
using Nirtdx;                           // need to add this to reference the NiRTD Client Access API


namespace RtdView
{
    // convinience class that provedes access of the variables in the form
    public class ProgramRtd
        {

        // column identifiers used with the NI RTD API
        private const uint APP_NAME = NIrtdConst.NIrtd_APPL_APPL_ID;
        /// <summary>
        /// Each of these ids is the key column of one statistic kind. Every column array below
        /// starts with one of them, so column 0 of each streamed row carries the id that ht and the
        /// name lookups key on. Only APP_NAME, DN_NAME and SKILLSET_NAME are also given to the name
        /// cache calls.
        /// </summary>
        private const uint SKILLSET_NAME = NIrtdConst.NIrtd_SKLST_SKILLSET_ID;
        private const uint DN_NAME = NIrtdConst.NIrtd_AGENT_AGENT_ID;
        private const uint NODAL_ID = NIrtdConst.NIrtd_NODAL_DUMMY_KEY;
        private const uint IVR_NAME = NIrtdConst.NIrtd_IVR_QUEUE_ID;
        private const uint ROUTE_NO = NIrtdConst.NIrtd_ROUTE_ROUTE_NO;
        /// <summary>
        /// Routes use a fixed second column instead of one picked from a dialog. Both single-step
        /// selection and routeColumn rely on this value.
        /// </summary>
        private const uint ROUTE_ATB_TIME = NIrtdConst.NIrtd_ROUTE_ATB_TIME;

        // query identifiers used with the NI RTD API
        private const uint VARS_APPLICATION = NIrtdConst.NIrtd_INTRVL_APPL;
        /// <summary>
        /// Each statistic kind has two query ids. The VARS_ one is allocated when the configured
        /// range reads exactly "Interval", and the MOVING_WINDOW_ one of the same kind is allocated
        /// otherwise.
        /// </summary>
        private const uint VARS_SKILLSET = NIrtdConst.NIrtd_INTRVL_SKLST;
        private const uint VARS_AGENT = NIrtdConst.NIrtd_INTRVL_AGENT;
        private const uint VARS_NODAL = NIrtdConst.NIrtd_INTRVL_NODAL;
        private const uint VARS_IVR = NIrtdConst.NIrtd_INTRVL_IVR;
        private const uint VARS_ROUTE = NIrtdConst.NIrtd_INTRVL_ROUTE;
        /// <summary>
        /// Moving-window ids are the fallback in both modes. Any range text other than the exact
        /// string "Interval", including "interval" in lower case or an empty value, selects one of
        /// these.
        /// </summary>
        private const uint MOVING_WINDOW_APPLICATION = NIrtdConst.NIrtd_MWIND_APPL;
        private const uint MOVING_WINDOW_SKILLSET = NIrtdConst.NIrtd_MWIND_SKLST;
        private const uint MOVING_WINDOW_AGENT = NIrtdConst.NIrtd_MWIND_AGENT;
        private const uint MOVING_WINDOW_NODAL = NIrtdConst.NIrtd_MWIND_NODAL;
        private const uint MOVING_WINDOW_IVR = NIrtdConst.NIrtd_MWIND_IVR;
        private const uint MOVING_WINDOW_ROUTE = NIrtdConst.NIrtd_MWIND_ROUTE;

        /// <summary>
        /// One static library object carries the session for every ProgramRtd instance and for the
        /// nested TableWorks name lookups. Login, stream, name cache and logout calls in both modes
        /// therefore act on the same connection, which is why each mode refuses to start while
        /// rtdState shows the other one active.
        /// </summary>
        private static Nirtd rtda = new Nirtd();

        // the form that shows the information lines
        private static Display display;

        // the hash table that saves current stats
        private static Hashtable ht = null;

        // current state of the rtd
        private static RTD_STATE rtdState = RTD_STATE.down;

        // flag to see if callback is called
        private static bool callbackCalled = false;

        // flag to see if there is change in singleStepState
        private static bool singleStepUpdate = false;

        // the sort of statistic requested
        private static RTD_STAT rtdStat = RTD_STAT.skillset;

        // the queue of stats shared with the form
        private static Queue<object> statisticQueue = null;

        // record api so display can check successful api state
        private RTD_API singleStepState;
        /// <summary>
        /// Each flag records that its step finished inside singleStepApi. ResetSteps clears all of
        /// them together on any step failure and after the logout step. Unlike the static session
        /// fields above, these belong to the instance, so a second ProgramRtd would keep its own
        /// flags while sharing rtdState.
        /// </summary>
        private bool successSetRecovery = false; 
        private bool successLogin = false;
        private bool successNameCache = false; 
        private bool successAllocateQuery = false;
        private bool successSelectColumn = false;
        private bool successStartStream = false;
        private bool successRemoveNameCache = false;
        private bool successStopStream = false;
        private bool successLogout = false;

        /// <summary>
        /// Reports whether the given step has completed since the last reset. The logout flag is
        /// never set, so that step always reports false.
        /// </summary>
        public bool singleStepSuccess(RTD_API req)
        {
            switch (req)
            {
                case RTD_API.setRecovery:
                    return successSetRecovery;
                case RTD_API.login:
                    return successLogin;
                case RTD_API.nameCache:
                    return successNameCache;
                case RTD_API.allocateQuery:
                    return successAllocateQuery;
                case RTD_API.selectColumn:
                    return successSelectColumn;
                case RTD_API.startStream:
                    return successStartStream;
                case RTD_API.removeNameCache:
                    return successRemoveNameCache;
                case RTD_API.stopStream:
                    return successStopStream;
                case RTD_API.logout:
                    return successLogout;
                // Any value outside the nine named steps, such as a cast integer, lands here and
                // reports false.
                default:
                    return false;
            }
        }

        // query and clear callback status
        public bool getAndResetCallbackStatus()
        {
            // Read-and-clear. Rtdcallback.process sets the flag on every callback, so several
            // callbacks between two polls show up as a single true, and the next poll returns
            // false unless another callback has run.
            bool returnValue = callbackCalled;
            callbackCalled = false;
            return returnValue;
        }

        // status update in single step mode
        public bool getSingleStateUpdate()
        {
            // Same read-and-clear pattern as the callback flag. Each singleStepApi branch that
            // changes singleStepState also sets this flag, so a poller learns that the next-step
            // value has moved since its last poll.
            bool returnValue = singleStepUpdate;
            singleStepUpdate = false;
            return returnValue;
        }

        // return the state of the single step
        public RTD_API getSingleStepState()
        {
            // Before any step has run, this holds the enum default, setRecovery, which is the
            // first member. A caller can therefore pass this value straight back into
            // singleStepApi to walk the sequence.
            return singleStepState;
        }

        // return the state of the RTD
        public RTD_STATE getState()
        {
            // rtdState is static, so this reports the state set by either mode from any instance.
            return rtdState;
        }

        // return the sort of statistic for output
        public RTD_STAT getKindOfStat()
        {
            return rtdStat;
        }

        // set the state of the RTD
        public void setState(RTD_STATE st)
        {
            // The state is stored without any transition check. Both run guards test this value,
            // so setting anything other than down blocks startRtd, and anything other than down or
            // singleStep blocks singleStepApi.
            rtdState = st;
        }

        /// <summary>
        /// Both references go into static fields, so the last init call on any instance decides
        /// which form and queue every instance and callback uses.
        /// </summary>
        public void init(Display dp, Queue<object> sq)
        {
            display = dp;                       // save the Form display class
            statisticQueue = sq;                // share the queue of stats
        }
        // single step routine to assist debugging network setup
        public void singleStepApi(object step)
        {
            // check to see if the rtd has been started, if rtd was started then need shut downto avoid locking
            if ((rtdState != RTD_STATE.down) && (rtdState != RTD_STATE.singleStep))
            {
                // Single steps may run only from down or singleStep. For example, after startRtd
                // has reached started, a step call just writes this line and makes no library
                // call.
                display.displayInfoLine(2, "Another instance of RTD is running...");
                return;
            }

            // issue next step
            XmlReadWrite rwc = new XmlReadWrite("rtdConfig.xml");
            // The step arrives as object and is unboxed to RTD_API. Passing a boxed value of
            // another type, such as a string, makes this cast throw before any step runs.
            RTD_API rStep = (RTD_API)step;
            switch (rStep)
            {
                case RTD_API.setRecovery:
                    {
                        // Single-step mode reads its own ss-prefixed keys (ssPullTime,
                        // ssWakeupTime, ssUsr, ssPasswd, ssCache, ssQuery, ssRefresh). The
                        // automatic path reads different keys, so the two modes can be configured
                        // apart. Only the "ip" key is shared.
                        uint pullTime = Convert.ToUInt32(rwc.getItem("ssPullTime"));
                        uint wakeupTime = Convert.ToUInt32(rwc.getItem("ssWakeupTime"));
                        try
                        {
                            rtda.NIrtd_setRecovery(pullTime, wakeupTime);
                        }
                        catch (Exception exc)
                        {
                            display.displayInfoLine(2, "Recovery exception: " + exc.Message);
                        }
                        // A recovery failure is shown but not treated as fatal. The success flag
                        // is still set and the next step is still login, unlike every later step,
                        // where a failure restarts the sequence.
                        successSetRecovery = true;
                        display.displayInfoLine(2, "Recovery select values: pull time = " + pullTime + ", wakeup time = " + wakeupTime);
                        singleStepUpdate = true;
                        // Each successful branch names the step after it. The enum order is not
                        // used to advance.
                        singleStepState = RTD_API.login;
                        break;
                    }
                // A failed login has no session to close. It clears the flags, sets the state to
                // down and points back at setRecovery without calling logout.
                case RTD_API.login:
                    {
                        // read IP from the configuration
                        string ip = rwc.getItem("ip");

                        string usr = rwc.getItem("ssUsr");
                        string pw = rwc.getItem("ssPasswd");
                        // The stored password goes through ScramplePassword.Decrypt with the same
                        // second argument that startRtd uses, so both the ssPasswd and passwd keys
                        // must be stored in the form that call expects.
                        string passwd = ScramplePassword.Decrypt(pw, "RtdView");
                        try
                        {
                            rtda.NIrtd_login(ip, usr, passwd);
                        }
                        catch (Exception exc)
                        {
                            ResetSteps();
                            display.displayInfoLine(2, "login exception: " + exc.Message);
                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        successLogin = true;
                        display.displayInfoLine(2, "Login successful");
                        // The singleStep state is entered only after a successful login. It keeps
                        // the step guard open and makes TableWorks read two columns per row and
                        // skip the form queue.
                        rtdState = RTD_STATE.singleStep;
                        singleStepUpdate = true;
                        singleStepState = RTD_API.nameCache;
                        break;
                    }
                case RTD_API.nameCache:
                    {
                        // need to determine the statistics to display, the default is to display skillset this will change
                        string statType = rwc.getItem("ssCache");
                        // string.CompareTo is case-sensitive here. A value like "agent" fails
                        // every test and falls through to skillset without any message, unlike
                        // startRtd, which reports the fallback.
                        if (statType.CompareTo("Agent") == 0)
                        {
                            rtdStat = RTD_STAT.agent;
                        }
                        else if (statType.CompareTo("Application") == 0)
                        {
                            rtdStat = RTD_STAT.application;
                        }
                        else if (statType.CompareTo("Skillset") == 0)
                        {
                            rtdStat = RTD_STAT.skillset;
                        }
                        else if (statType.CompareTo("Nodal") == 0)
                        {
                            rtdStat = RTD_STAT.nodal;
                        }
                        else if (statType.CompareTo("IVR") == 0)
                        {
                            rtdStat = RTD_STAT.ivr;
                        }
                        else if (statType.CompareTo("Route") == 0)
                        {
                            rtdStat = RTD_STAT.route;
                        }
                        else
                        {
                            rtdStat = RTD_STAT.skillset;
                        }

                        // Only application, agent and skillset load a name cache. Their row ids
                        // are later turned into names with NIrtd_getName, while nodal, ivr and
                        // route rows are named from their own data and only get a message here.
                        try
                        {
                            if (rtdStat == RTD_STAT.application)
                            {
                                rtda.NIrtd_getNameCacheforDataColumn(APP_NAME);
                                display.displayInfoLine(2, "Name cache configured for application");
                            }
                            else if (rtdStat == RTD_STAT.agent)
                            {
                                rtda.NIrtd_getNameCacheforDataColumn(DN_NAME);
                                display.displayInfoLine(2, "Name cache configured for agent");
                            }
                            else if (rtdStat == RTD_STAT.skillset)
                            {
                                rtda.NIrtd_getNameCacheforDataColumn(SKILLSET_NAME);
                                display.displayInfoLine(2, "Name cache configured for skillset");
                            }
                            else if (rtdStat == RTD_STAT.nodal)
                            {
                                display.displayInfoLine(2, "Name cache configured for nodal");
                            }
                            else if (rtdStat == RTD_STAT.ivr)
                            {
                                display.displayInfoLine(2, "Name cache configured for ivr");
                            }
                            else if (rtdStat == RTD_STAT.route)
                            {
                                display.displayInfoLine(2, "Name cache configured for route");
                            }
                            else
                            {
                                display.displayInfoLine(2, "Name cache is not configured");
                            }
                        }
                        catch (Exception exc)
                        {
                            // Each failure from this step onward follows the same path. It clears
                            // the flags, tries a logout because a session is open, ignores any
                            // logout error, sets the state to down and points back at setRecovery,
                            // so the next call starts the sequence again.
                            ResetSteps();
                            display.displayInfoLine(2, "NIrtd_getNameCacheforDataColumn failed, exception: " + exc.Message);

                            try
                            {
                                rtda.NIrtd_logout();
                            }
                            catch (Exception) { }

                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        successNameCache = true;
                        singleStepUpdate = true;
                        singleStepState = RTD_API.allocateQuery;
                        break;
                    }
                case RTD_API.allocateQuery:
                    {
                        // determine if the moviing windows should be use or not
                        string qualifier = rwc.getItem("ssQuery");
                        // The flag is true only for the exact text "Interval". Any other ssQuery
                        // value allocates the moving-window query of the chosen kind.
                        bool intervalQuery = false;
                        if (qualifier.CompareTo("Interval") == 0)
                        {
                            intervalQuery = true;
                        }
                        try
                        {
                            // The final else covers skillset, which is also where every
                            // unrecognised ssCache value ended up.
                            if (rtdStat == RTD_STAT.application)
                            {
                                if (intervalQuery)
                                {
                                    rtda.NIrtd_allocateQuery(VARS_APPLICATION);
                                    display.displayInfoLine(2, "Interval-to-date window selected for application");
                                }
                                else
                                {
                                    rtda.NIrtd_allocateQuery(MOVING_WINDOW_APPLICATION);
                                    display.displayInfoLine(2, "Moving window selected for application");
                                }
                            }
                            else if (rtdStat == RTD_STAT.agent)
                            {
                                if (intervalQuery)
                                {
                                    rtda.NIrtd_allocateQuery(VARS_AGENT);
                                    display.displayInfoLine(2, "Interval-to-date window selected for agent");
                                }
                                else
                                {
                                    rtda.NIrtd_allocateQuery(MOVING_WINDOW_AGENT);
                                    display.displayInfoLine(2, "Moving window selected for agent");
                                }
                            }
                            else if (rtdStat == RTD_STAT.nodal)
                            {
                                if (intervalQuery)
                                {
                                    rtda.NIrtd_allocateQuery(VARS_NODAL);
                                    display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date nodal.");
                                }
                                else
                                {
                                    rtda.NIrtd_allocateQuery(MOVING_WINDOW_NODAL);
                                    display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window nodal.");
                                }
                            }
                            else if (rtdStat == RTD_STAT.ivr)
                            {
                                if (intervalQuery)
                                {
                                    rtda.NIrtd_allocateQuery(VARS_IVR);
                                    display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date ivr.");
                                }
                                else
                                {
                                    rtda.NIrtd_allocateQuery(MOVING_WINDOW_IVR);
                                    display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window ivr.");
                                }
                            }
                            else if (rtdStat == RTD_STAT.route)
                            {
                                if (intervalQuery)
                                {
                                    rtda.NIrtd_allocateQuery(VARS_ROUTE);
                                    display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date route.");
                                }
                                else
                                {
                                    rtda.NIrtd_allocateQuery(MOVING_WINDOW_ROUTE);
                                    display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window route.");
                                }
                            }
                            else
                            {
                                if (intervalQuery)
                                {
                                    rtda.NIrtd_allocateQuery(VARS_SKILLSET);
                                    display.displayInfoLine(2, "Interval-to-date window selected for skillset");
                                }
                                else
                                {
                                    rtda.NIrtd_allocateQuery(MOVING_WINDOW_SKILLSET);
                                    display.displayInfoLine(2, "Moving window selected for skillset");
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            ResetSteps();
                            display.displayInfoLine(2, "NIrtd_allocateQuery failed, exception: " + exc.Message);

                            try
                            {
                                rtda.NIrtd_logout();
                            }
                            catch (Exception) { }

                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        // The flag and the next step are set only when no exception reached the
                        // catch above. A failure therefore leaves selectColumn unreachable until
                        // the sequence is restarted.
                        successAllocateQuery = true;
                        display.displayInfoLine(2, "NIrtd_allocateQuery succeeded.");
                        singleStepUpdate = true;
                        singleStepState = RTD_API.selectColumn;
                        break;
                    }

                // Single-step selection always ends with exactly two columns: the key column
                // first, then one chosen column. TableWorks uses a count of 2 while rtdState is
                // singleStep, so a third selection here would also need that count changed.
                case RTD_API.selectColumn:
                    {
                        // determine the which skillset display and cachec to display
                        try
                        {
                            // The key column must be selected before the dialog's choice, because
                            // TableWorks treats column 0 as the row id for ht.
                            if (rtdStat == RTD_STAT.application)
                            {
                                ssColumnApplication sst = new ssColumnApplication();
                                // ShowDialog blocks this call until the dialog is closed. The
                                // index is read afterwards, and selection proceeds however the
                                // dialog was closed.
                                sst.ShowDialog();
                                rtda.NIrtd_selectColumn(APP_NAME);
                                display.displayInfoLine(2, "Column configured for application id");
                                rtda.NIrtd_selectColumn(sst.getIndex());
                                display.displayInfoLine(2, "Column configured for " + sst.getText());
                            }
                            else if (rtdStat == RTD_STAT.agent)
                            {
                                ssColumnAgent ssa = new ssColumnAgent();
                                ssa.ShowDialog();
                                rtda.NIrtd_selectColumn(DN_NAME);
                                display.displayInfoLine(2, "Column configured for agent id");
                                rtda.NIrtd_selectColumn(ssa.getIndex());
                                display.displayInfoLine(2, "Column configured for " + ssa.getText());
                            }
                            else if (rtdStat == RTD_STAT.nodal)
                            {
                                ssColumnNodal ssn = new ssColumnNodal();
                                ssn.ShowDialog();
                                rtda.NIrtd_selectColumn(NODAL_ID);
                                display.displayInfoLine(2, "Column configured for nodal id");
                                rtda.NIrtd_selectColumn(ssn.getIndex());
                                display.displayInfoLine(2, "Column configured for " + ssn.getText());
                            }
                            else if (rtdStat == RTD_STAT.ivr)
                            {
                                ssColumnIvr ssi = new ssColumnIvr();
                                ssi.ShowDialog();
                                rtda.NIrtd_selectColumn(IVR_NAME);
                                display.displayInfoLine(2, "Column configured for ivr queue id");
                                rtda.NIrtd_selectColumn(ssi.getIndex());
                                display.displayInfoLine(2, "Column configured for " + ssi.getText());
                            }
                            else if (rtdStat == RTD_STAT.route)
                            {
                                // Routes need no dialog and always use the route number and the
                                // all-trunk-busy time as their two columns.
                                rtda.NIrtd_selectColumn(ROUTE_NO);
                                // The route branch shows no dialog and needs no user input, so it
                                // cannot be cancelled.
                                display.displayInfoLine(2, "Column configured for route number");
                                rtda.NIrtd_selectColumn(ROUTE_ATB_TIME);
                                display.displayInfoLine(2, "Column configured for rotue all-trunk-busy");
                            }
                            else
                            {
                                // The else branch handles skillset and any other kind, matching
                                // the fallbacks of the earlier steps.
                                ssColumnSkillset sss = new ssColumnSkillset();
                                sss.ShowDialog();
                                rtda.NIrtd_selectColumn(SKILLSET_NAME);
                                display.displayInfoLine(2, "Column configured for skillset id");
                                rtda.NIrtd_selectColumn(sss.getIndex());
                                display.displayInfoLine(2, "Column configured for " + sss.getText());
                            }
                        }
                        catch (Exception exc)
                        {
                            ResetSteps();
                            display.displayInfoLine(2, "NIrtd_selectColumn failed, exception: " + exc.Message);

                            try
                            {
                                rtda.NIrtd_logout();
                            }
                            catch (Exception) { }

                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        successSelectColumn = true;
                        singleStepUpdate = true;
                        singleStepState = RTD_API.startStream;
                        break;
                    }
                case RTD_API.startStream:
                    {
                        // read the refresh rate before a start
                        uint refresh = Convert.ToUInt32(rwc.getItem("ssRefresh"));

                        // Start the data stream, with a callback function and identifier to identify this particular RTD object.
                        String identifier = "myRtdObject";
                        // A fresh table is created before the stream starts, because the callback
                        // can begin adding and removing entries in ht as soon as the stream is
                        // running. Entries left from an earlier stream are dropped.
                        ht = new Hashtable();
                        // The callback object owns its own TableWorks. Everything it touches lives
                        // in ProgramRtd's static fields, so it needs no reference back to this
                        // instance.
                        Rtdcallback rCallback = new Rtdcallback();
                        try
                        {
                            // The configured refresh is multiplied by 1000 before the call. For
                            // example, an ssRefresh of 5 is passed as 5000.
                            rtda.NIrtd_startDataStream((refresh * 1000), rCallback, identifier);
                        }
                        catch (Exception exc)
                        {
                            ResetSteps();
                            display.displayInfoLine(2, "Failed to start the data stream. Exception:" + exc.Message);

                            try
                            {
                                rtda.NIrtd_logout();
                            }
                            catch (Exception) { }

                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        successStartStream = true;
                        display.displayInfoLine(2, "NIrtd_startDataStream succeeded.");
                        singleStepUpdate = true;
                        // After the stream starts, the next step is stopStream, then
                        // removeNameCache, then logout. This order differs from shutdown, which
                        // removes the name caches before stopping the stream.
                        singleStepState = RTD_API.stopStream;
                        break;
                    }
                case RTD_API.stopStream:
                    {
                        try
                        {
                            // If stopping fails, the catch still tries a logout, so the session is
                            // closed even though the stream state is unknown.
                            rtda.NIrtd_stopDataStream();
                        }
                        catch (Exception exc)
                        {
                            ResetSteps();
                            display.displayInfoLine(2, "Stop stream was not successful, exception: " + exc.Message);

                            try
                            {
                                rtda.NIrtd_logout();
                            }
                            catch (Exception) { }

                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        successStopStream = true;
                        display.displayInfoLine(2, "NIrtd_stopDataStream success");
                        singleStepUpdate = true;
                        singleStepState = RTD_API.removeNameCache;
                        break;
                    }
                case RTD_API.removeNameCache:
                    {
                        // Remove the name cache for the data column.
                        try
                        {
                            // Only the three kinds that loaded a cache in the nameCache step
                            // remove one. For nodal, ivr and route the try body makes no call and
                            // the step succeeds.
                            if (rtdStat == RTD_STAT.application)
                            {
                                rtda.NIrtd_removeNameCacheforDataColumn(APP_NAME);
                            }
                            else if (rtdStat == RTD_STAT.agent)
                            {
                                rtda.NIrtd_removeNameCacheforDataColumn(DN_NAME);
                            }
                            else if (rtdStat == RTD_STAT.skillset)
                            {
                                rtda.NIrtd_removeNameCacheforDataColumn(SKILLSET_NAME);
                            }
                        }
                        catch (Exception exc)
                        {
                            ResetSteps();
                            display.displayInfoLine(2, "Remove name cache from data column was not successful, exception: " + exc.Message);

                            try
                            {
                                rtda.NIrtd_logout();
                            }
                            catch (Exception) { }

                            rtdState = RTD_STATE.down;
                            singleStepUpdate = true;
                            singleStepState = RTD_API.setRecovery;
                            break;
                        }
                        successRemoveNameCache = true;
                        display.displayInfoLine(2, "NIrtd_removeNameCacheforDataColumn success");
                        singleStepUpdate = true;
                        singleStepState = RTD_API.logout;
                        break;
                    }
                case RTD_API.logout:
                    {
                        // Logout of the ENS.
                        try
                        {
                            // A logout failure is only reported. The code below runs either way,
                            // so this step always returns the sequence to its start.
                            rtda.NIrtd_logout();
                            display.displayInfoLine(2, "NIrtd_logout success");
                        }
                        catch (Exception exc)
                        {
                            display.displayInfoLine(2, "Logout was not successful, exception: " + exc.Message);
                        }

                        // All flags are cleared after logout, including the ones for steps that
                        // succeeded, so the display shows a fresh sequence.
                        ResetSteps();

                        rtdState = RTD_STATE.down;
                        singleStepUpdate = true;
                        singleStepState = RTD_API.setRecovery;
                        break;
                    }
                // Reached only by a step value outside the enum members, which changes no state
                // and no flags.
                default:
                    display.displayInfoLine(2, "Unknown single step state");
                    break;
            }
        }

        /// <summary>
        /// Clears all nine step flags. It is the only code that resets them, and it is called on
        /// every failure path after recovery and at the end of logout.
        /// </summary>
        private void ResetSteps()
        {
            successSetRecovery = false;
            successLogin = false;
            successNameCache = false;
            successAllocateQuery = false;
            successSelectColumn = false;
            successStartStream = false;
            successRemoveNameCache = false;
            successStopStream = false;
            successLogout = false;
        }

        // start routine to setup the API access to NIC and automate stats display
        public void startRtd()
        {
            // check to see if the rtd has been started, if rtd was started then need shut downto avoid locking
            if (rtdState != RTD_STATE.down)
            {
                // Unlike singleStepApi, the automatic start runs only from down, so it cannot run
                // on top of a single-step session.
                display.displayInfoLine(2, "Another instance of RTD is running...");
                return;
            }

            // The state leaves down immediately, so a second startRtd call made while this one is
            // still pinging or logging in is refused by the guard above.
            rtdState = RTD_STATE.netCheck;

            XmlReadWrite rwc = new XmlReadWrite("rtdConfig.xml");

            // read IP from the configuration
            string ip = rwc.getItem("ip");
            // The "ip" key is the one setting shared with single-step login.
            display.displayInfoLine(2, "Connecting to address:" + ip);

            // The ping checks reachability before any library call. A failed ping ends the start
            // before the recovery settings or login are touched.
            Ping pingSender = new Ping();

            PingOptions options = new PingOptions();

            // With DontFragment set, an echo larger than the path MTU comes back as PacketTooBig
            // instead of being split, which the switch below reports.
            options.DontFragment = true;

            // Create a buffer of data to be transmitted.
            string data = "The quick brown fox jumped over the lazy dog 0123456789";
            // The payload is the ASCII bytes of the fixed text, one byte per character.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
            // Ping.Send takes its timeout in milliseconds, so a server that takes longer than 120
            // ms to answer is reported as TimedOut.
            int timeout = 120;
            PingReply reply = null;
            try
            {
                // Send throws instead of returning a status for some errors, such as a host name
                // that cannot be resolved. The catch reports it, disposes the pinger and leaves
                // the state at down.
                reply = pingSender.Send(ip, timeout, buffer, options);
            }
            catch(Exception exc)
            {
                display.displayInfoLine(2, "Could not find the server " + ip + ". Please check the address and try again (" + exc.Message + ")");
                rtdState = RTD_STATE.down;
                pingSender.Dispose();
                return;
            }
            // The pinger is disposed on both the success path and the exception path before the
            // reply is examined.
            pingSender.Dispose();


            // A null reply ends the start the same way as a thrown error.
            if (reply == null)
            {
                display.displayInfoLine(2, "Could not find the server " + ip + ". Please check the address and try again.");
                rtdState = RTD_STATE.down;
                return;
            }

            IPStatus pingStatus = reply.Status;
            // Only Success falls through to the rest of startRtd. Every other status writes its
            // own text, sets the state back to down and returns before any library call.
            switch (pingStatus)
            {
                case IPStatus.Success:
                    break;
                case IPStatus.DestinationNetworkUnreachable:
                    display.displayInfoLine(2, "The ICMP echo request failed because the network that contains the destination computer is not reachable");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.DestinationHostUnreachable:
                    display.displayInfoLine(2, "The ICMP echo request failed because the destination computer is not reachable");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.DestinationProtocolUnreachable:
                    display.displayInfoLine(2, "The ICMP echo request failed because the destination computer that is specified in an ICMP echo message is not reachable, because it does not support the packet's protocol. This value applies only to IPv4. This value is described in IETF RFC 1812 as Communication Administratively Prohibited");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.DestinationPortUnreachable:
                    display.displayInfoLine(2, "The ICMP echo request failed because the port on the destination computer is not available");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.NoResources:
                    display.displayInfoLine(2, "The ICMP echo request failed because of insufficient network resources");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.BadOption:
                    display.displayInfoLine(2, "The ICMP echo request failed because it contains an invalid option");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.HardwareError:
                    display.displayInfoLine(2, "The ICMP echo request failed because of a hardware error");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.PacketTooBig:
                    display.displayInfoLine(2, "The ICMP echo request failed because the packet containing the request is larger than the maximum transmission unit (MTU) of a node (router or gateway) located between the source and destination. The MTU defines the maximum size of a transmittable packet");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.TimedOut:
                    display.displayInfoLine(2, "The server " + ip + ", is not responding. Check if the server is running.");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.BadRoute:
                    display.displayInfoLine(2, "The ICMP echo request failed because there is no valid route between the source and destination computers");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.TtlExpired:
                    display.displayInfoLine(2, "The ICMP echo request failed because its Time to Live (TTL) value reached zero, causing the forwarding node (router or gateway) to discard the packet");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.TtlReassemblyTimeExceeded:
                    display.displayInfoLine(2, "The ICMP echo request failed because the packet was divided into fragments for transmission and all of the fragments were not received within the time allotted for reassembly. RFC 2460 (available at www.ietf.org) specifies 60 seconds as the time limit within which all packet fragments must be received");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.ParameterProblem:
                    display.displayInfoLine(2, "The ICMP echo request failed because a node (router or gateway) encountered problems while processing the packet header. This is the status if, for example, the header contains invalid field data or an unrecognized option");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.SourceQuench:
                    display.displayInfoLine(2, "The ICMP echo request failed because the packet was discarded. This occurs when the source computer's output queue has insufficient storage space, or when packets arrive at the destination too quickly to be processed");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.BadDestination:
                    display.displayInfoLine(2, "The ICMP echo request failed because the destination IP address cannot receive ICMP echo requests or should never appear in the destination address field of any IP datagram. For example, calling Send and specifying IP address '000.0.0.0' returns this status");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.DestinationUnreachable:
                    display.displayInfoLine(2, "The ICMP echo request failed because the destination computer that is specified in an ICMP echo message is not reachable; the exact cause of problem is unknown");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.TimeExceeded:
                    display.displayInfoLine(2, "The ICMP echo request failed because its Time to Live (TTL) value reached zero, causing the forwarding node (router or gateway) to discard the packet");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.BadHeader:
                    display.displayInfoLine(2, "The ICMP echo request failed because the header is invalid");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.UnrecognizedNextHeader:
                    display.displayInfoLine(2, "The ICMP echo request failed because the Next Header field does not contain a recognized value. The Next Header field indicates the extension header type (if present) or the protocol above the IP layer, for example, TCP or UDP");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.IcmpError:
                    display.displayInfoLine(2, "The ICMP echo request failed because of an ICMP protocol error");
                    rtdState = RTD_STATE.down;
                    return;
                case IPStatus.DestinationScopeMismatch:
                    display.displayInfoLine(2, "The ICMP echo request failed because the source address and destination address that are specified in an ICMP echo message are not in the same scope. This is typically caused by a router forwarding a packet using an interface that is outside the scope of the source address. Address scopes (link-local, site-local, and global scope) determine where on the network an address is valid");
                    rtdState = RTD_STATE.down;
                    return;
                // Any status not listed above, including ones added to IPStatus later, is handled
                // here.
                default:
                    display.displayInfoLine(2, "The ICMP echo request failed for an unknown reason");
                    rtdState = RTD_STATE.down;
                    return;
            }

            // firstRun is false on every call after the first that got past the ping. Only those
            // later calls try a logout and end nbnmsrvc processes before logging in again.
            if (!firstRun)
            {
                // first run NIClient may not be running so do not need to stop it
                // the call to logut may not succeed because the nbnmsrvc service has not being shutdown
                // to clear the associationship let's force the close the services

                try
                {
                    // A logout error is ignored, because there may be no session to close.
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }

                try
                {
                    // GetProcessesByName returns an empty array when no process matches, so the
                    // loop then does nothing. If one Kill throws, the outer catch ends the loop
                    // and any remaining processes keep running, but the start still continues.
                    Process[] pList = Process.GetProcessesByName("nbnmsrvc");
                    if (pList != null)
                    {
                        if (pList.Length > 0)
                        {
                            foreach (Process p in pList)
                            {
                                p.Kill();
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            // The automatic path reads the unprefixed keys: usr, passwd, refresh, pullTime,
            // wakeupTime, type and range.
            string usr = rwc.getItem("usr");
            string pw = rwc.getItem("passwd");
            string passwd = ScramplePassword.Decrypt(pw, "RtdView");
            // Convert.ToUInt32 parses the text of each numeric setting. The refresh value is
            // multiplied by 1000 later, when the stream starts.
            uint refresh = Convert.ToUInt32(rwc.getItem("refresh"));
            uint pullTime = Convert.ToUInt32(rwc.getItem("pullTime"));
            uint wakeupTime = Convert.ToUInt32(rwc.getItem("wakeupTime"));

            // need to determine the statistics to display, the default is to display skillset this will change
            string statType = rwc.getItem("type");
            // Matching is case-sensitive, as in the single-step path. Here an unrecognised type
            // also writes a message before falling back to skillset.
            if (statType.CompareTo("Agent") == 0)
            {
                rtdStat = RTD_STAT.agent;
            }
            else if (statType.CompareTo("Application") == 0)
            {
                rtdStat = RTD_STAT.application;
            }
            else if (statType.CompareTo("Skillset") == 0)
            {
                rtdStat = RTD_STAT.skillset;
            }
            else if (statType.CompareTo("Nodal") == 0)
            {
                rtdStat = RTD_STAT.nodal;
            }
            else if (statType.CompareTo("IVR") == 0)
            {
                rtdStat = RTD_STAT.ivr;
            }
            else if (statType.CompareTo("Route") == 0)
            {
                rtdStat = RTD_STAT.route;
            }
            else
            {
                display.displayInfoLine(2, "Could not read the type of statistic to display --- default to skillset");
                rtdStat = RTD_STAT.skillset;
            }

            try
            {
                // Recovery is set before login. A failure is reported along with the values used,
                // and the start continues.
                rtda.NIrtd_setRecovery(pullTime, wakeupTime);
            }
            catch (Exception exc)
            {
                display.displayInfoLine(2, "Recovery exception: " + exc.Message);
                display.displayInfoLine(2, "Recovery values: pull time = " + pullTime + ", wakeup time = " + wakeupTime);
            }
            // This line is written whether or not the recovery call threw.
            display.displayInfoLine(2, "Recovery select values: pull time = " + pullTime + ", wakeup time = " + wakeupTime);

            rtdState = RTD_STATE.login;

            // The flag is cleared before the login attempt, so even a failed login makes the next
            // start perform the logout and process cleanup.
            firstRun = false;

            // Wall-clock times taken around the login call measure its duration for the limit
            // check below.
            DateTime dt1 = DateTime.Now;
            try
            {
                rtda.NIrtd_login(ip, usr, passwd);
            }
            catch (Exception exc)
            {
                display.displayInfoLine(2, "login exception: " + exc.Message);
                rtdState = RTD_STATE.down;
                return;
            }
            DateTime dt2 = DateTime.Now;
            var loginDelay = dt2.Subtract(dt1);
            // A login of more than 15 seconds in all is refused, and its session is logged out.
            if (loginDelay.TotalSeconds > 15)
            {
                // For example, a login that returns after 16.2 seconds has TotalSeconds 16.2 and
                // is logged out here, while one of 14.9 seconds continues. Exactly 15.0 does not
                // trip the check.
                display.displayInfoLine(2, "login delay, too long");
                try
                {
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }
                rtdState = RTD_STATE.down;
                return;
            }
            // Reached only after a login within the time limit. Every failure from here on logs
            // out before returning, since a session is open.
            display.displayInfoLine(2, "Login successful");

            // starting covers the name cache, query and column steps. The state changes to
            // startStream just before the stream call.
            rtdState = RTD_STATE.starting;
            try
            {
                // Agent rows load both caches. Column 3 of an agent row, NIrtd_AGENT_ANS_SKILLSET,
                // holds a skillset id that newRows and updateRows turn into a name through a
                // SKILLSET_NAME lookup.
                switch (rtdStat)
                {
                    case RTD_STAT.agent:
                        rtda.NIrtd_getNameCacheforDataColumn(DN_NAME);
                        display.displayInfoLine(2, "NIrtd_getNameCacheforDataColumn succeeded for agent information.");
                        // have to grab name for the skill set
                        rtda.NIrtd_getNameCacheforDataColumn(SKILLSET_NAME);
                        display.displayInfoLine(2, "NIrtd_getNameCacheforDataColumn succeeded for skillset information.");
                        break;
                    case RTD_STAT.application:
                        rtda.NIrtd_getNameCacheforDataColumn(APP_NAME);
                        display.displayInfoLine(2, "NIrtd_getNameCacheforDataColumn succeeded for application information.");
                        break;
                    // Nodal, ivr and route need no name cache, because TableWorks names their rows
                    // from the row values themselves.
                    case RTD_STAT.nodal:
                        break;
                    case RTD_STAT.ivr:
                        break;
                    case RTD_STAT.route:
                        break;
                    default:
                        rtda.NIrtd_getNameCacheforDataColumn(SKILLSET_NAME);
                        display.displayInfoLine(2, "NIrtd_getNameCacheforDataColumn succeeded for skillset information.");
                        break;
                }
            }
            catch (Exception exc)
            {
                // A failure in either cache call of the agent branch lands here, and the first
                // cache is not removed separately before the logout.
                display.displayInfoLine(2, "NIrtd_getNameCacheforDataColumn failed, exception: " + exc.Message);
                try
                {
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }
                rtdState = RTD_STATE.down;
                return;
            }


            // determine if the moviing windows should be use or not
            bool movingWindow = true;
            // statType is reused for the range setting. "Interval" switches to the
            // interval-to-date query, and every other value keeps the moving window.
            statType = rwc.getItem("range");
            if (statType.CompareTo("Interval") == 0)
            {
                movingWindow = false;
            }

            try
            {
                // The switch mirrors the name cache switch. Its default branch covers skillset.
                switch (rtdStat)
                {
                    case RTD_STAT.agent:
                        if (movingWindow)
                        {
                            rtda.NIrtd_allocateQuery(MOVING_WINDOW_AGENT);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window agent.");
                        }
                        else
                        {
                            rtda.NIrtd_allocateQuery(VARS_AGENT);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date agent.");
                        }
                        break;
                    case RTD_STAT.application:
                        if (movingWindow)
                        {
                            rtda.NIrtd_allocateQuery(MOVING_WINDOW_APPLICATION);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window application.");
                        }
                        else
                        {
                            rtda.NIrtd_allocateQuery(VARS_APPLICATION);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date application.");
                        }
                        break;
                    case RTD_STAT.nodal:
                        if (movingWindow)
                        {
                            rtda.NIrtd_allocateQuery(MOVING_WINDOW_NODAL);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window nodal.");
                        }
                        else
                        {
                            rtda.NIrtd_allocateQuery(VARS_NODAL);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date nodal.");
                        }
                        break;
                    case RTD_STAT.ivr:
                        if (movingWindow)
                        {
                            rtda.NIrtd_allocateQuery(MOVING_WINDOW_IVR);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window ivr.");
                        }
                        else
                        {
                            rtda.NIrtd_allocateQuery(VARS_IVR);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date ivr.");
                        }
                        break;
                    case RTD_STAT.route:
                        if (movingWindow)
                        {
                            rtda.NIrtd_allocateQuery(MOVING_WINDOW_ROUTE);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window route.");
                        }
                        else
                        {
                            rtda.NIrtd_allocateQuery(VARS_ROUTE);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date route.");
                        }
                        break;
                    default:
                        if (movingWindow)
                        {
                            rtda.NIrtd_allocateQuery(MOVING_WINDOW_SKILLSET);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for moving window skillset.");
                        }
                        else
                        {
                            rtda.NIrtd_allocateQuery(VARS_SKILLSET);
                            display.displayInfoLine(2, "NIrtd_allocateQuery succeeded for interval-to-date skillset.");
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                display.displayInfoLine(2, "NIrtd_allocateQuery failed, exception: " + exc.Message);

                try
                {
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }

                rtdState = RTD_STATE.down;
                return;
            }

            try
            {
                // The columns of the chosen array are selected in array order, so a column's
                // position in the array is the index TableWorks passes to NIrtd_getCol. The array
                // lengths are also TableWorks' column counts, so the arrays and the row decoding
                // must change together.
                switch (rtdStat)
                {
                    case RTD_STAT.agent:
                        {
                            for (int ind = 0; ind < agentColumn.Length; ind++)
                            {
                                // A failure partway through the loop leaves the earlier columns
                                // selected. The catch then logs out, which ends the session they
                                // belong to.
                                rtda.NIrtd_selectColumn(agentColumn[ind]);
                            }
                            display.displayInfoLine(2, "Column configured for agent information");
                        }
                        break;
                    case RTD_STAT.application:
                        {
                            for (int ind = 0; ind < applicationColumn.Length; ind++)
                            {
                                rtda.NIrtd_selectColumn(applicationColumn[ind]);
                            }
                            display.displayInfoLine(2, "Column configured for application information");
                        }
                        break;
                    case RTD_STAT.nodal:
                        {
                            for (int ind = 0; ind < nodalColumn.Length; ind++)
                            {
                                rtda.NIrtd_selectColumn(nodalColumn[ind]);
                            }
                            display.displayInfoLine(2, "Column configured for nodal information");
                        }
                        break;
                    case RTD_STAT.ivr:
                        {
                            for (int ind = 0; ind < ivrColumn.Length; ind++)
                            {
                                rtda.NIrtd_selectColumn(ivrColumn[ind]);
                            }
                            display.displayInfoLine(2, "Column configured for ivr information");
                        }
                        break;
                    case RTD_STAT.route:
                        {
                            for (int ind = 0; ind < routeColumn.Length; ind++)
                            {
                                rtda.NIrtd_selectColumn(routeColumn[ind]);
                            }
                            display.displayInfoLine(2, "Column configured for route information");
                        }
                        break;
                    default:
                        {
                            for (int ind = 0; ind < skillsetColumn.Length; ind++)
                            {
                                rtda.NIrtd_selectColumn(skillsetColumn[ind]);
                            }
                            display.displayInfoLine(2, "Column configured for skillset information");
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                // Any column selection failure, whatever the kind, logs out and returns the state
                // to down.
                display.displayInfoLine(2, "NIrtd_selectColumn failed, exception: " + exc.Message);

                try
                {
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }

                rtdState = RTD_STATE.down;
                return;
            }

            // Start the data stream, with a callback function and identifier to identify this particular RTD object.
            String identifier = "myRtdObject";
            // A new table replaces the old one before the stream starts, because callbacks may
            // read and write ht as soon as the stream is running.
            ht = new Hashtable();
            Rtdcallback callback = new Rtdcallback();
            // The state moves to startStream before the call and to started only after it returns.
            // A failure sets it back to down.
            rtdState = RTD_STATE.startStream;

            try
            {
                // The configured refresh is multiplied by 1000. For example, a refresh setting of
                // 10 is passed as 10000.
                rtda.NIrtd_startDataStream((refresh * 1000), callback, identifier);
            }
            catch (Exception exc)
            {
                display.displayInfoLine(2, "Failed to start the data stream. Please check the state of SDP (" + exc.Message + ")");

                try
                {
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }
                
                rtdState = RTD_STATE.down;
                return;
            }

            display.displayInfoLine(2, "NIrtd_startDataStream succeeded (refresh rate=" + refresh + ").");

            // started is reached only at the end of a run with no failures. From here only
            // shutdown or setState brings the state back to down.
            rtdState = RTD_STATE.started;
        }

        // shutdown the connection to NIC
        public void shutdown()
        {

            // Remove the name cache, stop the data stream and logout.
            try
            {
                // The caches removed match the ones loaded by startRtd: two for agent, one for
                // application and skillset, none for the others. rtdState is not checked, so the
                // calls are made in any state.
                switch (rtdStat)
                {
                    case RTD_STAT.agent:
                        rtda.NIrtd_removeNameCacheforDataColumn(DN_NAME);
                        rtda.NIrtd_removeNameCacheforDataColumn(SKILLSET_NAME);
                        break;
                    case RTD_STAT.application:
                        rtda.NIrtd_removeNameCacheforDataColumn(APP_NAME);
                        break;
                    case RTD_STAT.nodal:
                        break;
                    case RTD_STAT.ivr:
                        break;
                    case RTD_STAT.route:
                        break;
                    // This default is also the branch for any kind not named above.
                    default:
                        // The default case also covers skillset.
                        rtda.NIrtd_removeNameCacheforDataColumn(SKILLSET_NAME);
                        break;
                }

                // This line is written for nodal, ivr and route too, even though nothing was
                // removed for them.
                display.displayInfoLine(2, "NIrtd_removeNameCacheforDataColumn success");
                // The calls run as one chain: a failure in the cache removal, the stream stop or
                // the logout skips the rest and goes to the catch, which makes one more logout
                // attempt.
                rtda.NIrtd_stopDataStream();
                display.displayInfoLine(2, "NIrtd_stopDataStream success");


                // Logout of the ENS.
                rtda.NIrtd_logout();
                display.displayInfoLine(2, "NIrtd_logout success");
            }
            catch (Exception exc)
            {
                // The catch reports only the first error. Any error from its own logout attempt is
                // ignored.
                display.displayInfoLine(2, "Shutdown was not successful, exception: " + exc.Message);

                try
                {
                    rtda.NIrtd_logout();
                }
                catch (Exception) { }
            }

            // The state is set to down on every path, so startRtd can run again even after a
            // failed shutdown.
            rtdState = RTD_STATE.down;
        }


        // rtd stat interest
        internal static uint[] skillsetColumn =
        {
            SKILLSET_NAME,
            NIrtdConst.NIrtd_SKLST_AGENT_AVAIL,
            NIrtdConst.NIrtd_SKLST_AGENT_IN_SERVICE,
            NIrtdConst.NIrtd_SKLST_AGENT_ON_ICCM_CALL,
            NIrtdConst.NIrtd_SKLST_AGENT_NOT_READY,
            NIrtdConst.NIrtd_SKLST_CALL_WAIT,
            NIrtdConst.NIrtd_SKLST_LONGEST_WAIT_TIMES_SINCE_LAST_CALL,
            NIrtdConst.NIrtd_SKLST_MAX_WAIT_TIME,
            NIrtdConst.NIrtd_SKLST_TOT_WAIT_TIME,
            NIrtdConst.NIrtd_SKLST_EXPECT_WAIT_TIME,
            NIrtdConst.NIrtd_SKLST_CALL_ANS_AFT_THRESHOLD,
            NIrtdConst.NIrtd_SKLST_LONGEST_WAIT_TIMES_SINCE_LOGIN,
            NIrtdConst.NIrtd_SKLST_AGENT_ON_DN_CALL,
            NIrtdConst.NIrtd_SKLST_SKILLSET_STATE,
            NIrtdConst.NIrtd_SKLST_AGENT_UNAVAILABLE,
            NIrtdConst.NIrtd_SKLST_NETWRK_CALL_WAIT,
            NIrtdConst.NIrtd_SKLST_NETWRK_CALL_ANS,
            NIrtdConst.NIrtd_SKLST_TOT_ANS_DELAY,
            NIrtdConst.NIrtd_SKLST_TOT_CALL_ANS,
            NIrtdConst.NIrtd_SKLST_AGENT_ON_NETWRK_ICCM_CALL,
            NIrtdConst.NIrtd_SKLST_AGENT_ON_OTHER_ICCM_CALL,
            NIrtdConst.NIrtd_SKLST_AGENT_ON_ACD_CALL,
            NIrtdConst.NIrtd_SKLST_AGENT_ON_NACD_CALL,
            NIrtdConst.NIrtd_SKLST_CALL_OFFERED,
            NIrtdConst.NIrtd_SKLST_CALL_ABANDON,
            NIrtdConst.NIrtd_SKLST_CALL_ABANDONDELAY,
            NIrtdConst.NIrtd_SKLST_CALL_ABANDONDELAY_AFTERTHRESHOLD,
            NIrtdConst.NIrtd_SKLST_QUEUED_CALL_ANS,
            NIrtdConst.NIrtd_SKLST_NETWRK_CALL_OFFERED
        };

        /// <summary>
        /// Agent rows depend on this order: index 0 is the agent id, index 1 the raw state decoded
        /// by NIrtd_interpAgentState, and index 3 the answering skillset id. TableWorks reads these
        /// positions by number, so moving any of them changes what it shows. The array has 16
        /// entries, so agent rows are read with 16 columns.
        /// </summary>
        internal static uint[] agentColumn =
        {
            DN_NAME,
            NIrtdConst.NIrtd_AGENT_STATE,
            NIrtdConst.NIrtd_AGENT_TIME_IN_STATE,
            NIrtdConst.NIrtd_AGENT_ANS_SKILLSET,
            NIrtdConst.NIrtd_AGENT_DN_IN_TIME_IN_STATE,
            NIrtdConst.NIrtd_AGENT_DN_OUT_TIME_IN_STATE,
            NIrtdConst.NIrtd_AGENT_POSITION_ID,
            NIrtdConst.NIrtd_AGENT_SKLST_CALL_ANS,
            NIrtdConst.NIrtd_AGENT_DN_IN_CALL_ANS,
            NIrtdConst.NIrtd_AGENT_DN_OUT_CALL,
            NIrtdConst.NIrtd_AGENT_ANS_APP,
            NIrtdConst.NIrtd_AGENT_TIME_IN_NRRC,
            NIrtdConst.NIrtd_AGENT_SUPERVISOR_ID,
            NIrtdConst.NIrtd_AGENT_NOT_READY_REASON,
            NIrtdConst.NIrtd_AGENT_DN_OUT_CALL_NUM,
            NIrtdConst.NIrtd_AGENT_ANS_DNIS
        };

        /// <summary>
        /// 20 entries. Column 0 is the application id, which TableWorks turns into a name through
        /// the APP_NAME cache.
        /// </summary>
        internal static uint[] applicationColumn =
        {
            APP_NAME,
            NIrtdConst.NIrtd_APPL_CALLS_ANS,
            NIrtdConst.NIrtd_APPL_CALLS_ABAN,
            NIrtdConst.NIrtd_APPL_CALLS_ABAN_AFT_THRESHOLD,
            NIrtdConst.NIrtd_APPL_CALLS_ABAN_DELAY,
            NIrtdConst.NIrtd_APPL_CALLS_ANS_AFT_THRESHOLD,
            NIrtdConst.NIrtd_APPL_CALLS_ANS_DELAY,
            NIrtdConst.NIrtd_APPL_CALLS_WAITING,
            NIrtdConst.NIrtd_APPL_MAX_WAITING_TIME,
            NIrtdConst.NIrtd_APPL_WAITING_TIME,
            NIrtdConst.NIrtd_APPL_CALLS_ANS_DELAY_AT_SKILLSET,
            NIrtdConst.NIrtd_APPL_CALLS_GIVEN_TERMINATE,
            NIrtdConst.NIrtd_APPL_CALLS_OFFER,
            NIrtdConst.NIrtd_APPL_DELAY_BEF_INTERFLOW,
            NIrtdConst.NIrtd_APPL_NETWRK_OUT_CALLS,
            NIrtdConst.NIrtd_APPL_NETWRK_OUT_ABAN,
            NIrtdConst.NIrtd_APPL_NETWRK_OUT_ABAN_DELAY,
            NIrtdConst.NIrtd_APPL_NETWRK_OUT_ANS,
            NIrtdConst.NIrtd_APPL_NETWRK_OUT_ANS_DELAY,
            NIrtdConst.NIrtd_APPL_NETWRK_OUT_CALLS_WAITING
        };

        /// <summary>
        /// 7 entries. The nodal key column is shown as a number, because no name cache is loaded
        /// for nodal.
        /// </summary>
        internal static uint[] nodalColumn =
        {
            NODAL_ID,
            NIrtdConst.NIrtd_NODAL_CALL_OFFER,
            NIrtdConst.NIrtd_NODAL_CALL_ANS,
            NIrtdConst.NIrtd_NODAL_CALL_WAIT,
            NIrtdConst.NIrtd_NODAL_NETWRK_CALL_OFFER,
            NIrtdConst.NIrtd_NODAL_NETWRK_CALL_ANS,
            NIrtdConst.NIrtd_NODAL_NETWRK_CALL_WAIT
        };

        /// <summary>
        /// 8 entries. An ivr row's name comes from the first column whose value arrives as text,
        /// not from a cache lookup.
        /// </summary>
        internal static uint[] ivrColumn =
        {
            IVR_NAME,
            NIrtdConst.NIrtd_IVR_CALL_WAIT,
            NIrtdConst.NIrtd_IVR_CALL_ANS,
            NIrtdConst.NIrtd_IVR_CALL_ANS_DELAY,
            NIrtdConst.NIrtd_IVR_CALL_ANS_AFT_THRESHOLD,
            NIrtdConst.NIrtd_IVR_CALL_NOT_TREATED,
            NIrtdConst.NIrtd_IVR_CALL_NOT_TREATED_DELAY,
            NIrtdConst.NIrtd_IVR_CALL_NOT_TREATED_AFT_THRESHOLD
        };

        /// <summary>
        /// Routes select the number first and the all-trunk-busy time second. Single-step mode
        /// selects only these first two.
        /// </summary>
        static uint[] routeColumn =
        {
            ROUTE_NO,
            ROUTE_ATB_TIME,
            NIrtdConst.NIrtd_ROUTE_ATB_FLAG
        };

        /// <summary>
        /// An instance field, so a second ProgramRtd instance would skip the cleanup before its own
        /// first login.
        /// </summary>
        private bool firstRun = true;

        // handles the rows received from the data stream
        public class TableWorks
        {
            // build a readable text of the agent state
            public string getAgentState(Nirtd.NIrtd_agentState ag)
            {
                // The result is built from single words, each with a trailing space. When no state
                // matches, the result is the empty string.
                string state = "";
                // Only one main call state can match. States without a case here, such as a value
                // outside these ten, add nothing.
                switch (ag.ccCallState)
                {
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_ACTIVE:
                        state += "Active ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_ONHOLD:
                        state += "OnHold ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_NOTRDY:
                        state += "NotRdy ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_BRK:
                        state += "Brk ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_IDLE:
                        state += "Idle ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_RESERVE:
                        state += "Reserve ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_CALL_PRESENT:
                        state += "Call_Present ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_CONSULTATION:
                        state += "Consultation ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_EMERGENCY:
                        state += "Emergency ";
                        break;
                    case (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_BUSY:
                        state += "Busy ";
                        break;
                }

                // Each of the following checks adds at most one word. For example, ccCallState
                // eNGCC_ACTIVE with acdCallState eACD_ACTIVE and nothing else set gives "Active
                // Acd_Active ".
                if (ag.dnOutCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eDN_OUT_ONHOLD)
                {
                    state += "DnOut_OnHold ";
                }
                else if (ag.dnOutCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eDN_OUT_ACTIVE)
                {
                    state += "DnOut_Active ";
                }

                if (ag.dnInCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eDN_IN_ONHOLD)
                {
                    state += "DnIn_OnHold ";
                }
                else if (ag.dnInCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eDN_IN_ACTIVE)
                {
                    state += "DnIn_Active ";
                }

                if (ag.nacdCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eNACD_ONHOLD)
                {
                    state += "Nacd_OnHold ";
                }
                else if (ag.nacdCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eNACD_ACTIVE)
                {
                    state += "Nacd_Active ";
                }

                if (ag.acdCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eACD_ONHOLD)
                {
                    state += "Acd_OnHold ";
                }
                else if (ag.acdCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eACD_ACTIVE)
                {
                    state += "Acd_Active ";
                }

                // Walkaway is tested on its own field, so it can appear after any combination of
                // the words above.
                if (ag.walkawayCallState == (uint)NIrtdConst.enumRDC_AGT_STATE.eNGCC_WALKAWAY)
                {
                    state += "Walkaway ";
                }
                // The trailing space is kept. Callers store the text as it is in the state field
                // of the agent row.
                return state;
            }

            // rows that were added to the statistics
            public void newRows(Nirtd.NIrtd_Table table)
            {
                // newRows builds one add or update transaction per row for the form and records
                // each row id with its second value in ht.
                display.displayInfoLine(2, "Add new row");
                // Rows are processed one at a time, and a failure on one row skips only that row.
                for (uint row = 0; row < table.NumberOfRows; row++)
                {
                    Nirtd.NIrtd_allocateRow newRow = null;
                    StatTransaction.trans action = StatTransaction.trans.add;
                    try
                    {
                        // Each row is copied into its own object before its columns are read. If
                        // the copy fails, the row is skipped without touching ht or the queue.
                        newRow = new Nirtd.NIrtd_allocateRow(table, row);
                    }
                    catch (Exception exc)
                    {
                        display.displayInfoLine(2, "Cannot copy new row, exception: " + exc.Message);
                        continue;
                    }

                    // number of columns depends on the kind of statistic
                    uint columns = 2;
                    // The count must equal the number of columns selected at start: 2 in
                    // single-step mode, otherwise the length of the kind's array. For example,
                    // agent rows read 16 columns and route rows 3.
                    if (rtdState == RTD_STATE.singleStep)
                    {
                        columns = 2;
                    }
                    else if (rtdStat == RTD_STAT.agent)
                    {
                        columns = (uint)agentColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.application)
                    {
                        columns = (uint)applicationColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.nodal)
                    {
                        columns = (uint)nodalColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.ivr)
                    {
                        columns = (uint)ivrColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.route)
                    {
                        columns = (uint)routeColumn.Length;
                    }
                    else
                    {
                        columns = (uint)skillsetColumn.Length;
                    }

                    // Every column starts at 0, so a column that cannot be read or parsed shows as
                    // 0.
                    ulong[] values = new ulong[columns];
                    // texts grows by one entry for each column that arrives as a string, in column
                    // order. The agent and route branches below copy these entries back over the
                    // numeric fields.
                    string[] texts = new string[0];
                    // For agent rows this is set from column 0 below and used unchanged as the
                    // transaction name. The other kinds overwrite it later.
                    string name = "";

                    for (uint col = 0; col < values.Length; col++)
                    {
                        values[col] = 0;
                        object value = null;
                        try
                        {
                            // A read failure is reported and the loop moves to the next column,
                            // leaving this one at 0.
                            value = newRow.NIrtd_getCol(col);
                        }
                        catch (Exception exc)
                        {
                            display.displayInfoLine(2, "Cannot retrieve column value " + col + ", exception: " + exc.Message);
                            continue;
                        }

                        // uint values are stored as they are. Each column's value and type are
                        // written to the display line by line.
                        if (value is uint)
                        {
                            values[col] = (uint)value;
                            display.displayInfoLine(2, "Column value " + col + ": uint " + values[col]);
                        }
                        else if (value is string)
                        {
                            string text = (string)value;
                            // An agent id can come as text with a suffix after an underscore. The
                            // full text becomes the name and only the part before the first "_" is
                            // parsed. For example, "1234_5" gives the name "1234_5", values[0] of
                            // 1234 and texts[0] of "1234".
                            if (rtdStat == RTD_STAT.agent && col == 0)
                            {
                                name = text;
                                if (text.Contains("_"))
                                {
                                    text = text.Remove(text.IndexOf('_'));
                                }
                                values[0] = uint.Parse(text);
                            }
                            // Text that is not a number leaves the value at 0, but the text is
                            // still kept in texts.
                            try
                            {
                                values[col] = uint.Parse(text);
                            }
                            catch (Exception)
                            {
                                values[col] = 0;
                            }
                            display.displayInfoLine(2, "Column value " + col + ": string " + text);
                            Array.Resize(ref texts, texts.Length + 1);
                            texts[texts.Length - 1] = text;
                        }
                        else if (value is byte[])
                        {
                            // Byte-array columns count as 0. They appear only in the display line,
                            // decoded as UTF-8.
                            values[col] = 0;
                            display.displayInfoLine(2, "Column value " + col + ": byte[] " + System.Text.Encoding.UTF8.GetString((byte[])value));
                        }
                        else
                        {
                            values[col] = 0;
                            display.displayInfoLine(2, "Cannot retrieve column value " + col);
                        }
                    }

                    // Single-step mode stops here, without any transaction for the form. The ht
                    // update below still happens.
                    if (rtdState != RTD_STATE.singleStep)
                    {
                        // For the kinds other than agent, each field is the decimal text of its
                        // value, one field per column.
                        string[] fields = new string[values.Length];
                        for (int i = 0; i < values.Length; i++)
                        {
                            fields[i] = values[i].ToString();
                        }

                        Nirtd.NIrtd_clName clName;
                        switch (rtdStat)
                        {
                            case RTD_STAT.agent:
                                {
                                    // Agent fields hold one entry more than the values: fields[0]
                                    // repeats the id and fields[1..n] hold values[0..n-1], so each
                                    // column moves up one place and fields[1], fields[2] and
                                    // fields[4] can be replaced with text below.
                                    fields = new string[values.Length + 1];
                                    fields[0] = values[0].ToString();
                                    for (int i = 0; i < values.Length; i++)
                                    {
                                        fields[i + 1] = values[i].ToString();
                                    }

                                    // The DN lookup is given the id as text. A failed lookup
                                    // leaves the bare id in fields[1].
                                    string agentId = string.Format("{0}", values[0]);
                                    try
                                    {
                                        clName = rtda.NIrtd_getName(DN_NAME, agentId);
                                        fields[1] = clName.LastName + ", " + clName.FirstName;
                                    }
                                    catch (Exception exc)
                                    {
                                        display.displayInfoLine(2, "Could not retrieve new name, exception:" + exc);
                                        fields[1] = agentId;
                                    }

                                    // values[1] holds the raw agent state from the row, and
                                    // fields[2] replaces that number with the readable text.
                                    Nirtd.NIrtd_agentState agentState = rtda.NIrtd_interpAgentState((uint)values[1]);
                                    fields[2] = getAgentState(agentState);

                                    // A skillset id of 0 is not looked up. An empty last name from
                                    // the lookup also keeps the number already in fields[4].
                                    if (values[3] != 0)
                                    {
                                        try
                                        {
                                            clName = rtda.NIrtd_getName(SKILLSET_NAME, (uint)values[3]);
                                            if (clName.LastName.CompareTo("") != 0)
                                            {
                                                fields[4] = clName.LastName;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            display.displayInfoLine(2, "Could not convert to new skillset name for id " + values[3]);
                                        }
                                    }

                                    // The offset puts the string values on the last fields. With
                                    // 17 fields and 3 texts, the offset is 14: texts[1] goes to
                                    // fields[15] and texts[2] to fields[16], while texts[0], the
                                    // id text already handled, is skipped. This is only correct
                                    // while the string columns after column 0 are the last ones in
                                    // agentColumn.
                                    int offset = fields.Length - texts.Length;
                                    for (int i = 1; i < texts.Length; i++)
                                    {
                                        fields[offset + i] = texts[i];
                                    }
                                }
                                break;
                            case RTD_STAT.application:
                                try
                                {
                                    // A failed lookup names the row with its numeric id. Other
                                    // fields keep their numbers.
                                    clName = rtda.NIrtd_getName(APP_NAME, (uint)values[0]);
                                    name = clName.LastName;
                                }
                                catch (Exception)
                                {
                                    display.displayInfoLine(2, "Could not convert to new application name for id " + values[0]);
                                    name = fields[0];
                                }
                                break;
                            case RTD_STAT.nodal:
                                // Nodal rows are named by their numeric id.
                                name = fields[0];
                                break;
                            case RTD_STAT.ivr:
                                // ivr rows are named by the first text column.
                                name = texts[0];
                                break;
                            case RTD_STAT.route:
                                {
                                    // The route name is taken from fields[0] before the string
                                    // values are copied over the last fields, so it is the parsed
                                    // number, which is 0 for text that is not numeric.
                                    name = fields[0];
                                    int offset = fields.Length - texts.Length;
                                    for (int i = 0; i < texts.Length; i++)
                                    {
                                        fields[offset + i] = texts[i];
                                    }
                                }
                                break;
                            default:
                                try
                                {
                                    // This default covers skillset, named through the
                                    // SKILLSET_NAME cache, with the numeric id as fallback.
                                    clName = rtda.NIrtd_getName(SKILLSET_NAME, (uint)values[0]);
                                    name = clName.LastName;
                                }
                                catch (Exception)
                                {
                                    display.displayInfoLine(2, "Could not convert to new default skillset name for id " + values[0]);
                                    name = fields[0];
                                }
                                break;
                        }

                        // Hashtable compares keys with Equals on the boxed value, so keys must be
                        // uint both here and at Add. A ulong key would never match a uint one. A
                        // row whose id is already present is sent as an update, not an add.
                        if (ht.ContainsKey((uint)values[0]))
                        {
                            display.displayInfoLine(2, "The entry " + values[0] + " exists with value " + values[1]);
                            action = StatTransaction.trans.update;
                        }

                        // The transaction keeps the fields array, and the row's own values are not
                        // used after this point.
                        StatTransaction transaction = new StatTransaction(name, action, fields);
                        // The queue is locked while enqueuing because the form reads from the same
                        // queue object.
                        lock (statisticQueue)
                            statisticQueue.Enqueue(transaction);
                    }

                    // Only rows sent as adds are stored. An existing entry keeps its old second
                    // value, and a duplicate id in the same batch hits the catch below.
                    try
                    {
                        if (action == StatTransaction.trans.add)
                        {
                            ht.Add((uint)values[0], (uint)values[1]);
                        }
                    }
                    catch (Exception exc)
                    {
                        display.displayInfoLine(2, "Hashtable add exception: " + exc.Message);
                    }
                    // The message is written even when the add was skipped or failed.
                    display.displayInfoLine(2, "Added entry " + values[0] + " , " + values[1]);
                }
            }

            // rows that were removed from the statistics
            public void deleteRows(Nirtd.NIrtd_Table table)
            {
                // deleteRows reads only column 0 of each removed row to find its id. It sends a
                // delete transaction with no fields and removes the id from ht.
                display.displayInfoLine(2, "Delete new row");
                // Each row is copied and read on its own. A row that fails to copy or to read is
                // skipped, without touching ht or the queue.
                for (uint row = 0; row < table.NumberOfRows; row++)
                {
                    Nirtd.NIrtd_allocateRow deletedRow = null;
                    try
                    {
                        deletedRow = new Nirtd.NIrtd_allocateRow(table, row);
                    }
                    catch (Exception exc)
                    {
                        display.displayInfoLine(2, "Cannot copy new row, exception: " + exc.Message);
                        continue;
                    }

                    object value = null;
                    string text = "";
                    uint id = 0;
                    try
                    {
                        // Only the key column is read, because a delete needs nothing but the id.
                        value = deletedRow.NIrtd_getCol(0);
                    }
                    catch (Exception exc)
                    {
                        display.displayInfoLine(2, "Cannot retrieve column value 1, exception: " + exc.Message);
                        continue;
                    }

                    // id is filled only when column 0 arrives as a uint. For text ids it stays 0,
                    // and the parsed number is kept in value instead.
                    if (value is uint)
                    {
                        id = (uint)value;
                        display.displayInfoLine(2, "Column value 1 : uint " + id);
                    }
                    else if (value is string)
                    {
                        // text keeps the raw column text. The agent and ivr branches use it as the
                        // name, matching the names newRows gave those rows.
                        text = (string)value;
                        // Agent ids are cut at the first underscore before parsing, as in newRows.
                        // For example, "1234_5" parses as 1234.
                        if (rtdStat == RTD_STAT.agent)
                        {
                            string idText = text;
                            if (idText.Contains("_"))
                            {
                                idText = idText.Remove(idText.IndexOf('_'));
                            }
                            // value now holds the parsed uint, so the unbox at the end works for
                            // both the uint and the string branch.
                            value = uint.Parse(idText);
                        }
                        else
                        {
                            value = uint.Parse(text);
                        }
                        display.displayInfoLine(2, "Column value 1 : string " + text);
                    }
                    else if (value is byte[])
                    {
                        // Byte-array and unknown ids skip the row, since there is no number to
                        // remove from ht.
                        display.displayInfoLine(2, "Column value 1 : byte[] " + value);
                        continue;
                    }
                    else
                    {
                        display.displayInfoLine(2, "Cannot retrieve column value 1");
                        continue;
                    }

                    // As in newRows, single-step mode updates ht but sends nothing to the form.
                    if (rtdState != RTD_STATE.singleStep)
                    {
                        string name = "";
                        switch (rtdStat)
                        {
                            case RTD_STAT.agent:
                                name = text;
                                break;
                            case RTD_STAT.application:
                                try
                                {
                                    // Application names come from the cache by id, and a failed
                                    // lookup falls back to the number.
                                    name = rtda.NIrtd_getName(APP_NAME, id).LastName;
                                }
                                catch (Exception)
                                {
                                    display.displayInfoLine(2, "Could not convert to deleted application name for id " + id);
                                    name = id.ToString();
                                }
                                break;
                            case RTD_STAT.nodal:
                                // Nodal and route deletes are named with id, which is the numeric
                                // key column.
                                name = id.ToString();
                                break;
                            case RTD_STAT.ivr:
                                name = text;
                                break;
                            case RTD_STAT.route:
                                name = id.ToString();
                                break;
                            default:
                                try
                                {
                                    // The skillset default looks up value, which holds the id in
                                    // both the uint and the string branch.
                                    name = rtda.NIrtd_getName(SKILLSET_NAME, (uint)value).LastName;
                                }
                                catch (Exception)
                                {
                                    display.displayInfoLine(2, "Could not convert to default delete skillset name for id " + value);
                                    name = value.ToString();
                                }
                                break;
                        }
                        // Delete transactions carry no fields. The name must match the one used
                        // when the row was added so the form can find the row.
                        StatTransaction transaction = new StatTransaction(name, StatTransaction.trans.delete, null);
                        lock (statisticQueue)
                            statisticQueue.Enqueue(transaction);
                    }

                    // Hashtable.Remove does nothing when the key is missing, so deleting an id
                    // that was never added is harmless.
                    ht.Remove((uint)value);
                    display.displayInfoLine(2, "Remove entry: " + value);
                }
            }

            // rows whose statistics changed
            public void updateRows(Nirtd.NIrtd_Table table)
            {
                // updateRows decodes rows the same way as newRows but always enqueues update
                // transactions, and it replaces the ht entry for each row's id.
                display.displayInfoLine(2, "Update new row, number rows received:" + table.NumberOfRows);
                for (uint row = 0; row < table.NumberOfRows; row++)
                {
                    Nirtd.NIrtd_allocateRow updatedRow = null;
                    try
                    {
                        updatedRow = new Nirtd.NIrtd_allocateRow(table, row);
                    }
                    catch (Exception exc)
                    {
                        display.displayInfoLine(2, "Cannot copy new row, exception: " + exc.Message);
                        continue;
                    }

                    // number of columns depends on the kind of statistic
                    uint columns = 2;
                    // The column counts follow the same rule as newRows and must match the columns
                    // selected at start.
                    if (rtdState == RTD_STATE.singleStep)
                    {
                        columns = 2;
                    }
                    else if (rtdStat == RTD_STAT.agent)
                    {
                        columns = (uint)agentColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.application)
                    {
                        columns = (uint)applicationColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.nodal)
                    {
                        columns = (uint)nodalColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.ivr)
                    {
                        columns = (uint)ivrColumn.Length;
                    }
                    else if (rtdStat == RTD_STAT.route)
                    {
                        columns = (uint)routeColumn.Length;
                    }
                    else
                    {
                        columns = (uint)skillsetColumn.Length;
                    }

                    ulong[] values = new ulong[columns];
                    string[] texts = new string[0];
                    string name = "";
                    // The row's columns are collected into one display line, so large rows are not
                    // written one line per column.
                    string line = "Row " + row + ":";

                    // Read failures, type handling and the agent id parsing follow newRows. Only
                    // the logging differs.
                    for (uint col = 0; col < values.Length; col++)
                    {
                        values[col] = 0;
                        object value = null;
                        try
                        {
                            value = updatedRow.NIrtd_getCol(col);
                        }
                        catch (Exception exc)
                        {
                            display.displayInfoLine(2, "Cannot retrieve column value " + col + ", exception: " + exc.Message);
                            continue;
                        }

                        if (value is uint)
                        {
                            values[col] = (uint)value;
                            // Each column adds its index, type and value to the line instead of
                            // writing a line of its own.
                            line = line + "     [" + col + "](uint)" + values[col];
                        }
                        else if (value is string)
                        {
                            string text = (string)value;
                            // The agent id is cut at the first underscore, so for example "1234_5"
                            // yields 1234 while the raw text stays the name.
                            if (rtdStat == RTD_STAT.agent && col == 0)
                            {
                                name = text;
                                if (text.Contains("_"))
                                {
                                    text = text.Remove(text.IndexOf('_'));
                                }
                                values[0] = uint.Parse(text);
                            }
                            try
                            {
                                values[col] = uint.Parse(text);
                            }
                            catch (Exception)
                            {
                                values[col] = 0;
                            }
                            // The logged text is the original column value. texts keeps the agent
                            // id without its suffix.
                            line = line + "     [" + col + "](string)" + value;
                            Array.Resize(ref texts, texts.Length + 1);
                            texts[texts.Length - 1] = text;
                        }
                        else if (value is byte[])
                        {
                            values[col] = 0;
                            // Byte-array columns count as 0 and appear in the line decoded as
                            // UTF-8.
                            line = line + "      [" + col + "](byte[])" + System.Text.Encoding.UTF8.GetString((byte[])value);
                        }
                        else
                        {
                            values[col] = 0;
                            display.displayInfoLine(2, "Cannot retrieve column value " + col);
                        }

                        // Once the line passes 120 characters it is written and a new one is
                        // started. For a long row this splits the log into several lines.
                        if (line.Length > 120)
                        {
                            display.displayInfoLine(2, line);
                            line = "";
                        }
                    }

                    // Single-step mode skips the form and still refreshes ht below.
                    if (rtdState != RTD_STATE.singleStep)
                    {
                        string[] fields = new string[values.Length];
                        for (int i = 0; i < values.Length; i++)
                        {
                            fields[i] = values[i].ToString();
                        }

                        Nirtd.NIrtd_clName clName;
                        switch (rtdStat)
                        {
                            // Field layout matches newRows: one extra leading field, a name in
                            // fields[1], the state text in fields[2], the skillset name in
                            // fields[4], and the string values copied onto the last fields.
                            case RTD_STAT.agent:
                                {
                                    fields = new string[values.Length + 1];
                                    fields[0] = values[0].ToString();
                                    for (int i = 0; i < values.Length; i++)
                                    {
                                        fields[i + 1] = values[i].ToString();
                                    }

                                    string agentId = string.Format("{0}", values[0]);
                                    try
                                    {
                                        clName = rtda.NIrtd_getName(DN_NAME, agentId);
                                        fields[1] = clName.LastName + ", " + clName.FirstName;
                                    }
                                    catch (Exception exc)
                                    {
                                        display.displayInfoLine(2, "Could not retrieve name, exception:" + exc);
                                        fields[1] = agentId;
                                    }

                                    Nirtd.NIrtd_agentState agentState = rtda.NIrtd_interpAgentState((uint)values[1]);
                                    fields[2] = getAgentState(agentState);

                                    if (values[3] != 0)
                                    {
                                        try
                                        {
                                            clName = rtda.NIrtd_getName(SKILLSET_NAME, (uint)values[3]);
                                            if (clName.LastName.CompareTo("") != 0)
                                            {
                                                fields[4] = clName.LastName;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            display.displayInfoLine(2, "Could not convert to skillset name for id " + values[3]);
                                        }
                                    }

                                    int offset = fields.Length - texts.Length;
                                    // Index 0 of texts is the agent id and is skipped. The rest
                                    // land on the last fields in order.
                                    for (int i = 1; i < texts.Length; i++)
                                    {
                                        fields[offset + i] = texts[i];
                                    }
                                }
                                break;
                            case RTD_STAT.application:
                                try
                                {
                                    clName = rtda.NIrtd_getName(APP_NAME, (uint)values[0]);
                                    name = clName.LastName;
                                }
                                catch (Exception)
                                {
                                    display.displayInfoLine(2, "Could not convert to application name for id " + values[0]);
                                    name = fields[0];
                                }
                                break;
                            case RTD_STAT.nodal:
                                name = fields[0];
                                break;
                            case RTD_STAT.ivr:
                                name = texts[0];
                                break;
                            case RTD_STAT.route:
                                {
                                    // The route offset is counted from values.Length, which equals
                                    // fields.Length for routes. The name is read after the copy,
                                    // so a text key column becomes the name here.
                                    int offset = values.Length - texts.Length;
                                    for (int i = 0; i < texts.Length; i++)
                                    {
                                        fields[offset + i] = texts[i];
                                    }
                                    name = fields[0];
                                }
                                break;
                            default:
                                try
                                {
                                    clName = rtda.NIrtd_getName(SKILLSET_NAME, (uint)values[0]);
                                    name = clName.LastName;
                                }
                                catch (Exception)
                                {
                                    display.displayInfoLine(2, "Could not convert to default skillset name for id " + values[0]);
                                    name = fields[0];
                                }
                                break;
                        }

                        // The update always carries the rebuilt fields. The form replaces its row
                        // for this name.
                        StatTransaction transaction = new StatTransaction(name, StatTransaction.trans.update, fields);
                        lock (statisticQueue)
                            statisticQueue.Enqueue(transaction);
                    }

                    // Remove followed by Add replaces the entry whether or not the id was present.
                    // An update for an unknown id therefore also adds it to ht.
                    ht.Remove((uint)values[0]);
                    // The stored value is the second column, which is also what displayCache
                    // prints next to each name.
                    ht.Add((uint)values[0], (uint)values[1]);
                }
            }

            // show the entries kept in the hash table
            public void displayCache()
            {
                // Prints every id in ht with a name and its stored second value. Rows are numbered
                // in the order the Hashtable yields them, which is not insertion order.
                uint row = 0;
                // The loop runs over the live table. It runs at the end of each data callback,
                // after the row handlers have finished changing ht.
                foreach (DictionaryEntry entry in ht)
                {
                    uint id = (uint)entry.Key;
                    string name;
                    try
                    {
                        // Names are looked up only for the three kinds with a name cache. Each
                        // lookup falls back to the numeric id on failure.
                        if (rtdStat == RTD_STAT.application)
                        {
                            try
                            {
                                Nirtd.NIrtd_clName clName = rtda.NIrtd_getName(APP_NAME, id);
                                name = clName.LastName;
                            }
                            catch (Exception)
                            {
                                display.displayInfoLine(2, "Could not convert to cahce application name for id " + id);
                                name = id.ToString();
                            }
                        }
                        else if (rtdStat == RTD_STAT.agent)
                        {
                            // Agent lookups take the id as text, as they do in the row handlers.
                            string agentId = string.Format("{0}", id);
                            try
                            {
                                Nirtd.NIrtd_clName clName = rtda.NIrtd_getName(DN_NAME, agentId);
                                name = clName.LastName + ", " + clName.FirstName;
                            }
                            catch (Exception)
                            {
                                display.displayInfoLine(2, "Could not convert to cahce agent name for id " + id);
                                name = id.ToString();
                            }
                        }
                        else if (rtdStat == RTD_STAT.skillset)
                        {
                            try
                            {
                                Nirtd.NIrtd_clName clName = rtda.NIrtd_getName(SKILLSET_NAME, id);
                                name = clName.LastName;
                            }
                            catch (Exception)
                            {
                                display.displayInfoLine(2, "Could not convert to cahce skillset name for id " + id);
                                name = id.ToString();
                            }
                        }
                        else
                        {
                            // Nodal, ivr and route entries are listed by their numeric id.
                            name = id.ToString();
                        }
                    }
                    catch (Exception exc)
                    {
                        display.displayInfoLine(2, "NIrtd_getName failed for " + id + "exception: " + exc);
                        continue;
                    }
                    // The counter increases once per printed entry, so the numbering starts at 0
                    // on every call.
                    display.displayInfoLine(2, "===> Row " + row++ + ":" + name + " " + entry.Value);
                }
            }
        }

        // callback called by the data stream
        public class Rtdcallback : Nirtd.rtdCallback
        {
            // network status codes reported by the data stream
            private const uint LAN_DISCONNECTED = NIrtdConst.NIrtd_eSTART_RECOVERY;
            /// <summary>
            /// These three statuses report the network state of the stream instead of data. process
            /// returns on each of them before it reads the table group.
            /// </summary>
            private const uint LAN_RECONNECTED = NIrtdConst.NIrtd_eOK_RECOVERY;
            private const uint LAN_RECONNECT_FAILED = NIrtdConst.NIrtd_eBAD_RECOVERY;

            /// <summary>
            /// The TableWorks holds no state of its own, and every table it changes is a static
            /// field of ProgramRtd, so one instance per callback object is enough.
            /// </summary>
            private TableWorks tableWorks = new TableWorks();

            /// <summary>
            /// Called by the library with a status, the changed rows grouped as new, deleted and
            /// updated, and the identifier object given at stream start.
            /// </summary>
            public void process(uint status, Nirtd.NIrtd_TableGroup tableGroup, object myObject)
            {
                // The flag is set before any checks, so status-only callbacks also count for
                // getAndResetCallbackStatus.
                callbackCalled = true;
                display.displayInfoLine(2, "\n\nprocess callback : status = " + status + ", obj=" + myObject);

                // Recovery statuses only write a message. ht and the queue stay as they were until
                // data arrives again.
                if (status == LAN_DISCONNECTED)
                {
                    display.displayInfoLine(2, "*** LAN network is disconnected ***");
                    return;
                }
                if (status == LAN_RECONNECT_FAILED)
                {
                    display.displayInfoLine(2, "*** Attempting LAN re-connection has failed ***");
                    return;
                }
                if (status == LAN_RECONNECTED)
                {
                    display.displayInfoLine(2, "*** LAN connection is re-established ***");
                    return;
                }

                // A group can be absent, and then nothing is processed and the cache is not
                // listed.
                if (tableGroup == null)
                {
                    display.displayInfoLine(2, "Table Group is empty");
                    return;
                }

                // New rows are handled first, then deletes, then updates, so an id added and
                // updated in the same callback is already in ht when the update arrives.
                if (tableGroup.NewTable.NumberOfRows > 0)
                {
                    display.displayInfoLine(2, "New rows arrived:" + tableGroup.NewTable.NumberOfRows);
                    tableWorks.newRows(tableGroup.NewTable);
                }
                // Deletes run before updates. An update for an id removed earlier in the same
                // callback puts it back into ht.
                if (tableGroup.DeletedTable.NumberOfRows > 0)
                {
                    display.displayInfoLine(2, "Delete rows arrived:" + tableGroup.DeletedTable.NumberOfRows);
                    tableWorks.deleteRows(tableGroup.DeletedTable);
                }
                // Updates are not announced here, because updateRows writes its own row count
                // line.
                if (tableGroup.UpdateTable.NumberOfRows > 0)
                {
                    tableWorks.updateRows(tableGroup.UpdateTable);
                }
                // After each data callback the whole ht is listed, including callbacks where every
                // table was empty.
                tableWorks.displayCache();
            }
        }

        // the steps of the single step mode
        public enum RTD_API
        {
            /// <summary>
            /// The steps run in this order, each branch of singleStepApi naming the next.
            /// setRecovery is also the value after any failure or logout.
            /// </summary>
            setRecovery,
            login,
            nameCache,
            allocateQuery,
            selectColumn,
            startStream,
            /// <summary>
            /// removeNameCache comes after stopStream when the steps run, although it is declared
            /// before it. The declared order does not drive the sequence.
            /// </summary>
            removeNameCache,
            stopStream,
            logout
        }

        // the sort of statistic
        public enum RTD_STAT
        {
            /// <summary>
            /// Both modes fall back to skillset for an unrecognised configured type, and the
            /// switches in this class treat skillset as their default branch.
            /// </summary>
            agent,
            skillset,
            application,
            nodal,
            ivr,
            route
        }

        // the state of the RTD
        public enum RTD_STATE
        {
            /// <summary>
            /// The only state from which startRtd proceeds. Every failure path and shutdown return
            /// here.
            /// </summary>
            down,
            /// <summary>
            /// Held while the server is pinged, and it blocks a second startRtd during that time.
            /// </summary>
            netCheck,
            login,
            /// <summary>
            /// Set by the housekeeping tick after fifteen seconds in login, when the login is
            /// taken to be blocked.
            /// </summary>
            login1,
            /// <summary>
            /// Held from a successful login through the name cache, query and column calls.
            /// </summary>
            starting,
            startStream,
            /// <summary>
            /// Reached only when the stream started with no errors.
            /// </summary>
            started,
            /// <summary>
            /// Set by a successful single-step login. TableWorks reads this state to use two
            /// columns and to skip the form queue.
            /// </summary>
            singleStep
        }
        }
    }
