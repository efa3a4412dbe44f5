namespace ClinNetSetting
{
    /// <summary>
    /// The ways a temperature can be measured.
    /// </summary>
    public class TemporatureMeasurementListConverter : StandardValuesStringConverter
    {
        public TemporatureMeasurementListConverter()
            : base("Tympanic", "Oral", "Axillary", "Rectal")
        {
        }
    }
}
