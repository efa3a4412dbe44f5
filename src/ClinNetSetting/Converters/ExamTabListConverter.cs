namespace ClinNetSetting
{
    /// <summary>
    /// The examination tabs that the program can open on start.
    /// </summary>
    public class ExamTabListConverter : StandardValuesStringConverter
    {
        public ExamTabListConverter()
            : base("General")
        {
        }
    }
}
