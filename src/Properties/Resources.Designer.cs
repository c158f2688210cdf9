namespace ELLATRO.STConfigurator.AppMain.Properties
{
    /// <summary>
    /// The images of the application, read from the embedded Properties.Resources.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The resource manager of ELLATRO.STConfigurator.AppMain.Properties.Resources.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("ELLATRO.STConfigurator.AppMain.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The culture the resources are looked up for; null is the current UI culture.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// The ActionImage image.
        /// </summary>
        internal static System.Drawing.Bitmap ActionImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ActionImage", resourceCulture); }
        }

        /// <summary>
        /// The AutoConnectImage image.
        /// </summary>
        internal static System.Drawing.Bitmap AutoConnectImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AutoConnectImage", resourceCulture); }
        }

        /// <summary>
        /// The Banner image.
        /// </summary>
        internal static System.Drawing.Bitmap Banner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Banner", resourceCulture); }
        }

        /// <summary>
        /// The banner_TORTAVAN image.
        /// </summary>
        internal static System.Drawing.Bitmap banner_TORTAVAN
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("banner_TORTAVAN", resourceCulture); }
        }

        /// <summary>
        /// The Config image.
        /// </summary>
        internal static System.Drawing.Bitmap Config
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Config", resourceCulture); }
        }

        /// <summary>
        /// The Disable image.
        /// </summary>
        internal static System.Drawing.Bitmap Disable
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Disable", resourceCulture); }
        }

        /// <summary>
        /// The Disable_Gray image.
        /// </summary>
        internal static System.Drawing.Bitmap Disable_Gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Disable_Gray", resourceCulture); }
        }

        /// <summary>
        /// The Enable image.
        /// </summary>
        internal static System.Drawing.Bitmap Enable
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Enable", resourceCulture); }
        }

        /// <summary>
        /// The Enable_Gray image.
        /// </summary>
        internal static System.Drawing.Bitmap Enable_Gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Enable_Gray", resourceCulture); }
        }

        /// <summary>
        /// The EncoderTeeth36 image.
        /// </summary>
        internal static System.Drawing.Bitmap EncoderTeeth36
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("EncoderTeeth36", resourceCulture); }
        }

        /// <summary>
        /// The HelpImage image.
        /// </summary>
        internal static System.Drawing.Bitmap HelpImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("HelpImage", resourceCulture); }
        }

        /// <summary>
        /// The HelpMenuImage image.
        /// </summary>
        internal static System.Drawing.Bitmap HelpMenuImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("HelpMenuImage", resourceCulture); }
        }

        /// <summary>
        /// The InputLegendImage image.
        /// </summary>
        internal static System.Drawing.Bitmap InputLegendImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("InputLegendImage", resourceCulture); }
        }

        /// <summary>
        /// The LabsImage image.
        /// </summary>
        internal static System.Drawing.Bitmap LabsImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LabsImage", resourceCulture); }
        }

        /// <summary>
        /// The Led_2Blue image.
        /// </summary>
        internal static System.Drawing.Bitmap Led_2Blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Led_2Blue", resourceCulture); }
        }

        /// <summary>
        /// The LogoPanelBackground image.
        /// </summary>
        internal static System.Drawing.Bitmap LogoPanelBackground
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LogoPanelBackground", resourceCulture); }
        }

        /// <summary>
        /// The nav_right_blue image.
        /// </summary>
        internal static System.Drawing.Bitmap nav_right_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("nav_right_blue", resourceCulture); }
        }

        /// <summary>
        /// The OutputLegendImage image.
        /// </summary>
        internal static System.Drawing.Bitmap OutputLegendImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OutputLegendImage", resourceCulture); }
        }

        /// <summary>
        /// The Ping image.
        /// </summary>
        internal static System.Drawing.Bitmap Ping
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ping", resourceCulture); }
        }

        /// <summary>
        /// The ProductLogo image.
        /// </summary>
        internal static System.Drawing.Bitmap ProductLogo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ProductLogo", resourceCulture); }
        }

        /// <summary>
        /// The Project image.
        /// </summary>
        internal static System.Drawing.Bitmap Project
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Project", resourceCulture); }
        }

        /// <summary>
        /// The StatusIndicator image.
        /// </summary>
        internal static System.Drawing.Bitmap StatusIndicator
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StatusIndicator", resourceCulture); }
        }

        /// <summary>
        /// The ToolsImage image.
        /// </summary>
        internal static System.Drawing.Bitmap ToolsImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ToolsImage", resourceCulture); }
        }

        /// <summary>
        /// The UpgradeImage image.
        /// </summary>
        internal static System.Drawing.Bitmap UpgradeImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UpgradeImage", resourceCulture); }
        }
    }
}
