/*
 * Holds the user's choice of preventive health items as bool switches plus a nullable year count,
 * with no logic of its own. Category, DisplayName and Description attributes let a PropertyGrid
 * list the items under one heading with readable names and help text. Browsable(false) hides a
 * member from the grid, and XmlIgnore keeps one out of XML serialization. The constructor sets
 * nothing, so every flag starts false and YearsNoPAPSmear starts null.
 */
namespace ClinNetSetting
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    public class PreventiveHealthCriteria
    {
        public PreventiveHealthCriteria()
        {
        }
        /// <summary>
        /// The Description strings are help text only; the ages, intervals and record checks they
        /// describe are not evaluated in this class.
        /// </summary>
        [Category("Preventive Health Items"), DisplayName("ADT Vaccination"), Description("Prompt is shown if last ADT vaccination was over 10 years ago for:\n    - Adult patients who have not had a total of five vaccinations,\n    - Patients over 50 years of age, who have not had an immunisation since turning 50.")]
        public bool ADTVaccination { get; set; }

        [Category("Preventive Health Items"), DisplayName("Blood Glucose"), Description("Who have no blood glucose reading entered in their medical history.")]
        public bool BloodGlucose { get; set; }

        [Category("Preventive Health Items"), DisplayName("Blood Pressure"), Description("Who have no BP records entered in their medical history.")]
        public bool BloodPressure { get; set; }

        /// <summary>
        /// Hidden from the property grid by Browsable(false) but, unlike NoPapsmearIn2Years, still
        /// written by XML serialization.
        /// </summary>
        [Browsable(false), Category("Preventive Health Items"), DisplayName("Childhood Immunisation"), Description("Under 18 years of age.")]
        public bool ChildhoodImmunisation { get; set; }

        [Category("Preventive Health Items"), DisplayName("H. Pylory"), Description("Over 14 years of age and have been prescribed H2 Receptor Antagonist drug for 350+ days of the last 400.")]
        public bool H_Pylori { get; set; }

        [Category("Preventive Health Items"), DisplayName("Health Assessment"), Description("Who have not had a health assessment in the past 12 months.")]
        public bool HealthAssessment { get; set; }

        [Category("Preventive Health Items"), DisplayName("Heart Failure"), Description("Who have had heart failure entered in their past medical history.")]
        public bool HeartFailure { get; set; }

        [Category("Preventive Health Items"), DisplayName("Height"), Description("Who have no height entered in their medical history.")]
        public bool Height { get; set; }

        /// <summary>
        /// The help text mentions a February to August prompting window, but nothing here stores or
        /// checks that window.
        /// </summary>
        [Category("Preventive Health Items"), DisplayName("Influenza Vaccination"), Description(" - 65 years and over, or ATSI and 50 years and over for review annually.\n - Patients of any age with a history of anaemia, bronchitis, heart problems, kidney problems or lung problems for review annually.\n - Note that in regards to vaccination prompting, the Influeza period ranges from Feb through Aug only.")]
        public bool InfluenzaVaccination { get; set; }

        [Category("Preventive Health Items"), DisplayName("Mammogram"), Description("A Female patient aged 55 or older not having a Mammogram recorded in the Past Medical History or Results as Mammogram or Mammogra.")]
        public bool Mammogram { get; set; }

        [Category("Preventive Health Items"), DisplayName("PAP Smear"), Description("Who have no pap smear recorded in the past some years.")]
        public bool PAPSmear { get; set; }

        /// <summary>
        /// Nullable so a count that was never entered can be told apart from 0. As a byte it holds
        /// 0 to 255.
        /// </summary>
        [Category("Preventive Health Items"), DisplayName("Years will add No PAP Smear"), Description("Please enter number of years will add No Pap Smear recorded.")]
        public byte? YearsNoPAPSmear { get; set; }

        /// <summary>
        /// Hidden from the grid and skipped by XmlSerializer, so its value lives only in memory and
        /// is false on every deserialized instance.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool NoPapsmearIn2Years { get; set; }

        [Category("Preventive Health Items"), DisplayName("Pneumococcal Disease Vaccination"), Description(" - 65 years and over, or ATSI and 50 years and over for review annually.\n - Patients of any age with a history of anaemia, bronchitis, heart problems, kidney problems or lung problems for review annually.")]
        public bool PneumococcalDiseaseVaccination { get; set; }

        [Category("Preventive Health Items"), DisplayName("Renal Disease"), Description("ATSI and at least 50 years old, or\nAt least 50 years old and have either Hypertension or Diabetes or Diabetes Mellitus.")]
        public bool RenalDisease { get; set; }

        [Category("Preventive Health Items"), DisplayName("Smoking"), Description("Who have smoking entered in their medical history.")]
        public bool Smoking { get; set; }

        [Category("Preventive Health Items"), DisplayName("Weight"), Description("Who have no weight entered in their medical history.")]
        public bool Weight { get; set; }

        [Category("Preventive Health Items"), DisplayName("Type 2 Diabetes"), Description("40 - 49 years of age who have no diabetes review.")]
        public bool Type2Diabetes { get; set; }

        /// <summary>
        /// Type2Diabetes and this flag are independent switches, so both can be on together, even
        /// though the age bands in their help text overlap from 45 to 49.
        /// </summary>
        [Category("Preventive Health Items"), DisplayName("Chronic Disease"), Description("45 - 49 years of age who have risk for development of chronic disease.")]
        public bool ChronicDisease { get; set; }
    }
}
