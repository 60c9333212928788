/*
 * Gives the clip code typed Bitmap properties, each read by name from the assembly's embedded
 * resource table. Every property getter goes through one shared ResourceManager, which is created
 * on first use and kept in a static field. Each getter passes the Culture value, so one setting
 * picks the culture for all lookups. The class keeps no copy of any image; each property read asks
 * the manager again.
 */
namespace Lorvodex.Clip.Properties {
    // Strongly typed access to the clip icons (Resources.resx; blank placeholder images).
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Stays null until ResourceManager is first read; after that the same instance is returned
        /// every time.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, and a null culture makes lookups use the current thread's UI culture;
        /// setting Culture changes every icon property at once.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so an instance holds no state of its own.
        /// </summary>
        internal Resources() {
        }
        
        /// <summary>
        /// The base name must match the embedded resource's namespace-qualified name; otherwise
        /// lookups throw MissingManifestResourceException. The manager searches only this class's
        /// own assembly.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only while the field is still null, so every later call
                // skips this branch and reuses it.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvodex.Clip.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// A set affects only lookups made afterwards; bitmaps already returned keep the culture
        /// they were read with.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every icon getter below follows this pattern: look up the key, then cast. The key must
        /// match the resource entry exactly, since the manager compares names case-sensitively by
        /// default.
        /// </summary>
        internal static global::System.Drawing.Bitmap alpha {
            get {
                object obj = ResourceManager.GetObject("alpha", resourceCulture);
                // A missing entry comes back as null, and the cast passes null through, so the
                // caller gets null rather than an exception. An entry of a non-Bitmap type throws
                // InvalidCastException here instead.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_bidirectional {
            get {
                object obj = ResourceManager.GetObject("arrow_bidirectional", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap audio_volume_bars {
            get {
                object obj = ResourceManager.GetObject("audio_volume_bars", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap circle {
            get {
                object obj = ResourceManager.GetObject("circle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap customshape {
            get {
                object obj = ResourceManager.GetObject("customshape", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap group {
            get {
                object obj = ResourceManager.GetObject("group", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// A key such as image must not be renamed on its own; the getter and the resource entry
        /// must change together.
        /// </summary>
        internal static global::System.Drawing.Bitmap image {
            get {
                object obj = ResourceManager.GetObject("image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap line {
            get {
                object obj = ResourceManager.GetObject("line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap move {
            get {
                object obj = ResourceManager.GetObject("move", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap paint {
            get {
                object obj = ResourceManager.GetObject("paint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap polygon {
            get {
                object obj = ResourceManager.GetObject("polygon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap rectangle {
            get {
                object obj = ResourceManager.GetObject("rectangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap resize {
            get {
                object obj = ResourceManager.GetObject("resize", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap rotate {
            get {
                object obj = ResourceManager.GetObject("rotate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap triangle {
            get {
                object obj = ResourceManager.GetObject("triangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap video_48 {
            get {
                object obj = ResourceManager.GetObject("video_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap visibility {
            get {
                object obj = ResourceManager.GetObject("visibility", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap multiply {
            get {
                object obj = ResourceManager.GetObject("multiply", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap starfield {
            get {
                object obj = ResourceManager.GetObject("starfield", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Snowing.Icon returns this bitmap, so the Snowing repeater's icon depends on this key.
        /// </summary>
        internal static global::System.Drawing.Bitmap snowing {
            get {
                object obj = ResourceManager.GetObject("snowing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap text {
            get {
                object obj = ResourceManager.GetObject("text", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// To add an icon, add an entry to the resource file and a getter here with the identical
        /// key and a Bitmap cast.
        /// </summary>
        internal static global::System.Drawing.Bitmap star {
            get {
                object obj = ResourceManager.GetObject("star", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
