/*
 * Stores the designer's per-user preferences through ApplicationSettingsBase, with one
 * process-wide instance reached through Default. Each property reads and writes the base indexer
 * under its own name. When nothing has been saved yet, the property's DefaultSettingValue text is
 * converted to the property's type. Save assigns every property to itself before handing over to
 * the base, so all twelve values are written back. A new setting therefore needs both a property
 * here and a line in Save.
 */
namespace LorvoDex.Designer.Properties {

    /// <summary>
    /// The designer's user settings: live light output, colour presets, the quick access toolbar,
    /// grid row heights and row limit, high-performance play, first use, favourite and recent
    /// files, splash and auto-open. User-scoped with defaults only (no app.config entries).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized; every caller shares this one object through Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Changes made through this instance stay in memory until Save is called.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The indexer key must match the property name exactly, because ApplicationSettingsBase
        /// looks settings up by property name; a mismatch fails only at run time, not at compile
        /// time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ControlLights {
            get {
                // The unboxing cast needs the stored value to be a bool; the default text "False"
                // is converted to one.
                return ((bool)(this["ControlLights"]));
            }
            set {
                this["ControlLights"] = value;
            }
        }

        /// <summary>
        /// The default is one comma-separated string of seven colour names; readers must split it
        /// themselves.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White,Red,Green,Blue,Yellow,Magenta,Cyan")]
        public string SystemColours {
            get {
                return ((string)(this["SystemColours"]));
            }
            set {
                this["SystemColours"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RibbonQuickAccessToolbar {
            get {
                return ((string)(this["RibbonQuickAccessToolbar"]));
            }
            set {
                this["RibbonQuickAccessToolbar"] = value;
            }
        }

        /// <summary>
        /// Grid1Height and Grid2Height both default to 20, and GridRowLimit defaults to 100.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int Grid1Height {
            get {
                return ((int)(this["Grid1Height"]));
            }
            set {
                this["Grid1Height"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int Grid2Height {
            get {
                return ((int)(this["Grid2Height"]));
            }
            set {
                this["Grid2Height"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int GridRowLimit {
            get {
                return ((int)(this["GridRowLimit"]));
            }
            set {
                this["GridRowLimit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HighPerformanceMode {
            get {
                return ((bool)(this["HighPerformanceMode"]));
            }
            set {
                this["HighPerformanceMode"] = value;
            }
        }

        /// <summary>
        /// Starts True, so it reads True until some caller sets it False and saves.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstUse {
            get {
                return ((bool)(this["FirstUse"]));
            }
            set {
                this["FirstUse"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FavFiles {
            get {
                return ((string)(this["FavFiles"]));
            }
            set {
                this["FavFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoOpenLastFile {
            get {
                return ((bool)(this["AutoOpenLastFile"]));
            }
            set {
                this["AutoOpenLastFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSplash {
            get {
                return ((bool)(this["ShowSplash"]));
            }
            set {
                this["ShowSplash"] = value;
            }
        }

        /// <summary>
        /// Defaults to 10.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MostRecentFiles {
            get {
                return ((int)(this["MostRecentFiles"]));
            }
            set {
                this["MostRecentFiles"] = value;
            }
        }

        /// <summary>
        /// Under Mono a property never assigned since loading is written back empty, so each one
        /// is assigned its own value before saving.
        /// </summary>
        public override void Save() {
            // Each self-assignment goes through the setter and marks the value as set. Their order
            // among themselves does not matter, but all of them must run before base.Save.
            this.ControlLights = this.ControlLights;
            this.SystemColours = this.SystemColours;
            this.RibbonQuickAccessToolbar = this.RibbonQuickAccessToolbar;
            this.Grid1Height = this.Grid1Height;
            this.Grid2Height = this.Grid2Height;
            this.GridRowLimit = this.GridRowLimit;
            this.HighPerformanceMode = this.HighPerformanceMode;
            this.FirstUse = this.FirstUse;
            this.FavFiles = this.FavFiles;
            this.AutoOpenLastFile = this.AutoOpenLastFile;
            this.ShowSplash = this.ShowSplash;
            this.MostRecentFiles = this.MostRecentFiles;
            // The base writes the user-scoped values to the current user's settings store.
            base.Save();
        }
    }
}
