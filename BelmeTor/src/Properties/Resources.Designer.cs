namespace BelmeTor.Properties
{
    /// <summary>
    /// The images of the Data-Source Manager's screens, from Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BelmeTor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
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

        internal static global::System.Drawing.Bitmap Add_New
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Add_New", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Pencil
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Pencil", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Reset
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Reset", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Update_Left_Rotation
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Update_Left_Rotation", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap magnifying_glass__2_
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("magnifying_glass__2_", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap trash__5_
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("trash__5_", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap keyboard
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("keyboard", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Smart_Logo
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Smart_Logo", resourceCulture)));
            }
        }
    }
}
