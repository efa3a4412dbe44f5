/*
 * Checks editing in the property grid. TrackBarUITypeEditor is expected to show a TrackBar whose
 * range comes from the property's NumValue attribute, and to give back a value of the property's
 * own type. Each list property is expected to offer its choices, include its default among them
 * and still take free text. DropDownService acts as the grid's service provider, editor service
 * and descriptor context at once. When a control is dropped down, it records the control and moves
 * it to its maximum, as a user dragging to the end would.
 */
namespace ClinNetSetting.Tests
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Talmevik.Common.BaseClass;
    using Talmevik.Common.Ultility;
    using Xunit;

    public class PropertyGridEditingTests
    {
        private sealed class DropDownService : IWindowsFormsEditorService, IServiceProvider, ITypeDescriptorContext
        {
            public PropertyDescriptor PropertyDescriptor { get; set; }

            public TrackBar Shown { get; private set; }

            public void DropDownControl(Control control)
            {
                // The cast fails the test if the editor drops down anything other than a TrackBar.
                this.Shown = (TrackBar)control;
                this.Shown.Value = this.Shown.Maximum;
            }

            public void CloseDropDown()
            {
            }

            public DialogResult ShowDialog(Form dialog)
            {
                return DialogResult.None;
            }

            public object GetService(Type serviceType)
            {
                // Answering every service request with itself lets the editor find both the editor
                // service and the context here.
                return this;
            }

            public IContainer Container
            {
                get { return null; }
            }

            public object Instance
            {
                get { return null; }
            }

            public void OnComponentChanged()
            {
            }

            public bool OnComponentChanging()
            {
                return true;
            }
        }

        [Fact]
        public void TheTrackBarTakesTheRangeOfTheNumValueAndGivesThePropertysType()
        {
            DropDownService severity = new DropDownService { PropertyDescriptor = TypeDescriptor.GetProperties(typeof(PersonalSetting))["InterationSeverity"] };
            object value = new TrackBarUITypeEditor().EditValue(severity, severity, (byte)2);
            // Starting from 2 and moved to the maximum, the value is expected back as the byte 5,
            // with a minimum of 0.
            Assert.Equal((byte)5, value);
            Assert.Equal(0, severity.Shown.Minimum);

            DropDownService offset = new DropDownService { PropertyDescriptor = TypeDescriptor.GetProperties(typeof(ScriptPrintSetup))["LeftMarginHorizontally"] };
            // The int margin property is expected to range from -100 to 100, and its value comes
            // back as an int.
            value = new TrackBarUITypeEditor().EditValue(offset, offset, -3);
            Assert.Equal(100, value);
            Assert.Equal(-100, offset.Shown.Minimum);
        }

        [Theory]
        [InlineData("DefautlClinicalTab")]
        [InlineData("ShortDatePattern")]
        [InlineData("DefautlPastHistoryFilter")]
        [InlineData("DefaultExamTab")]
        [InlineData("TemperatureMeasurement")]
        public void TheListsOfferTheDefaultAndTakeFreeText(string name)
        {
            // An empty element gives an instance holding only the defaults the type sets itself.
            PersonalSetting defaults = XmlSerializeUtil.DeserializeFromString<PersonalSetting>("<PersonalSetting />");
            PropertyDescriptor property = TypeDescriptor.GetProperties(defaults)[name];

            // Supported without being exclusive means the grid shows a drop-down list but still
            // accepts typed text.
            Assert.True(property.Converter.GetStandardValuesSupported());
            Assert.False(property.Converter.GetStandardValuesExclusive());
            Assert.Contains(property.GetValue(defaults), property.Converter.GetStandardValues().Cast<object>());
        }
    }
}
