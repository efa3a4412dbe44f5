namespace Talmevik.Core.Setting
{
    using System.Configuration;

    /// <summary>
    /// The connection string of each catalog: the application's .config connectionStrings entry named after the catalog.
    /// </summary>
    public class DatabaseSetting
    {
        public enum eInitalCatalog
        {
            TALMEVIK
        }

        private static readonly DatabaseSetting _instance = new DatabaseSetting();

        public static DatabaseSetting Instance
        {
            get { return _instance; }
        }

        public string ConnectionString(eInitalCatalog catalog)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[catalog.ToString()];
            if (setting == null)
            {
                throw new ConfigurationErrorsException("No connection string named " + catalog + " in the application's configuration.");
            }
            return setting.ConnectionString;
        }
    }
}
