namespace WinForm.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static System.Drawing.Bitmap Btn_A_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Btn_A_1", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap Btn_A_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Btn_A_2", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap Btn_A_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Btn_A_3", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("WinForm.Properties.Resources", typeof(WinForm.Properties.Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
