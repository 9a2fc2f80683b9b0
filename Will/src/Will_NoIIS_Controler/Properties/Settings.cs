namespace Will_NoIIS_Controler.Properties {

    /// <summary>
    /// The client's settings: the update service's address, read from the appSettings key of the
    /// same name, so that the site's web.config points it at the service it uses.
    /// </summary>
    internal sealed class Settings {

        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        public string Will_NoIIS_Controler_WILL_UWS_UWS {
            get {
                return System.Configuration.ConfigurationManager.AppSettings["Will_NoIIS_Controler_WILL_UWS_UWS"];
            }
        }
    }
}
