/*
 * A user control that shows one Alarm as a row with an icon, a bold name, its schedule text and a
 * next-activation line, and passes clicks, double-clicks and context-menu choices on through its
 * events. The UsedAlarm setter and RefreshItem copy the alarm's data into the labels. Both must
 * set the alarm field before writing NextActivation, because that setter reads UsedAlarm.Enabled.
 * Equality between items rests on a Guid made in the constructor, not on the alarm shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyAlarmClock
{
    public partial class AlarmItem : UserControl, IEquatable<AlarmItem>
    {
        private Alarm _usedAlarm;
        public AlarmItem()
        {
            InitializeComponent();
            _uniqueId = Guid.NewGuid();
            // Moving the name and schedule labels into the flow panel lets the schedule text
            // follow the name, whatever the name's width.
            panelTop.Controls.Add(labelName);
            panelTop.Controls.Add(labelSchedule);
        }

        public AlarmItem(Alarm alarm)
            : this()
        {
            this.UsedAlarm = alarm;
        }

        public event AlarmClickedHandler AlarmClicked;
        public event AlarmClickedHandler AlarmDoubleClicked;
        public event ContextMenuClickedHandler ContextMenuClicked;


        public Image Icon
        {
            get { return pictureBoxIcon.Image; }
            set { pictureBoxIcon.Image = value; }
        }

        public string Name
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }

        public DateTime NextActivation
        {
            // The text always starts with "Next activation: ". It ends with a day-and-time
            // description only when the alarm is enabled, and with "Disabled" otherwise.
            set
            {
                this.labelNext.Text = "Next activation: ";

                if (UsedAlarm.Enabled)
                    this.labelNext.Text += GenerateNextActivationDescription(value);
                else
                    this.labelNext.Text += "Disabled";
            }
        }

        public Alarm UsedAlarm
        {
            get { return _usedAlarm; }
            set
            {
                // The field is stored first because the NextActivation assignment below reads it.
                // A null alarm throws at value.Name.
                this._usedAlarm = value;
                this.Name = value.Name;
                this.labelSchedule.Text = value.GetScheduleDescription();
                this.NextActivation = value.GetNextActivation();
                this.toolStripMenuItemEnabled.Checked = value.Enabled;
                this.Enabled = value.Enabled;
            }
        }

        public void HighlightOn()
        {
            this.BackColor = Constants.HightlightOnColor;
        }

        public void HighlightOff()
        {
            this.BackColor = Constants.HightlightOffColor;
        }

        /// <summary>
        /// This hides the inherited Enabled. The setter only recolors the three labels and never
        /// sets the base property, so a disabled item still takes clicks and opens its menu.
        /// </summary>
        public new bool Enabled 
        {
            set
            {
                if (value)
                {
                    labelName.ForeColor = SystemColors.ControlText;
                    labelSchedule.ForeColor = SystemColors.ControlText;
                    labelNext.ForeColor = SystemColors.MenuText;
                }
                else
                {
                    labelName.ForeColor = SystemColors.InactiveCaptionText;
                    labelSchedule.ForeColor = SystemColors.InactiveCaptionText;
                    labelNext.ForeColor = SystemColors.InactiveCaptionText;
                }
            }
        }


        private void AlarmItem_Click(object sender, EventArgs e)
        {
            if(AlarmClicked != null)
                AlarmClicked(this, e);
        }

        #region IEquatable members
        protected Guid _uniqueId;
        public bool Equals(AlarmItem other)
        {
            // Two items are equal only if they are the same instance or share a Guid. Passing null
            // throws.
            if (this._uniqueId == other._uniqueId)
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// This does the same work as the UsedAlarm setter, re-reading the stored alarm after it
        /// has changed in place.
        /// </summary>
        internal void RefreshItem()
        {
            this.Name = _usedAlarm.Name;
            this.labelSchedule.Text = _usedAlarm.GetScheduleDescription();
            this.NextActivation = _usedAlarm.GetNextActivation();
            this.toolStripMenuItemEnabled.Checked = _usedAlarm.Enabled;
            this.Enabled = _usedAlarm.Enabled;
        }

        private string GenerateNextActivationDescription(DateTime next)
        {
            string result = string.Empty;

            // If the time is today but has already passed, no day word is added and the text
            // begins with " at".
            if (next.Date == DateTime.Now.Date)
            {
                if (next.TimeOfDay > DateTime.Now.TimeOfDay)
                    result += "Today";
            }
            else if (next.Date == DateTime.Now.Date.AddDays(7))
            {
                result += "Next "+Constants.WeekDayToLongString(next.DayOfWeek);
            }
            else if (next.Date == DateTime.Now.Date.AddDays(1))
                result += "Tomorrow";
            else
                result += Constants.WeekDayToLongString(next.DayOfWeek);

            // In the 12-hour setting, 19:30 shows as "07:30:00 PM". Otherwise it shows as
            // "19:30:00".
            if(MainSettings.Instance.ClockSystem == Constants.ClockSystem.h12)
                result += String.Format(" at {0}", next.ToString("hh:mm:ss tt"));          
            else
                result += String.Format(" at {0}", next.ToString("HH:mm:ss"));

            return result;
        }

        private void AlarmItem_DoubleClick(object sender, EventArgs e)
        {
            if (AlarmDoubleClicked != null)
                AlarmDoubleClicked(this, e);
        }

        private void AlarmItem_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Every child label, the panel and the icon share this handler, so a right-click
                // anywhere on the row opens the menu.
                contextMenuStripRightClick.Show(this, e.Location);
            }
        }

        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            // The menu item itself is passed as sender, not this control, so subscribers must tell
            // Edit, Test, Delete and Enabled apart by the sender.
            if (ContextMenuClicked != null)
                ContextMenuClicked(sender, e);
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (ContextMenuClicked != null)
                ContextMenuClicked(sender, e);
        }

        private void toolStripMenuItemEnabled_Click(object sender, EventArgs e)
        {
            if (ContextMenuClicked != null)
                ContextMenuClicked(sender, e);
        }

		private void toolStripMenuItemTest_Click(object sender, EventArgs e) {
			if (ContextMenuClicked != null)
				ContextMenuClicked(sender, e);
		}
    }
}
