using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyAlarmClock;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void SettingsAreShownSavedAndFollowedByTheListAndThePopup()
    {
        string file = Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("Rise", "06:00:00", "Monday", true)));
        string[] shown = null;
        Ui.RunProgram(main =>
        {
            Ui.When<SettingsForm>(dialog =>
            {
                shown = new[] { Ui.Control<TextBox>(dialog, "textBoxLocation").Text, Ui.Control<RadioButton>(dialog, "radioButtonCelsius").Checked.ToString(),
                    Ui.Control<RadioButton>(dialog, "radioButton24Hour").Checked.ToString(), Ui.Control<NumericUpDown>(dialog, "numericUpDownSnooze").Value.ToString(),
                    Ui.Control<NumericUpDown>(dialog, "numericUpDownMaxDuration").Value.ToString() };
                Ui.Control<TextBox>(dialog, "textBoxLocation").Text = "London";
                Ui.Control<RadioButton>(dialog, "radioButtonFahrenheit").Checked = true;
                Ui.Control<RadioButton>(dialog, "radioButton12Hour").Checked = true;
                Ui.Control<NumericUpDown>(dialog, "numericUpDownSnooze").Value = 10;
                Ui.Control<NumericUpDown>(dialog, "numericUpDownMaxDuration").Value = 45;
                // This value is set on the settings object while the dialog is open; the second
                // run below shows that OK's save writes it as well.
                MainSettings.Instance.FadeDuration = TimeSpan.FromSeconds(45);
                Ui.Click(dialog, "buttonOK");
            });
            Ui.Command(main, "Settings");

            AlarmItem item = Ui.Items(main).Single();
            // The clock change reaches the existing item: 06:00 now shows as 06:00:00 AM.
            Assert.Equal("will ring on Mon at 06:00:00 AM", Ui.Control<Label>(item, "labelSchedule").Text);
            Ui.Menu(item, "Test alarm");
            PopupAlarm popup = Application.OpenForms.OfType<PopupAlarm>().Single();
            Assert.Equal("Current temprature in London is: 46° F", Ui.Control<Label>(popup, "labelCurrentTemp").Text);
            Assert.Equal("Today tempratures will range from 39° F to 48° F", Ui.Control<Label>(popup, "labelTodayTemp").Text);
            Assert.Matches("^[01][0-9]:[0-5][0-9]:[0-5][0-9] [AP]M$", Ui.Control<Label>(popup, "labelClock").Text);
            Assert.Equal(string.Format(Constants.SnoozeText, 10), Ui.Control<Label>(popup, "labelSnoozeMsg").Text);
            Ui.Key(popup, ' ');
            // Space snoozes, and the countdown starts at the new 10 minutes, shown as minutes and
            // seconds.
            Assert.Equal("10:00", Ui.Control<Label>(popup, "labelSnoozeTimer").Text);
            // Closing a snoozed popup asks first, so the OK answer is queued before Close.
            Ui.Answer(DialogResult.OK);
            popup.Close();
        });
        // The dialog first showed SettingsXml's values: empty location, Celsius, 24-hour, snooze 5
        // and maximum 30.
        Assert.Equal(new[] { "", "True", "True", "5", "30" }, shown);
        string saved = File.ReadAllText(file);
        foreach (string element in new[] { "<WeatherLocation>London</WeatherLocation>", "<CelsiusScale>False</CelsiusScale>", "<ClockSystem>h12</ClockSystem>", "<SnoozeDuration>10</SnoozeDuration>", "<MaxAlarmDuration>45</MaxAlarmDuration>" })
            Assert.Contains(element, saved);
        TimeSpan fade = TimeSpan.Zero;
        // A fresh run resets the settings instance, so this value is read back from the file.
        Ui.RunProgram(main => fade = MainSettings.Instance.FadeDuration);
        Assert.Equal(TimeSpan.FromSeconds(45), fade);
    }

    [Fact]
    public void UnknownPlaceIsRefusedAndAKnownOneTakesTheScaleSet()
    {
        string file = Ui.NewSettings(Ui.SettingsXml());
        Func<string> warning = null;
        bool stillOpen = false;
        string savedAfterRefusal = null;
        Ui.RunProgram(main =>
        {
            Ui.When<SettingsForm>(dialog =>
            {
                Ui.Control<TextBox>(dialog, "textBoxLocation").Text = "Atlantis";
                warning = Ui.Answer(DialogResult.OK);
                Ui.Click(dialog, "buttonOK");
                // After the warning is answered, the refused OK leaves the dialog open and the
                // file still holds the empty location.
                stillOpen = dialog.Visible;
                savedAfterRefusal = File.ReadAllText(file);

                Ui.Control<TextBox>(dialog, "textBoxLocation").Text = "Tel Aviv";
                Ui.Click(dialog, "buttonOK");
            });
            Ui.Command(main, "Settings");
        });
        Assert.Equal(Constants.WarningInvalidWeatherLocation, warning());
        Assert.True(stillOpen);
        // Spaces and line breaks are removed so that the match doesn't depend on how the file is
        // laid out.
        Assert.Contains("<WeatherLocation></WeatherLocation>", savedAfterRefusal.Replace("\n", "").Replace(" ", ""));
        Assert.Equal("Tel Aviv", MainSettings.Instance.WeatherLocation);
        // The values are read after the save, with CelsiusScale still True as SettingsXml wrote
        // it.
        Assert.Equal(new[] { 22, 16, 23 }, new[] { WeatherRetriever.GetCurrentTemprature(), WeatherRetriever.GetTodayForecastLow(), WeatherRetriever.GetTodayForecastHigh() });
    }
}
