namespace SYLAREL.Web.Resource
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    public class DisplayStringResource
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal DisplayStringResource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("SYLAREL.Web.Resource.DisplayStringResource", typeof(DisplayStringResource).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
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

        public static string D0001
        {
            get
            {
                return ResourceManager.GetString("D0001", resourceCulture);
            }
        }

        public static string D0002
        {
            get
            {
                return ResourceManager.GetString("D0002", resourceCulture);
            }
        }

        public static string D0003
        {
            get
            {
                return ResourceManager.GetString("D0003", resourceCulture);
            }
        }

        public static string D0004
        {
            get
            {
                return ResourceManager.GetString("D0004", resourceCulture);
            }
        }

        public static string D0005
        {
            get
            {
                return ResourceManager.GetString("D0005", resourceCulture);
            }
        }

        public static string D0006
        {
            get
            {
                return ResourceManager.GetString("D0006", resourceCulture);
            }
        }

        public static string D0007
        {
            get
            {
                return ResourceManager.GetString("D0007", resourceCulture);
            }
        }

        public static string D0008
        {
            get
            {
                return ResourceManager.GetString("D0008", resourceCulture);
            }
        }

        public static string D0009
        {
            get
            {
                return ResourceManager.GetString("D0009", resourceCulture);
            }
        }

        public static string D0010
        {
            get
            {
                return ResourceManager.GetString("D0010", resourceCulture);
            }
        }

        public static string D0011
        {
            get
            {
                return ResourceManager.GetString("D0011", resourceCulture);
            }
        }

        public static string D0012
        {
            get
            {
                return ResourceManager.GetString("D0012", resourceCulture);
            }
        }

        public static string D0013
        {
            get
            {
                return ResourceManager.GetString("D0013", resourceCulture);
            }
        }

        public static string D0014
        {
            get
            {
                return ResourceManager.GetString("D0014", resourceCulture);
            }
        }

        public static string E0001
        {
            get
            {
                return ResourceManager.GetString("E0001", resourceCulture);
            }
        }

        public static string E0002
        {
            get
            {
                return ResourceManager.GetString("E0002", resourceCulture);
            }
        }

        public static string E0013
        {
            get
            {
                return ResourceManager.GetString("E0013", resourceCulture);
            }
        }

        public static string E0014
        {
            get
            {
                return ResourceManager.GetString("E0014", resourceCulture);
            }
        }

        public static string E0015
        {
            get
            {
                return ResourceManager.GetString("E0015", resourceCulture);
            }
        }

        public static string E0016
        {
            get
            {
                return ResourceManager.GetString("E0016", resourceCulture);
            }
        }

        public static string E0017
        {
            get
            {
                return ResourceManager.GetString("E0017", resourceCulture);
            }
        }

        public static string E0018
        {
            get
            {
                return ResourceManager.GetString("E0018", resourceCulture);
            }
        }

        public static string E0019
        {
            get
            {
                return ResourceManager.GetString("E0019", resourceCulture);
            }
        }

        public static string E0020
        {
            get
            {
                return ResourceManager.GetString("E0020", resourceCulture);
            }
        }

        public static string E0021
        {
            get
            {
                return ResourceManager.GetString("E0021", resourceCulture);
            }
        }

        public static string E0022
        {
            get
            {
                return ResourceManager.GetString("E0022", resourceCulture);
            }
        }

        public static string V0001
        {
            get
            {
                return ResourceManager.GetString("V0001", resourceCulture);
            }
        }

        public static string V0002
        {
            get
            {
                return ResourceManager.GetString("V0002", resourceCulture);
            }
        }

        public static string V0003
        {
            get
            {
                return ResourceManager.GetString("V0003", resourceCulture);
            }
        }

        public static string V0004
        {
            get
            {
                return ResourceManager.GetString("V0004", resourceCulture);
            }
        }

        public static string V0005
        {
            get
            {
                return ResourceManager.GetString("V0005", resourceCulture);
            }
        }

        public static string V0006
        {
            get
            {
                return ResourceManager.GetString("V0006", resourceCulture);
            }
        }

        public static string V0007
        {
            get
            {
                return ResourceManager.GetString("V0007", resourceCulture);
            }
        }

        public static string V0008
        {
            get
            {
                return ResourceManager.GetString("V0008", resourceCulture);
            }
        }

        public static string V0009
        {
            get
            {
                return ResourceManager.GetString("V0009", resourceCulture);
            }
        }

        public static string V0010
        {
            get
            {
                return ResourceManager.GetString("V0010", resourceCulture);
            }
        }

        public static string V0011
        {
            get
            {
                return ResourceManager.GetString("V0011", resourceCulture);
            }
        }

        public static string V0012
        {
            get
            {
                return ResourceManager.GetString("V0012", resourceCulture);
            }
        }

        public static string V0013
        {
            get
            {
                return ResourceManager.GetString("V0013", resourceCulture);
            }
        }

        public static string V0014
        {
            get
            {
                return ResourceManager.GetString("V0014", resourceCulture);
            }
        }

        public static string V0015
        {
            get
            {
                return ResourceManager.GetString("V0015", resourceCulture);
            }
        }

        public static string V0016
        {
            get
            {
                return ResourceManager.GetString("V0016", resourceCulture);
            }
        }

        public static string V0017
        {
            get
            {
                return ResourceManager.GetString("V0017", resourceCulture);
            }
        }

        public static string V0018
        {
            get
            {
                return ResourceManager.GetString("V0018", resourceCulture);
            }
        }

        public static string V0019
        {
            get
            {
                return ResourceManager.GetString("V0019", resourceCulture);
            }
        }

        public static string V0020
        {
            get
            {
                return ResourceManager.GetString("V0020", resourceCulture);
            }
        }

        public static string V0021
        {
            get
            {
                return ResourceManager.GetString("V0021", resourceCulture);
            }
        }

        public static string V0022
        {
            get
            {
                return ResourceManager.GetString("V0022", resourceCulture);
            }
        }

        public static string V0023
        {
            get
            {
                return ResourceManager.GetString("V0023", resourceCulture);
            }
        }

        public static string V0024
        {
            get
            {
                return ResourceManager.GetString("V0024", resourceCulture);
            }
        }

        public static string V0025
        {
            get
            {
                return ResourceManager.GetString("V0025", resourceCulture);
            }
        }
    }
}
