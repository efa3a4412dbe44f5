/*
 * Tests for the influenza and pneumococcal search criteria. Each test begins with all flags
 * cleared, then sets a few and checks two things: how IsValid responds, and which SQL fragments
 * ToSQLString adds or leaves out. The checks show that a risk group depending on specified
 * conditions counts only when at least one condition is set. They also show that every unset risk
 * group, condition or exclusion is absent from the SQL.
 */
namespace ClinNetSetting.Tests
{
    using System;
    using Xunit;

    public class InfluenzaSearchCriteriaTests
    {
        /// <summary>
        /// Sets every flag explicitly so that each test starts from the same empty selection,
        /// whatever defaults the constructors leave.
        /// </summary>
        private static InfluenzaSearchCriteria NothingChosen()
        {
            InfluenzaSearchCriteria criteria = new InfluenzaSearchCriteria();
            criteria.RiskGroup = new InfluenzaRiskGroup { Over65 = false, ATSI_Over15 = false, Pregnant = false, Over6Months_SpecifiedConditions = false };
            criteria.SpecifiedConditions = new InfluenzaSpecifiedCondition
            {
                Asthma = false, ChronicCardiacDiseases = false, ChronicMetabolicDiseases = false, ChronicNeurologicalDisease = false,
                ChronicPulmonaryDiseases = false, ChronicRenalDiseases = false, DiabetesMillitus = false, Haemoglobinopathies = false,
                ImpairedImmunity = false, LongtermAspirinChildrenUnder10 = false
            };
            criteria.Exclusions = new InfluenzaExclusion
            {
                AllergyOfEgg = false, AllergyToInfluenzaVaccine = false, DeclineAnInfluenzaVaccineLastYear = false, DeclineAnInfluenzaVaccineThisYear = false,
                GBS = false, HasAnInfluenzaVaccineThisYear = false, MarkedExcludedFromInfluenzaAtRisk = false
            };
            return criteria;
        }

        [Fact]
        public void IsValidRefusesNoRiskGroupAndMissingSpecifiedConditions()
        {
            // With no risk group chosen, the criteria are invalid and ToSQLString gives an empty
            // string instead of a partial query.
            InfluenzaSearchCriteria criteria = NothingChosen();
            Assert.False(criteria.IsValid());
            Assert.Equal(string.Empty, criteria.ToSQLString());

            // A risk group that depends on specified conditions is still invalid while no
            // condition is ticked.
            criteria.RiskGroup.Over6Months_SpecifiedConditions = true;
            Assert.False(criteria.IsValid());

            // Setting one condition is enough to make the criteria valid.
            criteria.SpecifiedConditions.Asthma = true;
            Assert.True(criteria.IsValid());
        }

        [Fact]
        public void ToSQLStringHoldsOnlyTheChosenParts()
        {
            // Sets one age group, the conditions-based group with one condition, and one
            // exclusion, so each section of the SQL can be checked both ways.
            InfluenzaSearchCriteria criteria = NothingChosen();
            criteria.RiskGroup.Over65 = true;
            criteria.RiskGroup.Over6Months_SpecifiedConditions = true;
            criteria.SpecifiedConditions.ChronicNeurologicalDisease = true;
            criteria.Exclusions.GBS = true;
            criteria.PatientGUID = Guid.NewGuid();

            string sql = criteria.ToSQLString();

            // The chosen risk group is wrapped in an EXISTS subquery over ContactGUID.
            Assert.Contains("AND Exists ( SELECT DISTINCT ContactGUID", sql);
            Assert.Contains(">= 65", sql);
            // Unset risk groups must leave no trace, so the fragments of the other age and
            // population groups are checked as absent.
            Assert.DoesNotContain("TSI = 1", sql);
            Assert.DoesNotContain("Pregnancy_Date", sql);
            // The chosen condition filters contacts through a subquery on CN_THistory, restricted
            // to active history rows.
            Assert.Contains("ContactGuid IN ( SELECT DISTINCT PatientGUID FROM CN_THistory", sql);
            Assert.Contains("AND (Active = 1) AND ( History_Code LIKE 'N99%'", sql);
            // The chosen condition brings its own inequality on History_Code. Fragments of the
            // unchosen conditions, and the CN_TRX medication table, must not appear.
            Assert.Contains("History_Code != 'epil@feve'", sql);
            Assert.DoesNotContain("R96%", sql);
            Assert.DoesNotContain("asth", sql);
            Assert.DoesNotContain("CN_TRX", sql);
            // Only the chosen exclusion appears. The egg allergy and cancelled prompt exclusions
            // are absent.
            Assert.Contains("History_Code = 'GBS'", sql);
            Assert.DoesNotContain("'%EGG%'", sql);
            Assert.DoesNotContain("CN_PROMPT_CANCEL", sql);
            // PatientGUID limits the query to one contact, written as a quoted GUID literal.
            Assert.Contains(string.Format("AND ContactGUID = '{0}'", criteria.PatientGUID), sql);
        }
    }

    public class PneumococcalSearchCriteriaTests
    {
        /// <summary>
        /// Clears all pneumococcal flags, mirroring the influenza helper above.
        /// </summary>
        private static PneumococcalSearchCriteria NothingChosen()
        {
            PneumococcalSearchCriteria criteria = new PneumococcalSearchCriteria();
            criteria.RiskGroup = new PneumococcalRiskGroup { Over65 = false, ATSIOver50 = false, ATSI_15_49_SCs = false, Over10_SCs = false, BoosterChildren_4_9_SCs = false, TobaccoSmokers = false };
            criteria.SpecifiedConditions = new PneumococcalSpecifiedCondition
            {
                Alcoholism = false, Asthma = false, CSFLeak = false, ImpairedImmunity = false, Asplenia = false,
                ChronicCardiacDisease = false, ChronicRenalDisease = false, ChronicPulmonaryDisease = false, DiabetesMellitus = false, ChildrenToIPD = false
            };
            criteria.Exclusions = new PneumococcalExclusion
            {
                Allergy_Pneumovax23 = false, With_Pneumovax23_In_Last_5years = false, Declined_Pneumovax23 = false,
                Received_3Doses_Pneumovax23 = false, Received_2Doses_Pneumovax23 = false, Marked_Excluded_From_Pneumococcal_AtRisk = false
            };
            return criteria;
        }

        [Fact]
        public void IsValidRefusesNoRiskGroupAndMissingSpecifiedConditions()
        {
            PneumococcalSearchCriteria criteria = NothingChosen();
            Assert.False(criteria.IsValid());
            Assert.Equal(string.Empty, criteria.ToSQLString());

            // The booster group for children depends on specified conditions, so on its own it is
            // still invalid.
            criteria.RiskGroup.BoosterChildren_4_9_SCs = true;
            Assert.False(criteria.IsValid());

            criteria.SpecifiedConditions.CSFLeak = true;
            Assert.True(criteria.IsValid());
        }

        [Fact]
        public void ToSQLStringHoldsOnlyTheChosenParts()
        {
            // Two risk groups, two conditions and two exclusions, so that several fragments of
            // each section must appear together.
            PneumococcalSearchCriteria criteria = NothingChosen();
            criteria.RiskGroup.ATSIOver50 = true;
            criteria.RiskGroup.Over10_SCs = true;
            criteria.SpecifiedConditions.CSFLeak = true;
            criteria.SpecifiedConditions.ImpairedImmunity = true;
            criteria.Exclusions.Declined_Pneumovax23 = true;
            criteria.Exclusions.With_Pneumovax23_In_Last_5years = true;
            criteria.PatientGUID = Guid.NewGuid();

            string sql = criteria.ToSQLString();

            Assert.Contains("AND Exists ( SELECT DISTINCT ContactGUID", sql);
            // Each chosen age group adds its own threshold, here 50 and 10. The unchosen 65 and
            // smoker groups are absent.
            Assert.Contains(">= 50", sql);
            Assert.Contains(">= 10", sql);
            Assert.DoesNotContain(">= 65", sql);
            Assert.DoesNotContain("SMOKER", sql);
            // For the pneumococcal criteria, the conditions subquery starts from CN_TRX, unlike
            // the influenza one.
            Assert.Contains("ContactGuid IN ( SELECT PATIENTGUID FROM CN_TRX", sql);
            Assert.Contains("AND (Active = 1) AND ( History_Code = 'csf@leak'", sql);
            Assert.Contains("History_Code LIKE 'B90%'", sql);
            Assert.DoesNotContain("abus@alco", sql);
            // A declined vaccine is matched by two LIKE tests on TYPE.
            Assert.Contains("TYPE LIKE '%DECLINED%' AND TYPE LIKE '%PNEUMOVAX%'", sql);
            // The five-year exclusion compares a computed year difference with 5. The CASE takes a
            // year off when the day of the month has not yet been reached.
            Assert.Contains("AND DAY(isnull([DateTime], getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END)  < 5", sql);
            Assert.DoesNotContain("CN_TREACTION", sql);
            // Unset exclusions add nothing: there is no reaction table and no dose-count HAVING
            // clause.
            Assert.DoesNotContain("HAVING COUNT", sql);
            Assert.Contains(string.Format("AND ContactGUID = '{0}'", criteria.PatientGUID), sql);
        }
    }
}
