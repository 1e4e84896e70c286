// Stand-in for the Vlc.DotNet.Forms package, which no registry here serves: only the members that
// the connector uses, handing the work on to LibVLCSharp over the machine's libvlc.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibVLCSharp.Shared;
using Vlc.DotNet.Core;

namespace Vlc.DotNet.Forms
{
    public class VlcControl : Control, ISupportInitialize
    {
        private LibVLC libVlc;
        private MediaPlayer mediaPlayer;

        /// <summary>
        /// libvlc's command-line options, taken when EndInit creates the player.
        /// </summary>
        public string[] VlcMediaplayerOptions { get; set; }

        public event EventHandler<VlcMediaPlayerPlayingEventArgs> Playing;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            LibVLCSharp.Shared.Core.Initialize();
            libVlc = new LibVLC(VlcMediaplayerOptions ?? new string[0]);
            mediaPlayer = new MediaPlayer(libVlc);
            mediaPlayer.Playing += (sender, e) => Playing?.Invoke(this, new VlcMediaPlayerPlayingEventArgs());
        }

        /// <summary>
        /// Plays into this control's window: an X window under Mono on Linux, else a Win32 one.
        /// </summary>
        public void Play(Uri uri, params string[] options)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                mediaPlayer.XWindow = (uint)Handle.ToInt64();
            else
                mediaPlayer.Hwnd = Handle;
            using (Media media = new Media(libVlc, uri, options))
            {
                mediaPlayer.Play(media);
            }
        }

        /// <summary>
        /// Asks for the current picture at the video's own size; libvlc writes the file shortly after.
        /// </summary>
        public bool TakeSnapshot(string fileName)
        {
            return mediaPlayer.TakeSnapshot(0, fileName, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mediaPlayer != null)
            {
                mediaPlayer.Stop();
                mediaPlayer.Dispose();
                libVlc.Dispose();
                mediaPlayer = null;
            }
            base.Dispose(disposing);
        }
    }
}
