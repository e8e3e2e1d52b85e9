namespace SYLAREL.Resource {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class DisplayStringResource {
        private static global::System.Resources.ResourceManager resourceMan;
      
        private static global::System.Globalization.CultureInfo resourceCulture;
        
    	internal DisplayStringResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SYLAREL.Resource.DisplayStringResource", typeof(DisplayStringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string D0001 {
            get {
                return ResourceManager.GetString("D0001", resourceCulture);
            }
        }
        
        public static string D0002 {
            get {
                return ResourceManager.GetString("D0002", resourceCulture);
            }
        }
        
        public static string D0003 {
            get {
                return ResourceManager.GetString("D0003", resourceCulture);
            }
        }
        
        public static string D0004 {
            get {
                return ResourceManager.GetString("D0004", resourceCulture);
            }
        }
        
        public static string D0005 {
            get {
                return ResourceManager.GetString("D0005", resourceCulture);
            }
        }
        
        public static string D0006 {
            get {
                return ResourceManager.GetString("D0006", resourceCulture);
            }
        }
        
        public static string D0007 {
            get {
                return ResourceManager.GetString("D0007", resourceCulture);
            }
        }
        
        public static string E0001 {
         	get {
                return ResourceManager.GetString("E0001", resourceCulture);
        	}
        }
        
        public static string E0002 {
      		get {
                return ResourceManager.GetString("E0002", resourceCulture);
        	}
        }
        
        public static string E0003 {
        	get {
                return ResourceManager.GetString("E0003", resourceCulture);
        	}
        }
        
        public static string E0004 {
        	get {
                return ResourceManager.GetString("E0004", resourceCulture);
        	}
        }
        
        public static string E0005 {
        	get {
                return ResourceManager.GetString("E0005", resourceCulture);
        	}
        }
        
        public static string E0006 {
        	get {
                return ResourceManager.GetString("E0006", resourceCulture);
        	}
        }
        
        public static string E0007 {
        	get {
                return ResourceManager.GetString("E0007", resourceCulture);
        	}
        }
        
        public static string E0008 {
        	get {
                return ResourceManager.GetString("E0008", resourceCulture);
        	}
        }
        
        public static string E0009 {
        	get {
                return ResourceManager.GetString("E0009", resourceCulture);
        	}
        }
        
        public static string E0010 {
        	get {
                return ResourceManager.GetString("E0010", resourceCulture);
        	}
        }
        
        public static string E0011 {
        	get {
                return ResourceManager.GetString("E0011", resourceCulture);
        	}
        }
        
        public static string E0012 {
        	get {
                return ResourceManager.GetString("E0012", resourceCulture);
        	}
        }
        
        public static string E0013 {
        	get {
                return ResourceManager.GetString("E0013", resourceCulture);
        	}
        }
        
        public static string E0014 {
        	get {
                return ResourceManager.GetString("E0014", resourceCulture);
        	}
        }
        
        public static string E0015 {
        	get {
                return ResourceManager.GetString("E0015", resourceCulture);
        	}
        }
        
        public static string E0018 {
        	get {
                return ResourceManager.GetString("E0018", resourceCulture);
        	}
        }
        
        public static string E0019 {
        	get {
                return ResourceManager.GetString("E0019", resourceCulture);
        	}
        }
        
        public static string E0020 {
        	get {
                return ResourceManager.GetString("E0020", resourceCulture);
        	}
        }
        
        public static string E0021 {
        	get {
                return ResourceManager.GetString("E0021", resourceCulture);
        	}
        }
        
        public static string E0025 {
        	get {
                return ResourceManager.GetString("E0025", resourceCulture);
        	}
        }
        
        public static string E0028 {
        	get {
                return ResourceManager.GetString("E0028", resourceCulture);
        	}
        }
        
        public static string E0031 {
        	get {
                return ResourceManager.GetString("E0031", resourceCulture);
        	}
        }
        
        public static string E0034 {
        	get {
                return ResourceManager.GetString("E0034", resourceCulture);
        	}
        }
        
        public static string E0035 {
        	get {
                return ResourceManager.GetString("E0035", resourceCulture);
        	}
        }
        
        public static string E0040 {
        	get {
                return ResourceManager.GetString("E0040", resourceCulture);
        	}
        }
        
        public static string E0042 {
        	get {
                return ResourceManager.GetString("E0042", resourceCulture);
        	}
        }
        
        public static string E0043 {
        	get {
                return ResourceManager.GetString("E0043", resourceCulture);
        	}
        }
        
        public static string E0044 {
        	get {
                return ResourceManager.GetString("E0044", resourceCulture);
        	}
        }
        
        public static string E0045 {
        	get {
                return ResourceManager.GetString("E0045", resourceCulture);
        	}
        }
        
        public static string E0046 {
        	get {
                return ResourceManager.GetString("E0046", resourceCulture);
        	}
        }
        
        public static string E0047 {
        	get {
                return ResourceManager.GetString("E0047", resourceCulture);
        	}
        }
        
        public static string E0048 {
        	get {
                return ResourceManager.GetString("E0048", resourceCulture);
        	}
        }
        
        public static string E0049 {
        	get {
                return ResourceManager.GetString("E0049", resourceCulture);
        	}
        }
        
        public static string E0055 {
        	get {
                return ResourceManager.GetString("E0055", resourceCulture);
        	}
        }
        
        public static string E0057 {
        	get {
                return ResourceManager.GetString("E0057", resourceCulture);
        	}
        }
        
        public static string E0058 {
        	get {
                return ResourceManager.GetString("E0058", resourceCulture);
        	}
        }
        
        public static string E0059 {
        	get {
                return ResourceManager.GetString("E0059", resourceCulture);
        	}
        }
        
        public static string E0062 {
        	get {
                return ResourceManager.GetString("E0062", resourceCulture);
        	}
        }
        
        public static string E0063 {
        	get {
                return ResourceManager.GetString("E0063", resourceCulture);
        	}
        }

        public static string E0064 {
            get {
                return ResourceManager.GetString("E0064", resourceCulture);
            }
        }

        public static string E0065 {
            get {
                return ResourceManager.GetString("E0065", resourceCulture);
            }
        }

        public static string E0066 {
            get {
                return ResourceManager.GetString("E0066", resourceCulture);
            }
        }

        public static string E0067 {
            get {
                return ResourceManager.GetString("E0067", resourceCulture);
            }
        }
            
        public static string E0068 {
            get {
                return ResourceManager.GetString("E0068", resourceCulture);
            }
        }

        public static string E0069 {
            get {
                return ResourceManager.GetString("E0069", resourceCulture);
            }
        }
        
        public static string E0070 {
            get {
                return ResourceManager.GetString("E0070", resourceCulture);
            }
        }

        public static string E0071 {
            get {
                return ResourceManager.GetString("E0071", resourceCulture);
            }
        }

        public static string E0072 {
            get {
                return ResourceManager.GetString("E0072", resourceCulture);
            }
        }

        public static string E0073 {
            get {
                return ResourceManager.GetString("E0073", resourceCulture);
            }
        }
            
        public static string E0074 {
            get {
                return ResourceManager.GetString("E0074", resourceCulture);
            }
        }

        public static string E0075 {
            get {
                return ResourceManager.GetString("E0075", resourceCulture);
            }
        }

        public static string E0076 {
            get {
                return ResourceManager.GetString("E0076", resourceCulture);
            }
        }

        public static string E0077 {
            get {
                return ResourceManager.GetString("E0077", resourceCulture);
            }
        }

        public static string E0078 {
            get {
                return ResourceManager.GetString("E0078", resourceCulture);
            }
        }

        public static string E0079 {
            get {
                return ResourceManager.GetString("E0079", resourceCulture);
            }
        }

        public static string E0080 {
            get {
                return ResourceManager.GetString("E0080", resourceCulture);
            }
        }

        public static string V0001 {
            get {
                return ResourceManager.GetString("V0001", resourceCulture);
            }
        }
        
        public static string V0002 {
            get {
                return ResourceManager.GetString("V0002", resourceCulture);
            }
        }
        
        public static string V0003 {
            get {
                return ResourceManager.GetString("V0003", resourceCulture);
            }
        }
        
        public static string V0004 {
            get {
                return ResourceManager.GetString("V0004", resourceCulture);
            }
        }
        
        public static string V0005 {
            get {
                return ResourceManager.GetString("V0005", resourceCulture);
            }
        }
        
        public static string V0006 {
            get {
                return ResourceManager.GetString("V0006", resourceCulture);
            }
        }
        
        public static string V0007 {
            get {
                return ResourceManager.GetString("V0007", resourceCulture);
            }
        }
        
        public static string V0008 {
            get {
                return ResourceManager.GetString("V0008", resourceCulture);
            }
        }
    }
}
