namespace ClinNetSetting
{
    using System.ComponentModel;

    /// <summary>
    /// A free text value that the property grid also offers from a list of choices.
    /// </summary>
    public abstract class StandardValuesStringConverter : StringConverter
    {
        private readonly string[] _values;

        protected StandardValuesStringConverter(params string[] values)
        {
            this._values = values;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(this._values);
        }
    }
}
