/*
 * Shows one Alarm in a modal dialog for editing and writes the changes back into that same Alarm
 * object when OK is pressed. The constructor fills the controls from the alarm through
 * PopulateForm and PopulateWeekdays. The event handlers keep the day and media controls consistent
 * while the user edits, and they drive a preview MediaPlayer. On OK, ValidateInput gates the save,
 * the alarm's properties are overwritten, the main form's panel is refreshed and the settings are
 * saved. Any preview player is closed when the form closes.
 */
namespace MyAlarmClock
{
    using MyAlarmClock.AlarmSchedules;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class EditAlarm : Form
    {
        /// <summary>
        /// Used after a save to call RefreshPanel, so the main form shows the edited values.
        /// </summary>
        private MainForm _parentForm;
        /// <summary>
        /// The caller's Alarm instance, which buttonOK_Click overwrites in place. Cancel leaves it
        /// unchanged.
        /// </summary>
        private Alarm _inEdit;
        /// <summary>
        /// Created on the first press of Play and reused for later previews, so it stays null if
        /// nothing was played.
        /// </summary>
        private MediaPlayer _player;

        public EditAlarm(MainForm parent, Alarm toEdit)
        {
            InitializeComponent();

            _parentForm = parent;
            _inEdit = toEdit;

            // The picker's display follows the clock setting. For 19:30 the h12 format shows
            // 07:30:00 PM, and the 24-hour format shows 19:30:00.
            if (MainSettings.Instance.ClockSystem == Constants.ClockSystem.h12)
            {
                this.dateTimePicker1.CustomFormat = "hh:mm:ss tt";
            }
            else
            {
                this.dateTimePicker1.CustomFormat = "HH:mm:ss";
            }

            PopulateForm(toEdit);
        }

        /// <summary>
        /// Closes any preview player still held when the object is finalized.
        /// </summary>
        ~EditAlarm()
        {
            if (_player != null)
            {
                _player.Close();
            }
        }

        private void PopulateForm(Alarm toEdit)
        {
            // Expects the alarm to have at least one MediaList entry and an AlarmSchedule.
            this.textBoxName.Text = toEdit.Name;
            this.dateTimePicker1.Value = DateTime.Today.Add(toEdit.AlarmSchedule.GetTimeOfDay());
            this.checkBoxEnabled.Checked = toEdit.Enabled;

            // The designer starts the default-sound box checked. When defaultFile is true, setting
            // Checked raises no CheckedChanged event, so the media controls are disabled here by
            // hand. When it is false, the handler runs, enables the controls and clears the media
            // text.
            bool defaultFile = toEdit.MediaList[0] == Constants.DefaultAlarmMediaPath;
            this.checkBoxDefaultMedia.Checked = defaultFile;
            if (this.checkBoxDefaultMedia.Checked)
            {
                this.textBoxMedia.Enabled = false;
                this.buttonOpenFile.Enabled = false;
            }

            this.checkBoxLoop.Checked = toEdit.LoopMedia;
            this.checkBoxWeather.Checked = toEdit.ShowWeatherForecast;

            // The cast requires the schedule to be a WeeklyEventSchedule; any other type throws
            // here.
            WeeklyEventSchedule weekSchedule = (WeeklyEventSchedule)toEdit.AlarmSchedule;
            List<DayOfWeek> days = weekSchedule.GetEventDaysOfWeek();
            PopulateWeekdays(days);

            // Runs after the default-sound box is set, so text cleared by its handler is replaced.
            // With several entries, only the last path remains in the box.
            foreach (string filePath in toEdit.MediaList)
            {
                this.textBoxMedia.Text = filePath;
            }
        }

        private void PopulateWeekdays(List<DayOfWeek> days)
        {
            // Seven or more days maps to All week. Checking that box raises its handler, which
            // ticks and locks every day box, so the loop below is skipped.
            if (days.Count >= 7)
            {
                this.checkBoxAllweek.Checked = true;
                return;
            }

            foreach (DayOfWeek day in days)
            {
                switch (day)
                {
                    case DayOfWeek.Sunday:
                        this.checkBoxSun.Checked = true;
                        break;
                    case DayOfWeek.Monday:
                        this.checkBoxMon.Checked = true;
                        break;
                    case DayOfWeek.Tuesday:
                        this.checkBoxTue.Checked = true;
                        break;
                    case DayOfWeek.Wednesday:
                        this.checkBoxWed.Checked = true;
                        break;
                    case DayOfWeek.Thursday:
                        this.checkBoxThu.Checked = true;
                        break;
                    case DayOfWeek.Friday:
                        this.checkBoxFri.Checked = true;
                        break;
                    case DayOfWeek.Saturday:
                        this.checkBoxSat.Checked = true;
                        break;
                }
            }
        }

        #region Events

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            this.openFileDialogMedia.ShowDialog();
        }

        private void openFileDialogMedia_FileOk(object sender, CancelEventArgs e)
        {
            this.textBoxMedia.Text = this.openFileDialogMedia.FileName;
        }

        /// <summary>
        /// Play and Pause share one location, so toggling their Visible flags swaps which one is
        /// shown. An invalid path leaves the buttons and the player as they were.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (_player == null)
            {
                _player = new MediaPlayer();
            }
            if (Constants.IsValidMediaFile(this.textBoxMedia.Text))
            {
                // Closing first releases any file opened by an earlier preview before the current
                // path is opened.
                _player.Close();
                _player.Open(this.textBoxMedia.Text);
                _player.Play(this.checkBoxLoop.Checked);
                this.buttonPause.Visible = true;
                this.buttonPlay.Visible = false;
            }
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            if (_player != null)
            {
                // Stop keeps the player open, so Play can reuse it.
                _player.Stop();
            }
            this.buttonPlay.Visible = true;
            this.buttonPause.Visible = false;
        }

        private void EditAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_player != null)
            {
                _player.Close();
            }
        }

        private void checkBoxAllweek_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxAllweek.Checked)
            {
                AllWeekState(true);
            }
            else
            {
                AllWeekState(false);
            }
        }

        /// <summary>
        /// Unchecking All week only re-enables the day boxes and leaves them ticked, so the user
        /// can clear single days.
        /// </summary>
        private void AllWeekState(bool isChecked)
        {
            if (isChecked)
            {
                this.checkBoxSun.Checked = true;
                this.checkBoxMon.Checked = true;
                this.checkBoxTue.Checked = true;
                this.checkBoxWed.Checked = true;
                this.checkBoxThu.Checked = true;
                this.checkBoxFri.Checked = true;
                this.checkBoxSat.Checked = true;
            }
            this.checkBoxSun.Enabled = !isChecked;
            this.checkBoxMon.Enabled = !isChecked;
            this.checkBoxTue.Enabled = !isChecked;
            this.checkBoxWed.Enabled = !isChecked;
            this.checkBoxThu.Enabled = !isChecked;
            this.checkBoxFri.Enabled = !isChecked;
            this.checkBoxSat.Enabled = !isChecked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // On failed validation the dialog stays open with the user's input kept.
            if (!ValidateInput())
            {
                return;
            }

            List<string> fileList = new List<string>();
            fileList.Add(this.textBoxMedia.Text);
            List<DayOfWeek> dayList = GetAlarmDayOfWeek();
            // The picker's Value holds the time whatever the CustomFormat shows of it. Only the
            // time of day to the second is kept; the date part is discarded.
            DateTime time = this.dateTimePicker1.Value;
            // Example: a picker value of today 19:30:45 gives a TimeSpan of 19:30:45.
            WeeklyEventSchedule schedule = new WeeklyEventSchedule(dayList, new TimeSpan(time.Hour, time.Minute, time.Second));

            // The alarm is updated before RefreshPanel and Save, so both see the new values.
            _inEdit.Name = this.textBoxName.Text;
            _inEdit.MediaList = fileList;
            _inEdit.AlarmSchedule = schedule;
            _inEdit.LoopMedia = this.checkBoxLoop.Checked;
            _inEdit.ShowWeatherForecast = this.checkBoxWeather.Checked;
            _inEdit.Enabled = this.checkBoxEnabled.Checked;

            _parentForm.RefreshPanel();
            MainSettings.Instance.Save();
            // Close raises FormClosing, which also closes any preview player.
            this.Close();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. An empty media box reports
        /// WarningMediaEmpty and skips the file check. A valid file with no day ticked reports
        /// WarningWeekDayNotChosen.
        /// </summary>
        private bool ValidateInput()
        {
            if (this.textBoxMedia.Text.Length < 1)
            {
                MessageBox.Show(Constants.WarningMediaEmpty, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!Constants.IsValidMediaFile(this.textBoxMedia.Text))
            {
                MessageBox.Show(Constants.WarningInvalidMedia, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!this.checkBoxSun.Checked && !this.checkBoxMon.Checked && !this.checkBoxTue.Checked && !this.checkBoxWed.Checked && !this.checkBoxThu.Checked && !this.checkBoxFri.Checked && !this.checkBoxSat.Checked)
            {
                MessageBox.Show(Constants.WarningWeekDayNotChosen, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Days are added Sunday to Saturday. When All week is on, all seven are added, which
        /// PopulateWeekdays reads back as All week.
        /// </summary>
        private List<DayOfWeek> GetAlarmDayOfWeek()
        {
            List<DayOfWeek> days = new List<DayOfWeek>();

            if (this.checkBoxSun.Checked)
            {
                days.Add(DayOfWeek.Sunday);
            }

            if (this.checkBoxMon.Checked)
            {
                days.Add(DayOfWeek.Monday);
            }

            if (this.checkBoxTue.Checked)
            {
                days.Add(DayOfWeek.Tuesday);
            }

            if (this.checkBoxWed.Checked)
            {
                days.Add(DayOfWeek.Wednesday);
            }

            if (this.checkBoxThu.Checked)
            {
                days.Add(DayOfWeek.Thursday);
            }

            if (this.checkBoxFri.Checked)
            {
                days.Add(DayOfWeek.Friday);
            }

            if (this.checkBoxSat.Checked)
            {
                days.Add(DayOfWeek.Saturday);
            }

            return days;
        }
        
        /// <summary>
        /// Unchecking clears the path, so ValidateInput blocks OK until a file is chosen.
        /// </summary>
        private void checkBoxDefaultMedia_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDefaultMedia.Checked)
            {
                textBoxMedia.Enabled = false;
                buttonOpenFile.Enabled = false;
                textBoxMedia.Text = Constants.DefaultAlarmMediaPath;
            }
            else
            {
                textBoxMedia.Enabled = true;
                buttonOpenFile.Enabled = true;
                textBoxMedia.Text = string.Empty;
            }
        }

        #endregion // Events
    }
}
