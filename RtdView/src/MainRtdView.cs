/*
 * Drives the RTD View main window. Two one-second Windows Forms timers, both on the UI thread,
 * drain two static queues that other code fills: one of text lines and one of statistic
 * transactions. dispatcherTimer_Log writes each text line to the niloglib file logger and adds it
 * as a row in listViewOut. dispatcherTimer_HouseKeep polls programRtd, runs a per-tick counter
 * machine that reports stalls and swaps the visible statistic list, refreshes the single-step
 * menu, and applies add, delete and update transactions to statListView. Menu items hold the UI
 * state in their Checked and Text properties, and the toolbar buttons call the matching menu
 * handlers; starting RTD, single-step calls and pinging run on their own threads and report back
 * through display, the queues and two flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Text;

namespace RtdView
{
    public partial class MainRtdView : Form
    {
        /// <summary>
        /// Text lines waiting for dispatcherTimer_Log, which parses the first character as the log
        /// level and treats the rest as the text. The queue is static and is handed to Display in
        /// the constructor; the dequeue here locks on the queue object itself.
        /// </summary>
        public static Queue<string> message = new Queue<string>();
        /// <summary>
        /// Statistic changes waiting for the housekeeping tick. The queue is passed to
        /// programRtd.init, and each entry is cast to StatTransaction when dequeued, so anything
        /// else placed here would make that cast throw.
        /// </summary>
        public static Queue<Object> statisticQueue = new Queue<Object>();

        /// <summary>
        /// Stamp style for new rows in listViewOut. The field starts at timeAndDate, the first
        /// member, which matches Date and Time being checked in the designer.
        /// </summary>
        enum timeSeq {timeAndDate, time, sequence};

        /// <summary>
        /// Created in the constructor over the message queue; the status lines in this class go out
        /// through it.
        /// </summary>
        Display display;
        /// <summary>
        /// The UI polls this object through getState, singleStepSuccess and the like, and starts
        /// its long calls on worker threads.
        /// </summary>
        ProgramRtd programRtd = new ProgramRtd();
        /// <summary>
        /// State seen on the previous housekeeping tick. Comparing it with the current state lets
        /// each case act only on a transition, or count the ticks spent in one state.
        /// </summary>
        ProgramRtd.RTD_STATE previousRtdState;
        /// <summary>
        /// Counts consecutive ticks in login and then in login1. It is reset on down and starting,
        /// at the switch to login1, and after the blocked notice.
        /// </summary>
        UInt32 cntLoginState;
        /// <summary>
        /// Counts consecutive started-state ticks in which getAndResetCallbackStatus returned
        /// false; any tick that saw a callback resets it to 0.
        /// </summary>
        UInt32 cntCallbackState;
        /// <summary>
        /// Counts consecutive ticks in startStream. It drives a connection notice that repeats
        /// every twelve ticks.
        /// </summary>
        UInt32 cntStartStreamState;
        /// <summary>
        /// Filled in by glGenericLogger through ref, then passed to each later niloglib call:
        /// start, stop and log.
        /// </summary>
        IntPtr logHandle = IntPtr.Zero;

        timeSeq currentTimeSeq;
        /// <summary>
        /// Next number shown in sequence mode. It advances only when a row is stamped with it, and
        /// it returns to 0 only when the display is cleared.
        /// </summary>
        UInt64 currentSequence;

        /// <summary>
        /// The one statistic ListView now in use: the stats loop writes to it and calcDisplay shows
        /// or hides it. It changes only in the constructor and on entering the started state.
        /// </summary>
        ListView statListView;
        /// <summary>
        /// A single dialog instance kept for the window's lifetime, so values set in it remain on
        /// the object and ContinuousPing reads them directly from it.
        /// </summary>
        Configuration configuration = new Configuration();

        /// <summary>
        /// Builds the controls, sets the first layout, starts the file logger and both timers, and
        /// wires display and programRtd to the shared queues. It then reads registry and XML
        /// settings to set check marks and the title. Windows Forms timers tick through the UI
        /// message loop, so neither tick runs while this constructor is still running on that
        /// thread.
        /// </summary>
        public MainRtdView()
        {
            // Must come first, because every later line touches controls that it creates.
            InitializeComponent();

            // Assigned before calcDisplay runs, because calcDisplay and FormRTD_Resize both
            // dereference statListView.
            statListView = listViewSkillset; // default is skillset
            // hide all listView especially skillset
            listViewSkillset.Visible = false;
            listViewAgent.Visible = false;
            listViewApplication.Visible = false;
            listViewRoute.Visible=false;
            listViewIVR.Visible=false;
            listViewNodal.Visible=false;
            // Sizes the split container to the client area and picks the panels. The display-mode
            // check marks are set only further down, so this first pass cannot use them.
            calcDisplay();

            // Grays every single-step item except setRecovery, which the designer leaves in normal
            // text with the arrow image, so the sequence visibly starts at that step. The
            // housekeeping tick recolors these items later.
            nIrtdloginToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdgetNameCacheforDataColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdallocateQueryToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdselectColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdstartDataStreamToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdstopDataStreamToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdremoveNameCacheforDataColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            nIrtdlogoutToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

            // start logging
            niloglib.glGenericLogger(ref logHandle, "./", "CCMS_RTD_VIEW", 2, 10, true, 3);
            // Logging starts on, matching "Log to file" being checked in the designer, so the
            // toggle in logToFileToolStripMenuItem_Click stays in step with the logger.
            niloglib.glStartLogging(ref logHandle);

            // house keeping for log
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Tick runs on the UI thread, so both handlers can touch controls directly. The
            // housekeeping tick does all the state polling.
            timer.Tick += new EventHandler(dispatcherTimer_HouseKeep);
            // One second per tick, so the tick limits in dispatcherTimer_HouseKeep (8, 11, and 5,
            // 10 and 15) are roughly counts of seconds.
            timer.Interval = 1000;
            timer.Start();

            // queue logging routines
            System.Windows.Forms.Timer timerLog = new System.Windows.Forms.Timer();
            // A second one-second timer, which drains the message queue into the log file and
            // listViewOut.
            timerLog.Tick += new EventHandler(dispatcherTimer_Log);
            timerLog.Interval = 1000;
            timerLog.Start();

            // Must exist before programRtd.init and the registry checks below, which all report
            // through it.
            display = new Display(message);

            // initialize RTD
            programRtd.init(display, statisticQueue);

            // DLL debug display
            DebugMonitor.OnOutputDebugString += new OnOutputDebugStringHandler(DebugMonitor_OnOutputDebugString);

            // turn on logggin
            int debugFlg=0;
            try
            {
              // GetValue returns the default 0 when the value name is absent, and null when the
              // key itself is absent. Casting null to int throws, which sends the missing-key case
              // to the catch and its not-configured message.
              debugFlg = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "DebugOn", 0);
              // Only a zero is reported here; any other value is kept silently and tested below.
              if(debugFlg==0) display.displayInfoLine(2, "RTD debug flag is off");

            }
            catch (Exception except)
            {
              display.displayInfoLine(2, "RTD Debug registry is not not configured - check registry location 'HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\RTapi'");
            }

            int traceFlg=0;
            try
            {
              traceFlg = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "TraceOn", 0);
              if(traceFlg==0) display.displayInfoLine(2, "RTD trace flag is off");
            }
            catch (Exception except)
            {
              display.displayInfoLine(2, "RTD Trace registry is not not configured - check registry location 'HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\RTapi'");
            }

            // set flags
            if(debugFlg==1 && traceFlg==1)
            {
              // The menu check and the on image appear only when both flags equal exactly 1. Any
              // other mix, including a failed read that left a flag at 0, shows logging as off.
              enableRTDDLLLoggingToolStripMenuItem.Checked=true;
              toolStripButton_rtdLogging.Image = RtdView.Properties.Resources.rtdDebugOn;
            }
            else
            {
              toolStripButton_rtdLogging.Image = RtdView.Properties.Resources.rtdDebugOff;
            }

            // update title bar
            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            // The literal yields two backslashes, so the title reads RTD View, then two
            // backslashes, then the configured ip item.
            this.Text = "RTD View \\\\" + xmlConfig.getItem("ip");

            // get the menu options
            string s = xmlConfig.getItem("DisplayOnStart");
            // Restores the mode saved by the Runtime Display handlers. Debug and Statistic select
            // their own items, and any other stored value, Split included, selects split screen.
            // Only the check mark is set here; the panels follow it on the next calcDisplay call.
            if(s.CompareTo("Debug") == 0)
            {
              debugInformationToolStripMenuItem.Checked=true;
            }
            else if(s.CompareTo("Statistic") == 0)
            {
              statisticalDisplayToolStripMenuItem.Checked=true;
            }
            else
            {
              splitScreenToolStripMenuItem.Checked=true;
            }
        }

        /// <summary>
        /// Fires on every size change, including minimizing, and recomputes the layout from the new
        /// ClientSize.
        /// </summary>
        private void FormRTD_Resize(object sender, EventArgs e)
        {
            // Mono's auto-scaling resizes the form inside InitializeComponent, before the
            // constructor has set statListView; the constructor's own calcDisplay covers that.
            if (statListView != null)
                calcDisplay();
        }

        /// <summary>
        /// Drains the message queue on each tick. For each line, the first character is parsed as a
        /// level and the remainder goes to the file logger. A row is then added to listViewOut,
        /// stamped according to currentTimeSeq, with the text as its second column. For example, a
        /// queued 2Hi followed by a newline is logged at level 2 as Hi with its newline, and is
        /// shown as Hi. Auto-scroll happens once per tick, to the last row added.
        /// </summary>
        private void dispatcherTimer_Log(object sender, EventArgs e)
        {
            // Declared outside the loop so that the last row added is still available for the
            // auto-scroll at the end.
            ListViewItem lvi = null;
            while (message.Count != 0)
            {
                String display;
                // The lock covers only the dequeue; the slower logging and list work run after it
                // is released.
                lock (message)
                    display = message.Dequeue();
                if (display != null) {
                    // If the first character is not a digit, UInt32.Parse throws below and the
                    // error is swallowed, so the line is still shown but not written to the file.
                    string strTemp = display.Substring(0, 1);
                    if(strTemp != null)
                    {
                      try
                      {
                        // The text sent to the file keeps its newlines; only the displayed copy
                        // has them stripped.
                        niloglib.glLogMsg(ref logHandle, UInt32.Parse(strTemp), display.Substring(1));
                      }
                      catch(Exception except)
                      {
                        // ignore errors
                      }

                      // check count
                      if (listViewOut.Items.Count > 500000)
                      {
                          // Bounds the list: once it holds more than 500000 rows, every row is
                          // dropped at once rather than trimming the oldest. currentSequence is
                          // not reset here, so numbering carries on.
                          listViewOut.Items.Clear();
                      }

                      try
                      {
                        // The date-and-time and time-only stamps end with a space, but the
                        // sequence stamp does not. Copying rows later joins stamp and text with no
                        // other separator.
                        switch (currentTimeSeq)
                        {
                            case timeSeq.timeAndDate:
                                 lvi = listViewOut.Items.Add(String.Format("{0:yyyy-MM-dd HH:mm:ss} ", DateTime.Now));
                                 break;
                            case timeSeq.time:
                                 lvi = listViewOut.Items.Add(String.Format("{0:HH:mm:ss} ", DateTime.Now));
                                 break;
                            case timeSeq.sequence:
                                 lvi = listViewOut.Items.Add(currentSequence.ToString());
                                 // Advances only when a sequence row is actually created, so
                                 // switching modes pauses the numbering without resetting it.
                                 currentSequence++;
                                 break;
                         }
                      }
                      catch(Exception except)
                      {
                         // ignore errors -- overflow sequence number
                         continue;
                      }

                      // add text
                      String strText    = display.Substring(1).Replace("\n", "");
                      if (strText == null)
                      {
                          strText = "";
                      }
                      if(lvi != null)
                      {
                        try
                        {
                          // The text becomes SubItems[1], which toolStripMenuItem_copy_Click reads
                          // back.
                          lvi.SubItems.Add(strText);
                        }
                        catch(Exception except)
                        {
                          // if listview is deleted while running
                        }
                      }
                    }
                }
            }

            // auto scroll
            if(autoScrollToolStripMenuItem.Checked && lvi != null)
            {
                // Scrolls only when Auto Scroll is checked and at least one row was added during
                // this tick.
                lvi.EnsureVisible();
            }
        }

        /// <summary>
        /// Runs once a second on the UI thread and does its work in order. It restores the ping
        /// label after a finished test, then checks for missing callbacks in started or refreshes
        /// the single-step menu. Next it advances a per-state counter machine that reports slow
        /// logins and stream starts and switches the statistic list on entering started. Last, it
        /// applies every queued statistic transaction to statListView.
        /// </summary>
        private void dispatcherTimer_HouseKeep(object sender, EventArgs e)
        {
            // update verify ping
            if(updatePingDone == true)
            {
               // Cleared here so the label is restored once per finished test. ContinuousPing
               // raises the flag unless exactly one send was configured.
               updatePingDone = false;
               toolStripButton_verifyServer.Image = RtdView.Properties.Resources.verCon;
               verifyConnectionToolStripMenuItem.Image = RtdView.Properties.Resources.verCon;
               verifyConnectionToolStripMenuItem.Text = "Test Network Connection";
            }

            // check state
            ProgramRtd.RTD_STATE state = programRtd.getState();
            // Callback loss is checked only while started; in other states, the else-if below may
            // refresh the single-step menu instead.
            if(state == ProgramRtd.RTD_STATE.started)
            {
                // test if we lose callbacks
                if(programRtd.getAndResetCallbackStatus() == false)
                  cntCallbackState++;
                else cntCallbackState=0;
                // Warns after nine consecutive seconds without a callback (the counter goes above
                // 8), then resets, so the warning repeats about every nine seconds while callbacks
                // stay missing.
                if(cntCallbackState>8)
                {
                  display.displayInfoLine(2, "This application is not receiving RTD information, possible networking problem or SDP is down.");
                  display.displayInfoLine(2, "1. Check the SDP service in the CCMS server.");
                  display.displayInfoLine(2, "2. Run a check (e.g. Ping) on your network connection,");
                  cntCallbackState = 0;
                }
             }
            else if (programRtd.getSingleStateUpdate())
            {
                // setRecovery
                if ( programRtd.singleStepSuccess(ProgramRtd.RTD_API.setRecovery))
                {
                   // Each step is first redrawn as done (green image) or not done (no image) and
                   // grayed. The switch below then gives the arrow to the step returned by
                   // getSingleStepState, so one item stands out.
                   nIrtdsetRecoveryToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                   nIrtdsetRecoveryToolStripMenuItem.Image = null;
                }
                nIrtdsetRecoveryToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // login
                if ( programRtd.singleStepSuccess(ProgramRtd.RTD_API.login))
                {
                   nIrtdloginToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                   nIrtdloginToolStripMenuItem.Image = null;
                }
                nIrtdloginToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // nameCache
                if ( programRtd.singleStepSuccess(ProgramRtd.RTD_API.nameCache))
                {
                    nIrtdgetNameCacheforDataColumnToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdgetNameCacheforDataColumnToolStripMenuItem.Image = null;
                }
                nIrtdgetNameCacheforDataColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // allocate query
                if (programRtd.singleStepSuccess(ProgramRtd.RTD_API.allocateQuery))
                {
                    nIrtdallocateQueryToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdallocateQueryToolStripMenuItem.Image = null;
                }
                nIrtdallocateQueryToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // select
                if (programRtd.singleStepSuccess(ProgramRtd.RTD_API.selectColumn))
                {
                    nIrtdselectColumnToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdselectColumnToolStripMenuItem.Image = null;
                }
                nIrtdselectColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // start stream
                if (programRtd.singleStepSuccess(ProgramRtd.RTD_API.startStream))
                {
                    nIrtdstartDataStreamToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdstartDataStreamToolStripMenuItem.Image = null;
                }
                nIrtdstartDataStreamToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // stop stream
                if (programRtd.singleStepSuccess(ProgramRtd.RTD_API.stopStream))
                {
                    nIrtdstopDataStreamToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdstopDataStreamToolStripMenuItem.Image = null;
                }
                nIrtdstopDataStreamToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // removeCache
                if (programRtd.singleStepSuccess(ProgramRtd.RTD_API.removeNameCache))
                {
                    nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Image = null;
                }
                nIrtdremoveNameCacheforDataColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // logout
                if (programRtd.singleStepSuccess(ProgramRtd.RTD_API.logout))
                {
                    nIrtdlogoutToolStripMenuItem.Image = RtdView.Properties.Resources.green;
                }
                else
                {
                    nIrtdlogoutToolStripMenuItem.Image = null;
                }
                nIrtdlogoutToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;

                // The chosen step gets the arrow image and normal text. An unexpected value is
                // reported, and the arrow falls back to setRecovery, which keeps its grayed text.
                switch(programRtd.getSingleStepState())
                {
                  case ProgramRtd.RTD_API.setRecovery:
                       nIrtdsetRecoveryToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdsetRecoveryToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.login:
                       nIrtdloginToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdloginToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.nameCache:
                       nIrtdgetNameCacheforDataColumnToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdgetNameCacheforDataColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.allocateQuery:
                       nIrtdallocateQueryToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdallocateQueryToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.selectColumn:
                       nIrtdselectColumnToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdselectColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.startStream:
                       nIrtdstartDataStreamToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdstartDataStreamToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.stopStream:
                       nIrtdstopDataStreamToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdstopDataStreamToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.removeNameCache:
                       nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdremoveNameCacheforDataColumnToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  case ProgramRtd.RTD_API.logout:
                       nIrtdlogoutToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       nIrtdlogoutToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                       break;
                  default:
                       display.displayInfoLine(2, "Unknown single step API state");
                       nIrtdsetRecoveryToolStripMenuItem.Image = RtdView.Properties.Resources.greenArrow;
                       break;
                }
            }

            // state machine
            state = programRtd.getState();
            // State is read again because the worker thread can change it after the first read.
            // Each case stores it in previousRtdState so the next tick can tell a repeat from a
            // transition.
            switch (state)
            {
                case ProgramRtd.RTD_STATE.down:
                    cntLoginState = 0;
                    cntStartStreamState = 0;
                    // Acts only on the tick that enters down. Coming from single step, just the
                    // start controls are re-enabled. From any other state, the layout is
                    // recalculated and the queued and shown statistics are discarded, and
                    // calcDisplay's down branch hides the list.
                    if (previousRtdState != ProgramRtd.RTD_STATE.down)
                    {
                        if (previousRtdState == ProgramRtd.RTD_STATE.singleStep)
                        {
                            startRTDToolStripMenuItem.Enabled = true;
                            startRTDToolStripMenuItem.Image = RtdView.Properties.Resources.start;
                            toolStripButton_startRTD.Image = RtdView.Properties.Resources.start;
                        }
                        else
                        {
                          // hide all listView especially skillset
                          calcDisplay();

                          statisticQueue.Clear();
                          statListView.Items.Clear();
                        }
                    }
                    previousRtdState = ProgramRtd.RTD_STATE.down;
                    break;
                // Both counters start from zero for the login and stream phases that follow.
                case ProgramRtd.RTD_STATE.starting:
                    cntLoginState = 0;
                    cntStartStreamState = 0;
                    previousRtdState = ProgramRtd.RTD_STATE.starting;
                    break;
                case ProgramRtd.RTD_STATE.startStream:
                    // The entering tick does not count, so starting from 0 the notice appears on
                    // the twelfth repeated tick, then every twelve ticks while the state stays
                    // startStream.
                    if (previousRtdState == ProgramRtd.RTD_STATE.startStream)
                    {
                        cntStartStreamState++;
                    }
                    if (cntStartStreamState > 11)
                    {
                        display.displayInfoLine(2,"Attempting SDP connection....");
                        cntStartStreamState = 0;
                    }
                    previousRtdState = ProgramRtd.RTD_STATE.startStream;
                    break;
                case ProgramRtd.RTD_STATE.started:
                    // Runs once per entry into started: it disables single-stepping, turns the
                    // start controls into stop controls, and shows only the list that matches
                    // getKindOfStat.
                    if (previousRtdState != ProgramRtd.RTD_STATE.started)
                    {
                        singleStep.Enabled = false;
                        startRTDToolStripMenuItem.Text = "Stop RTD";
                        startRTDToolStripMenuItem.Image = RtdView.Properties.Resources.stop;
                        toolStripButton_startRTD.Image = RtdView.Properties.Resources.stop;

                        // show just one
                        listViewAgent.Visible=false;
                        listViewApplication.Visible=false;
                        listViewSkillset.Visible=false;
                        listViewNodal.Visible=false;
                        listViewIVR.Visible=false;
                        listViewRoute.Visible=false;

                        // statListView switches here, so the stats loop below already writes to
                        // the chosen list on this tick. The default case points it at the skillset
                        // list without setting Visible; calcDisplay then shows that list in split
                        // or statistic mode.
                        switch (programRtd.getKindOfStat())
                        {
                            case ProgramRtd.RTD_STAT.agent:
                                listViewAgent.Visible = true;
                                statListView = listViewAgent;
                                break;
                            case ProgramRtd.RTD_STAT.application:
                                listViewApplication.Visible = true;
                                statListView = listViewApplication;
                                break;
                            case ProgramRtd.RTD_STAT.skillset:
                                listViewSkillset.Visible = true;
                                statListView = listViewSkillset;
                                break;
                            case ProgramRtd.RTD_STAT.nodal:
                                listViewNodal.Visible = true;
                                statListView = listViewNodal;
                                break;
                            case ProgramRtd.RTD_STAT.ivr:
                                listViewIVR.Visible = true;
                                statListView = listViewIVR;
                                break;
                            case ProgramRtd.RTD_STAT.route:
                                listViewRoute.Visible = true;
                                statListView = listViewRoute;
                                break;
                            default:
                                display.displayInfoLine(2, "Incorrect statistic display choosen -- default to skillset");
                                statListView = listViewSkillset;
                                break;
                        }
                        // update to get statistics view right
                        calcDisplay();
                    }
                    previousRtdState = ProgramRtd.RTD_STATE.started;
                    break;
                case ProgramRtd.RTD_STATE.login:
                    // Counting starts on the tick after entering login. Starting from 0,
                    // Attempting login appears at counts 5 and 10. At 15 it appears again,
                    // programRtd is moved to login1, and the count resets.
                    if (previousRtdState == ProgramRtd.RTD_STATE.login)
                    {
                        cntLoginState++;
                    }
                    // Attempting to login at 5 sec, 10 sec, 15 sec
                    if (cntLoginState == 5 || cntLoginState == 10 || cntLoginState == 15)
                    {
                        display.displayInfoLine(2,"Attempting login.....");
                        if (cntLoginState == 15)
                        {
                            programRtd.setState(ProgramRtd.RTD_STATE.login1);
                            cntLoginState = 0;
                        }
                    }
                    previousRtdState = ProgramRtd.RTD_STATE.login;
                    break;
                case ProgramRtd.RTD_STATE.login1:
                    // When entered from the login case above, the count is 0 and the first login1
                    // tick does not add. The blocked notice then shows after 16 more ticks and
                    // repeats at that spacing.
                    if (previousRtdState == ProgramRtd.RTD_STATE.login1)
                    {
                        cntLoginState++;
                    }
                    if (cntLoginState > 15)
                    {
                        display.displayInfoLine(2,"Login is blocked, you may need to shutdown nbnmsrvc");
                        cntLoginState = 0;
                    }
                    previousRtdState = ProgramRtd.RTD_STATE.login1;
                    break;
                // Repeated on every single-step tick, which keeps Start disabled; the down case
                // re-enables it when single step ends.
                case ProgramRtd.RTD_STATE.singleStep:
                    startRTDToolStripMenuItem.Enabled = false;
                    startRTDToolStripMenuItem.Image = RtdView.Properties.Resources.nostart;
                    toolStripButton_startRTD.Image = RtdView.Properties.Resources.nostart;
                    previousRtdState = ProgramRtd.RTD_STATE.singleStep;
                    break;
                default:
                    break;
             }

            // process all the statistics
            while(statisticQueue.Count != 0)
            {
              StatTransaction st;
              lock (statisticQueue)
                  st = (StatTransaction ) statisticQueue.Dequeue();
              // Transactions are applied in queue order, so an update for an id takes effect only
              // after its add has been processed.
              switch(st.getAction())
              {
                case StatTransaction.trans.add: // assume unique
                    {
                         // values[0] is not copied: the first column comes from getId, and info
                         // entries from index 1 onward fill columns 1, 2 and so on.
                         ListViewItem lvi = new ListViewItem();
                         String [] values = st.getInfo();
                         lvi.Text = st.getId();
                         for (int i = 1; i < values.Length; i++)
                         {
                           lvi.SubItems.Add(values[i].ToString());
                         }
                         statListView.Items.Add(lvi);
                         // Scrolls back to the first row after each add.
                         statListView.EnsureVisible(0);
                         break;
                    }
                case StatTransaction.trans.delete:
                    {
                         // Finds the first item whose first-column text matches the id, with
                         // subitems excluded and prefix matching off. An unknown id is ignored.
                         ListViewItem item = statListView.FindItemWithText(st.getId(), false, 0, false);
                      if(item == null) break;
                         statListView.Items.Remove(item);
                         break;
                    }
                 case StatTransaction.trans.update:
                    {
                         ListViewItem item = statListView.FindItemWithText(st.getId(), false, 0, false);
                      if(item == null) break;
                         String [] values = st.getInfo();
                         for (int i = 1; i < values.Length; i++)
                         {
                           // Overwrites columns 1 onward in place. The row needs at least as many
                           // columns as values, which holds when its add used an info array of the
                           // same length.
                           item.SubItems[i].Text = values[i].ToString();
                         }
                         break;
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the split container below the menu and, when shown, the toolbar, and picks
        /// which panels appear. With the designer sizes (ClientSize 915 by 381, menu 24, toolbar
        /// 27), the container is 330 high at y 51; with the toolbar hidden, it is 357 high at y 24.
        /// While RTD is down or single-stepping, only the debug panel shows. Otherwise split screen
        /// shows both, statistical display shows only statistics, and anything else shows only
        /// debug output.
        /// </summary>
        void calcDisplay()
        {
            // calculate size of controls
            int toolBarHeight = 0;
            // Checked means the toolbar is hidden, because the hide handler flips the check after
            // acting on its old value.
            if (!toolStripMenuItem_hide_toolbar.Checked)
            {
                toolBarHeight=toolStrip_rtd.Size.Height;
            }
            int itemHeight = ClientSize.Height - menuStrip_RtdView.Size.Height - toolBarHeight;

            // take care of changing window size and font
            splitContainer_rtd.Size = new System.Drawing.Size(ClientSize.Width, itemHeight);
            splitContainer_rtd.Location = new System.Drawing.Point(0, menuStrip_RtdView.Size.Height + toolBarHeight);

            // These two states override the display-mode check marks.
            if((programRtd.getState() == ProgramRtd.RTD_STATE.down) || (programRtd.getState() == ProgramRtd.RTD_STATE.singleStep))
            {
                statListView.Visible = false;
                splitContainer_rtd.Panel1Collapsed = false;
                splitContainer_rtd.Panel2Collapsed = true;
            }
            else if (splitScreenToolStripMenuItem.Checked)
            {
                statListView.Visible = true;
                splitContainer_rtd.Panel1Collapsed = false;
                splitContainer_rtd.Panel2Collapsed = false;
            }
            else if(statisticalDisplayToolStripMenuItem.Checked)
            {
                statListView.Visible = true;
                splitContainer_rtd.Panel1Collapsed = true;
                splitContainer_rtd.Panel2Collapsed = false;
            }
            else
            {
                statListView.Visible = false;
                splitContainer_rtd.Panel1Collapsed = false;
                splitContainer_rtd.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Called by DebugMonitor with the sending process id. The text goes through display, which
        /// was built over the message queue, rather than straight into listViewOut.
        /// </summary>
        void DebugMonitor_OnOutputDebugString(int pid, string text)
        {
            display.displayInfo(2, "OutDebugStr[" + pid + "]: " + text);
        }

        /// <summary>
        /// Toggles both registry flags together. Checked means logging is on, so a click writes 0
        /// to DebugOn and TraceOn when checked and 1 when not. The check mark and toolbar image
        /// change only when both writes succeed.
        /// </summary>
        private void enableRTDDLLLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // check that registry is valid
            int debugFlg = 0;
            try
            {
              // The read is only a probe: if it throws, the user may let the SetValue calls below
              // go ahead, and Registry.SetValue creates a missing key.
              debugFlg = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "DebugOn", 0);
            }
            catch (Exception except)
            {
              DialogResult result = MessageBox.Show("The RTD registry key for turning on/off logging is not configured, okay to create?", "RTD Registry Logging", MessageBoxButtons.YesNo);
              if(result == DialogResult.No)
              {
                 display.displayInfoLine(2, "RTD registry logging is not created - you cannot turn on RTD logging");
                 return;
              }
            }

            if (enableRTDDLLLoggingToolStripMenuItem.Checked)
            {
               // turn off logging
               try
               {
                 // write registry
                 Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "DebugOn", 0, RegistryValueKind.DWord);
                 Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "TraceOn", 0, RegistryValueKind.DWord);
                 display.displayInfoLine(2,"Turning off client logging");
                 toolStripButton_rtdLogging.Image = RtdView.Properties.Resources.rtdDebugOff;
                 enableRTDDLLLoggingToolStripMenuItem.Checked = !enableRTDDLLLoggingToolStripMenuItem.Checked;
               }
               catch (Exception except)
               {
                  display.displayInfoLine(2,"Could not turn off client logging - please check registry location 'HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\RTapi'");
               }
            }
            else
            {
               // turn on logging
               try
               {
                 // write registry
                 Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "DebugOn", 1, RegistryValueKind.DWord);
                 Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\RTapi", "TraceOn", 1, RegistryValueKind.DWord);
                 display.displayInfoLine(2,"Turning on client logging");
                 toolStripButton_rtdLogging.Image = RtdView.Properties.Resources.rtdDebugOn;
                 enableRTDDLLLoggingToolStripMenuItem.Checked = !enableRTDDLLLoggingToolStripMenuItem.Checked;
               }
               catch (Exception except)
               {
                  display.displayInfoLine(2,"Could not turn on client logging - please check registry location 'HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\RTapi'");
               }
            }
        }

        /// <summary>
        /// Uses the check mark as the current state. Checked stops the logger and shows the off
        /// image; unchecked restarts it. The check is flipped last so that it follows what was just
        /// done.
        /// </summary>
        private void logToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (logToFileToolStripMenuItem.Checked)
            {
                // turn off logging
                display.displayInfoLine(2,"Disabling log to file");
                niloglib.glStopLogging(ref logHandle);
                toolStripButton_logToFile.Image = RtdView.Properties.Resources.logFileOff;
            }
            else
            {
                // turn on logging
                niloglib.glStartLogging(ref logHandle);

                display.displayInfoLine(2,"Enabling log to file");
                toolStripButton_logToFile.Image = RtdView.Properties.Resources.logFileOn;
            }
            logToFileToolStripMenuItem.Checked = !logToFileToolStripMenuItem.Checked;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stops the debug-string monitor first if it is running, and clears its check mark
            // before the window closes.
            if (enableToolStripMenuItem.Checked)
            {
                DebugMonitor.Stop();
                enableToolStripMenuItem.Checked = !enableToolStripMenuItem.Checked;
            }
            Close();
        }

        /// <summary>
        /// Starts or stops DebugMonitor according to the check mark. A failure shows the error and
        /// returns before the toggle, so the check mark and toolbar image keep showing the
        /// monitor's last state.
        /// </summary>
        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (enableToolStripMenuItem.Checked)
            {
                try
                {
                    DebugMonitor.Stop();
                }
                catch (ApplicationException ae)
                {
                    MessageBox.Show(ae.Message, "Failed to stop RTD DLL display", MessageBoxButtons.OK);
                    return;
                }
                display.displayInfoLine(2,"Turning off RTD (OutputDebugString) logging display");
                toolStripButton_DspDllLog.Image = RtdView.Properties.Resources.DbgOutOff;
            }
            else
            {
                try
                {
                    DebugMonitor.Start();
                }
                catch (ApplicationException ae)
                {
                    MessageBox.Show(ae.Message, "Failed to start RTD DLL display", MessageBoxButtons.OK);
                    return;
                }
                display.displayInfoLine(2,"Turning on RTD (OutputDebugString) logging display");
                toolStripButton_DspDllLog.Image = RtdView.Properties.Resources.DbgOutOn;
            }
            enableToolStripMenuItem.Checked = !enableToolStripMenuItem.Checked;
        }

        private void clearDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listViewOut.Items.Clear();
            // Resetting the counter makes sequence numbering restart at 0 together with the
            // emptied list.
            currentSequence = 0;
        }

        /// <summary>
        /// The item's Text is the state flag: Test Network Connection starts a ping thread, and any
        /// other text means a multi-send test is running, so this click stops it. Setting
        /// continuousPing to false ends ContinuousPing at its next loop check, after the send or
        /// sleep in progress finishes. The toolbar button calls this same handler.
        /// </summary>
        private void verifyConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (verifyConnectionToolStripMenuItem.Text.CompareTo("Test Network Connection") == 0)
            {
                // Each send can block up to the timeout, so pinging runs on its own thread. The flag
                // is raised before the thread starts, so a Stop pressed meanwhile is not undone.
                continuousPing = true;
                Thread pingThread = new Thread(ContinuousPing);
                pingThread.Start();
                  // A single send ends quickly and keeps the start label. Continuous or multi-send
                  // tests switch to the stop label, and the housekeeping tick switches it back
                  // once ContinuousPing sets updatePingDone.
                  if(configuration.continuous || configuration.numberOfSends>1)
                  {
                    toolStripButton_verifyServer.Image = RtdView.Properties.Resources.verConStop;
                    verifyConnectionToolStripMenuItem.Image = RtdView.Properties.Resources.verConStop;
                    verifyConnectionToolStripMenuItem.Text = "Stop Test Network Connection";
                }
            }
            else
            {
                continuousPing = false;
                toolStripButton_verifyServer.Image = RtdView.Properties.Resources.verCon;
                verifyConnectionToolStripMenuItem.Image = RtdView.Properties.Resources.verCon;
                verifyConnectionToolStripMenuItem.Text = "Test Network Connection";
            }

        }

        /// <summary>
        /// Checks the name-server registry values in a fixed order, stops at the first wrong one,
        /// and reports it both in the list and in a message box. ErrorMessage must be OKAY !!;
        /// CLan, NSAddr and SiteName must equal the empty string; DefaultCardNme, ErrorCode and
        /// mode must be 0. NSPath fails only when it reads as Error, which is also the default
        /// returned for a missing value.
        /// </summary>
        private void verifyRegistryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ?? also covers a missing key, where GetValue returns null instead of the
            // default.
            string errorMessage = (string)(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "ErrorMessage", "Error") ?? "Error");
            if(errorMessage.CompareTo("OKAY !!") != 0)
            {
                display.displayInfoLine(2,"RTD Registry configuration is not configured correctly - incorrect ErrorMessage");
                display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\ErrorMessage and value is not 'OKAY !!'");
                MessageBox.Show("RTD Registry configuration is not configured correctly - incorrect ErrorMessage", "Registry configuration", MessageBoxButtons.OK);
                return;
            }
            else
            {
                string CLan = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "CLan", "Error");
                if(CLan.CompareTo("") != 0)
                {
                    display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value CLan");
                    display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\CLan and value is not ''");
                    MessageBox.Show("RTD Registry configuration is not configured correctly for value CLan", "Registry configuration", MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    // The int defaults here are nonzero, so a missing value fails the same way a
                    // wrong one does.
                    int val = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "DefaultCardNme", 666);
                    if(val!=0)
                    {
                        display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value DefaultCardNme");
                        display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\DefaultCardNme and value is not '0'");
                        MessageBox.Show("RTD Registry configuration is not configured correctly for value DefaultCardNme", "Registry configuration", MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        val = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "ErrorCode", 666);
                        if(val!=0)
                        {
                            display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value ErrorCode");
                            display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\ErrorCode and value is not '0'");
                            MessageBox.Show("RTD Registry configuration is not configured correctly for value ErrorCode", "Registry configuration", MessageBoxButtons.OK);
                            return;
                        }
                        else
                        {
                            val = (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "mode", 666);
                            if(val!=0)
                            {
                                display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value mode");
                                display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\mode and value is not '0'");
                                MessageBox.Show("RTD Registry configuration is not configured correctly for value mode", "Registry configuration", MessageBoxButtons.OK);
                                return;
                            }
                            else
                            {
                                string NSAddr = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "NSAddr", "Error");
                                if(NSAddr.CompareTo("") != 0)
                                {
                                    display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value NSAddr");
                                    display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserve\\NSAddr and value is not ''");
                                    MessageBox.Show("RTD Registry configuration is not configured correctly for value NSAddr", "Registry configuration", MessageBoxButtons.OK);
                                    return;
                                }
                                else
                                {
                                    string NSPath = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "NSPath", "Error");
                                    if(NSPath.CompareTo("Error") == 0)
                                    {
                                        display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value NSPath");
                                        display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\NSPath and value is not set");
                                        MessageBox.Show("RTD Registry configuration is not configured correctly for value NSPath", "Registry configuration", MessageBoxButtons.OK);
                                        return;
                                    }
                                    else
                                    {
                                        string SiteName = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Nortel\Setup\NINameserver", "SiteName", "Error");
                                        if(SiteName.CompareTo("") != 0)
                                        {
                                            display.displayInfoLine(2,"RTD Registry configuration is not configured correctly for value SiteName");
                                            display.displayInfoLine(2,"Registry path is HKEY_LOCAL_MACHINE\\SOFTWARE\\Nortel\\Setup\\NINameserver\\SiteName and value is not ''");
                                            MessageBox.Show("RTD Registry configuration is not configured correctly for value SiteName", "Registry configuration", MessageBoxButtons.OK);
                                            return;
                                        }
                                        else
                                        {
                                            display.displayInfoLine(2,"RTD Registry is configured correctly");
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the menu text as the state. Start runs programRtd.startRtd on a new thread so the
        /// UI keeps ticking; the text becomes Stop RTD only when the housekeeping tick first sees
        /// the started state. Stop calls shutdown on the UI thread, then at once restores the start
        /// controls and re-enables single-stepping.
        /// </summary>
        private void startRTDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (startRTDToolStripMenuItem.Text.CompareTo("Start RTD") == 0)
            {
                display.displayInfoLine(2,"Starting RTD....");
                Thread startThread = new Thread(programRtd.startRtd);
                startThread.Start();
            }
            else
            {
                display.displayInfoLine(2,"Stopping RTD....");
                programRtd.shutdown();
                startRTDToolStripMenuItem.Text = "Start RTD";
                singleStep.Enabled=true;
                startRTDToolStripMenuItem.Image = RtdView.Properties.Resources.start;
                toolStripButton_startRTD.Image = RtdView.Properties.Resources.start;
            }
        }

        private void dLLVersionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
	  	   try {
		       // GetVersionInfo resolves a relative name against the current directory and throws
		       // FileNotFoundException for a missing file. Both lookups run before any output, so
		       // a failure on either one shows only the error.
		       System.Diagnostics.FileVersionInfo myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo("nirtd.dll");
             System.Diagnostics.FileVersionInfo nirtdxFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo("nirtdx.dll");

		       display.displayInfoLine(2, "Version information (nirtd): " + myFileVersionInfo.FileVersion);
		       display.displayInfoLine(2, "Internal name (nirtd): " + myFileVersionInfo.InternalName);
             display.displayInfoLine(2, "Version information (nirtdx): " + nirtdxFileVersionInfo.FileVersion);
		  	 }
		  	 catch(Exception except) {
		       String temp = "Could not file DLL: " + except.Message;
		       display.displayInfoLine(2, temp);
		       MessageBox.Show(temp, "Version Information", MessageBoxButtons.OK);
		  	 }
        }

        /// <summary>
        /// Kills every process named nbnmsrvc. If none is running, it only says so; a failure while
        /// listing or killing is shown and ends the handler. After a kill, an RTD session still in
        /// login is shut down, which is the case the login1 notice in the housekeeping tick points
        /// to.
        /// </summary>
        private void shutdownNbnmsrvcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String temp1 = "nbnmsrvc.exe is not running";
            try
            {
                System.Diagnostics.Process[] prs = System.Diagnostics.Process.GetProcessesByName("nbnmsrvc");
                if (prs == null || prs.Length == 0)
                {
                    display.displayInfoLine(2, temp1);
                    return;
                }
                else
                {
                  foreach (System.Diagnostics.Process pr in prs)
                  {
                      pr.Kill();
                  }
                }
            }
            catch (Exception except)
            {
                temp1 += ": " + except.Message;
                display.displayInfoLine(2, temp1);
                MessageBox.Show(temp1, "Process shutdown", MessageBoxButtons.OK);
                return;
            }

            // unblock RTD
            if(programRtd.getState() == ProgramRtd.RTD_STATE.login)
            {
               programRtd.shutdown();
            }

            temp1 = "nbnmsrvc.exe is shutdown";
            display.displayInfoLine(2, temp1);
        }

        /// <summary>
        /// Shows the shared configuration dialog modally, without the title refresh that
        /// toolStripMenuItem_Configuration_Click does.
        /// </summary>
        private void statisticConfiguration_Click(object sender, EventArgs e)
        {
            configuration.ShowDialog(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The box is modal, so input to the main window waits until it closes, while the
            // timers keep ticking through the dialog's message loop.
            AboutBoxRTD AboutDlg = new AboutBoxRTD();
            AboutDlg.ShowDialog(this);
        }

        /// <summary>
        /// Same steps as toolStripMenuItem_Configuration_Click: the dialog, then a fresh read of
        /// rtdConfig.xml so the title shows any new ip.
        /// </summary>
        private void cCMSServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configuration.ShowDialog(this);

            // update title bar
            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            this.Text = "RTD View \\\\" + xmlConfig.getItem("ip");
        }

        /// <summary>
        /// Shows the tray icon with a balloon (a timeout argument of 500 ms), then minimizes and
        /// hides the window so it leaves the taskbar; a double-click on the icon reverses this.
        /// </summary>
        private void minimizeToTrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            notifyIcon_tray.Visible = true;
            notifyIcon_tray.ShowBalloonTip(500);
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        private void notifyIcon_tray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restore the form and hide the NotifyIcon
            notifyIcon_tray.Visible = false;
            // Show makes the hidden window visible again, and Normal undoes the minimize.
            Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The three Time Display items act as radio buttons. The log timer reads currentTimeSeq,
        /// so only rows added after the click change style.
        /// </summary>
        private void dateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            currentTimeSeq = timeSeq.timeAndDate;
            dateTimeToolStripMenuItem.Checked = true;
            timeToolStripMenuItem.Checked = false;
            sequenceToolStripMenuItem.Checked = false;
        }

        private void timeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            currentTimeSeq = timeSeq.time;
            dateTimeToolStripMenuItem.Checked = false;
            timeToolStripMenuItem.Checked = true;
            sequenceToolStripMenuItem.Checked = false;
        }

        private void sequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switching to sequence resumes from currentSequence, which only Clear Display resets.
            currentTimeSeq = timeSeq.sequence;
            dateTimeToolStripMenuItem.Checked = false;
            timeToolStripMenuItem.Checked = false;
            sequenceToolStripMenuItem.Checked = true;
        }

        private void toolStripMenuItem_hide_toolbar_Click(object sender, EventArgs e)
        {
            // Checked means hidden: a checked item shows the toolbar again and an unchecked one
            // hides it. The check then flips, and calcDisplay moves the split container up or down
            // by the toolbar height.
            if (toolStripMenuItem_hide_toolbar.Checked )
            {
                toolStrip_rtd.Visible=true;
            }
            else
            {
                toolStrip_rtd.Hide();
            }
            toolStripMenuItem_hide_toolbar.Checked = !toolStripMenuItem_hide_toolbar.Checked;
            calcDisplay();
        }

        private void autoScrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most toggles here, the check flips first and the image follows the new value;
            // dispatcherTimer_Log reads the check on its next tick.
            autoScrollToolStripMenuItem.Checked = !autoScrollToolStripMenuItem.Checked;
            if(autoScrollToolStripMenuItem.Checked)
            {
                 toolStripButton_autoScroll.Image = RtdView.Properties.Resources.scrollStart;
            }
            else
            {
                toolStripButton_autoScroll.Image = RtdView.Properties.Resources.scrollStop;
            }
        }

        /// <summary>
        /// The toolbar handlers below only forward to menu handlers, so both share the state kept
        /// in the menu items' Checked and Text properties.
        /// </summary>
        private void toolStripButton_ccmsServer_Click(object sender, EventArgs e)
        {
            toolStripMenuItem_Configuration_Click(sender, e);
        }

        private void toolStripButton_verifyServer_Click(object sender, EventArgs e)
        {
            verifyConnectionToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_verifyRegistry_Click(object sender, EventArgs e)
        {
            verifyRegistryToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_dllVersion_Click(object sender, EventArgs e)
        {
            dLLVersionsToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_shutdownNbnmsrvc_Click(object sender, EventArgs e)
        {
            shutdownNbnmsrvcToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_startRTD_Click(object sender, EventArgs e)
        {
            startRTDToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_minTray_Click(object sender, EventArgs e)
        {
            minimizeToTrayToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_logToFile_Click(object sender, EventArgs e)
        {
            logToFileToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_DspDllLog_Click(object sender, EventArgs e)
        {
            enableToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_rtdLogging_Click(object sender, EventArgs e)
        {
            enableRTDDLLLoggingToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_clear_Click(object sender, EventArgs e)
        {
            clearDisplayToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_autoScroll_Click(object sender, EventArgs e)
        {
            autoScrollToolStripMenuItem_Click(sender, e);
        }

        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked is the current TopMost setting; the click sets the opposite, then flips the
            // check to match.
            if(alwaysOnTopToolStripMenuItem.Checked)
            {
                this.TopMost=false;
            }
            else
            {
                this.TopMost=true;
            }
            alwaysOnTopToolStripMenuItem.Checked = !alwaysOnTopToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The single-step items work the same way. A modal dialog, where a step has one, must
        /// close before the call starts, whatever closed it. singleStepApi then runs on a new
        /// thread with the RTD_API value as its object argument. The menu markers are not touched
        /// here; the housekeeping tick redraws them when getSingleStateUpdate returns true.
        /// </summary>
        private void nIrtdsetRecoveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ssRecovery recovery = new ssRecovery();
            recovery.ShowDialog(this);
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.setRecovery);
        }

        private void nIrtdloginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ssLogin login = new ssLogin();
            login.ShowDialog(this);
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.login);
        }

        private void nIrtdgetNameCacheforDataColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ssStatusReporting status = new ssStatusReporting();
            status.ShowDialog(this);
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.nameCache);
        }

        private void nIrtdallocateQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ssCollectedWindow collected = new ssCollectedWindow();
            collected.ShowDialog(this);
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.allocateQuery);
        }

        private void nIrtdselectColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This step has no dialog, so the call starts at once on its own thread.
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.selectColumn);
        }

        private void nIrtdstartDataStreamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ssStartstream stream = new ssStartstream();
            // Shown without an owner, unlike the other step dialogs, but still modal, so the
            // thread starts only after the dialog closes.
            stream.ShowDialog();
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.startStream);
        }

        private void nIrtdstopDataStreamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.stopStream);
        }

        private void nIrtdremoveNameCacheforDataColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.removeNameCache);
        }

        private void nIrtdlogoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread stepThread = new Thread(programRtd.singleStepApi);
            stepThread.Start(ProgramRtd.RTD_API.logout);
        }

        private void RTDViewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "RtdView.chm");
        }

        /// <summary>
        /// Checks Debug Information alone and stores Debug under DisplayOnStart in rtdConfig.xml,
        /// the value the constructor reads. The panels follow on the next calcDisplay call, such as
        /// a resize, a toolbar toggle or a state change.
        /// </summary>
        private void debugInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debugInformationToolStripMenuItem.Checked = true;
            statisticalDisplayToolStripMenuItem.Checked = false;
            splitScreenToolStripMenuItem.Checked = false;

            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            xmlConfig.writeItem("DisplayOnStart", "Debug");
        }

        private void statisticalDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debugInformationToolStripMenuItem.Checked = false;
            statisticalDisplayToolStripMenuItem.Checked = true;
            splitScreenToolStripMenuItem.Checked = false;

            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            // Stores Statistic, which the constructor maps back to statistical display.
            xmlConfig.writeItem("DisplayOnStart", "Statistic");
        }

        private void splitScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debugInformationToolStripMenuItem.Checked = false;
            statisticalDisplayToolStripMenuItem.Checked = false;
            splitScreenToolStripMenuItem.Checked = true;

            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            // Stores Split; the constructor treats it, like any value other than Debug or
            // Statistic, as split screen.
            xmlConfig.writeItem("DisplayOnStart", "Split");
        }

        private void fontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            // Only listViewOut takes the chosen font; the statistic lists keep theirs, and Cancel
            // changes nothing.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                listViewOut.Font = dlg.Font;
        }

        private void toolStripMenuItem_append_Click(object sender, EventArgs e)
        {
           AppendComment appendComment = new AppendComment();
           appendComment.ShowDialog(this);
           // getText is read after the modal dialog closes, and the comment goes out through
           // display like any other status line.
           display.displayInfoLine(2,appendComment.getText());
        }

        /// <summary>
        /// Joins the stamp and text of each selected row, ending each with CRLF. With nothing
        /// selected, the string stays empty, which Clipboard.SetText rejects with an exception; the
        /// catch swallows it and the clipboard keeps its previous content.
        /// </summary>
        private void toolStripMenuItem_copy_Click(object sender, EventArgs e)
        {
            try
            {
             ListView.SelectedListViewItemCollection col = this.listViewOut.SelectedItems;
             string s = "";
             //iterating through each item in the list view
             foreach (ListViewItem item in col)
             {
              s = s + item.SubItems[0].Text + item.SubItems[1].Text + "\r\n";
             }
             // Place text on clipboard
              Clipboard.SetText(s);
            }
            catch(Exception except)
            {
               // ignore error
            }
        }

        /// <summary>
        /// Starts a ping thread directly, without the label changes made by
        /// verifyConnectionToolStripMenuItem_Click.
        /// </summary>
        private void toolStripMenuItem_contPings_Click(object sender, EventArgs e)
        {
            continuousPing = true;
            Thread pingThread = new Thread(ContinuousPing);
            pingThread.Start();
        }

        /// <summary>
        /// Set true before a ping thread starts and set false by the stop click; ContinuousPing
        /// checks it before each send.
        /// </summary>
        bool continuousPing;
        /// <summary>
        /// Set by the ping thread when any test other than a single send ends. It is cleared by the
        /// housekeeping tick after that tick restores the test label.
        /// </summary>
        bool updatePingDone;
        /// <summary>
        /// Runs on a worker thread. It reads the target from rtdConfig.xml and the packet settings
        /// from configuration, can append results to a comma-separated file, and then sends echo
        /// requests until the count runs out or continuousPing goes false. A single send reports
        /// its reply in detail; repeated sends print one summary line each and sleep between sends.
        /// It reaches the UI only through display and updatePingDone.
        /// </summary>
        public void ContinuousPing()
        {
            // get IP address to ping
            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            String stringIp = xmlConfig.getItem("ip");
            UInt64 numberFailed = 0;
            UInt64 numberSuccessful = 0;
            UInt64 totalRoundTrip = 0;

            display.displayInfoLine(2,"Verifying connection for address = " + stringIp);

            Ping packetSnd = new System.Net.NetworkInformation.Ping();
            PingOptions packetOptions = new PingOptions();
            packetOptions.DontFragment = configuration.dontFragment;
            packetOptions.Ttl = (int)configuration.ttl;
            string data = configuration.packetData;
            // The payload is the configured text as ASCII bytes, so its length is the buffer size
            // that replies report.
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = (int)configuration.timeout; //miliseconds
            int numberOfSends = (int)configuration.numberOfSends;

            // capture results to file
            StreamWriter file = null;
            // Opens in append mode; if opening fails, the test still runs without a file.
            if(configuration.captureToFile == true)
            {
                try
                {
                  file = new StreamWriter(configuration.fileName, true);
                }
                catch(Exception except)
                {
                   display.displayInfoLine(2,"Cannot open file, check if locked");
                }
            }

            // set up display
            if(configuration.continuous == true)
            {
                display.displayInfoLine(2,"Configured for continuous ping, with delay delay=" + configuration.delayBtwnPacket + " sec.");
                // -1 marks an unlimited run in the loop condition below.
                numberOfSends = -1;
            }
            else if(numberOfSends != 1)
            {
                display.displayInfoLine(2,"Configured for " + configuration.numberOfSends + " sends, with packet delay=" + configuration.delayBtwnPacket + " sec.");
            }
            display.displayInfoLine(2," TTL=" + packetOptions.Ttl+ " mSec., Timeout=" + configuration.timeout+
                                        " mSec., Don't fragment=" + packetOptions.DontFragment.ToString());
            display.displayInfoLine(2,"Packet Data='" + data + "'");

            // Writes a time stamp, the settings and a column header line, then flushes so that the
            // header is on disk before the first send.
            if(file != null)
            {
              file.WriteLine(String.Format("{0:yyyy-MM-dd HH:mm:ss} ", DateTime.Now));
              file.WriteLine("IP=" + stringIp + ", TTL=" + packetOptions.Ttl+ ", Timeout=" + configuration.timeout+
                                 ", Don't fragment=" + packetOptions.DontFragment.ToString() + ",Packet Data=" + data);
              file.WriteLine("Time, Result, RoundTripTime, AvgRoundTripTime, SuccessfulSendCount, BufferSize");
              file.Flush();
            }

            // do ping
            System.Net.NetworkInformation.PingReply reply = null;
            int sentCount=0;
            // sentCount is tested and then incremented, so numberOfSends 3 sends at counts 0, 1
            // and 2 and stops at 3. With -1, only continuousPing ends the loop, and 0 sends
            // nothing.
            while( (sentCount++ < numberOfSends || numberOfSends == -1) && continuousPing == true)
            {
                // send ping
                try
                {
                  // Send blocks for up to timeout milliseconds, which is why this runs off the UI
                  // thread.
                  reply = packetSnd.Send(stringIp, timeout, buffer, packetOptions);
                }
                catch(Exception except)
                {
                  display.displayInfoLine(2,"Send failure: " +  except.Message);
                  numberFailed++;
                  display.displayInfoLine(2,"Number of failed sends =" + numberFailed);
                  // continue skips the rest of the pass, so the same delay as below is taken here.
                  Thread.Sleep(configuration.delayBtwnPacket < 1 ? 250 : (int)configuration.delayBtwnPacket * 1000);
                  continue;
                }

                if ( reply == null )
                {
                   display.displayInfoLine(2,"The ICMP echo request failed because the network that contains the destination computer is not reachable");
                   numberFailed++;
                   display.displayInfoLine(2,"Number of failed sends =" + numberFailed);
                }
                else
                {
                    UInt64 averageRoundTrip = 0;
                    if(reply.Status == IPStatus.Success)
                    {
                      numberSuccessful++;
                      totalRoundTrip += (UInt64)reply.RoundtripTime;
                      // An integer average over successful sends only: round trips of 10, 20 and
                      // 25 ms give a total of 55 and an average of 18.
                      averageRoundTrip = (totalRoundTrip/numberSuccessful);
                      if(file != null)
                      {
                        file.WriteLine(String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + ", " +  reply.Status + ", " +  reply.RoundtripTime + ", " + averageRoundTrip + ", " + numberSuccessful + ", " + reply.Buffer.Length);
                      }
                    }
                    else
                    {
                      numberFailed++;
                      if(file != null)
                      {
                        // Failed replies write 0 for the average and the success count rather than
                        // the running values.
                        file.WriteLine(String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + ", " +  reply.Status + ", " +  reply.RoundtripTime + ", 0, 0, " + reply.Buffer.Length);
                      }
                    }
                    if(file != null)
                    {
                       file.Flush();
                    }

                    // Detailed output happens only for a one-send test. In that case no sleep
                    // follows and updatePingDone stays false, which matches the click handler
                    // leaving the label unchanged.
                    if(numberOfSends == 1)
                    {
                       String temp;
                       // Turns the reply status into a readable line; any status not listed falls
                       // to the unknown-reason text.
                       switch (reply.Status)
                       {
                          case IPStatus.Success:
                               // build display
                               temp = "Address: " + reply.Address.ToString();
                               display.displayInfoLine(2,temp);
                               temp = "RoundTrip time: " + reply.RoundtripTime+ " msec.";
                               display.displayInfoLine(2,temp);
                               temp = "Time to live: " + reply.Options.Ttl+ " msec.";
                               display.displayInfoLine(2,temp);
                               temp = "Don't fragment: " + reply.Options.DontFragment.ToString();
                               display.displayInfoLine(2,temp);
                               temp = "Buffer size: " + reply.Buffer.Length;
                               display.displayInfoLine(2,temp);
                               display.displayInfoLine(2,"Ping successful");
                               break;
                          case IPStatus.DestinationNetworkUnreachable:
                               display.displayInfoLine(2,"The ICMP echo request failed because the network that contains the destination computer is not reachable");
                               break;
                          case IPStatus.DestinationHostUnreachable:
                               display.displayInfoLine(2,"The ICMP echo request failed because the destination computer is not reachable");
                               break;
                           case IPStatus.DestinationProtocolUnreachable:
                               display.displayInfoLine(2,"The ICMP echo request failed because the destination computer that is specified in an ICMP echo message is not reachable, because it does not support the packet's protocol. This value applies only to IPv4. This value is described in IETF RFC 1812 as Communication Administratively Prohibited");
                               break;
                         case IPStatus.DestinationPortUnreachable:
                               display.displayInfoLine(2,"The ICMP echo request failed because the port on the destination computer is not available");
                               break;
                         case IPStatus.NoResources:
                               display.displayInfoLine(2,"The ICMP echo request failed because of insufficient network resources");
                               break;
                         case IPStatus.BadOption:
                               display.displayInfoLine(2,"The ICMP echo request failed because it contains an invalid option");
                               break;
                         case IPStatus.HardwareError:
                               display.displayInfoLine(2,"The ICMP echo request failed because of a hardware error");
                               break;
                         case IPStatus.PacketTooBig:
                               display.displayInfoLine(2,"The ICMP echo request failed because the packet containing the request is larger than the maximum transmission unit (MTU) of a node (router or gateway) located between the source and destination. The MTU defines the maximum size of a transmittable packet");
                               break;
                         case IPStatus.TimedOut:
                               display.displayInfoLine(2,"The ICMP echo Reply was not received within the allotted time. The default time allowed for replies is 5 seconds");
                               break;
                         case IPStatus.BadRoute:
                               display.displayInfoLine(2,"The ICMP echo request failed because there is no valid route between the source and destination computers");
                               break;
                         case IPStatus.TtlExpired:
                               display.displayInfoLine(2,"The ICMP echo request failed because its Time to Live (TTL) value reached zero, causing the forwarding node (router or gateway) to discard the packet");
                               break;
                         case IPStatus.TtlReassemblyTimeExceeded:
                               display.displayInfoLine(2,"The ICMP echo request failed because the packet was divided into fragments for transmission and all of the fragments were not received within the time allotted for reassembly. RFC 2460 (available at www.ietf.org) specifies 60 seconds as the time limit within which all packet fragments must be received");
                               break;
                         case IPStatus.ParameterProblem:
                               display.displayInfoLine(2,"The ICMP echo request failed because a node (router or gateway) encountered problems while processing the packet header. This is the status if, for example, the header contains invalid field data or an unrecognized option");
                               break;
                         case IPStatus.SourceQuench:
                               display.displayInfoLine(2,"The ICMP echo request failed because the packet was discarded. This occurs when the source computer's output queue has insufficient storage space, or when packets arrive at the destination too quickly to be processed");
                               break;
                         case IPStatus.BadDestination:
                               display.displayInfoLine(2,"The ICMP echo request failed because the destination IP address cannot receive ICMP echo requests or should never appear in the destination address field of any IP datagram. For example, calling Send and specifying IP address '000.0.0.0' returns this status");
                               break;
                         case IPStatus.DestinationUnreachable:
                               display.displayInfoLine(2,"The ICMP echo request failed because the destination computer that is specified in an ICMP echo message is not reachable; the exact cause of problem is unknown");
                               break;
                         case IPStatus.TimeExceeded:
                               display.displayInfoLine(2,"The ICMP echo request failed because its Time to Live (TTL) value reached zero, causing the forwarding node (router or gateway) to discard the packet");
                               break;
                         case IPStatus.BadHeader:
                               display.displayInfoLine(2,"The ICMP echo request failed because the header is invalid");
                               break;
                         case IPStatus.UnrecognizedNextHeader:
                               display.displayInfoLine(2,"The ICMP echo request failed because the Next Header field does not contain a recognized value. The Next Header field indicates the extension header type (if present) or the protocol above the IP layer, for example, TCP or UDP");
                               break;
                         case IPStatus.IcmpError:
                               display.displayInfoLine(2,"The ICMP echo request failed because of an ICMP protocol error");
                               break;
                         case IPStatus.DestinationScopeMismatch:
                               display.displayInfoLine(2,"The ICMP echo request failed because the source address and destination address that are specified in an ICMP echo message are not in the same scope. This is typically caused by a router forwarding a packet using an interface that is outside the scope of the source address. Address scopes (link-local, site-local, and global scope) determine where on the network an address is valid");
                               break;
                         case IPStatus.Unknown:
                               display.displayInfoLine(2,"The ICMP echo request failed for an unknown reason");
                               break;
                         default:
                              display.displayInfoLine(2,"The ICMP echo request failed for an unknown reason");
                              break;
		                  }
                    }
                    else
                    {
                         if(reply.Status == IPStatus.Success)
                         {
                            display.displayInfoLine(2,"Successful ping - Number of successful pings:" + numberSuccessful + ", RoundTrip time:" + reply.RoundtripTime  + " msec., Avg RoundTrip time:" + averageRoundTrip + " msec.");
                         }
                         else
                         {
                            display.displayInfoLine(2,"The ICMP echo request failed with ICMP return code:" + reply.Status + " , failed count:" + numberFailed);
                         }

                         // continuous ping
                         if(configuration.delayBtwnPacket < 1)
                         {
                            Thread.Sleep(250);  // 250 ms
                         }
                         else
                         {
                            Thread.Sleep((int)configuration.delayBtwnPacket * 1000);
                         }
                    }
                }
            }
            // Raises the flag that the housekeeping tick uses to restore the test label, only for
            // the tests whose label the click handler changed.
            if(numberOfSends != 1)
            {
               updatePingDone = true;
               display.displayInfoLine(2, "Ending Packet sends");
            }
            // The Ping object and the file are released whether the loop ended by count or by the
            // stop flag.
            packetSnd.Dispose();

            if(file != null)
            {
              file.Close();
              file =null;
            }
        }

        private void toolStripMenuItem_Configuration_Click(object sender, EventArgs e)
        {
            // The same configuration instance is reused, so the settings made here are what
            // ContinuousPing reads. The title is refreshed because the address may have changed.
            configuration.ShowDialog(this);

            // update title bar
            XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
            this.Text = "RTD View \\\\" + xmlConfig.getItem("ip");
        }
    }
}
