namespace ValmeNo.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, for the entries the code reads by property.
    /// TransferThread reads the others by name from the same resource set.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("ValmeNo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Icon_help
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_help");
            }
        }
    }
}
