/*
 * Loads the named images embedded with this assembly, one static property per image, through a
 * single ResourceManager created on first use. Culture, when set, picks the localized resource set
 * for every lookup. Each property fetches its image by an exact key and casts it to Bitmap;
 * ScanResultsForm takes check_mark and close_1_32 for its buttons.
 */
namespace LorvoDex.Pixel2D.Properties {
    /// <summary>
    /// Images of the pixel item screens (Resources.resx); all are blank placeholders.
    /// </summary>
    internal class Resources {
        
        /// <summary>
        /// Null until ResourceManager is first read; after that it holds the one shared manager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set. A null culture makes ResourceManager look up resources
        /// for the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so the class is used without creating instances.
        /// </summary>
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created lazily on first access and then reused by every property
                // below.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resources' name, and the lookup uses
                    // the assembly this class is in.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LorvoDex.Pixel2D.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting this changes the culture for every image lookup that follows in the process,
        /// because the field is static.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap Down {
            get {
                // GetObject returns null when no resource has this key; the cast then yields null
                // instead of throwing.
                object obj = ResourceManager.GetObject("Down", resourceCulture);
                // A resource stored under this key with a type other than Bitmap makes this cast
                // throw InvalidCastException.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject("Up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Keys are matched case-sensitively, since the manager keeps its default IgnoreCase of
        /// false; "add_32" must match the resource entry exactly.
        /// </summary>
        internal static global::System.Drawing.Bitmap add_32 {
            get {
                object obj = ResourceManager.GetObject("add_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_left {
            get {
                object obj = ResourceManager.GetObject("align_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_top {
            get {
                object obj = ResourceManager.GetObject("align_top", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap bulb_96 {
            get {
                object obj = ResourceManager.GetObject("bulb_96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// ScanResultsForm shows this image on its Apply button.
        /// </summary>
        internal static global::System.Drawing.Bitmap check_mark {
            get {
                object obj = ResourceManager.GetObject("check_mark", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// ScanResultsForm shows this image on its Cancel button.
        /// </summary>
        internal static global::System.Drawing.Bitmap close_1_32 {
            get {
                object obj = ResourceManager.GetObject("close_1_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap cone_96 {
            get {
                object obj = ResourceManager.GetObject("cone_96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The same lookup as the other properties: the key equals the property name, and a missing
        /// entry gives null.
        /// </summary>
        internal static global::System.Drawing.Bitmap export {
            get {
                object obj = ResourceManager.GetObject("export", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap gear_24 {
            get {
                object obj = ResourceManager.GetObject("gear_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap grid_96 {
            get {
                object obj = ResourceManager.GetObject("grid_96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap half_cone_96 {
            get {
                object obj = ResourceManager.GetObject("half_cone_96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap hand_32 {
            get {
                object obj = ResourceManager.GetObject("hand_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Read through the shared manager and the optional Culture, like every other image here.
        /// </summary>
        internal static global::System.Drawing.Bitmap import {
            get {
                object obj = ResourceManager.GetObject("import", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap magic_32 {
            get {
                object obj = ResourceManager.GetObject("magic_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap reload_24 {
            get {
                object obj = ResourceManager.GetObject("reload_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The lookup key is the property name with its underscore.
        /// </summary>
        internal static global::System.Drawing.Bitmap space_horiz {
            get {
                object obj = ResourceManager.GetObject("space_horiz", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap space_vert {
            get {
                object obj = ResourceManager.GetObject("space_vert", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star_96 {
            get {
                object obj = ResourceManager.GetObject("star_96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The same lookup as the other properties; it returns null when the key is missing.
        /// </summary>
        internal static global::System.Drawing.Bitmap webcam {
            get {
                object obj = ResourceManager.GetObject("webcam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
