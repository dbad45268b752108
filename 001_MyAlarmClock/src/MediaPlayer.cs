using System.Diagnostics;

namespace MyAlarmClock
{
    /// <summary>
    /// Plays one mp3 or wav file through the machine's sound output by running sox's play as a
    /// child process.
    /// </summary>
    public class MediaPlayer
    {
        private string _filePath;
        private Process _playProcess;

        public void Open(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// Starts the opened file over; with loop it repeats until Stop.
        /// </summary>
        public void Play(bool loop)
        {
            Stop();
            if (_filePath == null)
                return;
            ProcessStartInfo info = new ProcessStartInfo("play", "-q \"" + _filePath + "\"" + (loop ? " repeat -" : ""));
            info.UseShellExecute = false;
            _playProcess = Process.Start(info);
        }

        public void Stop()
        {
            if (_playProcess == null)
                return;
            if (!_playProcess.HasExited)
                _playProcess.Kill();
            _playProcess.Dispose();
            _playProcess = null;
        }

        public void Close()
        {
            Stop();
            _filePath = null;
        }
    }
}
