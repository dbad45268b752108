using System;
using System.Windows.Forms;

namespace MyAlarmClock
{
    /// <summary>
    /// Sets what MainSettings.Save writes: the weather location and scale, the clock format and
    /// the snooze and maximum alarm lengths.
    /// </summary>
    public partial class SettingsForm : Form
    {
        #region Ctor

        public SettingsForm(MainForm parent)
        {
            InitializeComponent();
            _parentForm = parent;
            PopulateForm();
        }

        #endregion

        #region PopulateForm

        private void PopulateForm()
        {
            textBoxLocation.Text = MainSettings.Instance.WeatherLocation;
            radioButtonCelsius.Checked = MainSettings.Instance.CelsiusScale;
            radioButtonFahrenheit.Checked = !MainSettings.Instance.CelsiusScale;
            radioButton12Hour.Checked = MainSettings.Instance.ClockSystem == Constants.ClockSystem.h12;
            radioButton24Hour.Checked = MainSettings.Instance.ClockSystem == Constants.ClockSystem.h24;
            // Save stores the durations in whole minutes.
            numericUpDownSnooze.Value = (decimal)MainSettings.Instance.SnoozeDuration.TotalMinutes;
            numericUpDownMaxDuration.Value = (decimal)MainSettings.Instance.MaxAlarmDuration.TotalMinutes;
        }

        #endregion

        #region buttonOK_Click

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty location turns the weather off; a new one has to be known to the weather
            // service, or nothing is saved and the window stays open.
            string location = textBoxLocation.Text;
            if (location.Length > 0 && location != MainSettings.Instance.WeatherLocation && ValidateLocation(location) == false)
            {
                MessageBox.Show(Constants.WarningInvalidWeatherLocation, Constants.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            MainSettings.Instance.WeatherLocation = location;
            MainSettings.Instance.CelsiusScale = radioButtonCelsius.Checked;
            MainSettings.Instance.ClockSystem = radioButton12Hour.Checked ? Constants.ClockSystem.h12 : Constants.ClockSystem.h24;
            MainSettings.Instance.SnoozeDuration = TimeSpan.FromMinutes((double)numericUpDownSnooze.Value);
            MainSettings.Instance.MaxAlarmDuration = TimeSpan.FromMinutes((double)numericUpDownMaxDuration.Value);
            MainSettings.Instance.Save();

            // The weather provider is set up again, so it follows the new location and scale.
            WeatherRetriever.Init();
            _parentForm.RefreshPanel();
            this.Close();
        }

        #endregion

        #region ValidateLocation

        /// <summary>
        /// Sets the weather provider up for the location while ValidatingPopup shows; the saved
        /// location is put back afterwards.
        /// </summary>
        private bool ValidateLocation(string location)
        {
            ValidatingPopup popup = new ValidatingPopup();
            popup.Show();
            popup.Refresh();

            string savedLocation = MainSettings.Instance.WeatherLocation;
            MainSettings.Instance.WeatherLocation = location;
            WeatherRetriever.Init();
            bool valid = WeatherRetriever.ValidLocation(location);
            MainSettings.Instance.WeatherLocation = savedLocation;

            popup.Close();
            return valid;
        }

        #endregion

        #region Private members

        private MainForm _parentForm;

        #endregion
    }
}
