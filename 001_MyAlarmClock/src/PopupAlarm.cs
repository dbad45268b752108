/*
 * Shows the window that appears when an alarm goes off: the alarm name, a greeting for the time of
 * day, a live clock, optional weather lines, and playback of the alarm's first media file. The
 * constructor fills the labels, starts a one-second clock timer, starts playback and centers the
 * labels last. Pressing space enters snooze: playback stops and a second one-second timer counts
 * down from SnoozeDuration, restarting playback when it reaches zero. Closing while a snooze is
 * running asks for confirmation first; once closing goes ahead, the player is closed and the
 * timers disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyAlarmClock
{
    public class PopupAlarm : Form
    {
        private Timer _clockTimer;
        /// <summary>
        /// Stays null when the alarm has no media, which is why every use checks it first.
        /// </summary>
        private MediaPlayer _player;
        /// <summary>
        /// Null until the first snooze; from then on its presence together with a non-zero
        /// countdown marks a running snooze.
        /// </summary>
        private Timer _snoozeTimer;
        /// <summary>
        /// Time left in the current snooze, lowered by one second on each tick and read again when
        /// the form closes.
        /// </summary>
        private TimeSpan _snoozeCountdown;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelGreeting;
        private System.Windows.Forms.Label labelClock;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelSnoozeMsg;
        private System.Windows.Forms.Label labelCurrentTimeIs;
        private System.Windows.Forms.Label labelSnoozing;
        private System.Windows.Forms.Label labelSnoozeTimer;
        private System.Windows.Forms.Label labelCurrentTemp;
        private System.Windows.Forms.Label labelTodayTemp;

        public PopupAlarm (IAlarm alarm)
		{
			// The designer call comes first so the labels exist before their text is set.
			InitializeComponent();
            this.Text = alarm.Name;
            labelName.Text = alarm.Name;
            labelGreeting.Text = GenerateGreeting();
            StartClock();
            SetWeatherLabels(alarm.ShowWeatherForecast);
            PlayAlarmMedia(alarm);
            // Only the Minutes part of the snooze duration goes into the message.
            labelSnoozeMsg.Text = String.Format (Constants.SnoozeText, MainSettings.Instance.SnoozeDuration.Minutes);
            // Centering runs last because the auto-sized labels change width when their text is
            // assigned.
            CenterLabels();
        }

        private void SetWeatherLabels(bool visible)
        {
            string scale = MainSettings.Instance.CelsiusScale ? "C" : "F";
            // Weather lines appear only when the alarm asks for them and a location is configured;
            // otherwise both labels are hidden.
            if (visible && MainSettings.Instance.WeatherLocation.Length > 0)
            {
                labelCurrentTemp.Text = String.Format(Constants.TempratureCurrent, MainSettings.Instance.WeatherLocation, WeatherRetriever.GetCurrentTemprature(), scale);
                labelTodayTemp.Text = String.Format(Constants.TempratureToday, WeatherRetriever.GetTodayForecastLow(), WeatherRetriever.GetTodayForecastHigh(), scale);
            }
            else
            {
                labelCurrentTemp.Visible = false;
                labelTodayTemp.Visible = false;
            }
        }

        private void PlayAlarmMedia(IAlarm alarm)
        {
            // Only the first entry of the media list is played, looping if the alarm's LoopMedia
            // flag is set.
            if (alarm.MediaList.Count > 0)
            {
                _player = new MediaPlayer();
                _player.Open(alarm.MediaList[0]);
                _player.Play(alarm.LoopMedia);
            }
        }

        private void CenterLabels()
        {
            CenterControl (labelName);
            CenterControl (labelGreeting);
            CenterControl (labelClock);
            CenterControl (labelSnoozeMsg);
            CenterControl (labelCurrentTemp);
            CenterControl (labelTodayTemp);
        }

        private void CenterControl(Control tocenter)
        {
            // Centers horizontally: with client width 632 and a label 90 wide, Left becomes 316 -
            // 45 = 271.
            tocenter.Left = ClientSize.Width / 2 - tocenter.Width / 2;
        }

        private void StartClock()
        {
            if (MainSettings.Instance.ClockSystem == Constants.ClockSystem.h12)
                labelClock.Text = DateTime.Now.ToString("hh:mm:ss tt");
            else
                labelClock.Text = DateTime.Now.ToString("HH:mm:ss");
            _clockTimer = new Timer();
            _clockTimer.Interval = 1000;
            _clockTimer.Tick += new EventHandler(_clockTimer_Tick);
            _clockTimer.Start();
        }

        private void _clockTimer_Tick(object sender, EventArgs e)
        {
            if (MainSettings.Instance.ClockSystem == Constants.ClockSystem.h12)
                labelClock.Text = DateTime.Now.ToString("hh:mm:ss tt");
            else
                labelClock.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private string GenerateGreeting()
        {
            int clockhour = DateTime.Now.TimeOfDay.Hours;
            // Hours 5–11 give the morning greeting, 12–14 noon, 15–17 afternoon and 18–20 evening;
            // 21–23 and 0–4 fall through to night, so 3 a.m. gives the night greeting.
            if (clockhour >= 5 && clockhour < 12)
                return Constants.GreetingMorning;
            if (clockhour >= 12 && clockhour < 15)
                return Constants.GreetingNoon;
            if (clockhour >= 15 && clockhour < 18)
                return Constants.GreetingAfternoon;
            if (clockhour >= 18 && clockhour < 21)
                return Constants.GreetingEvening;
            else
                return Constants.GreetingNight;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle gradientRectangle = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            // Angle 90 runs the gradient vertically, from white at the top to light blue at the
            // bottom, across the whole form size; the finally block always disposes the brush.
            System.Drawing.Drawing2D.LinearGradientBrush backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                gradientRectangle, Color.White, Color.LightBlue, 90f);

            try
            {
                e.Graphics.FillRectangle(backBrush, gradientRectangle);
            }
            finally
            {
                if (backBrush != null)
                    backBrush.Dispose();
            }
        }

        private void PopupAlarm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the space key starts a snooze; every other key is ignored.
            if (e.KeyChar == ' ')
                SnoozeMode();
        }

        private void SnoozeMode()
        {
            if (_player != null)
                _player.Stop();
            // A snooze already running is stopped first, so another press of space restarts the
            // countdown from the full duration and no two timers tick at once.
            if (_snoozeTimer != null)
                _snoozeTimer.Stop();
            _snoozeCountdown = MainSettings.Instance.SnoozeDuration;
            // With a 5-minute snooze the label starts at 05:00.
            labelSnoozeTimer.Text = String.Format("{0:D2}:{1:D2}", _snoozeCountdown.Minutes, _snoozeCountdown.Seconds);
            _snoozeTimer = new Timer();
            _snoozeTimer.Interval = 1000;
            _snoozeTimer.Tick += new EventHandler (_snoozeTimer_Tick);
            _snoozeTimer.Start ();
            labelSnoozing.Visible = true;
            labelSnoozeTimer.Visible = true;
            labelSnoozeMsg.Visible = false;
        }

        private void _snoozeTimer_Tick(object sender, EventArgs e)
        {
            // After the first tick the label shows 04:59; a 5-minute snooze reaches zero after 300
            // ticks.
            _snoozeCountdown = _snoozeCountdown.Subtract(TimeSpan.FromSeconds(1));
            labelSnoozeTimer.Text = String.Format("{0:D2}:{1:D2}", _snoozeCountdown.Minutes, _snoozeCountdown.Seconds);
            if (_snoozeCountdown.TotalSeconds == 0)
            {
                // At zero the countdown stops, playback restarts with true passed to Play, and the
                // labels switch back to the snooze hint.
                _snoozeTimer.Stop();
                if (_player != null)
                    _player.Play (true);
                labelSnoozing.Visible = false;
                labelSnoozeTimer.Visible = false;
                labelSnoozeMsg.Visible = true;
            }
        }

        private void PopupAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only while a snooze is counting down; before any snooze, or
            // after the countdown has reached zero, the form closes without asking.
            if (_snoozeTimer != null && _snoozeCountdown.TotalSeconds != 0)
            {
                DialogResult res = MessageBox.Show(Constants.QuestionClosePopupOnSnooze, Constants.MessageCaption, MessageBoxButtons.OKCancel);
                if (res == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The player and the timers are released only once closing is confirmed, so cancelling
            // leaves playback and the countdown untouched.
            if (_player != null)
                _player.Close();
            _clockTimer.Dispose();
            if (_snoozeTimer != null)
                _snoozeTimer.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupAlarm));
            this.labelGreeting = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelSnoozeMsg = new System.Windows.Forms.Label();
            this.labelCurrentTimeIs = new System.Windows.Forms.Label();
            this.labelSnoozing = new System.Windows.Forms.Label();
            this.labelSnoozeTimer = new System.Windows.Forms.Label();
            this.labelCurrentTemp = new System.Windows.Forms.Label();
            this.labelTodayTemp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelGreeting
            // 
            this.labelGreeting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGreeting.AutoSize = true;
            this.labelGreeting.BackColor = System.Drawing.Color.Transparent;
            this.labelGreeting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelGreeting.Location = new System.Drawing.Point(280, 88);
            this.labelGreeting.Name = "labelGreeting";
            this.labelGreeting.Size = new System.Drawing.Size(81, 20);
            this.labelGreeting.TabIndex = 1;
            this.labelGreeting.Text = "Greeting";
            this.labelGreeting.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelClock
            // 
            this.labelClock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClock.AutoSize = true;
            this.labelClock.BackColor = System.Drawing.Color.Transparent;
            this.labelClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelClock.Location = new System.Drawing.Point(283, 168);
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new System.Drawing.Size(67, 25);
            this.labelClock.TabIndex = 2;
            this.labelClock.Text = "Clock";
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelName.Location = new System.Drawing.Point(271, 33);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(90, 31);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSnoozeMsg
            // 
            this.labelSnoozeMsg.AutoSize = true;
            this.labelSnoozeMsg.BackColor = System.Drawing.Color.Transparent;
            this.labelSnoozeMsg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSnoozeMsg.Location = new System.Drawing.Point(202, 286);
            this.labelSnoozeMsg.Name = "labelSnoozeMsg";
            this.labelSnoozeMsg.Size = new System.Drawing.Size(229, 17);
            this.labelSnoozeMsg.TabIndex = 3;
            this.labelSnoozeMsg.Text = "Press the (space) key for a snooze";
            // 
            // labelCurrentTimeIs
            // 
            this.labelCurrentTimeIs.AutoSize = true;
            this.labelCurrentTimeIs.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentTimeIs.Location = new System.Drawing.Point(251, 136);
            this.labelCurrentTimeIs.Name = "labelCurrentTimeIs";
            this.labelCurrentTimeIs.Size = new System.Drawing.Size(130, 17);
            this.labelCurrentTimeIs.TabIndex = 4;
            this.labelCurrentTimeIs.Text = "The current time is:";
            // 
            // labelSnoozing
            // 
            this.labelSnoozing.AutoSize = true;
            this.labelSnoozing.BackColor = System.Drawing.Color.Transparent;
            this.labelSnoozing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelSnoozing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(79)))), ((int)(((byte)(130)))));
            this.labelSnoozing.Location = new System.Drawing.Point(247, 286);
            this.labelSnoozing.Name = "labelSnoozing";
            this.labelSnoozing.Size = new System.Drawing.Size(139, 25);
            this.labelSnoozing.TabIndex = 5;
            this.labelSnoozing.Text = "...Snoozing...";
            this.labelSnoozing.Visible = false;
            // 
            // labelSnoozeTimer
            // 
            this.labelSnoozeTimer.AutoSize = true;
            this.labelSnoozeTimer.BackColor = System.Drawing.Color.Transparent;
            this.labelSnoozeTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelSnoozeTimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(79)))), ((int)(((byte)(130)))));
            this.labelSnoozeTimer.Location = new System.Drawing.Point(295, 316);
            this.labelSnoozeTimer.Name = "labelSnoozeTimer";
            this.labelSnoozeTimer.Size = new System.Drawing.Size(43, 15);
            this.labelSnoozeTimer.TabIndex = 6;
            this.labelSnoozeTimer.Text = "00:00";
            this.labelSnoozeTimer.Visible = false;
            // 
            // labelCurrentTemp
            // 
            this.labelCurrentTemp.AutoSize = true;
            this.labelCurrentTemp.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelCurrentTemp.Location = new System.Drawing.Point(189, 213);
            this.labelCurrentTemp.Name = "labelCurrentTemp";
            this.labelCurrentTemp.Size = new System.Drawing.Size(248, 20);
            this.labelCurrentTemp.TabIndex = 7;
            this.labelCurrentTemp.Text = "Current temprature in X is: 33 C";
            // 
            // labelTodayTemp
            // 
            this.labelTodayTemp.AutoSize = true;
            this.labelTodayTemp.BackColor = System.Drawing.Color.Transparent;
            this.labelTodayTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelTodayTemp.Location = new System.Drawing.Point(130, 240);
            this.labelTodayTemp.Name = "labelTodayTemp";
            this.labelTodayTemp.Size = new System.Drawing.Size(372, 20);
            this.labelTodayTemp.TabIndex = 8;
            this.labelTodayTemp.Text = "Todays tempratures will range from 12 C to 22 C";
            // 
            // PopupAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 364);
            this.Controls.Add(this.labelTodayTemp);
            this.Controls.Add(this.labelCurrentTemp);
            this.Controls.Add(this.labelSnoozeTimer);
            this.Controls.Add(this.labelSnoozing);
            this.Controls.Add(this.labelCurrentTimeIs);
            this.Controls.Add(this.labelSnoozeMsg);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelClock);
            this.Controls.Add(this.labelGreeting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PopupAlarm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alarm";
            this.TopMost = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PopupAlarm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PopupAlarm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
    }
}
