using System;
using System.Reflection;
using System.Windows.Forms;

namespace RtdView
{
    // Help > About: product, version and copyright from the assembly's attributes
    public class AboutBoxRTD : Form
    {
        public AboutBoxRTD()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The three attributes have to be present on the assembly: GetCustomAttribute gives
            // null for a missing one, and the property read after the cast then throws.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            string copyright = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            string description = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;

            string[] lines = { product, "Version " + assembly.GetName().Version.ToString(), copyright, description };
            for (int i = 0; i < lines.Length; i++)
            {
                Label label = new Label();
                label.Text = lines[i];
                // Labels stack 24 pixels apart from y = 12, so the fourth line sits at 12 + 3 × 24
                // = 84, above the OK button at 112.
                label.SetBounds(12, 12 + i * 24, 300, 20);
                this.Controls.Add(label);
            }

            Button button_ok = new Button();
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            button_ok.SetBounds(237, 112, 75, 23);
            this.Controls.Add(button_ok);
            this.AcceptButton = button_ok;
            // OK is both the accept and the cancel button, so Enter and Esc each close the dialog
            // with DialogResult.OK.
            this.CancelButton = button_ok;

            this.ClientSize = new System.Drawing.Size(324, 147);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + product;
        }
    }
}
