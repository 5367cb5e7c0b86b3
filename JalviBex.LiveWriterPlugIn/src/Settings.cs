/*
 * Typed wrapper over the host's IProperties store. Getters read on every access and setters write
 * straight through, so the dialog and the plugin share one live state. JalviBex defaults to on and
 * the three other badges default to off.
 */
using WindowsLive.Writer.Api;

namespace JalviBex.LiveWriterPlugIn {
    public class Settings {
        private readonly IProperties _properties;

        public Settings(IProperties properties) {
            _properties = properties;
        }

        public bool EnableJalviBex {
            // Returns true until a value has been stored under this key.
            get { return _properties.GetBoolean("enableJalviBex", true); }
            set { _properties.SetBoolean("enableJalviBex", value); }
        }

        public bool EnableDotNetKicks {
            get { return _properties.GetBoolean("enableDotNetKicks", false); }
            set { _properties.SetBoolean("enableDotNetKicks", value); }
        }

        public bool EnableDotNetShoutOut {
            get { return _properties.GetBoolean("enableDotNetShoutOut", false); }
            set { _properties.SetBoolean("enableDotNetShoutOut", value); }
        }

        public bool EnableWebDevVote {
            get { return _properties.GetBoolean("enableWebDevVote", false); }
            set { _properties.SetBoolean("enableWebDevVote", value); }
        }
    }
}
