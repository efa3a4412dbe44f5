namespace ClinNetSetting
{
    using System.ComponentModel;

    /// <summary>
    /// The provider's name, as free text.
    /// </summary>
    public class ProviderListConverter : StringConverter
    {
    }
}
