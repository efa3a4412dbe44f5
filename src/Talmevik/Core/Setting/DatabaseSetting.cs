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
            return ConfigurationManager.ConnectionStrings[catalog.ToString()].ConnectionString;
        }
    }
}
