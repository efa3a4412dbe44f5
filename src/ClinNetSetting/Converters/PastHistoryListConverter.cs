namespace ClinNetSetting
{
    /// <summary>
    /// The filters of the past history list.
    /// </summary>
    public class PastHistoryListConverter : StandardValuesStringConverter
    {
        public PastHistoryListConverter()
            : base("All Records", "Active Records", "Inactive Records")
        {
        }
    }
}
