namespace TelReTrans.Properties {
    using System;

    /// <summary>
    /// Stark typisierte Ressourcenklasse für die Bilder der Formulare (Properties/Resources.resx).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TelReTrans.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap Abbrechen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Abbrechen", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap AbrufenPfeil {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AbrufenPfeil", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap AutoList {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AutoList", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Bestaetigen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Bestaetigen", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Edit {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Edit", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Entfernen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Entfernen", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Gear {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gear", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Hinzufuegen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Hinzufuegen", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Info {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Info", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Logo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Logo", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap NachUnten {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NachUnten", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Overlay_share {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Overlay_share", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Verarbeiten {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Verarbeiten", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap _112_RefreshArrow_Blue_16x16_72 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_112_RefreshArrow_Blue_16x16_72", resourceCulture)));
            }
        }
    }
}
