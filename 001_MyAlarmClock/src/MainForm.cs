using System;
using System.Windows.Forms;

namespace MyAlarmClock
{
    /// <summary>
    /// The main window: every saved alarm as an item of the alarms panel, and the commands that
    /// work on them.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Ctor

        public MainForm()
        {
            InitializeComponent();
            alarmsPanel.ParentForm = this;

            // A missing or broken settings file is offered a new one before the list is built.
            if (MainSettings.Instance.ErrorLoad)
            {
                DialogResult result = MessageBox.Show(Constants.ErrorLoadSettings, Constants.MessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (result == DialogResult.Yes)
                {
                    MainSettings.Instance.ResetToDefaultSettings();
                    MainSettings.Instance.Save();
                    // The reset made a new alarms list, which the timer has to watch from now on.
                    Program.MainAlarmTimer.AlarmsList = MainSettings.Instance.AlarmsList;
                }
            }

            foreach (IAlarm alarm in MainSettings.Instance.AlarmsList)
            {
                AddAlarmToPanel((Alarm)alarm);
            }
        }

        #endregion

        #region Panel

        public void AddAlarmToPanel(Alarm alarm)
        {
            alarmsPanel.AddAlarmItem(new AlarmItem(alarm));
        }

        public void RefreshPanel()
        {
            alarmsPanel.RefreshPanel();
        }

        #endregion

        #region Commands

        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            NewAlarm alarmwindow = new NewAlarm(this);
            alarmwindow.ShowDialog();
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            alarmsPanel.EditSelectedAlarm();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            alarmsPanel.DeleteSelectedAlarm();
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            SettingsForm settingswindow = new SettingsForm(this);
            settingswindow.ShowDialog();
        }

        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutwindow = new AboutForm();
            aboutwindow.ShowDialog();
        }

        #endregion

        #region MainForm_FormClosing

        /// <summary>
        /// No alarm rings once the program is closed, so closing is asked first.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show(Constants.ExitText, Constants.MessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        #endregion
    }
}
