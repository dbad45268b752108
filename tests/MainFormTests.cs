/*
 * Drives the whole alarm-clock program through Ui: each test writes a fresh settings file, or
 * none, runs Program.Main, acts on the windows as a user would, and checks list items, labels,
 * message texts and the saved XML. Ui.When and Ui.Answer only queue a handler that polls for its
 * window, so each test queues them before the command that opens the dialog or message box.
 * RunProgram then closes the main window and answers the exit question Yes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyAlarmClock;
using Xunit;

public class MainFormTests
{
    /// <summary>
    /// Day names as DayOfWeek gives them, read once when the class loads; Today fills AlarmXml's
    /// Day elements, and InTwoDays picks the weekday box in the New alarm dialog.
    /// </summary>
    private static readonly string Today = DateTime.Now.DayOfWeek.ToString();
    private static readonly DayOfWeek InTwoDays = DateTime.Now.AddDays(2).DayOfWeek;

    [Fact]
    public void FirstStartOffersNewSettingsFileAndBrokenFileIsAskedAgain()
    {
        // With no xml no settings file exists, so the program starts as on a first run; the answer
        // is queued before RunProgram so that it is already polling whenever the question shows.
        string file = Ui.NewSettings();
        Func<string> question = Ui.Answer(DialogResult.Yes);
        Ui.RunProgram(main =>
        {
            Assert.Empty(Ui.Items(main));
            // Settings and the alarm timer hold one and the same list object, so an alarm added
            // through either is seen by the other.
            Assert.Same(MainSettings.Instance.AlarmsList, Program.MainAlarmTimer.AlarmsList);
        });
        Assert.Equal(Constants.ErrorLoadSettings, question());
        // Answering Yes leaves a new file whose alarm list is empty.
        Assert.Contains("<AlarmList />", File.ReadAllText(file));

        // The text is broken on two counts: the root element is never closed and SnoozeDuration is
        // not a number. Answering No must leave this text untouched.
        File.WriteAllText(file, "<Settings><SnoozeDuration>five</SnoozeDuration>");
        question = Ui.Answer(DialogResult.No);
        Ui.RunProgram(main => { });
        Assert.Equal(Constants.ErrorLoadSettings, question());
        Assert.Equal("<Settings><SnoozeDuration>five</SnoozeDuration>", File.ReadAllText(file));
    }

    [Fact]
    public void NewAlarmIsListedSavedAndBackAfterRestart()
    {
        string file = Ui.NewSettings(Ui.SettingsXml());
        Ui.RunProgram(main =>
        {
            // The dialog is modal, so its handler is queued before the command that opens it and
            // then runs from its polling timer inside the dialog's message loop.
            Ui.When<NewAlarm>(dialog =>
            {
                Ui.Control<TextBox>(dialog, "textBoxName").Text = "Work";
                Ui.Control<DateTimePicker>(dialog, "dateTimePicker1").Value = DateTime.Today.AddHours(6).AddMinutes(45);
                Ui.Control<CheckBox>(dialog, "checkBoxAllweek").Checked = false;
                // Only the box for the day two days ahead stays checked, e.g. Wed on a Monday;
                // 06:45 two days on is in the future whatever hour the test runs.
                foreach (string day in new[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" })
                    Ui.Control<CheckBox>(dialog, "checkBox" + day).Checked = day == Constants.WeekDayToShortString(InTwoDays);
                Ui.Click(dialog, "buttonOK");
            });
            Ui.Command(main, "New alarm");
        });
        // OK has already written the alarm to the file; the second run below knows it only from
        // that file.
        Assert.Contains("<Name>Work</Name>", File.ReadAllText(file));

        Ui.RunProgram(main =>
        {
            AlarmItem item = Ui.Items(main).Single();
            Assert.Equal("Work", item.Name);
            // The schedule uses the short day name and the 24-hour clock that SettingsXml sets by
            // default, while the next activation spells out the full DayOfWeek name, e.g. Wed
            // against Wednesday.
            Assert.Equal("will ring on " + Constants.WeekDayToShortString(InTwoDays) + " at 06:45:00", Ui.Control<Label>(item, "labelSchedule").Text);
            Assert.Equal("Next activation: " + InTwoDays + " at 06:45:00", Ui.Control<Label>(item, "labelNext").Text);
        });
    }

    [Fact]
    public void NewAlarmRefusesNoWeekdayEmptyAndInvalidMedia()
    {
        string file = Ui.NewSettings(Ui.SettingsXml());
        string[] warnings = new string[3];
        bool stillOpen = false;
        Ui.RunProgram(main =>
        {
            Ui.When<NewAlarm>(dialog =>
            {
                Ui.Control<CheckBox>(dialog, "checkBoxAllweek").Checked = false;
                foreach (string day in new[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" })
                    Ui.Control<CheckBox>(dialog, "checkBox" + day).Checked = false;
                // Each message box is answered OK by a handler queued just before the click that
                // raises it, and its text is read once the click returns.
                Func<string> warning = Ui.Answer(DialogResult.OK);
                Ui.Click(dialog, "buttonOK");
                warnings[0] = warning();

                // The days stay unchecked for all three clicks, so the changing warnings show that
                // the media checks come ahead of the weekday check.
                Ui.Control<CheckBox>(dialog, "checkBoxDefaultMedia").Checked = false;
                warning = Ui.Answer(DialogResult.OK);
                Ui.Click(dialog, "buttonOK");
                warnings[1] = warning();

                // The settings file exists but holds XML rather than sound, so the path is refused
                // as invalid media.
                Ui.Control<TextBox>(dialog, "textBoxMedia").Text = file;
                warning = Ui.Answer(DialogResult.OK);
                Ui.Click(dialog, "buttonOK");
                warnings[2] = warning();
                // A refused OK keeps the dialog open; Cancel then closes it without adding an
                // alarm.
                stillOpen = dialog.Visible;
                Ui.Click(dialog, "buttonCancel");
            });
            Ui.Command(main, "New alarm");
            Assert.Empty(Ui.Items(main));
        });
        Assert.Equal(new[] { Constants.WarningWeekDayNotChosen, Constants.WarningMediaEmpty, Constants.WarningInvalidMedia }, warnings);
        Assert.True(stillOpen);
        Assert.DoesNotContain("<Alarm>", File.ReadAllText(file));
    }

    [Fact]
    public void EditAlarmIn12HourModeChangesItsTime()
    {
        // With h12 the program shows 12-hour times; the alarm starts at 07:15 on Monday.
        string file = Ui.NewSettings(Ui.SettingsXml("h12", "", Ui.AlarmXml("Gym", "07:15:00", "Monday")));
        Ui.RunProgram(main =>
        {
            AlarmItem item = Ui.Items(main).Single();
            Ui.When<EditAlarm>(dialog =>
            {
                DateTimePicker time = Ui.Control<DateTimePicker>(dialog, "dateTimePicker1");
                // The picker opens on the alarm's own time.
                Assert.Equal(new TimeSpan(7, 15, 0), time.Value.TimeOfDay);
                time.Value = DateTime.Today.AddHours(19).AddMinutes(30);
                Ui.Click(dialog, "buttonOK");
            });
            // Edit acts on the selected item, so the item is clicked first.
            Ui.Select(item);
            Ui.Command(main, "Edit");
            // The same item control is updated in place: 19:30 shows as 07:30:00 PM.
            Assert.Equal("will ring on Mon at 07:30:00 PM", Ui.Control<Label>(item, "labelSchedule").Text);
            Assert.EndsWith("at 07:30:00 PM", Ui.Control<Label>(item, "labelNext").Text);
        });
        // The file keeps the 24-hour form whatever the clock setting.
        Assert.Contains("<DayTime>19:30:00</DayTime>", File.ReadAllText(file));
    }

    [Fact]
    public void TwelveHourTimesKeepTheirHalfOfTheDayWhereTheCultureHasNoAmPm()
    {
        string file = Ui.NewSettings(Ui.SettingsXml("h12"));
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The culture is switched for the whole run and put back in finally, so later tests don't
        // run under it even when this one fails.
        CultureInfo.CurrentCulture = new CultureInfo("tk-TM");
        string savedNew = null;
        try
        {
            Ui.RunProgram(main =>
            {
                Ui.When<NewAlarm>(dialog =>
                {
                    // The 250 ms are dropped on saving, as the expected 19:30:00 shows. Expecting
                    // 19:30 and 20:15 rather than 07:30 and 08:15 checks that the afternoon half
                    // survives both New and Edit.
                    Ui.Control<DateTimePicker>(dialog, "dateTimePicker1").Value = DateTime.Today.AddHours(19).AddMinutes(30).AddMilliseconds(250);
                    Ui.Click(dialog, "buttonOK");
                });
                Ui.Command(main, "New alarm");
                // The file is read straight after New, before Edit rewrites it.
                savedNew = File.ReadAllText(file);
                Ui.When<EditAlarm>(dialog =>
                {
                    Ui.Control<DateTimePicker>(dialog, "dateTimePicker1").Value = DateTime.Today.AddHours(20).AddMinutes(15);
                    Ui.Click(dialog, "buttonOK");
                });
                Ui.Select(Ui.Items(main).Single());
                Ui.Command(main, "Edit");
            });
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        Assert.Contains("<DayTime>19:30:00</DayTime>", savedNew);
        Assert.Contains("<DayTime>20:15:00</DayTime>", File.ReadAllText(file));
    }

    [Fact]
    public void DeleteAsksThenRemovesTheAlarmFromListAndFile()
    {
        string file = Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("Old", "08:00:00", "Friday")));
        Func<string> question = null;
        Ui.RunProgram(main =>
        {
            Ui.Select(Ui.Items(main).Single());
            // The answer is queued before Delete; the question's text is QuestionDelete followed
            // by the quoted name and a question mark, here "Old"?.
            question = Ui.Answer(DialogResult.Yes);
            Ui.Command(main, "Delete");
            Assert.Empty(Ui.Items(main));
            // The alarm is gone from the settings' own list as well, not just from the panel.
            Assert.Empty(MainSettings.Instance.AlarmsList);
        });
        Assert.Equal(Constants.QuestionDelete + "\"Old\"?", question());
        Assert.DoesNotContain("<Alarm>", File.ReadAllText(file));
    }

    [Fact]
    public void DisabledAlarmIsGreyedSavedAndNoLongerScheduled()
    {
        // Both alarms ring today in the last two seconds of the day, so both are still ahead
        // unless the run starts within them, and First is the earlier.
        string file = Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("First", "23:59:58", Today) + Ui.AlarmXml("Second", "23:59:59", Today)));
        Ui.RunProgram(main =>
        {
            object timer = Program.MainAlarmTimer;
            // The timer's private fields are read by reflection; _nextAlarm holds the alarm it
            // will ring next.
            Assert.Equal("First", ((IAlarm)Ui.Field(timer, "_nextAlarm")).Name);

            AlarmItem first = Ui.Items(main)[0];
            // The Enabled command of the item's menu switches the alarm off here.
            Ui.Menu(first, "Enabled");
            Assert.Equal("Next activation: Disabled", Ui.Control<Label>(first, "labelNext").Text);
            Assert.Equal(SystemColors.InactiveCaptionText, Ui.Control<Label>(first, "labelName").ForeColor);
            // With First disabled, the timer moves on to the next enabled alarm.
            Assert.Equal("Second", ((IAlarm)Ui.Field(timer, "_nextAlarm")).Name);

            Ui.Menu(Ui.Items(main)[1], "Enabled");
            // With both alarms off nothing is left to ring, so the countdown to the next alarm is
            // stopped; by the usings this cast is to the Windows Forms timer.
            Assert.False(((Timer)Ui.Field(timer, "_toNextAlarm")).Enabled);
        });
        // The disabled state is saved: no Enabled element is left True.
        Assert.DoesNotContain("<Enabled>True</Enabled>", File.ReadAllText(file));
    }

    [Fact]
    public void TestAlarmOpensThePopupAtOnce()
    {
        // The alarm's Sunday 17:00 time plays no part, since Test alarm rings it at once.
        Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("Tea", "17:00:00", "Sunday")));
        Ui.RunProgram(main =>
        {
            Ui.Menu(Ui.Items(main).Single(), "Test alarm");
            // The popup is not modal: it is found among the open forms while this handler goes on,
            // and exactly one must be open.
            PopupAlarm popup = Application.OpenForms.OfType<PopupAlarm>().Single();
            Assert.Equal("Tea", Ui.Control<Label>(popup, "labelName").Text);
            popup.Close();
        });
    }

    [Fact]
    public void AboutShowsVersionAndWebsite()
    {
        Ui.NewSettings(Ui.SettingsXml());
        string version = null, site = null;
        Ui.RunProgram(main =>
        {
            // The handler reads the labels and closes the window itself.
            Ui.When<AboutForm>(about =>
            {
                version = Ui.Control<Label>(about, "labelVersion").Text;
                site = Ui.Control<LinkLabel>(about, "linkLabelSite").Text;
                about.Close();
            });
            Ui.Command(main, "About");
        });
        Assert.Equal("Version 1.0.0", version);
        Assert.Equal(Constants.WebsiteURL, site);
    }

    [Fact]
    public void ClosingAsksFirstAndNoKeepsTheWindow()
    {
        Ui.NewSettings(Ui.SettingsXml());
        Func<string> question = null;
        Ui.RunProgram(main =>
        {
            // Closing asks ExitText, and No must cancel the close and leave the window shown; the
            // run then ends through RunProgram's own Yes.
            question = Ui.Answer(DialogResult.No);
            main.Close();
            Assert.True(main.Visible);
        });
        Assert.Equal(Constants.ExitText, question());
    }
}
