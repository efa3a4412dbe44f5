/*
 * Holds the four influenza risk-group choices, all on by default, plus two derived flags that
 * InfluenzaSearchCriteria.IsValid reads to decide whether a search can be built.
 */
namespace ClinNetSetting
{
    public class InfluenzaRiskGroup
    {
        public InfluenzaRiskGroup()
        {
            this.Over65 = true;
            this.ATSI_Over15 = true;
            this.Pregnant = true;
            this.Over6Months_SpecifiedConditions = true;
        }

        public bool ATSI_Over15 { get; set; }

        public bool HasChecked =>
            this.Over65 || this.ATSI_Over15 || this.Pregnant || this.Over6Months_SpecifiedConditions;

        /// <summary>
        /// True when the specified-conditions group is chosen, which makes at least one condition
        /// flag required.
        /// </summary>
        public bool NeedSpecifiedCondition =>
            this.Over6Months_SpecifiedConditions;

        public bool Over6Months_SpecifiedConditions { get; set; }

        public bool Over65 { get; set; }

        public bool Pregnant { get; set; }
    }
}
