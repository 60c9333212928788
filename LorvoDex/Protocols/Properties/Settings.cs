/*
 * Exposes read-only, application-scoped values through one shared instance. Each property looks up
 * its key in the ApplicationSettingsBase store and unboxes the result. When the configuration file
 * has no entry, the value in the DefaultSettingValue attribute applies. There are no setters, so
 * the values stay fixed for the whole run.
 */
namespace LorvoDex.Protocols.Properties {
    
    /// <summary>
    /// Settings of the protocol library: serial tracing and checksums, and the per-device send
    /// throttle of the Ethernet controllers (at most DeviceThrottleBytes every DeviceThrottleMs).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized, and
        /// Default always returns this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SRL_Tracing {
            get {
                // The key string must match the property name exactly, and the unboxing throws if
                // the stored value is not a bool.
                return ((bool)(this["SRL_Tracing"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SRL_UseChecksum {
            get {
                return ((bool)(this["SRL_UseChecksum"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int DeviceThrottleMs {
            get {
                return ((int)(this["DeviceThrottleMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int DeviceThrottleBytes {
            get {
                return ((int)(this["DeviceThrottleBytes"]));
            }
        }
    }
}
