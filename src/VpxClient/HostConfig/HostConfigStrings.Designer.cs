namespace VpxClient.HostConfig {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc., in the pattern
    ///   of VpxClient.Host.HostStrings: the strings of the host configuration pages that the
    ///   files read by name (the image profile acceptance levels).
    /// </summary>
    internal class HostConfigStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal HostConfigStrings() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VpxClient.HostConfig.HostConfigStrings", typeof(HostConfigStrings).Assembly);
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
        
        internal static string ImageProfileAcceptance_Certified {
            get {
                return ResourceManager.GetString("ImageProfileAcceptance_Certified", resourceCulture);
            }
        }
        
        internal static string ImageProfileAcceptance_Accepted {
            get {
                return ResourceManager.GetString("ImageProfileAcceptance_Accepted", resourceCulture);
            }
        }
        
        internal static string ImageProfileAcceptance_PartnerCertified {
            get {
                return ResourceManager.GetString("ImageProfileAcceptance_PartnerCertified", resourceCulture);
            }
        }
        
        internal static string ImageProfileAcceptance_CommunitySupported {
            get {
                return ResourceManager.GetString("ImageProfileAcceptance_CommunitySupported", resourceCulture);
            }
        }
    }
}
