/*
 * Collects an alarm's name, time, weekdays, media and flags, and turns them into an Alarm with a
 * weekly schedule. OK validates the input, builds the alarm, appends it to
 * MainSettings.Instance.AlarmsList, shows it on the parent form's panel, saves the settings and
 * closes. The All week box locks the seven day boxes, and the default-sound box locks the media
 * path field and browse button. A preview player is created on the first play and closed when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyAlarmClock
{
    public partial class NewAlarm : Form
    {
        #region Ctor, Dtor
        /// <summary>
        /// Initializes a new instance of the NewAlarm.
        /// </summary>
        public NewAlarm(MainForm parent)
        {
            // InitializeComponent must run before any control is touched; the default path set
            // here matches the default-sound box, which starts checked.
            InitializeComponent();
            // Kept so OK can add the new alarm to the parent's alarm panel.
            _parentForm = parent;
            textBoxMedia.Text = Constants.DefaultAlarmMediaPath;

            // Set the format for the time control
            if (MainSettings.Instance.ClockSystem == Constants.ClockSystem.h12)
            {
                // The "tt" designator shows which half of the day is set; for example 7:30 PM
                // reads "07:30:00 PM", and OK keeps the picker's Value, 19:30.
                dateTimePicker1.CustomFormat = "hh:mm:ss tt";
            }
            else
            {
                // "HH" shows 24-hour time, so 7:30 PM reads 19:30:00; this replaces the designer's
                // "hh:mm:ss", which would show 07:30:00 with no AM/PM marker.
                dateTimePicker1.CustomFormat = "HH:mm:ss";
            }
        }

        /// <summary>
        /// Also closes the preview player; FormClosing closes it too, so Close can be called twice
        /// on one player.
        /// </summary>
        ~NewAlarm()
        {
            if (_player != null)
            {
                _player.Close();
            }
        }
        #endregion

        #region buttonOpenFile_Click

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored; the chosen path is copied only in FileOk, when the
            // user confirms a file.
            openFileDialogMedia.ShowDialog();
        }

        #endregion

        #region openFileDialogMedia_FileOk

        private void openFileDialogMedia_FileOk(object sender, CancelEventArgs e)
        {
            textBoxMedia.Text = openFileDialogMedia.FileName;
        }
        #endregion

        #region buttonPlay_Click

        /// <summary>
        /// The player is created on the first click and reused afterwards; each play closes any
        /// previous media before opening the current path. If the path fails IsValidMediaFile,
        /// nothing plays and the buttons stay as they are.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (_player == null)
            {
                _player = new MediaPlayer();
            }

            if (Constants.IsValidMediaFile(textBoxMedia.Text))
            {
                _player.Close();
                _player.Open(textBoxMedia.Text);
                _player.Play(checkBoxLoop.Checked);
                // Play and Pause sit at the same location, so switching their visibility swaps one
                // button for the other.
                buttonPause.Visible = true;
                buttonPlay.Visible = false;
            }
        }

        #endregion

        #region buttonPause_Click

        /// <summary>
        /// Calls Stop, and the next Play click closes and reopens the file.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            if (_player != null)
            {
                _player.Stop();
            }
            buttonPlay.Visible = true;
            buttonPause.Visible = false;
        }

        #endregion

        #region NewAlarm_FormClosing

        /// <summary>
        /// OK, Cancel and the title bar all close the form, so any preview sound stops with the
        /// dialog in each of these cases.
        /// </summary>
        private void NewAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_player != null)
            {
                _player.Close();
            }
        }

        #endregion

        #region checkBoxAllweek_CheckedChanged

        private void checkBoxAllweek_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllweek.Checked)
            {
                AllWeekState(true);
            }
            else
            {
                AllWeekState(false);
            }
        }

        #endregion

        #region AllWeekState

        /// <summary>
        /// When checked, ticks all seven days and disables them so they cannot be cleared; when
        /// unchecked, enables them but leaves their ticks unchanged, so all seven stay ticked until
        /// the user clears some.
        /// </summary>
        private void AllWeekState(bool isChecked)
        {
            if (isChecked)
            {
                checkBoxSun.Checked = true;
                checkBoxMon.Checked = true;
                checkBoxTue.Checked = true;
                checkBoxWed.Checked = true;
                checkBoxThu.Checked = true;
                checkBoxFri.Checked = true;
                checkBoxSat.Checked = true;
            }

            checkBoxSun.Enabled = !isChecked;
            checkBoxMon.Enabled = !isChecked;
            checkBoxTue.Enabled = !isChecked;
            checkBoxWed.Enabled = !isChecked;
            checkBoxThu.Enabled = !isChecked;
            checkBoxFri.Enabled = !isChecked;
            checkBoxSat.Enabled = !isChecked;
        }

        #endregion

        #region buttonOK_Click

        /// <summary>
        /// Steps run in order: validate, build, add to the settings list, show in the parent panel,
        /// then save, so the saved settings include the new alarm. On failed validation the dialog
        /// stays open with the input kept.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ValidateInput() == false)
            {
                return;
            }

            // Create a new alarm
            List<string> mediaPaths = new List<string>();
            // The list always holds exactly one path.
            mediaPaths.Add(textBoxMedia.Text);
            List<DayOfWeek> weekDays = GetAlarmDayOfWeek();
            // Only the time of day to the second is kept, and the date part is dropped.
            DateTime time = dateTimePicker1.Value;
            // For example, a picker value of 7:30:15 PM on any date gives a TimeSpan of 19:30:15.
            AlarmSchedules.WeeklyEventSchedule schedule = new AlarmSchedules.WeeklyEventSchedule(weekDays, new TimeSpan(time.Hour, time.Minute, time.Second));
            Alarm alarm = new Alarm(textBoxName.Text, schedule, mediaPaths, checkBoxLoop.Checked, checkBoxWeather.Checked, checkBoxEnabled.Checked);

            // Add the new alarm to the list.
            MainSettings.Instance.AlarmsList.Add(alarm);

            // Add the new alarm to the alarms display.
            _parentForm.AddAlarmToPanel(alarm);

            // Save the settings.
            MainSettings.Instance.Save();

            // Close the dialog.
            this.Close();
        }

        #endregion

        #region ValidateInput

        /// <summary>
        /// Shows only the first failing warning, checked in order: empty media path, a path
        /// rejected by IsValidMediaFile, then no weekday ticked. The empty check comes first so an
        /// empty path gets its own message.
        /// </summary>
        private bool ValidateInput()
        {
            if (textBoxMedia.Text.Length < 1)
            {
                MessageBox.Show(Constants.WarningMediaEmpty, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (Constants.IsValidMediaFile(textBoxMedia.Text) == false)
            {
                MessageBox.Show(Constants.WarningInvalidMedia, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (checkBoxSun.Checked == false && checkBoxMon.Checked == false && checkBoxTue.Checked == false && checkBoxWed.Checked == false && checkBoxThu.Checked == false && checkBoxFri.Checked == false && checkBoxSat.Checked == false)
            {
                MessageBox.Show(Constants.WarningWeekDayNotChosen, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion

        #region GetAlarmDayOfWeek

        /// <summary>
        /// Days are added in order from Sunday to Saturday, whatever order they were ticked in;
        /// ticking Fri and then Mon gives [Monday, Friday].
        /// </summary>
        private List<DayOfWeek> GetAlarmDayOfWeek()
        {
            List<DayOfWeek> weekDays = new List<DayOfWeek>();
            if (checkBoxSun.Checked)
            {
                weekDays.Add(DayOfWeek.Sunday);
            }

            if (checkBoxMon.Checked)
            {
                weekDays.Add(DayOfWeek.Monday);
            }
            if (checkBoxTue.Checked)
            {
                weekDays.Add(DayOfWeek.Tuesday);
            }
            if (checkBoxWed.Checked)
            {
                weekDays.Add(DayOfWeek.Wednesday);
            }
            if (checkBoxThu.Checked)
            {
                weekDays.Add(DayOfWeek.Thursday);
            }
            if (checkBoxFri.Checked)
            {
                weekDays.Add(DayOfWeek.Friday);
            }
            if (checkBoxSat.Checked)
            {
                weekDays.Add(DayOfWeek.Saturday);
            }
            return weekDays;
        }

        #endregion

        #region checkBoxDefaultMedia_CheckedChanged

        /// <summary>
        /// Ticking restores the default path and locks the field. Unticking clears the path, so the
        /// user must browse for a file or type a path, or ValidateInput rejects it as empty.
        /// </summary>
        private void checkBoxDefaultMedia_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDefaultMedia.Checked)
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

        #endregion

        #region Private members

        private MainForm _parentForm;
        /// <summary>
        /// Stays null until the first preview play.
        /// </summary>
        private MediaPlayer _player;

        #endregion
    }
}
