namespace lanviVio.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("lanviVio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap table_select_column_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table_select_column_icon"); }
        }

        internal static System.Drawing.Bitmap table_go_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("table_go_icon"); }
        }
    }
}
