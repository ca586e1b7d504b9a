namespace Admin.Properties
{
    /// <summary>
    /// The images of the main menu, read from Admin.Properties.Resources.resources.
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
                    resourceMan = new global::System.Resources.ResourceManager("Admin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap preferences
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("preferences"); }
        }

        internal static global::System.Drawing.Bitmap error
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("error"); }
        }

        internal static global::System.Drawing.Bitmap Rules
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Rules"); }
        }

        internal static global::System.Drawing.Bitmap SendGroup
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SendGroup"); }
        }

        internal static global::System.Drawing.Bitmap note_new1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("note_new1"); }
        }

        internal static global::System.Drawing.Bitmap help_en
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help_en"); }
        }

        internal static global::System.Drawing.Bitmap about
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("about"); }
        }
    }
}
