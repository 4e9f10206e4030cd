namespace PDF_Merge.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("PDF_Merge.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap back
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("back"); }
        }

        internal static global::System.Drawing.Bitmap backimage
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("backimage"); }
        }
    }
}
