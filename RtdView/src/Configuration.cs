/*
 * Runs a tabbed settings dialog that loads its values from rtdConfig.xml through XmlReadWrite when
 * it is built and writes them back when Apply or OK is pressed. The constructor fills each control
 * from a stored key, puts in a default for an empty numeric entry, and copies the network-test
 * settings into public fields. button_configApply_Click reverses that mapping and refreshes the
 * same fields. Every edit to a numeric box is screened by checkNumber, which blanks rejected
 * input. Each change handler re-enables Apply, and Apply disables itself once the settings are
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RtdView
{
    public class Configuration : System.Windows.Forms.Form
    {
        public bool continuous; // to keep sending continuously form Network Connection Test

        /// <summary>
        /// These initializers are the fallbacks the constructor uses when the matching numeric key
        /// is empty. For example, an empty NetPacket puts "1" in the box, which is then parsed back
        /// into numberOfSends as 1.
        /// </summary>
        public uint numberOfSends = 1;
        public string packetData = "The quick brown fox jumped over the lazy dog 0123456789";
        public uint ttl = 120;
        public uint timeout = 120;
        public bool dontFragment = true;
        public uint delayBtwnPacket = 2;
        public string fileName = "NetworkAnalysisResult.csv";
        public bool captureToFile = false;

        public Configuration()
        {
            // Must run first because it creates the controls the following lines fill and hooks
            // their change handlers. As a result, each Text assignment below also fires a handler
            // that enables Apply.
            InitializeComponent();

            // Overrides the designer's disabled state, so a freshly opened dialog can be applied
            // at once.
            button_configApply.Enabled = true;

            // Apply writes to the same file name, so whatever it saves is what the next dialog
            // reads back.
            XmlReadWrite xml_parse = new XmlReadWrite("rtdConfig.xml");

            IpTextBox.Text = xml_parse.getItem("ip");
            textBox_userId.Text = xml_parse.getItem("usr");
            // The stored password is decrypted with the same second argument that Encrypt receives
            // in the Apply handler, so the two calls must stay paired.
            textBox_passwd.Text = ScramplePassword.Decrypt(xml_parse.getItem("passwd"), "RtdView");
            string v = xml_parse.getItem("refresh");

            // The defaults used here for empty values (2 sec refresh, 30000 mSec pull, 1000 mSec
            // wake-up) match the ones Apply writes back when a box is left empty.
            if (v.CompareTo("") == 0)
                v = "2";

            TextBox_refreshRate.Text = v;
            v = xml_parse.getItem("pullTime");

            if (v.CompareTo("") == 0)
                v = "30000";

            textBox_pullTime.Text = v;
            v = xml_parse.getItem("wakeupTime");

            if (v.CompareTo("") == 0)
                v = "1000";

            textBox_wakeup.Text = v;
            string s = xml_parse.getItem("type");
            // Maps the stored type name to a combo index in the designer's item order, Agent=0
            // through Route=5. Any unknown or empty name selects index 2, Skillset. Apply uses the
            // same order in reverse, so reordering the items means changing both places.
            if (s.CompareTo("Agent") == 0)
            {
                comboBox_statusReporting.SelectedIndex = 0;
            }
            else if (s.CompareTo("Application") == 0)
            {
                comboBox_statusReporting.SelectedIndex = 1;
            }
            else if (s.CompareTo("Skillset") == 0)
            {
                comboBox_statusReporting.SelectedIndex = 2;
            }
            else if (s.CompareTo("Nodal") == 0)
            {
                comboBox_statusReporting.SelectedIndex = 3;
            }
            else if (s.CompareTo("IVR") == 0)
            {
                comboBox_statusReporting.SelectedIndex = 4;
            }
            else if (s.CompareTo("Route") == 0)
            {
                comboBox_statusReporting.SelectedIndex = 5;
            }
            else
                    comboBox_statusReporting.SelectedIndex = 2;
            s = xml_parse.getItem("range");
            // Only the exact string "Interval" selects index 0. Anything else, including empty,
            // selects the moving window, which matches the default branch in Apply.
            if (s.CompareTo("Interval") == 0)
            {
                comboBox_collectionWindow.SelectedIndex = 0;
            }
            else
            {
                comboBox_collectionWindow.SelectedIndex = 1;
            }

            // network connection test

            if(xml_parse.getItem("NetSendContinuous").CompareTo("true")==0)
                checkBox_sendCont.Checked = continuous = true;
            else
                checkBox_sendCont.Checked = continuous = false;

            // Each numeric network setting follows the same pattern: show the stored text, fall
            // back to the field's initializer when it is empty, then parse the box back into the
            // field. UInt32.Parse throws if the stored text is not an unsigned number in range,
            // which aborts the constructor.
            textBox_numOfPacket.Text = xml_parse.getItem("NetPacket");
            if (textBox_numOfPacket.Text.CompareTo("") == 0)
                textBox_numOfPacket.Text = numberOfSends.ToString();
            numberOfSends = System.UInt32.Parse(textBox_numOfPacket.Text);
            textBox_packetData.Text = packetData = xml_parse.getItem("NetPacketData");
            textBox_ttl.Text = xml_parse.getItem("NetTTL");
            if (textBox_ttl.Text.CompareTo("") == 0)
                textBox_ttl.Text = ttl.ToString();
            ttl = System.UInt32.Parse(textBox_ttl.Text);
            textBox_tmOut.Text = xml_parse.getItem("NetTimeOut");
            if (textBox_tmOut.Text.CompareTo("") == 0)
                textBox_tmOut.Text = timeout.ToString();
            timeout = System.UInt32.Parse(textBox_tmOut.Text);
            // The checkbox is labelled "Don't Fragment", so checked means dontFragment is true.
            if(xml_parse.getItem("NetFrag").CompareTo("true")==0)
                checkBox_dontFrag.Checked = dontFragment = true;
            else
                checkBox_dontFrag.Checked = dontFragment = false;
            textBox_delayBtwnSend.Text = xml_parse.getItem("NetDelay");
            if (textBox_delayBtwnSend.Text.CompareTo("") == 0)
                textBox_delayBtwnSend.Text = delayBtwnPacket.ToString();
            delayBtwnPacket = System.UInt32.Parse(textBox_delayBtwnSend.Text);

            if (xml_parse.getItem("NetCapture").CompareTo("true") == 0)
                checkBox_capToFile.Checked = captureToFile = true;
            else
                checkBox_capToFile.Checked = captureToFile = false;

            textBox_fileName.Text = fileName = xml_parse.getItem("NetFilename");
            // The file name box and its label are enabled only while capture is on.
            // checkBox_capToFile_CheckedChanged keeps them in step after load.
            textBox_fileName.Enabled = checkBox_capToFile.Checked;
            label_fileName.Enabled = checkBox_capToFile.Checked;
        }

        /// <summary>
        /// Returns true for blank or whitespace-only text so that clearing a box is allowed.
        /// Otherwise every character must pass Char.IsNumber, which rejects signs, decimal points
        /// and spaces; a rejection shows a message box and returns false. Callers reset a rejected
        /// box to "", which fires TextChanged again, and the blank case lets that second call pass
        /// without another warning.
        /// </summary>
        private bool checkNumber(string text)
        {
            if (text.Trim() == "")
                return true;
            for (int i = 0; i < text.Length; i++)
            {
                if (!Char.IsNumber(text[i]))
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a valid number", "Invalid entry");
                    return false;
                }
            }
            return true;
        }
        //apply
        private void button_configApply_Click(object sender, EventArgs e)
        {

            // Writes every control back under the same keys the constructor reads. Empty numeric
            // boxes get their default both in the file and in the box, so the dialog shows what
            // was saved.
            XmlReadWrite xml_parse = new XmlReadWrite("rtdConfig.xml");
            xml_parse.writeItem("ip", IpTextBox.Text);
            xml_parse.writeItem("usr", textBox_userId.Text);
            xml_parse.writeItem("passwd", ScramplePassword.Encrypt(textBox_passwd.Text, "RtdView"));
            if (TextBox_refreshRate.Text.CompareTo("") == 0)
                TextBox_refreshRate.Text = "2";
            xml_parse.writeItem("refresh", TextBox_refreshRate.Text);
            if (textBox_pullTime.Text.CompareTo("") == 0)
                textBox_pullTime.Text = "30000";
            xml_parse.writeItem("pullTime", textBox_pullTime.Text);
            if (textBox_wakeup.Text.CompareTo("") == 0)
                textBox_wakeup.Text = "1000";
            xml_parse.writeItem("wakeupTime", textBox_wakeup.Text);
            // Index order must match the designer's item list and the constructor's mapping. With
            // no selection (-1), no type is written.
            switch (comboBox_statusReporting.SelectedIndex)
            {
                case 0:
                    xml_parse.writeItem("type", "Agent");
                    break;
                case 1:
                    xml_parse.writeItem("type", "Application");
                    break;
                case 2:
                    xml_parse.writeItem("type", "Skillset");
                    break;
                case 3:
                    xml_parse.writeItem("type", "Nodal");
                    break;
                case 4:
                    xml_parse.writeItem("type", "IVR");
                    break;
                case 5:
                    xml_parse.writeItem("type", "Route");
                    break;
            }

            // Index 1, and any other value including no selection, stores MovingWindow.
            switch (comboBox_collectionWindow.SelectedIndex)
            {
                case 0:
                    xml_parse.writeItem("range", "Interval");
                    break;
                case 1:
                default:
                    xml_parse.writeItem("range", "MovingWindow");
                    break;
            }

            // network connection test
            continuous = checkBox_sendCont.Checked;
            if(continuous)
                xml_parse.writeItem("NetSendContinuous", "true");
            else
                xml_parse.writeItem("NetSendContinuous", "false");

            // A blank box is reset to the field default before writing; for example, a blank
            // packet count stores "1" and sets numberOfSends to 1. Non-empty text has passed
            // checkNumber, but Convert.ToUInt32 still throws for digits beyond the uint range.
            if (textBox_numOfPacket.Text.CompareTo("") == 0)
            {
                numberOfSends = 1;
                textBox_numOfPacket.Text = "1";
            }
            else
            {
                numberOfSends = Convert.ToUInt32(textBox_numOfPacket.Text);
            }
            xml_parse.writeItem("NetPacket", textBox_numOfPacket.Text); //string
            // Packet data is free text, so it is stored with no check and no default.
            packetData = textBox_packetData.Text;
            xml_parse.writeItem("NetPacketData", textBox_packetData.Text);
            
            if (textBox_ttl.Text.CompareTo("") == 0)
            {
                ttl = 120;
                textBox_ttl.Text = "120";
            }
            else
            {
                ttl = Convert.ToUInt32(textBox_ttl.Text);
            }
            xml_parse.writeItem("NetTTL", textBox_ttl.Text);

            if (textBox_tmOut.Text.CompareTo("") == 0)
            {
                timeout = 120;
                textBox_tmOut.Text = "120";
            }
            else
            {
                timeout = Convert.ToUInt32(textBox_tmOut.Text);
            }
            xml_parse.writeItem("NetTimeOut", textBox_tmOut.Text);

            // The field and the stored flag follow the checkbox directly, in the same form the
            // constructor reads.
            dontFragment = checkBox_dontFrag.Checked;
            if (dontFragment)
                xml_parse.writeItem("NetFrag", "true");
            else
                xml_parse.writeItem("NetFrag", "false");

            if (textBox_delayBtwnSend.Text.CompareTo("") == 0)
            {
                delayBtwnPacket = 2;
                textBox_delayBtwnSend.Text = "2";
            }
            else
            {
                delayBtwnPacket = Convert.ToUInt32(textBox_delayBtwnSend.Text);
            }
            xml_parse.writeItem("NetDelay", textBox_delayBtwnSend.Text);

            captureToFile = checkBox_capToFile.Checked;
            if (captureToFile)
                xml_parse.writeItem("NetCapture", "true");
            else
                xml_parse.writeItem("NetCapture", "false");

            // The file name is saved even while capture is off and its box is disabled.
            fileName = textBox_fileName.Text;
            xml_parse.writeItem("NetFilename", textBox_fileName.Text);

            // Disabling Apply marks the current state as saved. Any later edit fires a change
            // handler that turns it back on.
            button_configApply.Enabled = false;
        }

        /// <summary>
        /// While sending continuously, the packet count box and its label are disabled. Apply still
        /// parses and saves the value in that box.
        /// </summary>
        private void checkBox_sendCont_CheckedChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if(checkBox_sendCont.Checked)
            {
                textBox_numOfPacket.Enabled = false;
                label_numPacket.Enabled = false;
            }
            else
            {
                textBox_numOfPacket.Enabled = true;
                label_numPacket.Enabled = true;
            }
        }

        /// <summary>
        /// Each numeric box handler re-enables Apply and blanks text that checkNumber rejects.
        /// Assigning "" fires this handler once more, and that call passes because blank text is
        /// accepted.
        /// </summary>
        private void textBox_numOfPacket_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(textBox_numOfPacket.Text))
            {
                textBox_numOfPacket.Text = "";
            }
        }

        private void textBox_ttl_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(textBox_ttl.Text))
            {
                textBox_ttl.Text = "";
            }
        }

        private void textBox_tmOut_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(textBox_tmOut.Text))
            {
                textBox_tmOut.Text = "";
            }
        }

        private void textBox_delayBtwnSend_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(textBox_delayBtwnSend.Text))
            {
                textBox_delayBtwnSend.Text = "";
            }
        }

        private void textBox_wakeup_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(textBox_wakeup.Text))
            {
                textBox_wakeup.Text = "";
            }
        }

        private void textBox_pullTime_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(textBox_pullTime.Text))
            {
                textBox_pullTime.Text = "";
            }
        }

        private void TextBox_refreshRate_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            if (!checkNumber(TextBox_refreshRate.Text))
            {
                TextBox_refreshRate.Text = "";
            }
        }

        /// <summary>
        /// OK runs the full Apply step before closing. The button's DialogResult is OK, so a modal
        /// caller sees that result. If Apply throws, Close is never reached and the form stays
        /// open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            button_configApply_Click(sender, e);
            Close();
        }
        //ip box
        private void IpTextBox_TextChanged(object sender, EventArgs e)
        {
            // Text-only fields need no validation, so their handlers only re-enable Apply.
            button_configApply.Enabled = true;
        }
        //user textbox
        private void textBox_userId_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
        }
        //password textbox
        private void textBox_passwd_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
        }
        
        //status reporting
        private void comboBox_statusReporting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes need no validation; the index is only translated to a name when
            // Apply runs.
            button_configApply.Enabled = true;
        }
        //collection range
        private void comboBox_collectionWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
        }

        //network connection test

        //packet data
        private void textBox_packetData_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
        }

        private void checkBox_dontFrag_CheckedChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
        }

        /// <summary>
        /// Keeps the file name box and its label enabled only while capture is checked, the same
        /// rule the constructor applies on load.
        /// </summary>
        private void checkBox_capToFile_CheckedChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
            textBox_fileName.Enabled = checkBox_capToFile.Checked;
            label_fileName.Enabled = checkBox_capToFile.Checked;
        }

        private void textBox_fileName_TextChanged(object sender, EventArgs e)
        {
            button_configApply.Enabled = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true; the base class then
            // releases the form's own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl_config;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox IpTextBox;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox comboBox_statusReporting;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TextBox_refreshRate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox_collectionWindow;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_pullTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_wakeup;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_passwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_userId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_packetData;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_delayBtwnSend;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBox_dontFrag;
        private System.Windows.Forms.TextBox textBox_ttl;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBox_sendCont;
        private System.Windows.Forms.Label label_numPacket;
        private System.Windows.Forms.TextBox textBox_numOfPacket;
        private System.Windows.Forms.CheckBox checkBox_capToFile;
        private System.Windows.Forms.TextBox textBox_tmOut;
        /// <summary>
        /// Starts disabled in the designer; the constructor enables it after the controls are
        /// filled.
        /// </summary>
        private System.Windows.Forms.Button button_configApply;
        /// <summary>
        /// Cancel has no Click handler. Its DialogResult closes a modal dialog without running
        /// Apply, so edits made since the last Apply are not written.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// The OK button, wired to button1_Click, which applies and then closes.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_fileName;
        private System.Windows.Forms.Label label_fileName;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_config = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.IpTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBox_statusReporting = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TextBox_refreshRate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_collectionWindow = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_pullTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_wakeup = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_passwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_userId = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox_fileName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBox_capToFile = new System.Windows.Forms.CheckBox();
            this.textBox_tmOut = new System.Windows.Forms.TextBox();
            this.label_numPacket = new System.Windows.Forms.Label();
            this.textBox_numOfPacket = new System.Windows.Forms.TextBox();
            this.checkBox_sendCont = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_delayBtwnSend = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox_dontFrag = new System.Windows.Forms.CheckBox();
            this.textBox_ttl = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_packetData = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label_fileName = new System.Windows.Forms.Label();
            this.button_configApply = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl_config.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_config
            // 
            this.tabControl_config.Controls.Add(this.tabPage1);
            this.tabControl_config.Controls.Add(this.tabPage2);
            this.tabControl_config.Controls.Add(this.tabPage3);
            this.tabControl_config.Location = new System.Drawing.Point(5, 12);
            this.tabControl_config.Name = "tabControl_config";
            this.tabControl_config.SelectedIndex = 0;
            this.tabControl_config.Size = new System.Drawing.Size(469, 307);
            this.tabControl_config.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.IpTextBox);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(461, 281);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "CCMS Server";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // IpTextBox
            // 
            this.IpTextBox.Location = new System.Drawing.Point(186, 53);
            this.IpTextBox.Name = "IpTextBox";
            this.IpTextBox.Size = new System.Drawing.Size(91, 20);
            this.IpTextBox.TabIndex = 2;
            this.IpTextBox.TextChanged += new System.EventHandler(this.IpTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(109, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CCMS Server";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.comboBox_statusReporting);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.TextBox_refreshRate);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.comboBox_collectionWindow);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.textBox_pullTime);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.textBox_wakeup);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.textBox_passwd);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.textBox_userId);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(461, 281);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Statistic";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBox_statusReporting
            // 
            this.comboBox_statusReporting.FormattingEnabled = true;
            this.comboBox_statusReporting.Items.AddRange(new object[] {
            "Agent",
            "Application",
            "Skillset",
            "Nodal",
            "IVR",
            "Route"});
            this.comboBox_statusReporting.Location = new System.Drawing.Point(200, 191);
            this.comboBox_statusReporting.MaxDropDownItems = 6;
            this.comboBox_statusReporting.Name = "comboBox_statusReporting";
            this.comboBox_statusReporting.Size = new System.Drawing.Size(109, 21);
            this.comboBox_statusReporting.TabIndex = 53;
            this.comboBox_statusReporting.SelectedIndexChanged += new System.EventHandler(this.comboBox_statusReporting_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(93, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 13);
            this.label11.TabIndex = 52;
            this.label11.Text = "Status Reporting on";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(246, 151);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 51;
            this.label9.Text = "sec.";
            // 
            // TextBox_refreshRate
            // 
            this.TextBox_refreshRate.Location = new System.Drawing.Point(200, 148);
            this.TextBox_refreshRate.Name = "TextBox_refreshRate";
            this.TextBox_refreshRate.Size = new System.Drawing.Size(40, 20);
            this.TextBox_refreshRate.TabIndex = 50;
            this.TextBox_refreshRate.TextChanged += new System.EventHandler(this.TextBox_refreshRate_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(124, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 49;
            this.label10.Text = "Refresh Rate";
            // 
            // comboBox_collectionWindow
            // 
            this.comboBox_collectionWindow.FormattingEnabled = true;
            this.comboBox_collectionWindow.Items.AddRange(new object[] {
            "Interval-to-date",
            "Moving Window"});
            this.comboBox_collectionWindow.Location = new System.Drawing.Point(200, 218);
            this.comboBox_collectionWindow.MaxDropDownItems = 3;
            this.comboBox_collectionWindow.Name = "comboBox_collectionWindow";
            this.comboBox_collectionWindow.Size = new System.Drawing.Size(109, 21);
            this.comboBox_collectionWindow.TabIndex = 48;
            this.comboBox_collectionWindow.SelectedIndexChanged += new System.EventHandler(this.comboBox_collectionWindow_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(106, 221);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Collection Range";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(259, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "mSec.";
            // 
            // textBox_pullTime
            // 
            this.textBox_pullTime.Location = new System.Drawing.Point(200, 122);
            this.textBox_pullTime.Name = "textBox_pullTime";
            this.textBox_pullTime.Size = new System.Drawing.Size(53, 20);
            this.textBox_pullTime.TabIndex = 45;
            this.textBox_pullTime.TextChanged += new System.EventHandler(this.textBox_pullTime_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(144, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Pull Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(259, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "mSec.";
            // 
            // textBox_wakeup
            // 
            this.textBox_wakeup.Location = new System.Drawing.Point(200, 96);
            this.textBox_wakeup.Name = "textBox_wakeup";
            this.textBox_wakeup.Size = new System.Drawing.Size(53, 20);
            this.textBox_wakeup.TabIndex = 42;
            this.textBox_wakeup.TextChanged += new System.EventHandler(this.textBox_wakeup_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(117, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 41;
            this.label7.Text = "Wake-up Time";
            // 
            // textBox_passwd
            // 
            this.textBox_passwd.Location = new System.Drawing.Point(200, 54);
            this.textBox_passwd.MaxLength = 20;
            this.textBox_passwd.Name = "textBox_passwd";
            this.textBox_passwd.PasswordChar = '*';
            this.textBox_passwd.Size = new System.Drawing.Size(94, 20);
            this.textBox_passwd.TabIndex = 40;
            this.textBox_passwd.TextChanged += new System.EventHandler(this.textBox_passwd_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(141, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 38;
            // 
            // textBox_userId
            // 
            this.textBox_userId.Location = new System.Drawing.Point(200, 28);
            this.textBox_userId.Name = "textBox_userId";
            this.textBox_userId.Size = new System.Drawing.Size(93, 20);
            this.textBox_userId.TabIndex = 37;
            this.textBox_userId.TextChanged += new System.EventHandler(this.textBox_userId_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(151, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "User ID";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.textBox_fileName);
            this.tabPage3.Controls.Add(this.label_fileName);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.checkBox_capToFile);
            this.tabPage3.Controls.Add(this.textBox_tmOut);
            this.tabPage3.Controls.Add(this.label_numPacket);
            this.tabPage3.Controls.Add(this.textBox_numOfPacket);
            this.tabPage3.Controls.Add(this.checkBox_sendCont);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.textBox_delayBtwnSend);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.checkBox_dontFrag);
            this.tabPage3.Controls.Add(this.textBox_ttl);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.textBox_packetData);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(461, 281);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Test Network Connection";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // textBox_fileName
            // 
            this.textBox_fileName.AcceptsReturn = true;
            this.textBox_fileName.Location = new System.Drawing.Point(261, 205);
            this.textBox_fileName.Name = "textBox_fileName";
            this.textBox_fileName.Size = new System.Drawing.Size(154, 20);
            this.textBox_fileName.TabIndex = 54;
            this.textBox_fileName.TextChanged += new System.EventHandler(this.textBox_fileName_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(217, 173);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(27, 13);
            this.label20.TabIndex = 52;
            this.label20.Text = "sec.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(291, 112);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 13);
            this.label19.TabIndex = 45;
            this.label19.Text = "mSec.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(119, 112);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 44;
            this.label18.Text = "mSec.";
            // 
            // checkBox_capToFile
            // 
            this.checkBox_capToFile.AutoSize = true;
            this.checkBox_capToFile.Location = new System.Drawing.Point(49, 207);
            this.checkBox_capToFile.Name = "checkBox_capToFile";
            this.checkBox_capToFile.Size = new System.Drawing.Size(136, 17);
            this.checkBox_capToFile.TabIndex = 12;
            this.checkBox_capToFile.Text = "Capture Results To File";
            this.checkBox_capToFile.UseVisualStyleBackColor = true;
            this.checkBox_capToFile.CheckedChanged += new System.EventHandler(this.checkBox_capToFile_CheckedChanged);
            // 
            // textBox_tmOut
            // 
            this.textBox_tmOut.Location = new System.Drawing.Point(252, 109);
            this.textBox_tmOut.Name = "textBox_tmOut";
            this.textBox_tmOut.Size = new System.Drawing.Size(33, 20);
            this.textBox_tmOut.TabIndex = 11;
            this.textBox_tmOut.TextChanged += new System.EventHandler(this.textBox_tmOut_TextChanged);
            // 
            // label_numPacket
            // 
            this.label_numPacket.AutoSize = true;
            this.label_numPacket.Location = new System.Drawing.Point(204, 34);
            this.label_numPacket.Name = "label_numPacket";
            this.label_numPacket.Size = new System.Drawing.Size(98, 13);
            this.label_numPacket.TabIndex = 10;
            this.label_numPacket.Text = "Number of Packets";
            // 
            // textBox_numOfPacket
            // 
            this.textBox_numOfPacket.Location = new System.Drawing.Point(308, 30);
            this.textBox_numOfPacket.Name = "textBox_numOfPacket";
            this.textBox_numOfPacket.Size = new System.Drawing.Size(33, 20);
            this.textBox_numOfPacket.TabIndex = 9;
            this.textBox_numOfPacket.TextChanged += new System.EventHandler(this.textBox_numOfPacket_TextChanged);
            // 
            // checkBox_sendCont
            // 
            this.checkBox_sendCont.AutoSize = true;
            this.checkBox_sendCont.Location = new System.Drawing.Point(49, 33);
            this.checkBox_sendCont.Name = "checkBox_sendCont";
            this.checkBox_sendCont.Size = new System.Drawing.Size(114, 17);
            this.checkBox_sendCont.TabIndex = 8;
            this.checkBox_sendCont.Text = "Send Continuously";
            this.checkBox_sendCont.UseVisualStyleBackColor = true;
            this.checkBox_sendCont.CheckedChanged += new System.EventHandler(this.checkBox_sendCont_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(46, 177);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(121, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "Delay Between Packets";
            // 
            // textBox_delayBtwnSend
            // 
            this.textBox_delayBtwnSend.Location = new System.Drawing.Point(173, 170);
            this.textBox_delayBtwnSend.Name = "textBox_delayBtwnSend";
            this.textBox_delayBtwnSend.Size = new System.Drawing.Size(38, 20);
            this.textBox_delayBtwnSend.TabIndex = 6;
            this.textBox_delayBtwnSend.TextChanged += new System.EventHandler(this.textBox_delayBtwnSend_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(201, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Timeout";
            // 
            // checkBox_dontFrag
            // 
            this.checkBox_dontFrag.AutoSize = true;
            this.checkBox_dontFrag.Location = new System.Drawing.Point(49, 144);
            this.checkBox_dontFrag.Name = "checkBox_dontFrag";
            this.checkBox_dontFrag.Size = new System.Drawing.Size(98, 17);
            this.checkBox_dontFrag.TabIndex = 4;
            this.checkBox_dontFrag.Text = "Don\'t Fragment";
            this.checkBox_dontFrag.UseVisualStyleBackColor = true;
            this.checkBox_dontFrag.CheckedChanged += new System.EventHandler(this.checkBox_dontFrag_CheckedChanged);
            // 
            // textBox_ttl
            // 
            this.textBox_ttl.Location = new System.Drawing.Point(79, 109);
            this.textBox_ttl.Name = "textBox_ttl";
            this.textBox_ttl.Size = new System.Drawing.Size(34, 20);
            this.textBox_ttl.TabIndex = 3;
            this.textBox_ttl.TextChanged += new System.EventHandler(this.textBox_ttl_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(46, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(27, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "TTL";
            // 
            // textBox_packetData
            // 
            this.textBox_packetData.Location = new System.Drawing.Point(49, 82);
            this.textBox_packetData.Name = "textBox_packetData";
            this.textBox_packetData.Size = new System.Drawing.Size(366, 20);
            this.textBox_packetData.TabIndex = 1;
            this.textBox_packetData.TextChanged += new System.EventHandler(this.textBox_packetData_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(46, 66);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Packet Data";
            // 
            // label_fileName
            // 
            this.label_fileName.AutoSize = true;
            this.label_fileName.Location = new System.Drawing.Point(204, 208);
            this.label_fileName.Name = "label_fileName";
            this.label_fileName.Size = new System.Drawing.Size(51, 13);
            this.label_fileName.TabIndex = 53;
            this.label_fileName.Text = "FileName";
            // 
            // button_configApply
            // 
            this.button_configApply.Enabled = false;
            this.button_configApply.Location = new System.Drawing.Point(395, 335);
            this.button_configApply.Name = "button_configApply";
            this.button_configApply.Size = new System.Drawing.Size(72, 25);
            this.button_configApply.TabIndex = 60;
            this.button_configApply.Text = "Apply";
            this.button_configApply.UseVisualStyleBackColor = true;
            this.button_configApply.Click += new System.EventHandler(this.button_configApply_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(317, 335);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 25);
            this.button2.TabIndex = 59;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(241, 335);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 25);
            this.button1.TabIndex = 58;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 372);
            this.Controls.Add(this.button_configApply);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl_config);
            this.Name = "Configuration";
            this.Text = "Configuration";
            this.tabControl_config.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
