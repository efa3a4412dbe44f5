namespace ClinNetSetting
{
    /// <summary>
    /// The clinical tabs that the program can open on start.
    /// </summary>
    public class TabListConverter : StandardValuesStringConverter
    {
        public TabListConverter()
            : base("Summary", "Clinical Record", "Rx", "Progress", "Health Issue", "Results", "Old Script", "Immunisations", "Letters", "Documents", "Smears", "Pregnancy", "Acupunctures")
        {
        }
    }
}
