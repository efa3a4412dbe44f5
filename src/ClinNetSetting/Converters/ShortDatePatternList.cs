namespace ClinNetSetting
{
    /// <summary>
    /// The short date patterns that dates can be shown in.
    /// </summary>
    public class ShortDatePatternList : StandardValuesStringConverter
    {
        public ShortDatePatternList()
            : base("dd/MM/yyyy", "d/MM/yyyy", "MM/dd/yyyy", "yyyy-MM-dd")
        {
        }
    }
}
