namespace fenlaTia.Properties
{
    #region Using Directives
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;
    using System.CodeDom.Compiler;
    using System.Drawing;
    #endregion

    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        #region Fields

        static CultureInfo resourceCulture;

        static ResourceManager resourceMan;

        #endregion

        #region Constructors

        internal Resources()
        {
        }

        #endregion

        #region Properties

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
                if (ReferenceEquals(resourceMan, null))
                {
                    var temp = new ResourceManager("fenlaTia.Properties.Resources", typeof (Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static Bitmap Image75
        {
            get
            {
                object obj = ResourceManager.GetObject("75", resourceCulture);
                return ((Bitmap) (obj));
            }
        }

        internal static Bitmap toolbarbg1
        {
            get
            {
                object obj = ResourceManager.GetObject("toolbarbg1", resourceCulture);
                return ((Bitmap) (obj));
            }
        }

        #endregion
    }
}
