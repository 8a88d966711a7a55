/*
 * A picker dialog that lists a group's column tags by their NIrtdConst field names and returns the
 * tag and label the user picked. Each subclass supplies only the group title and its column array
 * from ProgramRtd. The first tag of that array is dropped, so list index i maps to columns[i + 1].
 * OK and a double-click on the list both close the dialog with DialogResult.OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Nirtdx;

namespace RtdView
{
    // single-step column picker: lists the statistic columns of one group (its column list in
    // ProgramRtd, without the id column that is always selected first), labelled by NIrtdConst
    public class ssColumn : Form
    {
        private ListBox listBox_columns = new ListBox();
        private uint[] tags;

        protected ssColumn(string group, uint[] columns)
        {
            // Needs at least two columns: with one, the list stays empty and setting SelectedIndex
            // to 0 throws. For example, columns {A, B, C} give tags {B, C}.
            tags = new uint[columns.Length - 1];
            Array.Copy(columns, 1, tags, 0, tags.Length);
            foreach (uint tag in tags)
            {
                listBox_columns.Items.Add(columnName(tag));
            }
            // Preselecting the first entry keeps SelectedIndex valid for getIndex and getText even
            // if the user picks nothing.
            listBox_columns.SelectedIndex = 0;
            listBox_columns.SetBounds(12, 12, 360, 300);
            listBox_columns.DoubleClick += new EventHandler(button_ok_Click);

            Button button_ok = new Button();
            button_ok.Text = "OK";
            button_ok.SetBounds(297, 320, 75, 23);
            button_ok.Click += new EventHandler(button_ok_Click);

            this.Controls.Add(listBox_columns);
            this.Controls.Add(button_ok);
            this.AcceptButton = button_ok;
            this.ClientSize = new System.Drawing.Size(384, 355);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "NIrtd_selectColumn - " + group;
        }

        // the name NIrtdConst gives the tag
        private static string columnName(uint tag)
        {
            // Searches the public static uint fields of NIrtdConst for one equal to the tag. If
            // two constants share the value, whichever GetFields returns first is used; if none
            // matches, the number itself is shown.
            foreach (FieldInfo field in typeof(NIrtdConst).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.FieldType == typeof(uint) && (uint)field.GetValue(null) == tag)
                    return field.Name;
            }
            return tag.ToString();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The result is set in code because the button has no DialogResult of its own, and the
            // same handler serves the list's double-click.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        // the tag of the picked column
        public uint getIndex()
        {
            // Index i of the list is tags[i], which is columns[i + 1] of the group.
            return tags[listBox_columns.SelectedIndex];
        }

        // the label of the picked column
        public string getText()
        {
            return (string)listBox_columns.Items[listBox_columns.SelectedIndex];
        }
    }

    public class ssColumnApplication : ssColumn
    {
        public ssColumnApplication() : base("Application", ProgramRtd.applicationColumn) { }
    }

    public class ssColumnAgent : ssColumn
    {
        public ssColumnAgent() : base("Agent", ProgramRtd.agentColumn) { }
    }

    public class ssColumnNodal : ssColumn
    {
        public ssColumnNodal() : base("Nodal", ProgramRtd.nodalColumn) { }
    }

    public class ssColumnIvr : ssColumn
    {
        public ssColumnIvr() : base("IVR", ProgramRtd.ivrColumn) { }
    }

    public class ssColumnSkillset : ssColumn
    {
        public ssColumnSkillset() : base("Skillset", ProgramRtd.skillsetColumn) { }
    }
}
