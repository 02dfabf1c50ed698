namespace PersonenSuchen.Properties
{
    // ... Zugriff auf die Bilder in Resources.resx
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PersonenSuchen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _636I243
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("636I243")));
            }
        }
    }
}
