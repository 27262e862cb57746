namespace Taldetec.Calratro.Oem.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Specific
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Specific()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Taldetec.Calratro.Oem.Properties.Specific", typeof(Specific).Assembly);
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

        public static System.Drawing.Bitmap DetectBig
        {
            get
            {
                object obj = ResourceManager.GetObject("DetectBig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DetectNormal
        {
            get
            {
                object obj = ResourceManager.GetObject("DetectNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DetectSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("DetectSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string OemCaloric5
        {
            get
            {
                return ResourceManager.GetString("OemCaloric5", resourceCulture);
            }
        }

        public static string OemCaloric5p5
        {
            get
            {
                return ResourceManager.GetString("OemCaloric5p5", resourceCulture);
            }
        }

        public static string OemHeat5
        {
            get
            {
                return ResourceManager.GetString("OemHeat5", resourceCulture);
            }
        }

        public static string OemHeat5ComImp
        {
            get
            {
                return ResourceManager.GetString("OemHeat5ComImp", resourceCulture);
            }
        }

        public static string OemHeat5ComNoImp
        {
            get
            {
                return ResourceManager.GetString("OemHeat5ComNoImp", resourceCulture);
            }
        }

        public static string OemHeat5LogicalDeviceNameImp1
        {
            get
            {
                return ResourceManager.GetString("OemHeat5LogicalDeviceNameImp1", resourceCulture);
            }
        }

        public static string OemHeat5LogicalDeviceNameImp2
        {
            get
            {
                return ResourceManager.GetString("OemHeat5LogicalDeviceNameImp2", resourceCulture);
            }
        }

        public static string OemHeat5LogicalDeviceNameKmz
        {
            get
            {
                return ResourceManager.GetString("OemHeat5LogicalDeviceNameKmz", resourceCulture);
            }
        }

        public static string OemHeat5LogicalDeviceNameWmz
        {
            get
            {
                return ResourceManager.GetString("OemHeat5LogicalDeviceNameWmz", resourceCulture);
            }
        }

        public static string OemHeat5US
        {
            get
            {
                return ResourceManager.GetString("OemHeat5US", resourceCulture);
            }
        }

        public static string OemModule5p5Heat
        {
            get
            {
                return ResourceManager.GetString("OemModule5p5Heat", resourceCulture);
            }
        }

        public static string OemModule5p5WaterAMS
        {
            get
            {
                return ResourceManager.GetString("OemModule5p5WaterAMS", resourceCulture);
            }
        }

        public static string OemModule5p5WaterMO
        {
            get
            {
                return ResourceManager.GetString("OemModule5p5WaterMO", resourceCulture);
            }
        }

        public static string OemWater5p5
        {
            get
            {
                return ResourceManager.GetString("OemWater5p5", resourceCulture);
            }
        }

        public static string Plugin4AlbatrosIdOEMs
        {
            get
            {
                return ResourceManager.GetString("Plugin4AlbatrosIdOEMs", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin4Big
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin4Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin4Name
        {
            get
            {
                return ResourceManager.GetString("Plugin4Name", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin4Normal
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin4Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Plugin4Small
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin4Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin5AlbatrosIdOEMs
        {
            get
            {
                return ResourceManager.GetString("Plugin5AlbatrosIdOEMs", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin5Big
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin5Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin5Name
        {
            get
            {
                return ResourceManager.GetString("Plugin5Name", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin5Normal
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin5Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Plugin5Small
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin5Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin6AlbatrosIdOEMs
        {
            get
            {
                return ResourceManager.GetString("Plugin6AlbatrosIdOEMs", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin6Big
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin6Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin6Name
        {
            get
            {
                return ResourceManager.GetString("Plugin6Name", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin6Normal
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin6Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Plugin6Small
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin6Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin7AlbatrosIdOEMs
        {
            get
            {
                return ResourceManager.GetString("Plugin7AlbatrosIdOEMs", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin7Big
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin7Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Plugin7Name
        {
            get
            {
                return ResourceManager.GetString("Plugin7Name", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Plugin7Normal
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin7Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Plugin7Small
        {
            get
            {
                object obj = ResourceManager.GetObject("Plugin7Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
