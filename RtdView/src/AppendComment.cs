/*
 * A fixed-size dialog with one text box and an OK button; the caller shows it and then reads the
 * typed text through getText.
 */
using System.Windows.Forms;

namespace RtdView
{
    // Edit > Append Comment: the typed text is written to the display
    public class AppendComment : Form
    {
        private TextBox textBox_comment = new TextBox();

        public AppendComment()
        {
            textBox_comment.SetBounds(12, 12, 360, 20);

            Button button_ok = new Button();
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            button_ok.SetBounds(297, 42, 75, 23);

            this.Controls.Add(textBox_comment);
            this.Controls.Add(button_ok);
            // Enter presses OK, and its DialogResult closes the form with OK without any click
            // handler.
            this.AcceptButton = button_ok;
            this.ClientSize = new System.Drawing.Size(384, 77);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Append Comment";
        }

        public string getText()
        {
            // Read after the dialog closes; the text box keeps its text after Close.
            return textBox_comment.Text;
        }
    }
}
