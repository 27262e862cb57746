namespace Taldetec.Calratro.Oem.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Taldetec.Calratro.Oem.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string A01
        {
            get
            {
                return ResourceManager.GetString("A01", resourceCulture);
            }
        }

        public static string A01Label
        {
            get
            {
                return ResourceManager.GetString("A01Label", resourceCulture);
            }
        }

        public static string A02
        {
            get
            {
                return ResourceManager.GetString("A02", resourceCulture);
            }
        }

        public static string A02Label
        {
            get
            {
                return ResourceManager.GetString("A02Label", resourceCulture);
            }
        }

        public static string A02Link
        {
            get
            {
                return ResourceManager.GetString("A02Link", resourceCulture);
            }
        }

        public static string A03
        {
            get
            {
                return ResourceManager.GetString("A03", resourceCulture);
            }
        }

        public static string A03Label
        {
            get
            {
                return ResourceManager.GetString("A03Label", resourceCulture);
            }
        }

        public static string A03Link
        {
            get
            {
                return ResourceManager.GetString("A03Link", resourceCulture);
            }
        }

        public static string A04
        {
            get
            {
                return ResourceManager.GetString("A04", resourceCulture);
            }
        }

        public static string A04Label
        {
            get
            {
                return ResourceManager.GetString("A04Label", resourceCulture);
            }
        }

        public static string A04Link
        {
            get
            {
                return ResourceManager.GetString("A04Link", resourceCulture);
            }
        }

        public static string AboutFormInfos
        {
            get
            {
                return ResourceManager.GetString("AboutFormInfos", resourceCulture);
            }
        }

        public static System.Drawing.Icon AppIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap ArrowRight
        {
            get
            {
                object obj = ResourceManager.GetObject("ArrowRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BackGroundLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("BackGroundLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Logo
        {
            get
            {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Splash
        {
            get
            {
                object obj = ResourceManager.GetObject("Splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
