/*
 * Lazily creates a resource manager over the resources embedded in this assembly under the name
 * LorvoDex.Protocols.Properties.Resources, and exposes two bitmaps read through it. Each bitmap
 * getter passes the culture held in Culture to GetObject, so setting Culture before a read selects
 * culture-specific images, while a null culture makes the manager use the current UI culture.
 */
namespace LorvoDex.Protocols.Properties {
    /// <summary>
    /// Images of the protocol library (Resources.resx): the licence dialog's buttons.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only on first access; later reads return the same instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LorvoDex.Protocols.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap basket {
            get {
                object obj = ResourceManager.GetObject("basket", resourceCulture);
                // A name with no resource yields null, which the cast passes through; a resource
                // that is not a Bitmap throws InvalidCastException here.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap certificate {
            get {
                object obj = ResourceManager.GetObject("certificate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
