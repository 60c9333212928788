/*
 * Holds four user-scoped values in one shared instance reached through Default. Each property
 * reads or writes its value under its own name through the settings base's indexer and casts the
 * result to its type. Until a value has been saved, the default from its attribute is used: Gold,
 * White, 8 and 20.
 */
namespace LorvoDex.Visualisation.Properties {
    
    /// <summary>
    /// Settings of the visualisation: the colour objects are drawn in while designing, the look of
    /// the grab handles, and the pause in ms between repaints while a show plays. User-scoped with
    /// defaults only (no app.config entries).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gold")]
        public global::System.Drawing.Color DesignerLightColor {
            get {
                // The indexer key is the property name, which is how the settings base links the
                // value to this property's attributes.
                return ((global::System.Drawing.Color)(this["DesignerLightColor"]));
            }
            set {
                // Setting a value changes it in memory only; it reaches the user's config when
                // Save is called on the instance.
                this["DesignerLightColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color GrabHandleColour {
            get {
                return ((global::System.Drawing.Color)(this["GrabHandleColour"]));
            }
            set {
                this["GrabHandleColour"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int GrabHandleSize {
            // The stored value is boxed, so the cast to int needs an int stored under this name;
            // the default 8 is converted to one.
            get {
                return ((int)(this["GrabHandleSize"]));
            }
            set {
                this["GrabHandleSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int PaintDelay {
            get {
                // With the default of 20, there is a 20 ms pause between repaints while a show
                // plays.
                return ((int)(this["PaintDelay"]));
            }
            set {
                this["PaintDelay"] = value;
            }
        }
    }
}
