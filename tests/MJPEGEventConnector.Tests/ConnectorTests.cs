/*
 * Runs the connector end to end on a WinForms message loop. Each test writes settings into the
 * registry, creates a Class and fires host calls, then checks the settings dialog,
 * Class._videoWindows, saved values or snapshot files. Dialogs are driven from Application.Idle
 * handlers because OpenSettings and message boxes block in loops of their own. Pump keeps the loop
 * running while timers close windows. Tests run one at a time since they share the registry key
 * and Class's static fields.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using MJPEGEventConnector;
using NorleRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MJPEGEventConnector.Tests
{
    /// <summary>
    /// Drives the connector as the host does, under Xvfb. Each test starts with no saved settings
    /// (it deletes the connector's registry key) and the Class defaults.
    /// </summary>
    public class ConnectorTests : IDisposable
    {
        /// <summary>
        /// Save fills this key before a Class is created, so the values are in place when the
        /// connector loads.
        /// </summary>
        private const string KEY = "Software\\Quarolin\\MJPEGEventConnector";
        /// <summary>
        /// One camera server, started on first use, serves every test. Binding a listener to port 0
        /// lets the system pick a free port, which is released again for HttpListener to take.
        /// </summary>
        private static readonly Lazy<string> _cameraUrl = new Lazy<string>(() =>
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            MjpegCamera.Program.Start(port);
            return "http://127.0.0.1:" + port + "/";
        });

        /// <summary>
        /// xUnit builds a new instance per test, so this reset runs before each one; Class's fields
        /// are static and would otherwise carry over.
        /// </summary>
        public ConnectorTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KEY, false);
            Class._actionList.Clear();
            Class._urlMJPEGStream = Class._triggerNumber = Class._actionTrigger = null;
            Class._snapshotPath = Class._autoSnapshotDelaySeconds = null;
            Class._autoSnapshot = Class._showVideoOriginalSize = false;
            Class._videoTrigger = 0;
            Class._closeDelayTime = 7;
        }

        /// <summary>
        /// Pumps messages for up to five seconds until _videoWindows is empty, so the next test
        /// starts with no windows.
        /// </summary>
        public void Dispose()
        {
            foreach (TfVideoDlg window in Class._videoWindows.Values.ToList())
                window.Close();
            Pump(() => Class._videoWindows.Count == 0, 5000);
        }

        [Fact]
        public void SettingsShowSavedRowsAddRemoveAndSaveOnlyOnOk()
        {
            // closeDelayTime is stored as the integer 15, and the close delay box shows it as
            // index 5 because its entries run 1, 2, 5, 7, 10, 15, 20, 30, 999 seconds.
            Save("triggerNumber", "100", "streamUrl", "http://cam/a", "actionTrigger", "1", "closeDelayTime", 15);
            ITfEvent connector = new Class();

            // act runs while the dialog is open, and OpenSettings returns only after it closes, so
            // the checks after it see what OK saved.
            OnSettings(connector, dlg =>
            {
                ListView rows = Find<ListView>(dlg, "listViewActions");
                // Trigger 1 shows as "bei Beginn der Verbindung" and trigger 0 as "bei Anruf", in
                // German because no language is saved.
                Assert.Equal(new[] { "bei Beginn der Verbindung", "100", "http://cam/a" }, Row(rows, 0));
                Assert.Equal(5, Find<ComboBox>(dlg, "comboBoxCloseDelay").SelectedIndex);

                Find<ComboBox>(dlg, "comboBoxVideoTrigger").SelectedIndex = 0;
                // Spaces typed into number and URL are dropped when the row is added ("2 00"
                // becomes "200"), since the saved lists are separated by spaces.
                Find<TextBox>(dlg, "textBoxTriggerNumber").Text = "2 00";
                Find<TextBox>(dlg, "textBoxStreamUrl").Text = "http://cam/ b";
                Find<Button>(dlg, "buttonAdd").PerformClick();
                Assert.Equal(new[] { "bei Anruf", "200", "http://cam/b" }, Row(rows, 1));

                // The same number again is refused with a message box.
                string refused = null;
                // The refusal's message box blocks PerformClick in its own loop. This Idle handler
                // finds the form other than the dialog, records its title and closes it, letting
                // PerformClick return.
                EventHandler closeMessage = null;
                closeMessage = (s, e) =>
                {
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg);
                    if (message == null) return;
                    Application.Idle -= closeMessage;
                    refused = message.Text;
                    message.Close();
                };
                Application.Idle += closeMessage;
                Find<Button>(dlg, "buttonAdd").PerformClick();
                Assert.Equal("Fehler", refused);
                Assert.Equal(2, rows.Items.Count);

                rows.Items[0].Selected = true;
                Find<Button>(dlg, "buttonRemove").PerformClick();
                Assert.Equal(new[] { "200" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Find<TextBox>(dlg, "textBoxScreenshotPath").Text = "/tmp/snaps";
                Find<Button>(dlg, "buttonOk").PerformClick();
            });
            Assert.Equal("200", Saved("triggerNumber"));
            Assert.Equal("http://cam/b", Saved("streamUrl"));
            Assert.Equal("0", Saved("actionTrigger"));
            Assert.Equal("15", Saved("closeDelayTime"));
            Assert.Equal("/tmp/snaps", Saved("snapshotPath"));

            OnSettings(connector, dlg =>
            {
                Assert.Equal(new[] { "bei Anruf", "200", "http://cam/b" }, Row(Find<ListView>(dlg, "listViewActions"), 0));
                Assert.Equal("/tmp/snaps", Find<TextBox>(dlg, "textBoxScreenshotPath").Text);
                Find<TextBox>(dlg, "textBoxScreenshotPath").Text = "/elsewhere";
                // Rows added or removed before Cancel leave the calls' numbers as saved.
                Find<ComboBox>(dlg, "comboBoxVideoTrigger").SelectedIndex = 0;
                Find<TextBox>(dlg, "textBoxTriggerNumber").Text = "300";
                Find<TextBox>(dlg, "textBoxStreamUrl").Text = "http://cam/c";
                Find<Button>(dlg, "buttonAdd").PerformClick();
                ListView shown = Find<ListView>(dlg, "listViewActions");
                shown.Items[0].Selected = true;
                Find<Button>(dlg, "buttonRemove").PerformClick();
                Assert.Equal(new[] { "300" }, shown.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Find<Button>(dlg, "buttonCancel").PerformClick();
            });
            // Cancel saved nothing: the path is unchanged and Class still holds only 200, though
            // the dialog had shown only 300.
            Assert.Equal("/tmp/snaps", Saved("snapshotPath"));
            Assert.Equal(new[] { "200" }, Class._actionList.Keys);
        }

        [Fact]
        public void EachCloseDelayEntrySavesItsSeconds()
        {
            ITfEvent connector = new Class();
            int[] seconds = { 1, 2, 5, 7, 10, 15, 20, 30, 999 };
            for (int i = 0; i < seconds.Length; i++)
            {
                OnSettings(connector, dlg =>
                {
                    Find<ComboBox>(dlg, "comboBoxCloseDelay").SelectedIndex = i;
                    Find<Button>(dlg, "buttonOk").PerformClick();
                });
                // The last entry saves 999, the value TfVideoDlg treats as never closing.
                Assert.Equal(seconds[i].ToString(), Saved("closeDelayTime"));
            }
        }

        [Fact]
        public void LanguageComesFromTheSettingOrSetLanguageAndFallsBackToGerman()
        {
            // With no language saved, the texts are German. Title reads a fresh dialog's caption,
            // so it shows the language the last Class or SetLanguage call chose.
            new Class();
            Assert.Equal("Einstellungen MJPEG-Eventkonnektor", Title());
            Save("language", "enu");
            ITfEvent connector = new Class();
            Assert.Equal("MJPEG event connector settings", Title());

            connector.SetLanguage("fra");
            Assert.Equal("Paramètres du connecteur d'événements MJPEG", Title());
            connector.SetLanguage("deu");
            Assert.Equal("Einstellungen MJPEG-Eventkonnektor", Title());
            connector.SetLanguage("enu");
            // An unknown code falls back to German rather than keeping the English set just
            // before.
            connector.SetLanguage("xyz");
            Assert.Equal("Einstellungen MJPEG-Eventkonnektor", Title());
        }

        [Fact]
        public void ConnectorReportsTheDialogCapability()
        {
            int caps = 0;
            ((ITfEvent)new Class()).GetConnectorCaps(ref caps);
            Assert.Equal((int)CONNECTOR_CAPS_FLAGS.CC_DIALOG, caps);
        }

        [Fact]
        public void CallEventsOpenTheVideoOfConfiguredNumbersAndCloseItAfterTheDelay()
        {
            // Number 100 opens on trigger 0 and 200 on trigger 1, both on the local camera, with a
            // one-second close delay.
            Save("triggerNumber", "100 200", "streamUrl", _cameraUrl.Value + " " + _cameraUrl.Value, "actionTrigger", "0 1", "closeDelayTime", 1);
            ITfEvent connector = new Class();

            connector.OnIncomingCall(Call("100"));
            connector.OnIncomingCall(Call("200"));
            connector.OnIncomingCall(Call("300"));
            // An incoming call opens only trigger-0 numbers; 200 waits for its connection, and 300
            // has no row.
            Assert.Equal(new[] { "100" }, Class._videoWindows.Keys);
            Assert.Equal("100", Class._videoWindows["100"].Text);

            connector.OnEstablishedCall(Call("200"));
            connector.OnEstablishedCall(Call("300"));
            Assert.Equal(new[] { "100", "200" }, Class._videoWindows.Keys.OrderBy(k => k));

            Stopwatch watch = Stopwatch.StartNew();
            connector.OnClearedCallCall(Call("100"));
            connector.OnCancelledRinging(Call("200"));
            // The windows close only while Pump runs the message loop; the 900 ms lower bound
            // checks that the one-second delay was kept.
            Assert.True(Pump(() => Class._videoWindows.Count == 0, 10000));
            Assert.InRange(watch.ElapsedMilliseconds, 900, 10000);

            connector.OnIncomingCall(Call("100"));
            Assert.True(Class._videoWindows["100"].Visible);

            // A new call within the close delay gets a window that the old delay does not close.
            connector.OnClearedCallCall(Call("100"));
            connector.OnIncomingCall(Call("100"));
            // False means the window outlived the old one-second delay by a full two seconds.
            Assert.False(Pump(() => !Class._videoWindows.ContainsKey("100"), 2000));
            Assert.True(Class._videoWindows["100"].Visible);
        }

        [Fact]
        public void VideoIsSnapshotAfterTheSetSecondsAndShownInOriginalSize()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            Save("triggerNumber", "100", "streamUrl", _cameraUrl.Value, "actionTrigger", "0",
                "autoSnapshot", "True", "autoSnapshotDelaySeconds", "2", "snapshotPath", folder, "showVideoOriginalSize", "True");
            ITfEvent connector = new Class();

            Stopwatch watch = Stopwatch.StartNew();
            connector.OnIncomingCall(Call("100"));
            // Allows up to 20 seconds for libvlc to connect, play and write the file.
            Assert.True(Pump(() => Directory.GetFiles(folder, "*.png").Length > 0, 20000));
            Assert.True(watch.ElapsedMilliseconds >= 2000);
            string snapshot = Directory.GetFiles(folder).Single();
            Assert.StartsWith("100_", Path.GetFileName(snapshot));
            // The file may exist before it has content, so wait for bytes before decoding it.
            Pump(() => new FileInfo(snapshot).Length > 0, 2000);
            using (Image image = Image.FromFile(snapshot))
                Assert.Equal(new Size(320, 240), image.Size);

            Assert.Equal(new[] { "--no-autoscale" }, VlcOptions(Class._videoWindows["100"]));
            connector.OnCancelledRinging(Call("100"));
            Pump(() => Class._videoWindows.Count == 0, 10000);
            // A new Class reloads the settings, so the next window gets no player options.
            Save("showVideoOriginalSize", "False");
            connector = new Class();
            connector.OnIncomingCall(Call("100"));
            Assert.Empty(VlcOptions(Class._videoWindows["100"]));
        }

        private static string[] VlcOptions(Form window)
        {
            return window.Controls.OfType<Vlc.DotNet.Forms.VlcControl>().Single().VlcMediaplayerOptions;
        }

        private static OLEEventConnectorInfo Call(string number)
        {
            return new OLEEventConnectorInfo { callerNumber = number };
        }

        /// <summary>
        /// Takes name and value pairs; an int is stored as a registry integer and a string as text,
        /// as SaveValues stores them.
        /// </summary>
        private static void Save(params object[] namesAndValues)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    key.SetValue((string)namesAndValues[i], namesAndValues[i + 1]);
        }

        /// <summary>
        /// Throws when the key or value is missing, which fails the test.
        /// </summary>
        private static string Saved(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY))
                return key.GetValue(name).ToString();
        }

        /// <summary>
        /// Opens the settings through the host's call and acts on the dialog once it is shown.
        /// </summary>
        private static void OnSettings(ITfEvent connector, Action<TfOptionsDlg> act)
        {
            // The handler removes itself before acting, so loops that act starts, such as a
            // message box's, do not run it again.
            EventHandler onIdle = null;
            onIdle = (s, e) =>
            {
                TfOptionsDlg dlg = Application.OpenForms.OfType<TfOptionsDlg>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                Application.Idle -= onIdle;
                act(dlg);
            };
            Application.Idle += onIdle;
            connector.OpenSettings();
        }

        private static string Title()
        {
            using (TfOptionsDlg dlg = new TfOptionsDlg())
                return dlg.Text;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Row(ListView rows, int index)
        {
            return rows.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// Runs the message loop every 20 ms until done holds or time runs out, then returns done's
        /// final answer, so callers can assert either outcome.
        /// </summary>
        private static bool Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }
    }
}
