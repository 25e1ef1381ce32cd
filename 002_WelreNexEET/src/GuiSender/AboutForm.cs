/*
 * Shows the program name and the executing assembly's version in a fixed-size dialog that is
 * centred on its parent and closed with OK.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WelreNex.EET.GuiSender
{
    /// <summary>
    /// O aplikaci: the program's name and version.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            Text = "O aplikaci";
            Name = "AboutForm";
            ClientSize = new Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            // Because DialogResult is set, clicking OK closes the form when it is shown with
            // ShowDialog.
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The Fill label is added first, so the button added after it docks to the bottom
            // first and the label fills the space that is left.
            Controls.Add(new Label
            {
                Name = "lbAbout",
                Text = "WelreNex EET\r\nEvidence tržeb v běžném režimu\r\nVerze " + assembly.Version,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            Controls.Add(btnOk);
            // Pressing Enter clicks OK.
            AcceptButton = btnOk;
        }
    }
}
