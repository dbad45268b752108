/*
 * Checks that sound follows the program. Ui.Players finds running play processes through /proc by
 * the file they play, so each test counts players of the default bell or of its own copy from
 * NewSound. The counts are taken around Play, Pause, Cancel, snooze, closing and a real scheduled
 * ring.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MyAlarmClock;
using Xunit;

public class SoundTests
{
    [Fact]
    public void PlayPreviewsTheDefaultBellAndPauseStopsIt()
    {
        Ui.NewSettings(Ui.SettingsXml());
        int playing = -1, paused = -1;
        Ui.RunProgram(main =>
        {
            Ui.When<NewAlarm>(dialog =>
            {
                Ui.Click(dialog, "buttonPlay");
                // There is one player right after Play and none after Pause.
                playing = Ui.Players(Constants.DefaultAlarmMediaPath).Count;
                Ui.Click(dialog, "buttonPause");
                paused = Ui.Players(Constants.DefaultAlarmMediaPath).Count;
                Ui.Click(dialog, "buttonCancel");
            });
            Ui.Command(main, "New alarm");
        });
        Assert.Equal(1, playing);
        Assert.Equal(0, paused);
    }

    [Fact]
    public void EditPreviewEndsWhenTheDialogIsCancelled()
    {
        string sound = Ui.NewSound();
        Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("Gym", "07:15:00", "Monday", false, sound)));
        int playing = -1;
        Ui.RunProgram(main =>
        {
            Ui.When<EditAlarm>(dialog =>
            {
                Ui.Click(dialog, "buttonPlay");
                playing = Ui.Players(sound).Count;
                // Cancel must stop the preview; the check after Edit returns confirms that no
                // player is left.
                Ui.Click(dialog, "buttonCancel");
            });
            Ui.Select(Ui.Items(main).Single());
            Ui.Command(main, "Edit");
            Assert.Empty(Ui.Players(sound));
        });
        Assert.Equal(1, playing);
    }

    [Fact]
    public void SnoozeStopsTheSoundAndItStartsAgainAtZero()
    {
        string sound = Ui.NewSound();
        Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("Nap", "15:00:00", "Sunday", false, sound)));
        Func<string> question = null;
        Ui.RunProgram(main =>
        {
            // A two-second snooze keeps the wait below short.
            MainSettings.Instance.SnoozeDuration = TimeSpan.FromSeconds(2);
            Ui.Menu(Ui.Items(main).Single(), "Test alarm");
            PopupAlarm popup = Application.OpenForms.OfType<PopupAlarm>().Single();
            // Exactly one play command runs for this file, with the arguments shown.
            Assert.Equal(new[] { "/usr/bin/play -q " + sound + " repeat -" }, Ui.Players(sound));

            Ui.Key(popup, ' ');
            Assert.Empty(Ui.Players(sound));
            Assert.Equal("00:02", Ui.Control<Label>(popup, "labelSnoozeTimer").Text);
            // Wait keeps the message loop going so that the snooze timer can fire; 2600 ms leaves
            // 0.6 s past the 2 s snooze for the sound to start again.
            Ui.Wait(2600);
            Assert.Single(Ui.Players(sound));
            Assert.True(Ui.Control<Label>(popup, "labelSnoozeMsg").Visible);

            Ui.Key(popup, ' ');
            // Closing while snoozed asks QuestionClosePopupOnSnooze; Cancel keeps the popup, then
            // an OK answer lets it close and the player ends.
            question = Ui.Answer(DialogResult.Cancel);
            popup.Close();
            Assert.True(popup.Visible);
            Ui.Answer(DialogResult.OK);
            popup.Close();
            Assert.Empty(Ui.Players(sound));
        });
        Assert.Equal(Constants.QuestionClosePopupOnSnooze, question());
    }

    [Fact]
    public void AlarmRingsOnTimeWithItsSoundAndMovesToNextWeek()
    {
        string sound = Ui.NewSound();
        // The alarm rings three seconds from now on that moment's weekday, written in the HH:mm:ss
        // form the h24 settings use.
        DateTime ring = DateTime.Now.AddSeconds(3);
        Ui.NewSettings(Ui.SettingsXml("h24", "", Ui.AlarmXml("Soon", ring.ToString("HH:mm:ss"), ring.DayOfWeek.ToString(), false, sound)));
        Ui.RunProgram(main =>
        {
            // Messages are pumped until the popup shows or five seconds past the ring time have
            // gone.
            while (Application.OpenForms.OfType<PopupAlarm>().Count() == 0 && DateTime.Now < ring.AddSeconds(5))
                Ui.Wait(100);
            PopupAlarm popup = Application.OpenForms.OfType<PopupAlarm>().Single();
            // The alarm must have rung between one second early and two seconds late.
            Assert.InRange(DateTime.Now, ring.AddSeconds(-1), ring.AddSeconds(2));
            Assert.Equal("Soon", Ui.Control<Label>(popup, "labelName").Text);
            Assert.Single(Ui.Players(sound));
            // After ringing, the next activation is the same weekday a week on, shown as Next
            // followed by the day's name.
            Assert.Equal("Next activation: Next " + ring.DayOfWeek + " at " + ring.ToString("HH:mm:ss"), Ui.Control<Label>(Ui.Items(main).Single(), "labelNext").Text);
            popup.Close();
        });
    }
}
