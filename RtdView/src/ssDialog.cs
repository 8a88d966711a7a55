/*
 * Base of the single-step dialogs. Each subclass adds rows in its constructor, every row bound to
 * one rtdConfig.xml key and filled from it. OnLoad then places OK and Cancel under the last row
 * and sizes the form. OK first checks every number row and stops at the first that is not an
 * unsigned 32-bit value, writing nothing. Only when all rows pass does it write each row back,
 * with passwords scrambled under the fixed key, and close with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RtdView
{
    // common part of the single-step dialogs: each row shows one key of rtdConfig.xml, and OK
    // writes the rows back before the step runs
    public class ssDialog : Form
    {
        private XmlReadWrite xmlConfig = new XmlReadWrite("rtdConfig.xml");
        /// <summary>
        /// Parallel lists with one entry per row at the same index; addRow is the only place that
        /// appends to them, so they always have equal length.
        /// </summary>
        private List<Control> inputs = new List<Control>();
        private List<string> keys = new List<string>();
        private List<bool> numbers = new List<bool>();
        private List<bool> passwords = new List<bool>();
        /// <summary>
        /// Top of the next row; each row adds 30 pixels, so rows sit at 15, 45, 75 and so on.
        /// </summary>
        private int nextTop = 15;

        protected ssDialog(string title)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(330, 60);
        }

        // a text box for the key; number boxes take digits only, a password is stored scrambled
        protected void addText(string label, string key, bool number, bool password)
        {
            TextBox textBox = new TextBox();
            string value = xmlConfig.getItem(key);
            // The stored password is base64 text that Decrypt decodes before unscrambling, so a
            // stored value that is not valid base64 makes it throw.
            textBox.Text = password ? ScramplePassword.Decrypt(value, "RtdView") : value;
            if (password)
                textBox.PasswordChar = '*';
            addRow(label, key, textBox, number, password);
        }

        // a drop-down list for the key with the values it may hold
        protected void addChoice(string label, string key, string[] values)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(values);
            // A stored value that is not among the choices, or a missing key, gives IndexOf -1,
            // and Max turns that into the first choice.
            comboBox.SelectedIndex = Math.Max(0, Array.IndexOf(values, xmlConfig.getItem(key)));
            addRow(label, key, comboBox, false, false);
        }

        private void addRow(string label, string key, Control input, bool number, bool password)
        {
            Label text = new Label();
            text.Text = label;
            text.SetBounds(12, nextTop + 3, 150, 20);
            input.SetBounds(170, nextTop, 145, 20);
            // The control is named after its key.
            input.Name = key;
            this.Controls.Add(text);
            this.Controls.Add(input);
            inputs.Add(input);
            keys.Add(key);
            numbers.Add(number);
            passwords.Add(password);
            nextTop += 30;
        }

        // OK and Cancel go under the last row
        protected override void OnLoad(EventArgs e)
        {
            // Built in OnLoad and not in the constructor because subclass constructors add the
            // rows after the base constructor has run, so only now is nextTop final.
            Button button_ok = new Button();
            button_ok.Text = "OK";
            button_ok.SetBounds(160, nextTop + 5, 75, 23);
            button_ok.Click += new EventHandler(button_ok_Click);
            Button button_cancel = new Button();
            button_cancel.Text = "Cancel";
            button_cancel.SetBounds(240, nextTop + 5, 75, 23);
            button_cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_ok);
            this.Controls.Add(button_cancel);
            this.AcceptButton = button_ok;
            this.CancelButton = button_cancel;
            // Height follows the rows: two rows leave nextTop at 75, which puts the buttons at 80
            // and the client height at 115.
            this.ClientSize = new System.Drawing.Size(330, nextTop + 40);
            base.OnLoad(e);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Every number row is checked before any key is written, so one invalid entry leaves
            // rtdConfig.xml unchanged.
            for (int i = 0; i < inputs.Count; i++)
            {
                string value = inputs[i].Text;
                if (numbers[i])
                {
                    uint number;
                    // Only unsigned 32-bit values pass, so an empty box, a negative number or
                    // 4294967296 is refused.
                    if (!UInt32.TryParse(value, out number))
                    {
                        MessageBox.Show("Please enter a valid number", "Invalid entry");
                        inputs[i].Focus();
                        return;
                    }
                }
            }
            for (int i = 0; i < inputs.Count; i++)
            {
                string value = inputs[i].Text;
                // Each writeItem loads and saves the whole file, so the keys are written one by
                // one in row order.
                xmlConfig.writeItem(keys[i], passwords[i] ? ScramplePassword.Encrypt(value, "RtdView") : value);
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }

    // setRecovery: pull time and wake-up time
    public class ssRecovery : ssDialog
    {
        public ssRecovery() : base("NIrtd_setRecovery")
        {
            // Both values are checked as numbers, and their keys are the ones the recovery step
            // reads back.
            addText("Pull Time (mSec.)", "ssPullTime", true, false);
            addText("Wake-up Time (mSec.)", "ssWakeupTime", true, false);
        }
    }

    // login: user and password, the address is the CCMS server of the configuration
    public class ssLogin : ssDialog
    {
        public ssLogin() : base("NIrtd_login")
        {
            addText("User ID", "ssUsr", false, false);
            addText("Password", "ssPasswd", false, true);
        }
    }

    // getNameCacheforDataColumn: the kind of statistic
    public class ssStatusReporting : ssDialog
    {
        public ssStatusReporting() : base("NIrtd_getNameCacheforDataColumn")
        {
            // The chosen text itself is what gets stored under ssCache, so these strings are the
            // values the key holds.
            addChoice("Status Reporting on", "ssCache", new string[] { "Agent", "Application", "Skillset", "Nodal", "IVR", "Route" });
        }
    }

    // allocateQuery: the collection window
    public class ssCollectedWindow : ssDialog
    {
        public ssCollectedWindow() : base("NIrtd_allocateQuery")
        {
            // A stored range other than these two shows as Interval, the first choice.
            addChoice("Collection Range", "ssQuery", new string[] { "Interval", "MovingWindow" });
        }
    }

    // startDataStream: the refresh rate
    public class ssStartstream : ssDialog
    {
        public ssStartstream() : base("NIrtd_startDataStream")
        {
            // The refresh rate must parse as a uint, so fractions of a second are refused.
            addText("Refresh Rate (sec.)", "ssRefresh", true, false);
        }
    }
}
