using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MyAlarmClock;
using WeatherService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the user of the program: it starts Program.Main as it is, and each step waits for a window
/// to open and acts on it from inside that window's own message loop, as a click would.
/// </summary>
static class Ui
{
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    private static Exception _failure;
    private static HttpListener _weatherService;

    static Ui()
    {
        // No sound card here: sox's play goes to ALSA's null device, as in the README's start.
        Environment.SetEnvironmentVariable("AUDIODRIVER", "alsa");
        Environment.SetEnvironmentVariable("AUDIODEV", "null");
        // The test host starts from the SDK's folder; the bell ships beside these tests too.
        Constants.DefaultAlarmMediaPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bell.mp3");
        StartWeatherService();
        Application.ThreadException += (s, e) => Fail(e.Exception);
    }

    /// <summary>
    /// Starts the weather service's stand-in once, where the tests' App.config points.
    /// </summary>
    public static void StartWeatherService()
    {
        if (_weatherService == null)
            _weatherService = WeatherServer.Start("http://127.0.0.1:8090/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "places.txt"));
    }

    /// <summary>
    /// Points the program at a new, empty settings folder and returns the settings file's path.
    /// </summary>
    public static string NewSettings(string xml = null)
    {
        Constants.UserDataFolder = Path.Combine(Path.GetTempPath(), "alarm-tests-" + Guid.NewGuid());
        Constants.SettingsFilePath = Path.Combine(Constants.UserDataFolder, "settings.xml");
        if (xml != null)
        {
            Directory.CreateDirectory(Constants.UserDataFolder);
            File.WriteAllText(Constants.SettingsFilePath, xml);
        }
        return Constants.SettingsFilePath;
    }

    /// <summary>
    /// A settings file as MainSettings.Save writes it, holding the given Alarm elements.
    /// </summary>
    public static string SettingsXml(string clock = "h24", string location = "", string alarms = "")
    {
        return "<Settings><SnoozeDuration>5</SnoozeDuration><MaxAlarmDuration>30</MaxAlarmDuration><WeatherLocation>" + location
            + "</WeatherLocation><CelsiusScale>True</CelsiusScale><ClockSystem>" + clock + "</ClockSystem><AlarmList>" + alarms + "</AlarmList></Settings>";
    }

    public static string AlarmXml(string name, string time, string days, bool weather = false, string media = null)
    {
        return "<Alarm><Name>" + name + "</Name><Enabled>True</Enabled><LoopMedia>True</LoopMedia><ShowWeatherForecast>" + weather
            + "</ShowWeatherForecast><Schedule Type=\"Weekly\"><DayTime>" + time + "</DayTime><Days>"
            + string.Concat(days.Split(',').Select(d => "<Day>" + d + "</Day>")) + "</Days></Schedule><Media><Path>"
            + (media ?? Constants.DefaultAlarmMediaPath) + "</Path></Media></Alarm>";
    }

    /// <summary>
    /// Runs Program.Main in a new process's state; act runs once the main window shows, then the
    /// window is closed and the exit question answered Yes.
    /// </summary>
    public static void RunProgram(Action<MainForm> act)
    {
        typeof(MainSettings).GetField("_instance", Any).SetValue(null, null);
        _failure = null;
        When<MainForm>(main =>
        {
            act(main);
            Answer(DialogResult.Yes);
            main.Close();
        });
        typeof(Program).GetMethod("Main", Any).Invoke(null, null);
        if (_failure != null)
            throw new Exception("The program failed while it ran", _failure);
    }

    /// <summary>
    /// Acts on the next shown window of type T (a form or dialog) as soon as it is up.
    /// </summary>
    public static void When<T>(Action<T> act) where T : Form
    {
        When(f => f is T, f => act((T)f));
    }

    /// <summary>
    /// Answers the next message box and returns a reader of its text.
    /// </summary>
    public static Func<string> Answer(DialogResult answer)
    {
        string text = null;
        When(f => f.GetType().Name == "MessageBoxForm", box =>
        {
            text = (string)Field(box, "msgbox_text");
            box.DialogResult = answer;
        });
        return () => text;
    }

    private static void When(Func<Form, bool> match, Action<Form> act)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
            if (form == null)
                return;
            timer.Stop();
            try
            {
                act(form);
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Keeps the windows of this thread working for the given time.
    /// </summary>
    public static void Wait(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// A failing step ends the run: every question is answered Yes and every window closed.
    /// </summary>
    private static void Fail(Exception ex)
    {
        if (_failure != null)
            return;
        _failure = ex;
        CloseAll();
    }

    /// <summary>
    /// Closes the top window; the next one is closed by a new timer, since Mono doesn't fire a
    /// timer again while its Tick, or a window it opened, is still running.
    /// </summary>
    private static void CloseAll()
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (top == null)
                return;
            CloseAll();
            if (top.GetType().Name == "MessageBoxForm")
                top.DialogResult = DialogResult.Yes;
            else
                top.Close();
        };
        timer.Start();
    }

    public static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, Any).GetValue(owner);
    }

    public static T Control<T>(Control owner, string name) where T : Control
    {
        return (T)owner.Controls.Find(name, true).Single();
    }

    public static List<AlarmItem> Items(MainForm main)
    {
        return Control<Control>(main, "panelAlarms").Controls.OfType<AlarmItem>().ToList();
    }

    /// <summary>
    /// A left click on the item, which selects it in its panel.
    /// </summary>
    public static void Select(AlarmItem item)
    {
        typeof(Control).GetMethod("OnClick", Any).Invoke(item, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// A command of the item's right-click menu.
    /// </summary>
    public static void Menu(AlarmItem item, string text)
    {
        Select(item);
        ContextMenuStrip menu = (ContextMenuStrip)Field(item, "contextMenuStripRightClick");
        menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
    }

    /// <summary>
    /// A command of the main window's tool strip.
    /// </summary>
    public static void Command(MainForm main, string text)
    {
        Control<ToolStrip>(main, "toolStripMain").Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
    }

    /// <summary>
    /// A key typed into the window.
    /// </summary>
    public static void Key(Form form, char key)
    {
        typeof(Control).GetMethod("OnKeyPress", Any).Invoke(form, new object[] { new KeyPressEventArgs(key) });
    }

    /// <summary>
    /// A sound file of its own, so that only its own players are found.
    /// </summary>
    public static string NewSound()
    {
        string file = Path.Combine(Path.GetTempPath(), "alarm-tests-" + Guid.NewGuid() + ".mp3");
        File.Copy(Constants.DefaultAlarmMediaPath, file);
        return file;
    }

    public static void Click(Form form, string button)
    {
        Control<Button>(form, button).PerformClick();
    }

    /// <summary>
    /// The command lines of the running sox play processes that play the given file.
    /// </summary>
    public static List<string> Players(string file)
    {
        List<string> found = new List<string>();
        foreach (string dir in Directory.GetDirectories("/proc"))
        {
            try
            {
                string cmdline = File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' ');
                string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                if (cmdline.Contains("play") && cmdline.Contains(file) && !stat.Contains(") Z"))
                    found.Add(cmdline.Trim());
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
        return found;
    }
}
