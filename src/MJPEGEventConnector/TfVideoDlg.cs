/*
 * Shows one MJPEG stream in a window filled by a VlcControl. Playback starts when the form is
 * first shown, and once it is playing an optional one-shot timer takes a single PNG snapshot into
 * Class._snapshotPath. CloseWindow arms a separate one-shot timer that closes the form, and
 * closing disposes both timers. Player options and the snapshot delay are read from Class when the
 * window is built, so later setting changes reach only new windows.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;

namespace MJPEGEventConnector
{
    /// <summary>
    /// Plays the MJPEG stream of one caller number. Class keeps it in _videoWindows under _number.
    /// </summary>
    public class TfVideoDlg : Form
    {
        /// <summary>
        /// The CloseWindow value that leaves the window open, the dialog's "never".
        /// </summary>
        private const int CLOSE_DELAY_NEVER = 999;

        public string _number;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly string _url;
        private readonly VlcControl _vlcControl = new VlcControl();
        private System.Timers.Timer _closeTimer;
        private System.Timers.Timer _snapshotTimer;

        public TfVideoDlg(string number, string url)
        {
            _number = number;
            _url = url;
            Text = number;
            ClientSize = new System.Drawing.Size(640, 480);

            ((ISupportInitialize)_vlcControl).BeginInit();
            _vlcControl.Dock = DockStyle.Fill;
            // libvlc scales the video to the window unless autoscale is off.
            _vlcControl.VlcMediaplayerOptions = Class._showVideoOriginalSize ? new string[] { "--no-autoscale" } : new string[] { };
            _vlcControl.Playing += OnPlaying;
            ((ISupportInitialize)_vlcControl).EndInit();
            Controls.Add(_vlcControl);

            int delay;
            // A delay that does not parse, e.g. an empty one, gives no snapshot. "2" gives 2000
            // ms, and 0 or less is raised to 1 ms because the timer needs a positive interval.
            if (Class._autoSnapshot && int.TryParse(Class._autoSnapshotDelaySeconds, out delay))
            {
                _snapshotTimer = new System.Timers.Timer(Math.Max(delay * 1000, 1)) { AutoReset = false };
                _snapshotTimer.Elapsed += (sender, e) => TakeSnapshot();
            }

            // Playing waits for Shown so that the control's window handle exists to draw into.
            Shown += (sender, e) => _vlcControl.Play(new Uri(_url));
            FormClosed += (sender, e) => StopTimers();
        }

        /// <summary>
        /// Closes the window the given seconds from now; CLOSE_DELAY_NEVER leaves it open.
        /// </summary>
        public void CloseWindow(int seconds)
        {
            log.Debug(seconds);
            if (seconds == CLOSE_DELAY_NEVER)
                return;

            // Arming again replaces the pending close: CloseWindow(5) then CloseWindow(1) closes
            // after one second.
            StopTimer(_closeTimer);
            _closeTimer = new System.Timers.Timer(seconds * 1000) { AutoReset = false };
            // Elapsed runs on a thread-pool thread, so Close goes through InvokeIfRequired.
            _closeTimer.Elapsed += (sender, e) => this.InvokeIfRequired(Close);
            _closeTimer.Start();
        }

        private void OnPlaying(object sender, VlcMediaPlayerPlayingEventArgs e)
        {
            log.Debug(_number);
            // The snapshot delay counts from the start of playback, not from opening the window.
            if (_snapshotTimer != null)
                _snapshotTimer.Start();
        }

        private void TakeSnapshot()
        {
            string fileName = Path.Combine(Class._snapshotPath, _number + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
            log.Debug(fileName);
            _vlcControl.TakeSnapshot(fileName);
        }

        private void StopTimers()
        {
            StopTimer(_closeTimer);
            StopTimer(_snapshotTimer);
        }

        private static void StopTimer(System.Timers.Timer timer)
        {
            if (timer != null)
                timer.Dispose();
        }
    }
}
