using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreNex.EET.WpfGuiSender.Model;

namespace WelreNex.EET.GuiSender
{
    /// <summary>
    /// Hlavní okno: hosts the regular-regime control with the saved preferences. Started with a
    /// file, it hands the file's record to the control; IsAutoRun presses Send once the window is
    /// shown and IsAutoExit then closes it.
    /// </summary>
    public class MainForm : Form
    {
        private readonly RegularRegimeUserControl m_regularRegimeUserControl;

        public MainForm()
        {
            Text = "WelreNex EET";
            Name = "MainForm";
            ClientSize = new Size(333, 600);
            StartPosition = FormStartPosition.CenterScreen;
            m_regularRegimeUserControl = new RegularRegimeUserControl { Dock = DockStyle.Fill };
            Controls.Add(m_regularRegimeUserControl);
            Load += MainForm_Load;
            Shown += MainForm_Shown;
        }

        /// <summary>
        /// A file of revenue records in the layout EetDataBuilder.BuildForFik writes; null for none.
        /// </summary>
        public string FileName { get; set; }

        public bool IsAutoRun { get; set; }

        public bool IsAutoExit { get; set; }

        private void MainForm_Load(object sender, EventArgs e)
        {
            var preferences = new EetOfflinePreferencesPersistor().Load();
            m_regularRegimeUserControl.Preferences = preferences;

            if (FileName != null)
            {
                EetOfflineRequest record = new EetOfflineFileReader(FileName, preferences).Load().FirstOrDefault();
                if (record?.FikRequest != null)
                {
                    m_regularRegimeUserControl.LoadRequest(record.FikRequest);
                }
            }

            m_regularRegimeUserControl.FocusMainControl();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (!IsAutoRun)
            {
                return;
            }

            m_regularRegimeUserControl.PressSend();
            if (IsAutoExit)
            {
                Close();
            }
        }
    }
}
