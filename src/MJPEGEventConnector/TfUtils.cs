/*
 * Keeps the connector's settings in the current user's registry key. LoadValues copies each saved
 * value into a static field of Class and then rebuilds Class._actionList from three
 * space-separated lists. SaveValues writes the same fields back: strings as text, _videoTrigger
 * and _closeDelayTime as integers, and the two flags as "True" or "False", the form that
 * LoadValues' Convert calls read back.
 */
using System;
using Microsoft.Win32;

namespace MJPEGEventConnector
{
    /// <summary>
    /// Reads and writes the settings under HKEY_CURRENT_USER\ + TfDefines.APP_REGISTRY_PATH.
    /// </summary>
    class TfUtils
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The saved value as text, or null when it has not been saved yet.
        /// </summary>
        public static string GetSetting(string name)
        {
            // OpenSubKey gives null when the key does not exist yet, so on a first run every
            // setting reads as null; the key is opened read-only.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(TfDefines.APP_REGISTRY_PATH))
            {
                object value = key == null ? null : key.GetValue(name);
                // An integer value comes back as its decimal text, e.g. a close delay stored as 15
                // reads as "15".
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Copies every saved value into its Class field and fills Class._actionList from the saved
        /// lists. A value not saved yet leaves its field as it is.
        /// </summary>
        public static void LoadValues()
        {
            log.Debug("");

            Class._urlMJPEGStream = GetSetting(TfDefines.REGISTRY_KEY_STREAM_URL) ?? Class._urlMJPEGStream;
            Class._triggerNumber = GetSetting(TfDefines.REGISTRY_KEY_TRIGGER_NUMBER) ?? Class._triggerNumber;
            Class._snapshotPath = GetSetting(TfDefines.REGISTRY_KEY_SNAPSHOT_PATH) ?? Class._snapshotPath;
            Class._autoSnapshotDelaySeconds = GetSetting(TfDefines.REGISTRY_KEY_AUTO_SNAPSHOT_DELAY_SECONDS) ?? Class._autoSnapshotDelaySeconds;
            Class._actionTrigger = GetSetting(TfDefines.REGISTRY_KEY_ACTION_TRIGGER) ?? Class._actionTrigger;
            // Convert.ToBoolean accepts "True" or "False" in any case and throws on other text;
            // Convert.ToInt32 throws on non-numeric text.
            Class._autoSnapshot = Convert.ToBoolean(GetSetting(TfDefines.REGISTRY_KEY_AUTO_SNAPSHOT) ?? Class._autoSnapshot.ToString());
            Class._videoTrigger = Convert.ToInt32(GetSetting(TfDefines.REGISTRY_KEY_OPEN_VIDEO_TRIGGER) ?? Class._videoTrigger.ToString());
            Class._showVideoOriginalSize = Convert.ToBoolean(GetSetting(TfDefines.REGISTRY_KEY_SHOW_VIDEO_ORIGINAL_SIZE) ?? Class._showVideoOriginalSize.ToString());
            Class._closeDelayTime = Convert.ToInt32(GetSetting(TfDefines.REGISTRY_KEY_CLOSE_DELAY_TIME) ?? Class._closeDelayTime.ToString());

            // The same parallel lists that TfOptionsDlg.LoadValues shows as rows.
            string[] urlValuesList = !string.IsNullOrEmpty(Class._urlMJPEGStream) ? Class._urlMJPEGStream.Split(' ') : new string[] { };
            string[] numberValuesList = !string.IsNullOrEmpty(Class._triggerNumber) ? Class._triggerNumber.Split(' ') : new string[] { };
            string[] triggerValuesList = !string.IsNullOrEmpty(Class._actionTrigger) ? Class._actionTrigger.Split(' ')
                : new string[] { Class._videoTrigger.ToString() };

            if (urlValuesList.Length == numberValuesList.Length && urlValuesList.Length == triggerValuesList.Length)
            {
                Class._actionList.Clear();
                for (int i = 0; i < urlValuesList.Length; i++)
                {
                    // Each row is keyed by its number and holds trigger, number and URL in that
                    // order.
                    Class._actionList.Add(numberValuesList[i], new Tuple<string, string, string>(triggerValuesList[i], numberValuesList[i], urlValuesList[i]));
                }
            }
        }

        public static void SaveValues()
        {
            log.Debug("");

            // CreateSubKey opens the key or creates it, writable, so saving also works on a first
            // run.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(TfDefines.APP_REGISTRY_PATH))
            {
                key.SetValue(TfDefines.REGISTRY_KEY_STREAM_URL, Class._urlMJPEGStream);
                key.SetValue(TfDefines.REGISTRY_KEY_TRIGGER_NUMBER, Class._triggerNumber);
                key.SetValue(TfDefines.REGISTRY_KEY_SNAPSHOT_PATH, Class._snapshotPath);
                key.SetValue(TfDefines.REGISTRY_KEY_AUTO_SNAPSHOT_DELAY_SECONDS, Class._autoSnapshotDelaySeconds);
                key.SetValue(TfDefines.REGISTRY_KEY_ACTION_TRIGGER, Class._actionTrigger);
                key.SetValue(TfDefines.REGISTRY_KEY_AUTO_SNAPSHOT, Class._autoSnapshot.ToString());
                key.SetValue(TfDefines.REGISTRY_KEY_OPEN_VIDEO_TRIGGER, Class._videoTrigger);
                key.SetValue(TfDefines.REGISTRY_KEY_SHOW_VIDEO_ORIGINAL_SIZE, Class._showVideoOriginalSize.ToString());
                key.SetValue(TfDefines.REGISTRY_KEY_CLOSE_DELAY_TIME, Class._closeDelayTime);
            }
        }
    }
}
