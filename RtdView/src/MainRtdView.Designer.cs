namespace RtdView
{
    partial class MainRtdView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainRtdView));
            this.menuStrip_RtdView = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_rtd_file = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_append = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.autoScrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_rtd_logging = new System.Windows.Forms.ToolStripSeparator();
            this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableRTDDLLLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Configuration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.verifyConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyRegistryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dLLVersionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownNbnmsrvcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_rtd_options1 = new System.Windows.Forms.ToolStripSeparator();
            this.startRTDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleStep = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdsetRecoveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdloginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdgetNameCacheforDataColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdallocateQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdselectColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdstartDataStreamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdstopDataStreamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nIrtdlogoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.timeDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onStartupDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticalDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_rtd_options2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_hide_toolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RTDViewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_rtd_help = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewOut = new System.Windows.Forms.ListView();
            this.TimeStamp = new System.Windows.Forms.ColumnHeader();
            this.DebugInfo = new System.Windows.Forms.ColumnHeader();
            this.notifyIcon_tray = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolStrip_rtd = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_minTray = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_autoScroll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_rtd_toolbar1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_logToFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DspDllLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_rtdLogging = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_rtd_toolbar2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ccmsServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_verifyServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_verifyRegistry = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_dllVersion = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_shutdownNbnmsrvc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_startRTD = new System.Windows.Forms.ToolStripButton();
            this.listViewSkillset = new System.Windows.Forms.ListView();
            this.skillsetId = new System.Windows.Forms.ColumnHeader();
            this.agentAvail = new System.Windows.Forms.ColumnHeader();
            this.agentInService = new System.Windows.Forms.ColumnHeader();
            this.agentOnSkillsetCalls = new System.Windows.Forms.ColumnHeader();
            this.agentsNotReady = new System.Windows.Forms.ColumnHeader();
            this.callsWaiting = new System.Windows.Forms.ColumnHeader();
            this.longestWaitTmSinceLastCall = new System.Windows.Forms.ColumnHeader();
            this.maxWaitTime = new System.Windows.Forms.ColumnHeader();
            this.waitTime = new System.Windows.Forms.ColumnHeader();
            this.expectWaitTime = new System.Windows.Forms.ColumnHeader();
            this.callAnswerAfterThres = new System.Windows.Forms.ColumnHeader();
            this.longWaitTimeSinceLogin = new System.Windows.Forms.ColumnHeader();
            this.agentsOnDnCall = new System.Windows.Forms.ColumnHeader();
            this.skillsetState = new System.Windows.Forms.ColumnHeader();
            this.agentsUnavailable = new System.Windows.Forms.ColumnHeader();
            this.networkCallsWait = new System.Windows.Forms.ColumnHeader();
            this.networkCallAns = new System.Windows.Forms.ColumnHeader();
            this.totalCallAnsDelay = new System.Windows.Forms.ColumnHeader();
            this.totalCallAns = new System.Windows.Forms.ColumnHeader();
            this.agentOnNetSkillCall = new System.Windows.Forms.ColumnHeader();
            this.agentOnOtherSkillCall = new System.Windows.Forms.ColumnHeader();
            this.agentOnAcdDnCall = new System.Windows.Forms.ColumnHeader();
            this.agentOnNacdDnCall = new System.Windows.Forms.ColumnHeader();
            this.callsOffered = new System.Windows.Forms.ColumnHeader();
            this.skillsetAbandon = new System.Windows.Forms.ColumnHeader();
            this.skillsetAbandonDelay = new System.Windows.Forms.ColumnHeader();
            this.skillAbandonDelayAfterThres = new System.Windows.Forms.ColumnHeader();
            this.skillsetQueueCallAns = new System.Windows.Forms.ColumnHeader();
            this.networkCallOffer = new System.Windows.Forms.ColumnHeader();
            this.listViewAgent = new System.Windows.Forms.ListView();
            this.agentId = new System.Windows.Forms.ColumnHeader();
            this.agentName = new System.Windows.Forms.ColumnHeader();
            this.state = new System.Windows.Forms.ColumnHeader();
            this.timeInState = new System.Windows.Forms.ColumnHeader();
            this.answeringSkillset = new System.Windows.Forms.ColumnHeader();
            this.dnInTimeInState = new System.Windows.Forms.ColumnHeader();
            this.dnOutTimeInState = new System.Windows.Forms.ColumnHeader();
            this.PositionId = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_skillCallAns = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_DnInCallAns = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_dnOutCallMade = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_answerAppl = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_timeInNrrc = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_supervisorId = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_notRdyReasonCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_dnOutCallNum = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ansDnis = new System.Windows.Forms.ColumnHeader();
            this.listViewApplication = new System.Windows.Forms.ListView();
            this.applicationId = new System.Windows.Forms.ColumnHeader();
            this.callsAnswered = new System.Windows.Forms.ColumnHeader();
            this.callsAbandoned = new System.Windows.Forms.ColumnHeader();
            this.callsAbandonedAfterThreshold = new System.Windows.Forms.ColumnHeader();
            this.callsAbandonedDelay = new System.Windows.Forms.ColumnHeader();
            this.callsAnsweredAfterTheshold = new System.Windows.Forms.ColumnHeader();
            this.callsAnsweredDelay = new System.Windows.Forms.ColumnHeader();
            this.callWaitingAppl = new System.Windows.Forms.ColumnHeader();
            this.maxWaitingTime = new System.Windows.Forms.ColumnHeader();
            this.waitingTime = new System.Windows.Forms.ColumnHeader();
            this.callsAnsweredDelayAtSkill = new System.Windows.Forms.ColumnHeader();
            this.callsGivenTermTreatment = new System.Windows.Forms.ColumnHeader();
            this.callOfferedAppl = new System.Windows.Forms.ColumnHeader();
            this.timeBeforeInterflow = new System.Windows.Forms.ColumnHeader();
            this.networkOutCalls = new System.Windows.Forms.ColumnHeader();
            this.networkOutCallsAbandon = new System.Windows.Forms.ColumnHeader();
            this.netowrkOutCallsAbandonedDelay = new System.Windows.Forms.ColumnHeader();
            this.netorkOutCallsAnswered = new System.Windows.Forms.ColumnHeader();
            this.networkOutCallsAnsweredDelay = new System.Windows.Forms.ColumnHeader();
            this.networkOutCallsWaiting = new System.Windows.Forms.ColumnHeader();
            this.splitContainer_rtd = new System.Windows.Forms.SplitContainer();
            this.listViewNodal = new System.Windows.Forms.ListView();
            this.columnHeader_dummyKey = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_callsOffered = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_callsAnswered = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_callsWaiting = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_netCallsOffered = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_netCallsAns = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_netCallsWaiting = new System.Windows.Forms.ColumnHeader();
            this.listViewIVR = new System.Windows.Forms.ListView();
            this.columnHeader_ivrQueueId = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallsWaiting = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallsAnswered = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallsAnsDelay = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallsAnsAfterThres = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallsNotTreat = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallsNotTreatDelay = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ivrCallNotTreatAftThres = new System.Windows.Forms.ColumnHeader();
            this.listViewRoute = new System.Windows.Forms.ListView();
            this.columnHeader_routeRouteNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_routeAllTrunksBusy = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_routeAllTrunksBusyFlg = new System.Windows.Forms.ColumnHeader();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_RtdView.SuspendLayout();
            this.toolStrip_rtd.SuspendLayout();
            this.splitContainer_rtd.Panel1.SuspendLayout();
            this.splitContainer_rtd.Panel2.SuspendLayout();
            this.splitContainer_rtd.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip_RtdView
            //
            this.menuStrip_RtdView.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip_RtdView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.captureToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip_RtdView.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_RtdView.Name = "menuStrip_RtdView";
            this.menuStrip_RtdView.Size = new System.Drawing.Size(915, 24);
            this.menuStrip_RtdView.TabIndex = 0;
            this.menuStrip_RtdView.Text = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minimizeToTrayToolStripMenuItem,
            this.toolStripSeparator_rtd_file,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            //
            // minimizeToTrayToolStripMenuItem
            //
            this.minimizeToTrayToolStripMenuItem.Name = "minimizeToTrayToolStripMenuItem";
            this.minimizeToTrayToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.minimizeToTrayToolStripMenuItem.Text = "Minimize to Tray";
            this.minimizeToTrayToolStripMenuItem.Click += new System.EventHandler(this.minimizeToTrayToolStripMenuItem_Click);
            //
            // toolStripSeparator_rtd_file
            //
            this.toolStripSeparator_rtd_file.Name = "toolStripSeparator_rtd_file";
            this.toolStripSeparator_rtd_file.Size = new System.Drawing.Size(159, 6);
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            //
            // editToolStripMenuItem
            //
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_append,
            this.toolStripMenuItem_copy,
            this.fontToolStripMenuItem,
            this.toolStripSeparator2,
            this.autoScrollToolStripMenuItem,
            this.clearDisplayToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            //
            // toolStripMenuItem_append
            //
            this.toolStripMenuItem_append.Name = "toolStripMenuItem_append";
            this.toolStripMenuItem_append.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_append.Text = "Append Comment ...";
            this.toolStripMenuItem_append.Click += new System.EventHandler(this.toolStripMenuItem_append_Click);
            //
            // toolStripMenuItem_copy
            //
            this.toolStripMenuItem_copy.Name = "toolStripMenuItem_copy";
            this.toolStripMenuItem_copy.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_copy.Text = "Copy";
            this.toolStripMenuItem_copy.Click += new System.EventHandler(this.toolStripMenuItem_copy_Click);
            //
            // fontToolStripMenuItem
            //
            this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            this.fontToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.fontToolStripMenuItem.Text = "Font ...";
            this.fontToolStripMenuItem.Click += new System.EventHandler(this.fontToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            //
            // autoScrollToolStripMenuItem
            //
            this.autoScrollToolStripMenuItem.Checked = true;
            this.autoScrollToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollToolStripMenuItem.Name = "autoScrollToolStripMenuItem";
            this.autoScrollToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.autoScrollToolStripMenuItem.Text = "Auto Scroll";
            this.autoScrollToolStripMenuItem.Click += new System.EventHandler(this.autoScrollToolStripMenuItem_Click);
            //
            // clearDisplayToolStripMenuItem
            //
            this.clearDisplayToolStripMenuItem.Name = "clearDisplayToolStripMenuItem";
            this.clearDisplayToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.clearDisplayToolStripMenuItem.Text = "Clear Display";
            this.clearDisplayToolStripMenuItem.Click += new System.EventHandler(this.clearDisplayToolStripMenuItem_Click);
            //
            // captureToolStripMenuItem
            //
            this.captureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logToFileToolStripMenuItem,
            this.toolStripSeparator_rtd_logging,
            this.enableToolStripMenuItem,
            this.enableRTDDLLLoggingToolStripMenuItem});
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            this.captureToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.captureToolStripMenuItem.Text = "Logging";
            //
            // logToFileToolStripMenuItem
            //
            this.logToFileToolStripMenuItem.Checked = true;
            this.logToFileToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.logToFileToolStripMenuItem.Name = "logToFileToolStripMenuItem";
            this.logToFileToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.logToFileToolStripMenuItem.Text = "Log to file";
            this.logToFileToolStripMenuItem.Click += new System.EventHandler(this.logToFileToolStripMenuItem_Click);
            //
            // toolStripSeparator_rtd_logging
            //
            this.toolStripSeparator_rtd_logging.Name = "toolStripSeparator_rtd_logging";
            this.toolStripSeparator_rtd_logging.Size = new System.Drawing.Size(245, 6);
            //
            // enableToolStripMenuItem
            //
            this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
            this.enableToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.enableToolStripMenuItem.Text = "View DebugOutputString() logging";
            this.enableToolStripMenuItem.Click += new System.EventHandler(this.enableToolStripMenuItem_Click);
            //
            // enableRTDDLLLoggingToolStripMenuItem
            //
            this.enableRTDDLLLoggingToolStripMenuItem.Name = "enableRTDDLLLoggingToolStripMenuItem";
            this.enableRTDDLLLoggingToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.enableRTDDLLLoggingToolStripMenuItem.Text = "Turn on/off nirtd.dll logging";
            this.enableRTDDLLLoggingToolStripMenuItem.Click += new System.EventHandler(this.enableRTDDLLLoggingToolStripMenuItem_Click);
            //
            // optionsToolStripMenuItem
            //
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Configuration,
            this.toolStripSeparator3,
            this.verifyConnectionToolStripMenuItem,
            this.verifyRegistryToolStripMenuItem,
            this.dLLVersionsToolStripMenuItem,
            this.shutdownNbnmsrvcToolStripMenuItem,
            this.toolStripSeparator_rtd_options1,
            this.startRTDToolStripMenuItem,
            this.singleStep,
            this.toolStripSeparator1,
            this.timeDisplayToolStripMenuItem,
            this.onStartupDisplayToolStripMenuItem,
            this.toolStripSeparator_rtd_options2,
            this.toolStripMenuItem_hide_toolbar,
            this.alwaysOnTopToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            //
            // toolStripMenuItem_Configuration
            //
            this.toolStripMenuItem_Configuration.Image = global::RtdView.Properties.Resources.ip;
            this.toolStripMenuItem_Configuration.Name = "toolStripMenuItem_Configuration";
            this.toolStripMenuItem_Configuration.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItem_Configuration.Text = "Configuration ...";
            this.toolStripMenuItem_Configuration.Click += new System.EventHandler(this.toolStripMenuItem_Configuration_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(203, 6);
            //
            // verifyConnectionToolStripMenuItem
            //
            this.verifyConnectionToolStripMenuItem.Image = global::RtdView.Properties.Resources.verCon;
            this.verifyConnectionToolStripMenuItem.Name = "verifyConnectionToolStripMenuItem";
            this.verifyConnectionToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.verifyConnectionToolStripMenuItem.Text = "Test Network Connection";
            this.verifyConnectionToolStripMenuItem.Click += new System.EventHandler(this.verifyConnectionToolStripMenuItem_Click);
            //
            // verifyRegistryToolStripMenuItem
            //
            this.verifyRegistryToolStripMenuItem.Image = global::RtdView.Properties.Resources.verReg;
            this.verifyRegistryToolStripMenuItem.Name = "verifyRegistryToolStripMenuItem";
            this.verifyRegistryToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.verifyRegistryToolStripMenuItem.Text = "Verify Registry Settings";
            this.verifyRegistryToolStripMenuItem.Click += new System.EventHandler(this.verifyRegistryToolStripMenuItem_Click);
            //
            // dLLVersionsToolStripMenuItem
            //
            this.dLLVersionsToolStripMenuItem.Image = global::RtdView.Properties.Resources.dllVer;
            this.dLLVersionsToolStripMenuItem.Name = "dLLVersionsToolStripMenuItem";
            this.dLLVersionsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.dLLVersionsToolStripMenuItem.Text = "DLL Versions";
            this.dLLVersionsToolStripMenuItem.Click += new System.EventHandler(this.dLLVersionsToolStripMenuItem_Click);
            //
            // shutdownNbnmsrvcToolStripMenuItem
            //
            this.shutdownNbnmsrvcToolStripMenuItem.Image = global::RtdView.Properties.Resources.shutdown;
            this.shutdownNbnmsrvcToolStripMenuItem.Name = "shutdownNbnmsrvcToolStripMenuItem";
            this.shutdownNbnmsrvcToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.shutdownNbnmsrvcToolStripMenuItem.Text = "Shutdown nbnmsrvc";
            this.shutdownNbnmsrvcToolStripMenuItem.Click += new System.EventHandler(this.shutdownNbnmsrvcToolStripMenuItem_Click);
            //
            // toolStripSeparator_rtd_options1
            //
            this.toolStripSeparator_rtd_options1.Name = "toolStripSeparator_rtd_options1";
            this.toolStripSeparator_rtd_options1.Size = new System.Drawing.Size(203, 6);
            //
            // startRTDToolStripMenuItem
            //
            this.startRTDToolStripMenuItem.Image = global::RtdView.Properties.Resources.start;
            this.startRTDToolStripMenuItem.Name = "startRTDToolStripMenuItem";
            this.startRTDToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.startRTDToolStripMenuItem.Text = "Start RTD";
            this.startRTDToolStripMenuItem.Click += new System.EventHandler(this.startRTDToolStripMenuItem_Click);
            //
            // singleStep
            //
            this.singleStep.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nIrtdsetRecoveryToolStripMenuItem,
            this.nIrtdloginToolStripMenuItem,
            this.nIrtdgetNameCacheforDataColumnToolStripMenuItem,
            this.nIrtdallocateQueryToolStripMenuItem,
            this.nIrtdselectColumnToolStripMenuItem,
            this.nIrtdstartDataStreamToolStripMenuItem,
            this.nIrtdstopDataStreamToolStripMenuItem,
            this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem,
            this.nIrtdlogoutToolStripMenuItem});
            this.singleStep.Name = "singleStep";
            this.singleStep.Size = new System.Drawing.Size(206, 22);
            this.singleStep.Text = "Single Step";
            //
            // nIrtdsetRecoveryToolStripMenuItem
            //
            this.nIrtdsetRecoveryToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nIrtdsetRecoveryToolStripMenuItem.Image = global::RtdView.Properties.Resources.greenArrow;
            this.nIrtdsetRecoveryToolStripMenuItem.Name = "nIrtdsetRecoveryToolStripMenuItem";
            this.nIrtdsetRecoveryToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdsetRecoveryToolStripMenuItem.Text = "NIrtd_setRecovery";
            this.nIrtdsetRecoveryToolStripMenuItem.Click += new System.EventHandler(this.nIrtdsetRecoveryToolStripMenuItem_Click);
            //
            // nIrtdloginToolStripMenuItem
            //
            this.nIrtdloginToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nIrtdloginToolStripMenuItem.Name = "nIrtdloginToolStripMenuItem";
            this.nIrtdloginToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdloginToolStripMenuItem.Text = "NIrtd_login";
            this.nIrtdloginToolStripMenuItem.Click += new System.EventHandler(this.nIrtdloginToolStripMenuItem_Click);
            //
            // nIrtdgetNameCacheforDataColumnToolStripMenuItem
            //
            this.nIrtdgetNameCacheforDataColumnToolStripMenuItem.Name = "nIrtdgetNameCacheforDataColumnToolStripMenuItem";
            this.nIrtdgetNameCacheforDataColumnToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdgetNameCacheforDataColumnToolStripMenuItem.Text = "NIrtd_getNameCacheforDataColumn";
            this.nIrtdgetNameCacheforDataColumnToolStripMenuItem.Click += new System.EventHandler(this.nIrtdgetNameCacheforDataColumnToolStripMenuItem_Click);
            //
            // nIrtdallocateQueryToolStripMenuItem
            //
            this.nIrtdallocateQueryToolStripMenuItem.Name = "nIrtdallocateQueryToolStripMenuItem";
            this.nIrtdallocateQueryToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdallocateQueryToolStripMenuItem.Text = "NIrtd_allocateQuery";
            this.nIrtdallocateQueryToolStripMenuItem.Click += new System.EventHandler(this.nIrtdallocateQueryToolStripMenuItem_Click);
            //
            // nIrtdselectColumnToolStripMenuItem
            //
            this.nIrtdselectColumnToolStripMenuItem.Name = "nIrtdselectColumnToolStripMenuItem";
            this.nIrtdselectColumnToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdselectColumnToolStripMenuItem.Text = "NIrtd_selectColumn";
            this.nIrtdselectColumnToolStripMenuItem.Click += new System.EventHandler(this.nIrtdselectColumnToolStripMenuItem_Click);
            //
            // nIrtdstartDataStreamToolStripMenuItem
            //
            this.nIrtdstartDataStreamToolStripMenuItem.Name = "nIrtdstartDataStreamToolStripMenuItem";
            this.nIrtdstartDataStreamToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdstartDataStreamToolStripMenuItem.Text = "NIrtd_startDataStream";
            this.nIrtdstartDataStreamToolStripMenuItem.Click += new System.EventHandler(this.nIrtdstartDataStreamToolStripMenuItem_Click);
            //
            // nIrtdstopDataStreamToolStripMenuItem
            //
            this.nIrtdstopDataStreamToolStripMenuItem.Name = "nIrtdstopDataStreamToolStripMenuItem";
            this.nIrtdstopDataStreamToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdstopDataStreamToolStripMenuItem.Text = "NIrtd_stopDataStream";
            this.nIrtdstopDataStreamToolStripMenuItem.Click += new System.EventHandler(this.nIrtdstopDataStreamToolStripMenuItem_Click);
            //
            // nIrtdremoveNameCacheforDataColumnToolStripMenuItem
            //
            this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Name = "nIrtdremoveNameCacheforDataColumnToolStripMenuItem";
            this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Text = "NIrtd_removeNameCacheforDataColumn";
            this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem.Click += new System.EventHandler(this.nIrtdremoveNameCacheforDataColumnToolStripMenuItem_Click);
            //
            // nIrtdlogoutToolStripMenuItem
            //
            this.nIrtdlogoutToolStripMenuItem.Name = "nIrtdlogoutToolStripMenuItem";
            this.nIrtdlogoutToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.nIrtdlogoutToolStripMenuItem.Text = "NIrtd_logout";
            this.nIrtdlogoutToolStripMenuItem.Click += new System.EventHandler(this.nIrtdlogoutToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            //
            // timeDisplayToolStripMenuItem
            //
            this.timeDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateTimeToolStripMenuItem,
            this.timeToolStripMenuItem,
            this.sequenceToolStripMenuItem});
            this.timeDisplayToolStripMenuItem.Name = "timeDisplayToolStripMenuItem";
            this.timeDisplayToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.timeDisplayToolStripMenuItem.Text = "Time Display";
            //
            // dateTimeToolStripMenuItem
            //
            this.dateTimeToolStripMenuItem.Checked = true;
            this.dateTimeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dateTimeToolStripMenuItem.Name = "dateTimeToolStripMenuItem";
            this.dateTimeToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.dateTimeToolStripMenuItem.Text = "Date and Time";
            this.dateTimeToolStripMenuItem.Click += new System.EventHandler(this.dateTimeToolStripMenuItem_Click);
            //
            // timeToolStripMenuItem
            //
            this.timeToolStripMenuItem.Name = "timeToolStripMenuItem";
            this.timeToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.timeToolStripMenuItem.Text = "Time";
            this.timeToolStripMenuItem.Click += new System.EventHandler(this.timeToolStripMenuItem_Click);
            //
            // sequenceToolStripMenuItem
            //
            this.sequenceToolStripMenuItem.Name = "sequenceToolStripMenuItem";
            this.sequenceToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.sequenceToolStripMenuItem.Text = "Sequence";
            this.sequenceToolStripMenuItem.Click += new System.EventHandler(this.sequenceToolStripMenuItem_Click);
            //
            // onStartupDisplayToolStripMenuItem
            //
            this.onStartupDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugInformationToolStripMenuItem,
            this.statisticalDisplayToolStripMenuItem,
            this.splitScreenToolStripMenuItem});
            this.onStartupDisplayToolStripMenuItem.Name = "onStartupDisplayToolStripMenuItem";
            this.onStartupDisplayToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.onStartupDisplayToolStripMenuItem.Text = "Runtime Display";
            //
            // debugInformationToolStripMenuItem
            //
            this.debugInformationToolStripMenuItem.Name = "debugInformationToolStripMenuItem";
            this.debugInformationToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.debugInformationToolStripMenuItem.Text = "Debug Information";
            this.debugInformationToolStripMenuItem.Click += new System.EventHandler(this.debugInformationToolStripMenuItem_Click);
            //
            // statisticalDisplayToolStripMenuItem
            //
            this.statisticalDisplayToolStripMenuItem.Name = "statisticalDisplayToolStripMenuItem";
            this.statisticalDisplayToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.statisticalDisplayToolStripMenuItem.Text = "Statistical Display";
            this.statisticalDisplayToolStripMenuItem.Click += new System.EventHandler(this.statisticalDisplayToolStripMenuItem_Click);
            //
            // splitScreenToolStripMenuItem
            //
            this.splitScreenToolStripMenuItem.Name = "splitScreenToolStripMenuItem";
            this.splitScreenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.splitScreenToolStripMenuItem.Text = "Split Screen";
            this.splitScreenToolStripMenuItem.Click += new System.EventHandler(this.splitScreenToolStripMenuItem_Click);
            //
            // toolStripSeparator_rtd_options2
            //
            this.toolStripSeparator_rtd_options2.Name = "toolStripSeparator_rtd_options2";
            this.toolStripSeparator_rtd_options2.Size = new System.Drawing.Size(203, 6);
            //
            // toolStripMenuItem_hide_toolbar
            //
            this.toolStripMenuItem_hide_toolbar.Name = "toolStripMenuItem_hide_toolbar";
            this.toolStripMenuItem_hide_toolbar.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItem_hide_toolbar.Text = "Hide Toolbar";
            this.toolStripMenuItem_hide_toolbar.Click += new System.EventHandler(this.toolStripMenuItem_hide_toolbar_Click);
            //
            // alwaysOnTopToolStripMenuItem
            //
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always On Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RTDViewHelpToolStripMenuItem,
            this.toolStripSeparator_rtd_help,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            //
            // RTDViewHelpToolStripMenuItem
            //
            this.RTDViewHelpToolStripMenuItem.Name = "RTDViewHelpToolStripMenuItem";
            this.RTDViewHelpToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.RTDViewHelpToolStripMenuItem.Text = "RTD View Help";
            this.RTDViewHelpToolStripMenuItem.Click += new System.EventHandler(this.RTDViewHelpToolStripMenuItem_Click);
            //
            // toolStripSeparator_rtd_help
            //
            this.toolStripSeparator_rtd_help.Name = "toolStripSeparator_rtd_help";
            this.toolStripSeparator_rtd_help.Size = new System.Drawing.Size(151, 6);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // listViewOut
            //
            this.listViewOut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TimeStamp,
            this.DebugInfo});
            this.listViewOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOut.FullRowSelect = true;
            this.listViewOut.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOut.Location = new System.Drawing.Point(0, 0);
            this.listViewOut.Name = "listViewOut";
            this.listViewOut.ShowItemToolTips = true;
            this.listViewOut.Size = new System.Drawing.Size(913, 133);
            this.listViewOut.TabIndex = 0;
            this.listViewOut.UseCompatibleStateImageBehavior = false;
            this.listViewOut.View = System.Windows.Forms.View.Details;
            //
            // TimeStamp
            //
            this.TimeStamp.Text = "Time Stamp";
            this.TimeStamp.Width = 130;
            //
            // DebugInfo
            //
            this.DebugInfo.Text = "Debug Information";
            this.DebugInfo.Width = 600;
            //
            // notifyIcon_tray
            //
            this.notifyIcon_tray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon_tray.BalloonTipText = "RtdView running";
            this.notifyIcon_tray.BalloonTipTitle = "RtdView";
            this.notifyIcon_tray.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon_tray.Icon")));
            this.notifyIcon_tray.Text = "RtdView";
            this.notifyIcon_tray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_tray_MouseDoubleClick);
            //
            // toolStrip_rtd
            //
            this.toolStrip_rtd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStrip_rtd.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip_rtd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_minTray,
            this.toolStripButton_clear,
            this.toolStripButton_autoScroll,
            this.toolStripSeparator_rtd_toolbar1,
            this.toolStripButton_logToFile,
            this.toolStripButton_DspDllLog,
            this.toolStripButton_rtdLogging,
            this.toolStripSeparator_rtd_toolbar2,
            this.toolStripButton_ccmsServer,
            this.toolStripButton_verifyServer,
            this.toolStripButton_verifyRegistry,
            this.toolStripButton_dllVersion,
            this.toolStripButton_shutdownNbnmsrvc,
            this.toolStripButton_startRTD});
            this.toolStrip_rtd.Location = new System.Drawing.Point(0, 24);
            this.toolStrip_rtd.MaximumSize = new System.Drawing.Size(0, 1000);
            this.toolStrip_rtd.Name = "toolStrip_rtd";
            this.toolStrip_rtd.Size = new System.Drawing.Size(915, 27);
            this.toolStrip_rtd.TabIndex = 1;
            this.toolStrip_rtd.Text = "toolStrip1";
            //
            // toolStripButton_minTray
            //
            this.toolStripButton_minTray.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_minTray.Image")));
            this.toolStripButton_minTray.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_minTray.Name = "toolStripButton_minTray";
            this.toolStripButton_minTray.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_minTray.Text = "  ";
            this.toolStripButton_minTray.ToolTipText = "Minimize to Tray";
            this.toolStripButton_minTray.Click += new System.EventHandler(this.toolStripButton_minTray_Click);
            //
            // toolStripButton_clear
            //
            this.toolStripButton_clear.Image = global::RtdView.Properties.Resources.clean;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_clear.Text = "  ";
            this.toolStripButton_clear.ToolTipText = "Clear Display";
            this.toolStripButton_clear.Click += new System.EventHandler(this.toolStripButton_clear_Click);
            //
            // toolStripButton_autoScroll
            //
            this.toolStripButton_autoScroll.Image = global::RtdView.Properties.Resources.scrollStart;
            this.toolStripButton_autoScroll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_autoScroll.Name = "toolStripButton_autoScroll";
            this.toolStripButton_autoScroll.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_autoScroll.Text = "  ";
            this.toolStripButton_autoScroll.ToolTipText = "Auto Scroll";
            this.toolStripButton_autoScroll.Click += new System.EventHandler(this.toolStripButton_autoScroll_Click);
            //
            // toolStripSeparator_rtd_toolbar1
            //
            this.toolStripSeparator_rtd_toolbar1.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.toolStripSeparator_rtd_toolbar1.Name = "toolStripSeparator_rtd_toolbar1";
            this.toolStripSeparator_rtd_toolbar1.Size = new System.Drawing.Size(6, 27);
            //
            // toolStripButton_logToFile
            //
            this.toolStripButton_logToFile.Image = global::RtdView.Properties.Resources.logFileOn;
            this.toolStripButton_logToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_logToFile.Name = "toolStripButton_logToFile";
            this.toolStripButton_logToFile.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_logToFile.Text = "  ";
            this.toolStripButton_logToFile.ToolTipText = "Log to file";
            this.toolStripButton_logToFile.Click += new System.EventHandler(this.toolStripButton_logToFile_Click);
            //
            // toolStripButton_DspDllLog
            //
            this.toolStripButton_DspDllLog.Image = global::RtdView.Properties.Resources.DbgOutOff;
            this.toolStripButton_DspDllLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DspDllLog.Name = "toolStripButton_DspDllLog";
            this.toolStripButton_DspDllLog.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_DspDllLog.Text = "  ";
            this.toolStripButton_DspDllLog.ToolTipText = "View DebugOutputString() logging";
            this.toolStripButton_DspDllLog.Click += new System.EventHandler(this.toolStripButton_DspDllLog_Click);
            //
            // toolStripButton_rtdLogging
            //
            this.toolStripButton_rtdLogging.Image = global::RtdView.Properties.Resources.rtdDebugOn;
            this.toolStripButton_rtdLogging.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_rtdLogging.Name = "toolStripButton_rtdLogging";
            this.toolStripButton_rtdLogging.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_rtdLogging.Text = "  ";
            this.toolStripButton_rtdLogging.ToolTipText = "Turn on/off nirtd.dll logging";
            this.toolStripButton_rtdLogging.Click += new System.EventHandler(this.toolStripButton_rtdLogging_Click);
            //
            // toolStripSeparator_rtd_toolbar2
            //
            this.toolStripSeparator_rtd_toolbar2.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.toolStripSeparator_rtd_toolbar2.Name = "toolStripSeparator_rtd_toolbar2";
            this.toolStripSeparator_rtd_toolbar2.Size = new System.Drawing.Size(6, 27);
            //
            // toolStripButton_ccmsServer
            //
            this.toolStripButton_ccmsServer.Image = global::RtdView.Properties.Resources.ip;
            this.toolStripButton_ccmsServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ccmsServer.Name = "toolStripButton_ccmsServer";
            this.toolStripButton_ccmsServer.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_ccmsServer.Text = "  ";
            this.toolStripButton_ccmsServer.ToolTipText = "CCMS Server";
            this.toolStripButton_ccmsServer.Click += new System.EventHandler(this.toolStripButton_ccmsServer_Click);
            //
            // toolStripButton_verifyServer
            //
            this.toolStripButton_verifyServer.Image = global::RtdView.Properties.Resources.verCon;
            this.toolStripButton_verifyServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_verifyServer.Name = "toolStripButton_verifyServer";
            this.toolStripButton_verifyServer.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_verifyServer.Text = "  ";
            this.toolStripButton_verifyServer.ToolTipText = "Test Network Connection";
            this.toolStripButton_verifyServer.Click += new System.EventHandler(this.toolStripButton_verifyServer_Click);
            //
            // toolStripButton_verifyRegistry
            //
            this.toolStripButton_verifyRegistry.Image = global::RtdView.Properties.Resources.verReg;
            this.toolStripButton_verifyRegistry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_verifyRegistry.Name = "toolStripButton_verifyRegistry";
            this.toolStripButton_verifyRegistry.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_verifyRegistry.Text = "  ";
            this.toolStripButton_verifyRegistry.ToolTipText = "Verify Registry Settings";
            this.toolStripButton_verifyRegistry.Click += new System.EventHandler(this.toolStripButton_verifyRegistry_Click);
            //
            // toolStripButton_dllVersion
            //
            this.toolStripButton_dllVersion.Image = global::RtdView.Properties.Resources.dllVer;
            this.toolStripButton_dllVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_dllVersion.Name = "toolStripButton_dllVersion";
            this.toolStripButton_dllVersion.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_dllVersion.Text = "  ";
            this.toolStripButton_dllVersion.ToolTipText = "DLL Versions";
            this.toolStripButton_dllVersion.Click += new System.EventHandler(this.toolStripButton_dllVersion_Click);
            //
            // toolStripButton_shutdownNbnmsrvc
            //
            this.toolStripButton_shutdownNbnmsrvc.Image = global::RtdView.Properties.Resources.shutdown;
            this.toolStripButton_shutdownNbnmsrvc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_shutdownNbnmsrvc.Name = "toolStripButton_shutdownNbnmsrvc";
            this.toolStripButton_shutdownNbnmsrvc.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_shutdownNbnmsrvc.Text = "  ";
            this.toolStripButton_shutdownNbnmsrvc.ToolTipText = "Shutdown nbnmsrvc";
            this.toolStripButton_shutdownNbnmsrvc.Click += new System.EventHandler(this.toolStripButton_shutdownNbnmsrvc_Click);
            //
            // toolStripButton_startRTD
            //
            this.toolStripButton_startRTD.Image = global::RtdView.Properties.Resources.start;
            this.toolStripButton_startRTD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_startRTD.Name = "toolStripButton_startRTD";
            this.toolStripButton_startRTD.Size = new System.Drawing.Size(37, 24);
            this.toolStripButton_startRTD.Text = "  ";
            this.toolStripButton_startRTD.ToolTipText = "Start/Stop RTD";
            this.toolStripButton_startRTD.Click += new System.EventHandler(this.toolStripButton_startRTD_Click);
            //
            // listViewSkillset
            //
            this.listViewSkillset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.skillsetId,
            this.agentAvail,
            this.agentInService,
            this.agentOnSkillsetCalls,
            this.agentsNotReady,
            this.callsWaiting,
            this.longestWaitTmSinceLastCall,
            this.maxWaitTime,
            this.waitTime,
            this.expectWaitTime,
            this.callAnswerAfterThres,
            this.longWaitTimeSinceLogin,
            this.agentsOnDnCall,
            this.skillsetState,
            this.agentsUnavailable,
            this.networkCallsWait,
            this.networkCallAns,
            this.totalCallAnsDelay,
            this.totalCallAns,
            this.agentOnNetSkillCall,
            this.agentOnOtherSkillCall,
            this.agentOnAcdDnCall,
            this.agentOnNacdDnCall,
            this.callsOffered,
            this.skillsetAbandon,
            this.skillsetAbandonDelay,
            this.skillAbandonDelayAfterThres,
            this.skillsetQueueCallAns,
            this.networkCallOffer});
            this.listViewSkillset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSkillset.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSkillset.Location = new System.Drawing.Point(0, 0);
            this.listViewSkillset.Name = "listViewSkillset";
            this.listViewSkillset.Size = new System.Drawing.Size(913, 189);
            this.listViewSkillset.TabIndex = 2;
            this.listViewSkillset.UseCompatibleStateImageBehavior = false;
            this.listViewSkillset.View = System.Windows.Forms.View.Details;
            //
            // skillset columns
            //
            this.skillsetId.Text = "Skillset ID";
            this.skillsetId.Width = 78;
            this.agentAvail.Text = "Agents Available";
            this.agentInService.Text = "Agents In Service";
            this.agentOnSkillsetCalls.Text = "Agents On Skillset Calls";
            this.agentsNotReady.Text = "Agents Not Ready";
            this.callsWaiting.Text = "Calls Waiting";
            this.longestWaitTmSinceLastCall.Text = "Longest Waiting Time Since Last Call";
            this.maxWaitTime.Text = "Max. Waiting time";
            this.waitTime.Text = "Waiting Time";
            this.expectWaitTime.Text = "Expected Wait Time";
            this.callAnswerAfterThres.Text = "Calls Answered After Threshold";
            this.longWaitTimeSinceLogin.Text = "Longest Waiting Time Since Login";
            this.agentsOnDnCall.Text = "Agents on DN Calls";
            this.skillsetState.Text = "Skillset State";
            this.agentsUnavailable.Text = "Agents Unavailable";
            this.networkCallsWait.Text = "Network Calls Waiting";
            this.networkCallAns.Text = "Network Calls Answered";
            this.totalCallAnsDelay.Text = "Total Calls Answered Delay";
            this.totalCallAns.Text = "Total Calls Answered";
            this.agentOnNetSkillCall.Text = "Agent on Network Skillset Call";
            this.agentOnOtherSkillCall.Text = "Agent On Other Skillset Call";
            this.agentOnAcdDnCall.Text = "Agent On ACD-DN Call";
            this.agentOnNacdDnCall.Text = "Agent On NACD-DN Call";
            this.callsOffered.Text = "Calls Offered";
            this.skillsetAbandon.Text = "Skillset Abandon";
            this.skillsetAbandonDelay.Text = "Skillset Abandon Delay";
            this.skillAbandonDelayAfterThres.Text = "Skillset Abandon Delay After Threshold";
            this.skillsetQueueCallAns.Text = "Queued Call Answered";
            this.networkCallOffer.Text = "Network Call Offered";
            //
            // listViewAgent
            //
            this.listViewAgent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.agentId,
            this.agentName,
            this.state,
            this.timeInState,
            this.answeringSkillset,
            this.dnInTimeInState,
            this.dnOutTimeInState,
            this.PositionId,
            this.columnHeader_skillCallAns,
            this.columnHeader_DnInCallAns,
            this.columnHeader_dnOutCallMade,
            this.columnHeader_answerAppl,
            this.columnHeader_timeInNrrc,
            this.columnHeader_supervisorId,
            this.columnHeader_notRdyReasonCode,
            this.columnHeader_dnOutCallNum,
            this.columnHeader_ansDnis});
            this.listViewAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAgent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAgent.Location = new System.Drawing.Point(0, 0);
            this.listViewAgent.Name = "listViewAgent";
            this.listViewAgent.Size = new System.Drawing.Size(913, 189);
            this.listViewAgent.TabIndex = 3;
            this.listViewAgent.UseCompatibleStateImageBehavior = false;
            this.listViewAgent.View = System.Windows.Forms.View.Details;
            //
            // agent columns
            //
            this.agentId.Text = "Agent ID";
            this.agentName.Text = "Agent Name";
            this.state.Text = "State";
            this.timeInState.Text = "Time In State";
            this.answeringSkillset.Text = "Answering Skillset";
            this.dnInTimeInState.Text = "DN in Time In State";
            this.dnOutTimeInState.Text = "DN Out Time In State";
            this.PositionId.Text = "Position ID";
            this.columnHeader_skillCallAns.Text = "Skillset Calls Answered";
            this.columnHeader_DnInCallAns.Text = "DN InCall Answered";
            this.columnHeader_dnOutCallMade.Text = "DN OutCall Made";
            this.columnHeader_answerAppl.Text = "Answering Application";
            this.columnHeader_timeInNrrc.Text = "Time In NRRC";
            this.columnHeader_supervisorId.Text = "Supervisor ID";
            this.columnHeader_notRdyReasonCode.Text = "Not Ready Reason Code";
            this.columnHeader_dnOutCallNum.Text = "DN Out Call Number";
            this.columnHeader_ansDnis.Text = "Answering DNIS";
            //
            // listViewApplication
            //
            this.listViewApplication.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.applicationId,
            this.callsAnswered,
            this.callsAbandoned,
            this.callsAbandonedAfterThreshold,
            this.callsAbandonedDelay,
            this.callsAnsweredAfterTheshold,
            this.callsAnsweredDelay,
            this.callWaitingAppl,
            this.maxWaitingTime,
            this.waitingTime,
            this.callsAnsweredDelayAtSkill,
            this.callsGivenTermTreatment,
            this.callOfferedAppl,
            this.timeBeforeInterflow,
            this.networkOutCalls,
            this.networkOutCallsAbandon,
            this.netowrkOutCallsAbandonedDelay,
            this.netorkOutCallsAnswered,
            this.networkOutCallsAnsweredDelay,
            this.networkOutCallsWaiting});
            this.listViewApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewApplication.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewApplication.Location = new System.Drawing.Point(0, 0);
            this.listViewApplication.Name = "listViewApplication";
            this.listViewApplication.Size = new System.Drawing.Size(913, 189);
            this.listViewApplication.TabIndex = 4;
            this.listViewApplication.UseCompatibleStateImageBehavior = false;
            this.listViewApplication.View = System.Windows.Forms.View.Details;
            //
            // application columns
            //
            this.applicationId.Text = "Application ID";
            this.callsAnswered.Text = "Calls Answered";
            this.callsAbandoned.Text = "Calls Abandoned";
            this.callsAbandonedAfterThreshold.Text = "Calls Abandoned After Threshold";
            this.callsAbandonedDelay.Text = "Calls Abandoned Delay";
            this.callsAnsweredAfterTheshold.Text = "Calls Answered After Threshold";
            this.callsAnsweredDelay.Text = "Calls Answered Delay";
            this.callWaitingAppl.Text = "Calls Waiting";
            this.maxWaitingTime.Text = "Max. Waiting Time";
            this.waitingTime.Text = "Waiting Time";
            this.callsAnsweredDelayAtSkill.Text = "Calls Answered Delay At Skillset";
            this.callsGivenTermTreatment.Text = "Calls Given Termination Treatment";
            this.callOfferedAppl.Text = "Calls Offered";
            this.timeBeforeInterflow.Text = "Time Before Interflow";
            this.networkOutCalls.Text = "Network Out Cals";
            this.networkOutCallsAbandon.Text = "Network Out Calls Abandoned";
            this.netowrkOutCallsAbandonedDelay.Text = "Network Out Calls Abandoned Delay";
            this.netorkOutCallsAnswered.Text = "Network Out Calls Answered";
            this.networkOutCallsAnsweredDelay.Text = "Network Out Calls Answered Delay";
            this.networkOutCallsWaiting.Text = "Network Out Cals Waiting";
            //
            // splitContainer_rtd
            //
            this.splitContainer_rtd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_rtd.Location = new System.Drawing.Point(0, 51);
            this.splitContainer_rtd.Name = "splitContainer_rtd";
            this.splitContainer_rtd.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_rtd.Panel1.Controls.Add(this.listViewOut);
            this.splitContainer_rtd.Panel2.Controls.Add(this.listViewAgent);
            this.splitContainer_rtd.Panel2.Controls.Add(this.listViewApplication);
            this.splitContainer_rtd.Panel2.Controls.Add(this.listViewNodal);
            this.splitContainer_rtd.Panel2.Controls.Add(this.listViewIVR);
            this.splitContainer_rtd.Panel2.Controls.Add(this.listViewRoute);
            this.splitContainer_rtd.Panel2.Controls.Add(this.listViewSkillset);
            this.splitContainer_rtd.Size = new System.Drawing.Size(915, 330);
            this.splitContainer_rtd.SplitterDistance = 135;
            this.splitContainer_rtd.TabIndex = 8;
            //
            // listViewNodal
            //
            this.listViewNodal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_dummyKey,
            this.columnHeader_callsOffered,
            this.columnHeader_callsAnswered,
            this.columnHeader_callsWaiting,
            this.columnHeader_netCallsOffered,
            this.columnHeader_netCallsAns,
            this.columnHeader_netCallsWaiting});
            this.listViewNodal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewNodal.Location = new System.Drawing.Point(0, 0);
            this.listViewNodal.Name = "listViewNodal";
            this.listViewNodal.Size = new System.Drawing.Size(913, 189);
            this.listViewNodal.TabIndex = 5;
            this.listViewNodal.UseCompatibleStateImageBehavior = false;
            this.listViewNodal.View = System.Windows.Forms.View.Details;
            //
            // nodal columns
            //
            this.columnHeader_dummyKey.Text = "Dummy Key";
            this.columnHeader_dummyKey.Width = 83;
            this.columnHeader_callsOffered.Text = "Calls Offered";
            this.columnHeader_callsOffered.Width = 86;
            this.columnHeader_callsAnswered.Text = "Calls Answered";
            this.columnHeader_callsAnswered.Width = 93;
            this.columnHeader_callsWaiting.Text = "Calls Waiting";
            this.columnHeader_callsWaiting.Width = 83;
            this.columnHeader_netCallsOffered.Text = "Network Calls Offered";
            this.columnHeader_netCallsOffered.Width = 127;
            this.columnHeader_netCallsAns.Text = "Network Calls Answered";
            this.columnHeader_netCallsAns.Width = 137;
            this.columnHeader_netCallsWaiting.Text = "Network Calls Waiting";
            this.columnHeader_netCallsWaiting.Width = 130;
            //
            // listViewIVR
            //
            this.listViewIVR.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_ivrQueueId,
            this.columnHeader_ivrCallsWaiting,
            this.columnHeader_ivrCallsAnswered,
            this.columnHeader_ivrCallsAnsDelay,
            this.columnHeader_ivrCallsAnsAfterThres,
            this.columnHeader_ivrCallsNotTreat,
            this.columnHeader_ivrCallsNotTreatDelay,
            this.columnHeader_ivrCallNotTreatAftThres});
            this.listViewIVR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewIVR.Location = new System.Drawing.Point(0, 0);
            this.listViewIVR.Name = "listViewIVR";
            this.listViewIVR.Size = new System.Drawing.Size(913, 189);
            this.listViewIVR.TabIndex = 6;
            this.listViewIVR.UseCompatibleStateImageBehavior = false;
            this.listViewIVR.View = System.Windows.Forms.View.Details;
            //
            // IVR columns
            //
            this.columnHeader_ivrQueueId.Text = "IVR Queue ID";
            this.columnHeader_ivrQueueId.Width = 87;
            this.columnHeader_ivrCallsWaiting.Text = "Calls Waiting";
            this.columnHeader_ivrCallsWaiting.Width = 79;
            this.columnHeader_ivrCallsAnswered.Text = "Calls Answered";
            this.columnHeader_ivrCallsAnswered.Width = 89;
            this.columnHeader_ivrCallsAnsDelay.Text = "Calls Answered Delay";
            this.columnHeader_ivrCallsAnsDelay.Width = 117;
            this.columnHeader_ivrCallsAnsAfterThres.Text = "Calls Answered After Threshold";
            this.columnHeader_ivrCallsAnsAfterThres.Width = 163;
            this.columnHeader_ivrCallsNotTreat.Text = "Calls Not Treated";
            this.columnHeader_ivrCallsNotTreat.Width = 100;
            this.columnHeader_ivrCallsNotTreatDelay.Text = "Calls Not Treated Delay";
            this.columnHeader_ivrCallsNotTreatDelay.Width = 131;
            this.columnHeader_ivrCallNotTreatAftThres.Text = "Calls Not Treated After Threshold";
            this.columnHeader_ivrCallNotTreatAftThres.Width = 173;
            //
            // listViewRoute
            //
            this.listViewRoute.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_routeRouteNumber,
            this.columnHeader_routeAllTrunksBusy,
            this.columnHeader_routeAllTrunksBusyFlg});
            this.listViewRoute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRoute.Location = new System.Drawing.Point(0, 0);
            this.listViewRoute.Name = "listViewRoute";
            this.listViewRoute.Size = new System.Drawing.Size(913, 189);
            this.listViewRoute.TabIndex = 7;
            this.listViewRoute.UseCompatibleStateImageBehavior = false;
            this.listViewRoute.View = System.Windows.Forms.View.Details;
            //
            // route columns
            //
            this.columnHeader_routeRouteNumber.Text = "Route Number";
            this.columnHeader_routeRouteNumber.Width = 89;
            this.columnHeader_routeAllTrunksBusy.Text = "All Trunks Busy (Time)";
            this.columnHeader_routeAllTrunksBusy.Width = 128;
            this.columnHeader_routeAllTrunksBusyFlg.Text = "All Trunks Busy";
            this.columnHeader_routeAllTrunksBusyFlg.Width = 92;
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            //
            // MainRtdView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(915, 381);
            this.Controls.Add(this.splitContainer_rtd);
            this.Controls.Add(this.toolStrip_rtd);
            this.Controls.Add(this.menuStrip_RtdView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip_RtdView;
            this.Name = "MainRtdView";
            this.Text = "RTD View";
            this.Resize += new System.EventHandler(this.FormRTD_Resize);
            this.menuStrip_RtdView.ResumeLayout(false);
            this.menuStrip_RtdView.PerformLayout();
            this.toolStrip_rtd.ResumeLayout(false);
            this.toolStrip_rtd.PerformLayout();
            this.splitContainer_rtd.Panel1.ResumeLayout(false);
            this.splitContainer_rtd.Panel2.ResumeLayout(false);
            this.splitContainer_rtd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip_RtdView;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToTrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableRTDDLLLoggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verifyRegistryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dLLVersionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownNbnmsrvcToolStripMenuItem;
        private System.Windows.Forms.ListView listViewOut;
        private System.Windows.Forms.ColumnHeader TimeStamp;
        private System.Windows.Forms.ColumnHeader DebugInfo;
        private System.Windows.Forms.ToolStripMenuItem startRTDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_file;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_logging;
        private System.Windows.Forms.NotifyIcon notifyIcon_tray;
        private System.Windows.Forms.ToolStripMenuItem dateTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip_rtd;
        private System.Windows.Forms.ToolStripButton toolStripButton_minTray;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_toolbar1;
        private System.Windows.Forms.ToolStripButton toolStripButton_logToFile;
        private System.Windows.Forms.ToolStripButton toolStripButton_DspDllLog;
        private System.Windows.Forms.ToolStripButton toolStripButton_rtdLogging;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_toolbar2;
        private System.Windows.Forms.ToolStripButton toolStripButton_ccmsServer;
        private System.Windows.Forms.ToolStripButton toolStripButton_verifyServer;
        private System.Windows.Forms.ToolStripButton toolStripButton_verifyRegistry;
        private System.Windows.Forms.ToolStripButton toolStripButton_dllVersion;
        private System.Windows.Forms.ToolStripButton toolStripButton_shutdownNbnmsrvc;
        private System.Windows.Forms.ToolStripButton toolStripButton_startRTD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_options2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_hide_toolbar;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleStep;
        private System.Windows.Forms.ToolStripMenuItem nIrtdsetRecoveryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdloginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdgetNameCacheforDataColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdallocateQueryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdselectColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdstartDataStreamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdstopDataStreamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdremoveNameCacheforDataColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nIrtdlogoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RTDViewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_help;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.ToolStripMenuItem autoScrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_autoScroll;
        private System.Windows.Forms.ListView listViewSkillset;
        private System.Windows.Forms.ColumnHeader skillsetId;
        private System.Windows.Forms.ColumnHeader agentAvail;
        private System.Windows.Forms.ColumnHeader agentInService;
        private System.Windows.Forms.ColumnHeader agentOnSkillsetCalls;
        private System.Windows.Forms.ColumnHeader agentsNotReady;
        private System.Windows.Forms.ColumnHeader callsWaiting;
        private System.Windows.Forms.ColumnHeader longestWaitTmSinceLastCall;
        private System.Windows.Forms.ColumnHeader maxWaitTime;
        private System.Windows.Forms.ColumnHeader waitTime;
        private System.Windows.Forms.ColumnHeader expectWaitTime;
        private System.Windows.Forms.ColumnHeader callAnswerAfterThres;
        private System.Windows.Forms.ColumnHeader longWaitTimeSinceLogin;
        private System.Windows.Forms.ColumnHeader agentsOnDnCall;
        private System.Windows.Forms.ColumnHeader skillsetState;
        private System.Windows.Forms.ColumnHeader agentsUnavailable;
        private System.Windows.Forms.ColumnHeader networkCallsWait;
        private System.Windows.Forms.ColumnHeader networkCallAns;
        private System.Windows.Forms.ColumnHeader totalCallAnsDelay;
        private System.Windows.Forms.ColumnHeader totalCallAns;
        private System.Windows.Forms.ColumnHeader agentOnNetSkillCall;
        private System.Windows.Forms.ColumnHeader agentOnOtherSkillCall;
        private System.Windows.Forms.ColumnHeader agentOnAcdDnCall;
        private System.Windows.Forms.ColumnHeader agentOnNacdDnCall;
        private System.Windows.Forms.ColumnHeader callsOffered;
        private System.Windows.Forms.ColumnHeader skillsetAbandon;
        private System.Windows.Forms.ColumnHeader skillsetAbandonDelay;
        private System.Windows.Forms.ColumnHeader skillAbandonDelayAfterThres;
        private System.Windows.Forms.ColumnHeader skillsetQueueCallAns;
        private System.Windows.Forms.ColumnHeader networkCallOffer;
        private System.Windows.Forms.ListView listViewAgent;
        private System.Windows.Forms.ListView listViewApplication;
        private System.Windows.Forms.ColumnHeader agentId;
        private System.Windows.Forms.ColumnHeader state;
        private System.Windows.Forms.ColumnHeader timeInState;
        private System.Windows.Forms.ColumnHeader answeringSkillset;
        private System.Windows.Forms.ColumnHeader dnInTimeInState;
        private System.Windows.Forms.ColumnHeader dnOutTimeInState;
        private System.Windows.Forms.ColumnHeader PositionId;
        private System.Windows.Forms.ColumnHeader applicationId;
        private System.Windows.Forms.ColumnHeader callsAnswered;
        private System.Windows.Forms.ColumnHeader callsAbandoned;
        private System.Windows.Forms.ColumnHeader callsAbandonedAfterThreshold;
        private System.Windows.Forms.ColumnHeader callsAbandonedDelay;
        private System.Windows.Forms.ColumnHeader callsAnsweredAfterTheshold;
        private System.Windows.Forms.ColumnHeader callsAnsweredDelay;
        private System.Windows.Forms.ColumnHeader callWaitingAppl;
        private System.Windows.Forms.ColumnHeader maxWaitingTime;
        private System.Windows.Forms.ColumnHeader waitingTime;
        private System.Windows.Forms.ColumnHeader callsAnsweredDelayAtSkill;
        private System.Windows.Forms.ColumnHeader callsGivenTermTreatment;
        private System.Windows.Forms.ColumnHeader callOfferedAppl;
        private System.Windows.Forms.ColumnHeader timeBeforeInterflow;
        private System.Windows.Forms.ColumnHeader networkOutCalls;
        private System.Windows.Forms.ColumnHeader networkOutCallsAbandon;
        private System.Windows.Forms.ColumnHeader netowrkOutCallsAbandonedDelay;
        private System.Windows.Forms.ColumnHeader netorkOutCallsAnswered;
        private System.Windows.Forms.ColumnHeader networkOutCallsAnsweredDelay;
        private System.Windows.Forms.ColumnHeader networkOutCallsWaiting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_rtd_options1;
        private System.Windows.Forms.SplitContainer splitContainer_rtd;
        private System.Windows.Forms.ToolStripMenuItem onStartupDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticalDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitScreenToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader_skillCallAns;
        private System.Windows.Forms.ColumnHeader columnHeader_DnInCallAns;
        private System.Windows.Forms.ColumnHeader columnHeader_dnOutCallMade;
        private System.Windows.Forms.ColumnHeader columnHeader_answerAppl;
        private System.Windows.Forms.ColumnHeader columnHeader_supervisorId;
        private System.Windows.Forms.ColumnHeader columnHeader_notRdyReasonCode;
        private System.Windows.Forms.ColumnHeader columnHeader_dnOutCallNum;
        private System.Windows.Forms.ColumnHeader columnHeader_ansDnis;
        private System.Windows.Forms.ListView listViewNodal;
        private System.Windows.Forms.ColumnHeader columnHeader_dummyKey;
        private System.Windows.Forms.ColumnHeader columnHeader_callsOffered;
        private System.Windows.Forms.ColumnHeader columnHeader_callsAnswered;
        private System.Windows.Forms.ColumnHeader columnHeader_callsWaiting;
        private System.Windows.Forms.ColumnHeader columnHeader_netCallsOffered;
        private System.Windows.Forms.ColumnHeader columnHeader_netCallsAns;
        private System.Windows.Forms.ColumnHeader columnHeader_netCallsWaiting;
        private System.Windows.Forms.ListView listViewIVR;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrQueueId;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallsWaiting;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallsAnswered;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallsAnsDelay;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallsAnsAfterThres;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallsNotTreat;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallsNotTreatDelay;
        private System.Windows.Forms.ColumnHeader columnHeader_ivrCallNotTreatAftThres;
        private System.Windows.Forms.ListView listViewRoute;
        private System.Windows.Forms.ColumnHeader columnHeader_routeRouteNumber;
        private System.Windows.Forms.ColumnHeader columnHeader_routeAllTrunksBusy;
        private System.Windows.Forms.ColumnHeader columnHeader_routeAllTrunksBusyFlg;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_append;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Configuration;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem verifyConnectionToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader agentName;
        private System.Windows.Forms.ColumnHeader columnHeader_timeInNrrc;
    }
}
