/*
 * Opens video windows in response to telephony call events and closes them again when the call
 * ends. An incoming or established call looks up the caller number in _actionList. If the entry's
 * trigger matches that event, ShowVideo opens a TfVideoDlg and registers it in _videoWindows under
 * the entry's number, and the dialog's FormClosed removes that registration again. A cleared or
 * cancelled call looks up _videoWindows by the caller number and asks any window it finds to close
 * after _closeDelayTime. All settings and both dictionaries are static, so every instance shares
 * them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Timers;

using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;
using NorleRix;

namespace MJPEGEventConnector
{
    public class Class : ITfEvent
    {
        /// <summary>
        /// Settings fields are static and public, so they are shared by every instance and
        /// reachable from the dialogs.
        /// </summary>
        public static string _urlMJPEGStream;
        public static string _triggerNumber;
        public static string _snapshotPath;
        public static string _autoSnapshotDelaySeconds;
        public static string _actionTrigger;
        public static bool _autoSnapshot = false;
        public static int _videoTrigger = 0;
        public static bool _showVideoOriginalSize = false;
        /// <summary>
        /// Defaults to 7 and is handed unchanged to TfVideoDlg.CloseWindow on every cleared or
        /// cancelled call.
        /// </summary>
        public static int _closeDelayTime = 7;

        /// <summary>
        /// Keyed by caller number. Item1 chooses the event that opens video ("0" incoming, "1"
        /// established), and Item2 and Item3 become the number and url passed to TfVideoDlg.
        /// </summary>
        public static Dictionary<string, Tuple<string, string, string>> _actionList = new Dictionary<string, Tuple<string, string, string>>();
        /// <summary>
        /// Holds at most one window per key, because Dictionary.Add throws on a duplicate and
        /// ShowVideo closes any previous window first.
        /// </summary>
        public static Dictionary<string, TfVideoDlg> _videoWindows = new Dictionary<string, TfVideoDlg>();

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stays null until SetLanguage runs, which the constructor always does.
        /// </summary>
        private static CultureInfo culture = null;
        
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return culture;
            }
            set
            {
                
                culture = value;
            }
        }

        /// <summary>
        /// The else branch and SetLanguage's default case both end in German, so an empty or
        /// unknown setting behaves the same as "deu". Values load only after the culture is set.
        /// </summary>
        public Class()
        {
            log.Debug("");

            string language = TfUtils.GetSetting(TfDefines.REG_KEY_LANGUAGE);
            log.Debug(language);

            if (!string.IsNullOrWhiteSpace(language))
            {
                SetLanguage(language);
            }
            else
            {
                SetLanguage("deu");
            }

            TfUtils.LoadValues();
        }

        /// <summary>
        /// Check and GetInfo only log and leave their ref arguments as the caller passed them.
        /// </summary>
        public void Check(ref int isOk, ref string errorMessage)
        {
            log.Debug("");
        }

        public void GetInfo(ref OLEConnectorInfo info)
        {
            log.Debug("");
        }

        public void OnIncomingCall(OLEEventConnectorInfo info)
        {
            log.Debug(info.callerNumber);
            Tuple<string, string, string> res;
            // For an entry mapped to ("0", n, u), the window opens on ringing. An entry ("1", n,
            // u) is skipped here and handled in OnEstablishedCall.
            if(_actionList.TryGetValue(info.callerNumber,out res) && res.Item1 == "0")
            {
                ShowVideo(res.Item2, res.Item3);
            }
        }

        public void OnOutgoingCall(OLEEventConnectorInfo info)
        {
            log.Debug(info.callerNumber);
        }

        public void OnEstablishedCall(OLEEventConnectorInfo info)
        {
            log.Debug(info.callerNumber);
            Tuple<string, string, string> res;
            if (_actionList.TryGetValue(info.callerNumber, out res) && res.Item1 == "1")
            {
                ShowVideo(res.Item2, res.Item3);
            }
        }

        /// <summary>
        /// The window is looked up by the caller number, so only a window registered under that
        /// exact key is closed; with no match nothing happens.
        /// </summary>
        public void OnClearedCallCall(OLEEventConnectorInfo info)
        {
            log.Debug(info.callerNumber);
            TfVideoDlg videoWindow;
            if (_videoWindows.TryGetValue(info.callerNumber, out videoWindow))
            {
                videoWindow.CloseWindow(_closeDelayTime);
            }
        }

        public void OnCancelledRinging(OLEEventConnectorInfo info)
        {
            log.Debug(info.callerNumber);

            TfVideoDlg videoWindow;
            if (_videoWindows.TryGetValue(info.callerNumber, out videoWindow))
            {
                videoWindow.CloseWindow(_closeDelayTime);
            }
        }

        /// <summary>
        /// Only "deu", "enu" and "fra" are recognized; any other code, null included, falls to the
        /// default case.
        /// </summary>
        public void SetLanguage(string languagecode)
        {
            log.Debug("");

            switch (languagecode)
            {
                case "deu":
                    Culture = new CultureInfo("de");
                    break;
                case "enu":
                    Culture = new CultureInfo("en");
                    break;
                case "fra":
                    Culture = new CultureInfo("fr");
                    break;
                default:
                    Culture = new CultureInfo("de");
                    break;
            }

            // Sets the culture on the calling thread only; Language.GetString reapplies Culture on
            // whichever thread asks for a string.
            Thread.CurrentThread.CurrentUICulture = Culture;
            Thread.CurrentThread.CurrentCulture = Culture;
        }

        /// <summary>
        /// These four handlers are empty; the class implements them only to satisfy ITfEvent.
        /// </summary>
        public void OnIMPresenceStateChanged(OLEEventConnectorInfoIM info)
        {
        }

        public void OnMyIMPresenceStateChanged(OLEEventConnectorInfoIM info)
        {
        }

        public void OnTCStartUp()
        {
        }

        public void OnTCShutDown()
        {
        }

        public void GetConnectorCaps(ref int caps)
        {
            log.Debug("");

            // Overwrites caps with CC_DIALOG as the only flag.
            caps = (int)CONNECTOR_CAPS_FLAGS.CC_DIALOG;
        }

        public void OpenSettings()
        {
            log.Debug("");

            // The dialog adds and removes rows in _actionList right away; unless it closes with OK
            // the list as it was before comes back.
            Dictionary<string, Tuple<string, string, string>> actionList = new Dictionary<string, Tuple<string, string, string>>(_actionList);
            TfOptionsDlg dlg = new TfOptionsDlg();
            if (dlg.ShowDialog() != DialogResult.OK)
                _actionList = actionList;
        }

        /// <summary>
        /// The new dialog is built before any previous one is closed, and it is registered before
        /// Show so that its FormClosed can always find its key.
        /// </summary>
        private void ShowVideo(string number, string url)
        {
            TfVideoDlg dlg = new TfVideoDlg(number,url);
            // A window still registered for this number, for example during its close delay, is
            // closed now; its FormClosed removes the entry, so the new window can be added.
            TfVideoDlg previous;
            if (_videoWindows.TryGetValue(number, out previous))
                previous.Close();
            _videoWindows.Add(number, dlg);
            dlg.FormClosed += new FormClosedEventHandler(OnVideoDlgClosed);
            dlg.Show();
        }

        /// <summary>
        /// Removes by the dialog's _number; this must equal the key ShowVideo added, or the entry
        /// lingers and a later Add for that number throws.
        /// </summary>
        private void OnVideoDlgClosed(object sender, FormClosedEventArgs e)
        {
            TfVideoDlg video = (TfVideoDlg)sender;
            _videoWindows.Remove(video._number);
        }

    }
}
