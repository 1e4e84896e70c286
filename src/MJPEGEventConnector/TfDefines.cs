/*
 * Names the registry subkey and value names under which the connector stores its settings. Each
 * REGISTRY_KEY_ string parallels one of the static setting fields in Class, and REG_KEY_LANGUAGE
 * names the language code. All are static, so they are used without an instance.
 */
using System.Windows.Forms;
using System.Timers;

namespace MJPEGEventConnector
{
    class TfDefines
    {
        /// <summary>
        /// A subkey path with backslashes escaped in the literal; the value names below are read
        /// and written beneath it.
        /// </summary>
        public static readonly string APP_REGISTRY_PATH = "Software\\Quarolin\\MJPEGEventConnector";
        public static readonly string REGISTRY_KEY_STREAM_URL = "streamUrl";
        public static readonly string REGISTRY_KEY_TRIGGER_NUMBER = "triggerNumber";
        public static readonly string REGISTRY_KEY_SNAPSHOT_PATH = "snapshotPath";
        public static readonly string REGISTRY_KEY_AUTO_SNAPSHOT_DELAY_SECONDS = "autoSnapshotDelaySeconds";
        public static readonly string REGISTRY_KEY_AUTO_SNAPSHOT = "autoSnapshot";
        public static readonly string REGISTRY_KEY_OPEN_VIDEO_TRIGGER = "openVideoTrigger";
        public static readonly string REGISTRY_KEY_SHOW_VIDEO_ORIGINAL_SIZE = "showVideoOriginalSize";
        /// <summary>
        /// Parallels Class._closeDelayTime, which defaults to 7 when no value is loaded.
        /// </summary>
        public static readonly string REGISTRY_KEY_CLOSE_DELAY_TIME = "closeDelayTime";
        public static readonly string REGISTRY_KEY_ACTION_TRIGGER = "actionTrigger";

        /// <summary>
        /// The Class constructor reads the language code under this name.
        /// </summary>
        public const string REG_KEY_LANGUAGE = "language";
    }
}
