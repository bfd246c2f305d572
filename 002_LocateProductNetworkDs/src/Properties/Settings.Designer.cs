#pragma warning disable IDE1006 // Naming Styles
namespace LocateProductNetworkDs.Properties
{
    /// <inheritdoc/>
    /// <summary>
    /// Settings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase

    {
        /// <inheritdoc/>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        public Settings()
        {
        }

        /// <inheritdoc/>
        /// <summary>
        /// Default instance.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
