namespace DropMail.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DropMail.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Icon DropMail {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("DropMail")));
            }
        }
        
        internal static System.Drawing.Bitmap uzumaki {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uzumaki")));
            }
        }
    }
}
