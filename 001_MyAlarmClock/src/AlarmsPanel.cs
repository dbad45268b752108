/*
 * Shows alarms as AlarmItem controls stacked top-down in a flow panel, remembers which one the
 * user last clicked, and routes clicks, double-clicks and context-menu choices to the edit, test,
 * delete and enable/disable actions. The selection lives in _selectedItem and is set only by a
 * single click; those four actions read it through GetSelectedAlarm and do nothing while nothing
 * is selected. Changes to alarms are written with MainSettings.Instance.Save. Adding, removing or
 * refreshing items asks Program.MainAlarmTimer to reschedule. The form given through ParentForm is
 * passed on to the EditAlarm dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MyAlarmClock
{
    public class AlarmsPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel panelAlarms;
        /// <summary>
        /// Item the user last single-clicked; null until the first click and again after
        /// RemoveSelectedAlarm.
        /// </summary>
        private AlarmItem _selectedItem;
        private MainForm _parentForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelAlarms = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelAlarms
            // 
            this.panelAlarms.AutoSize = true;
            this.panelAlarms.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelAlarms.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAlarms.Location = new System.Drawing.Point(0, 0);
            this.panelAlarms.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(629, 350);
            this.panelAlarms.TabIndex = 0;
            // 
            // AlarmsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.panelAlarms);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AlarmsPanel";
            this.Size = new System.Drawing.Size(640, 369);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public AlarmsPanel()
        {
            InitializeComponent();
        }

        public MainForm ParentForm
        {
            set { _parentForm = value; }
        }

        public void AddAlarmItem (AlarmItem item)
        {
            // The item's events are wired up before it joins the panel, so its clicks and menu
            // choices reach this panel's handlers.
            item.AlarmClicked += new AlarmClickedHandler(item_AlarmClicked);
            item.AlarmDoubleClicked += new AlarmClickedHandler (item_AlarmDoubleClicked);
            item.ContextMenuClicked += new ContextMenuClickedHandler (item_ContextMenuClicked);
            panelAlarms.Controls.Add (item);
            // The set of alarms on screen has changed, so the shared alarm timer is asked to
            // schedule again.
            Program.MainAlarmTimer.Schedule();
        }

        private void item_ContextMenuClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem thisitem = (ToolStripMenuItem)sender;
            if (thisitem == null)
                return;
            // Dispatches on the menu item's displayed text, so these case strings have to match
            // the menu captions exactly; any other caption is ignored.
            switch (thisitem.Text)
            {
                case "Edit":
                    // Takes the same path as a double-click, which opens the edit dialog for the
                    // selected alarm.
                    item_AlarmDoubleClicked(sender, e);
                    break;
                case "Test alarm":
                    TestSelectedAlarm();
                    break;
                case "Delete":
                    DeleteSelectedAlarm();
                    break;
                case "Enabled":
                    ToggleSelectedAlarmEnabled();
                    break;
                default: return;
            }
        }

        public void ToggleSelectedAlarmEnabled()
        {
            Alarm selectedalarm = GetSelectedAlarm();
            if (selectedalarm == null)
                return;
            // Flips the stored alarm's flag and mirrors the new value onto the item control's
            // Enabled property, then saves and refreshes every item.
            selectedalarm.Enabled = !selectedalarm.Enabled;
            if (!selectedalarm.Enabled)
                _selectedItem.Enabled = false;
            else
                _selectedItem.Enabled = true;
            MainSettings.Instance.Save();
            RefreshPanel();
        }

        public void EditSelectedAlarm()
        {
            if (GetSelectedAlarm() == null)
                return;
            EditAlarm alarmwindow = new EditAlarm(_parentForm, GetSelectedAlarm());
            alarmwindow.ShowDialog();
        }

        public void TestSelectedAlarm()
        {
            Alarm selectedalarm = GetSelectedAlarm();
            if (selectedalarm == null)
                return;
            PopupAlarm popup = new PopupAlarm(selectedalarm);
            popup.Show();
        }

        public void DeleteSelectedAlarm()
        {
            if (GetSelectedAlarm() == null)
                return;
            // The question names the alarm in quotes. Only a Yes answer removes it: first from the
            // settings list, then its control, and then the settings are saved.
            DialogResult result = MessageBox.Show(Constants.QuestionDelete + "\"" + GetSelectedAlarm().Name + "\"?",
                Constants.MessageCaption, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                MainSettings.Instance.AlarmsList.Remove(GetSelectedAlarm());
                RemoveSelectedAlarm();
                MainSettings.Instance.Save();
            }
        }

        private void item_AlarmDoubleClicked(object sender, EventArgs e)
        {
            EditSelectedAlarm();
        }

		private void item_AlarmClicked (object sender, EventArgs e)
		{
            // A single click highlights this item, turns off the highlight on every other item and
            // makes it the selection.
            AlarmItem item = (AlarmItem) sender;
			item.HighlightOn ();
			HighlightOffOthers (item);
			_selectedItem = item;
		}

        public Alarm GetSelectedAlarm()
        {
            if (_selectedItem == null)
                return null;
            return _selectedItem.UsedAlarm;
        }

        public void RemoveSelectedAlarm()
        {
            // Takes the control off the panel and disposes it, then clears the selection so later
            // actions do nothing until another item is clicked.
            panelAlarms.Controls.Remove(_selectedItem);
            _selectedItem.Dispose();
            _selectedItem = null;
            Program.MainAlarmTimer.Schedule();
        }

		private void HighlightOffOthers (AlarmItem curitem)
		{
			foreach (AlarmItem alarmitem in _allItems) 
				if (alarmitem != curitem)
					alarmitem.HighlightOff ();
		}

		/// <summary>
		/// Builds a new list on every read from the panel's children whose runtime type is exactly
		/// AlarmItem; other controls and subclasses of AlarmItem are left out.
		/// </summary>
		private List<AlarmItem> _allItems
		{
			get {
				List<AlarmItem> allitems = new List<AlarmItem> ();
                foreach (Control item in panelAlarms.Controls)
                    if (item.GetType() == typeof(AlarmItem))
                        allitems.Add((AlarmItem)item);
				return allitems;
			}
		}

        /// <summary>
        /// Each item redraws itself from its alarm, and then the alarm timer is rescheduled.
        /// </summary>
        internal void RefreshPanel()
        {
            foreach (AlarmItem item in _allItems)
                item.RefreshItem();
            Program.MainAlarmTimer.Schedule();
        }
    }
    
}
