/*
 * Builds SQL Server query text that lists living, non-archived patients with a date of birth who
 * fall into at least one pneumococcal risk group and match none of the chosen exclusions.
 * PneumococcalSearchCriteria holds three flag sets. Its ToSQLString checks IsValid, writes the
 * outer SELECT and adds the AND NOT EXISTS clauses from PneumococcalExclusion. It then joins one
 * correlated subquery per chosen risk group with UNION inside a single EXISTS. Three risk groups
 * also require a match in PneumococcalSpecifiedCondition.ToSQLString. Every fragment refers to the
 * outer alias patient, so it only works inside this outer query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace ClinNetSetting
{
    /// <summary>
    /// Groups the risk, condition and exclusion flags for one search. ToSQLString turns them into a
    /// single query string.
    /// </summary>
    public class PneumococcalSearchCriteria
    {
        public PneumococcalRiskGroup RiskGroup { get; set; }

        public PneumococcalSpecifiedCondition SpecifiedConditions { get; set; }

        public PneumococcalExclusion Exclusions { get; set; }

        public bool ExclusionExpanded { get; set; }

        /// <summary>
        /// XmlSerializer skips this property. After deserialization it keeps the Guid.Empty set by
        /// the constructor, so the search is no longer limited to one patient.
        /// </summary>
        [XmlIgnore]
        public Guid PatientGUID { get; set; }

        /// <summary>
        /// Each flag set is created here, so its properties are never null. With the flag defaults,
        /// a new object passes IsValid and searches every group.
        /// </summary>
        public PneumococcalSearchCriteria()
        {
            this.RiskGroup = new PneumococcalRiskGroup();
            this.SpecifiedConditions = new PneumococcalSpecifiedCondition();
            this.Exclusions = new PneumococcalExclusion();
            this.PatientGUID = Guid.Empty;
        }

        /// <summary>
        /// A query is only meaningful if at least one risk group is chosen. The three
        /// condition-based groups also need at least one specified condition, because their IN
        /// (...) list is built from those flags. ToSQLString relies on both checks before it trims
        /// the leading UNION keywords.
        /// </summary>
        public bool IsValid()
        {
            if (!this.RiskGroup.HasChecked)
            {
                return false;
            }

            if (this.RiskGroup.NeedSpecifiedCondition && !this.SpecifiedConditions.HasChecked)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an empty string when IsValid fails, so callers must handle a query text of zero
        /// length.
        /// </summary>
        public string ToSQLString()
        {
            StringBuilder s = new StringBuilder();
            if (this.IsValid())
            {
                // The outer query already requires Dob IS NOT NULL. Because of that, the
                // isnull(DOB, getdate()) fallbacks in the age checks below never decide a result.
                s.AppendLine(string.Format(@"SELECT DISTINCT patient.ContactGUID, patient.SurName, patient.FirstName, patient.StreetAddress, patient.Suburb, patient.Postcode, patient.Dob, patient.Sex, patient.HomePhone, patient.WorkPhone, patient.Mobile, patient.FileNum
			FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE patient WHERE  Dob IS NOT NULL AND patient.DateArchived is null AND patient.DateDeceased IS NULL "));
                // Each exclusion adds an AND NOT Exists line. These lines follow the WHERE clause
                // above, so the exclusions filter the outer patient rows.
                s.AppendLine(this.Exclusions.ToSQLString());

                // Guid.Empty means "all patients". Any other value narrows the query to that
                // single contact, written in the Guid's default hyphenated form.
                if (this.PatientGUID != Guid.Empty)
                {
                    s.Append(string.Format(" AND ContactGUID = '{0}'", this.PatientGUID.ToString()));
                }

                // Collects one " UNION SELECT ..." subquery per chosen risk group. A patient
                // qualifies if any of them returns a row for patient.ContactGUID.
                StringBuilder itemsString = new StringBuilder();
                if (this.RiskGroup.Over65)
                {
                    // Age in whole years: DATEDIFF(yy) counts year boundaries crossed, then 1 is
                    // subtracted if this year's birthday is still ahead. Example: born in August,
                    // today in June, DATEDIFF gives 65, the month test subtracts 1 and the age is
                    // 64, so the patient does not match.
                    itemsString.AppendLine(@" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE WHERE 
		            patient.ContactGUID = ContactGUID AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE 
		            WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 ELSE CASE 
		            WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) 
		            THEN 1 ELSE 0 END END) >= 65  ");
                }

                if (this.RiskGroup.ATSIOver50)
                {
                    // Needs TSI = 1 or Aboriginal = 1 and a whole-year age of at least 50, using
                    // the same birthday adjustment as above.
                    itemsString.AppendLine(string.Format(@" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE WHERE
		patient.ContactGUID = ContactGUID AND (TSI = 1 OR Aboriginal = 1) 
		 AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) 
		 THEN 1 ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) 
		 THEN 1 ELSE 0 END END) >= 50 "));
                }

                if (this.RiskGroup.ATSI_15_49_SCs)
                {
                    // Matches whole-year ages from 15 to 49 inclusive. {0} is replaced by the
                    // union of specified-condition subqueries, so the patient must also have one
                    // of the chosen conditions.
                    itemsString.AppendLine(string.Format(@" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE
                        WHERE patient.ContactGUID = ContactGUID AND (TSI = 1 OR Aboriginal = 1)
                        AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 
        ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END) < 50    
                        AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 
        ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END) >= 15
                        AND ContactGuid IN ({0})", this.SpecifiedConditions.ToSQLString()));
                }

                if (this.RiskGroup.Over10_SCs)
                {
                    // As written, this branch also needs TSI or Aboriginal and an age of at least
                    // 10 with no upper limit, plus a specified condition. It therefore overlaps
                    // the 15 to 49 branch for those ages.
                    itemsString.AppendLine(string.Format(@" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE
                        WHERE patient.ContactGUID = ContactGUID AND (TSI = 1 OR Aboriginal = 1)
                        AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 
        ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END) >= 10
                        AND ContactGuid IN ({0})", this.SpecifiedConditions.ToSQLString()));
                }

                if (this.RiskGroup.BoosterChildren_4_9_SCs)
                {
                    // Matches whole-year ages 4 to 9 inclusive: under 10 and at least 4. It also
                    // requires the TSI/Aboriginal flag and a specified condition.
                    itemsString.AppendLine(string.Format(@" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE
                        WHERE patient.ContactGUID = ContactGUID AND (TSI = 1 OR Aboriginal = 1)
                        AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 
        ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END) < 10    
                        AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 
        ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END) >= 4
                        AND ContactGuid IN ({0})", this.SpecifiedConditions.ToSQLString()));
                }

                if (this.RiskGroup.TobaccoSmokers)
                {
                    // Matches either a SMOKER = 'Y' clinical record or one of the listed history
                    // codes. Unlike the specified-condition history lookup, this one does not
                    // filter on Active.
                    itemsString.AppendLine(@" UNION ( SELECT DISTINCT PatientGUID FROM CN_TPatient_Clinical WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND SMOKER = 'Y'  
                                                    UNION SELECT DISTINCT PatientGUID FROM CN_THistory WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND 
                                                    ( HISTORY_CODE = 'abus@toba' OR HISTORY_CODE = 'sh@user@toba' OR HISTORY_CODE = 'prob@smok' ) )  ");
                }

                // Each fragment above begins with " UNION", which is six characters. Removing the
                // first six characters turns the list into a valid union inside EXISTS. IsValid
                // guarantees at least one fragment exists, so Remove does not run past the end.
                s.AppendLine(string.Format(" AND Exists ({0})", itemsString.ToString().Remove(0, 6)));
            }
            return s.ToString();
        }
    }

    /// <summary>
    /// Chooses which age, ancestry and smoking groups are searched. All six flags default to true.
    /// </summary>
    public class PneumococcalRiskGroup
    {
        public bool Over65 { get; set; }

        public bool ATSIOver50 { get; set; }

        public bool ATSI_15_49_SCs { get; set; }

        public bool Over10_SCs { get; set; }

        public bool BoosterChildren_4_9_SCs { get; set; }

        public bool TobaccoSmokers { get; set; }

        public PneumococcalRiskGroup()
        {
            this.Over65 = true;
            this.ATSIOver50 = true;
            this.ATSI_15_49_SCs = true;
            this.Over10_SCs = true;
            this.BoosterChildren_4_9_SCs = true;
            this.TobaccoSmokers = true;
        }

        /// <summary>
        /// True if any group is chosen. IsValid rejects a search without one, because the EXISTS
        /// clause would then be empty.
        /// </summary>
        public bool HasChecked
        {
            get
            {
                return (this.Over65 || this.ATSIOver50 || this.ATSI_15_49_SCs || this.Over10_SCs || this.BoosterChildren_4_9_SCs || this.TobaccoSmokers);
            }
        }

        /// <summary>
        /// Lists the groups whose SQL embeds the specified-condition subquery. If this returns
        /// true, SpecifiedConditions must have a flag set or its ToSQLString would have nothing to
        /// trim.
        /// </summary>
        public bool NeedSpecifiedCondition
        {
            get
            {
                return (this.ATSI_15_49_SCs || this.BoosterChildren_4_9_SCs || this.Over10_SCs);
            }
        }
    }

    /// <summary>
    /// Chooses which clinical conditions satisfy the condition-based risk groups. Every flag
    /// defaults to true.
    /// </summary>
    public class PneumococcalSpecifiedCondition
    {
        public bool Alcoholism { get; set; }

        public bool Asthma { get; set; }

        public bool CSFLeak { get; set; }

        public bool ImpairedImmunity { get; set; }

        public bool Asplenia { get; set; }

        public bool ChronicCardiacDisease { get; set; }

        public bool ChronicRenalDisease { get; set; }

        public bool ChronicPulmonaryDisease { get; set; }

        public bool DiabetesMellitus { get; set; }

        public bool ChildrenToIPD { get; set; }

        public PneumococcalSpecifiedCondition()
        {
            this.Alcoholism = true;
            this.Asthma = true;
            this.CSFLeak = true;
            this.ImpairedImmunity = true;
            this.Asplenia = true;
            this.ChronicCardiacDisease = true;
            this.ChronicRenalDisease = true;
            this.DiabetesMellitus = true;
            this.ChildrenToIPD = true;
            this.ChronicPulmonaryDisease = true;
        }

        /// <summary>
        /// Covers all ten flags. Each one adds SQL in ToSQLString, so true here means that method's
        /// output is non-empty.
        /// </summary>
        public bool HasChecked
        {
            get
            {
                return (this.Alcoholism || this.Asthma || this.CSFLeak || this.ImpairedImmunity ||
                    this.Asplenia || this.ChronicCardiacDisease || this.ChronicRenalDisease || this.DiabetesMellitus ||
                    this.ChildrenToIPD || this.ChronicPulmonaryDisease);
            }
        }

        /// <summary>
        /// Builds a union of correlated SELECTs returning PatientGUID, used as the body of an IN
        /// (...) list. Prescription matches come first, then a single history query that ORs
        /// together every chosen condition's codes.
        /// </summary>
        public string ToSQLString()
        {
            StringBuilder s = new StringBuilder();
            StringBuilder medicationString = new StringBuilder();
            StringBuilder itemString = new StringBuilder();

            if (this.Alcoholism)
            {
                // Each condition fragment starts with " OR". The history query later strips the
                // first three characters, so the combined condition does not begin with OR.
                itemString.AppendLine(" OR History_Code = 'abus@alco'  OR History_Code = 'prob@alco' ");
            }

            if (this.Asthma)
            {
                itemString.AppendLine(" OR History_Code LIKE 'R96%' OR History_Code LIKE 'asth%' ");
            }

            if (this.ChronicPulmonaryDisease)
            {
                itemString.AppendLine(" OR History_Code = 'bronchie'  OR History_Code = 'cystf'  OR History_Code = 'asth:eval,ctx:chro'  OR History_Code = 'lrti@chro@lung@dise@exacerba'  OR History_Code LIKE 'emph%'  OR History_Code LIKE 'coad%'  OR History_Code LIKE 'bronchit@chro%' ");
            }

            if (this.CSFLeak)
            {
                itemString.AppendLine(" OR History_Code = 'csf@leak' ");
            }

            if (this.ImpairedImmunity)
            {
                // Matches prescriptions whose DRUG_NO is in the list, that are not deleted, whose
                // FIRST_DATE is more than 30 days before today, and whose LIMITED is 0. This is
                // the only condition that adds to medicationString.
                medicationString.AppendLine(" UNION SELECT PATIENTGUID FROM CN_TRX WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND DRUG_NO IN ('20696','24631','28592','696','4631','857','856','911','910','20911','20910','1080','1084','1085','1044','8088','22241','21080','21084','21085','21087','21088','1087','1088','8592','1510','21510','22148','24535','24536','20857','20856','21835','21836','23604','25390','23605','23606','23607','23609','4535','4536','2008','2009','2148','2241','19466','19467','19468','4871','21044','23613','23610','24871','25744','39466','39467','39468','25743','23611','23612','23614','2393','2829','2832','2830','2833','2836','2834','9343','3094','22833','22836','22834','23097','23096','22393','28823','23099','23098','23094','22829','22832','22830','3097','3096','3099','3098','14200','14201','8823','1835','1836','3601','3600','3604','3605','5390','3606','3607','3609','3613','3610','5743','5744','3614','3611','3612','3616','3615','22008','22009') AND DateDiff(DD, FIRST_DATE, GetDate()) > 30 AND LIMITED = 0 ");
                // Besides the code patterns, this matches history codes equal to any active
                // (STATUS = 'A') health-issue Ref in the Medinet_Content database whose linked
                // keyword starts with TRANSPLANT or CANCER. Names starting with 'FEAR (OF)' or
                // 'TEST;' are left out of the cancer set.
                itemString.AppendLine(@" OR History_Code LIKE 'B90%' OR History_Code LIKE 'B99011' OR History_Code LIKE 'A79%' 
                        OR History_Code LIKE 'B72%' OR History_Code LIKE 'B73%' OR History_Code LIKE 'B74%' OR History_Code LIKE 'D74%'
                        OR History_Code LIKE 'D75%' OR History_Code LIKE 'D76%' OR History_Code LIKE 'D77%' OR History_Code LIKE 'F74002'
                        OR History_Code LIKE 'F74003' OR History_Code LIKE 'F74006' OR History_Code LIKE 'H75002' OR History_Code LIKE 'H75003' 
                        OR History_Code LIKE 'K72002' OR History_Code LIKE 'K72003' OR History_Code LIKE 'L71%' OR History_Code LIKE 'N74%' OR History_Code LIKE 'R84%' 
                        OR History_Code LIKE 'R85%' OR History_Code LIKE 'S77%' OR History_Code LIKE 'T71%' OR History_Code LIKE 'T73001' OR History_Code LIKE 'T73002'
                        OR History_Code LIKE 'U75%'  OR History_Code LIKE 'U76%' OR History_Code LIKE 'U77%' OR History_Code LIKE 'W72%' OR History_Code LIKE 'X75%'
                        OR History_Code LIKE 'X76%' OR History_Code LIKE 'X77%' OR History_Code LIKE 'Y77%' OR History_Code LIKE 'Y78%'
                        OR History_Code IN ( select distinct Ref from Medinet_Content..CN_HealthIssue where healthissueID in 
                        (select TERMID from Medinet_Content..CN_ICPC2LNK inner join Medinet_Content..CN_ICPC2KEY on Medinet_Content..CN_ICPC2LNK.KEYID = Medinet_Content..CN_ICPC2KEY.KEYID where KEYWORD like 'TRANSPLANT%' )
                        and [STATUS] = 'A'
                        Union
                        select distinct Ref from Medinet_Content..CN_HealthIssue where healthissueID in 
                        (select TERMID from Medinet_Content..CN_ICPC2LNK inner join Medinet_Content..CN_ICPC2KEY on Medinet_Content..CN_ICPC2LNK.KEYID = Medinet_Content..CN_ICPC2KEY.KEYID where KEYWORD like 'CANCER%' )
                        and [STATUS] = 'A' and NAME not like 'FEAR (OF)%' and NAME not like 'TEST;%' )
                OR History_Code = 'ppoc@immus'  OR History_Code = 'infe<hiv'  OR History_Code = 'hiv'  OR History_Code = 'multm'  OR History_Code = 'lympoma'  OR History_Code LIKE 'immud%'  OR History_Code LIKE 'carc%'  OR History_Code LIKE '%transpla' ");
            }

            if (this.Asplenia)
            {
                itemString.AppendLine(" OR History_Code = 'surg.sple@exti!'  OR History_Code = 'anem@sickc' ");
            }

            if (this.ChronicCardiacDisease)
            {
                itemString.AppendLine(@" OR History_Code LIKE 'K77%' OR History_Code LIKE 'K83%' OR History_Code LIKE 'K84%' OR History_Code LIKE 'K74%' OR History_Code LIKE 'K76%' OR History_Code LIKE 'K73%'
                OR History_Code = 'chd'  OR History_Code = 'ihd'  OR History_Code LIKE 'angip%'  OR History_Code LIKE 'hearf%'  OR History_Code LIKE 'cardm%' ");
            }

            if (this.ChronicRenalDisease)
            {
                itemString.AppendLine(@" OR History_Code LIKE 'U99022' OR History_Code LIKE 'U99023' OR History_Code LIKE 'U99030' OR History_Code LIKE 'U99032' OR History_Code LIKE 'U99034' 
                OR History_Code LIKE 'U99035' OR History_Code LIKE 'U99036' OR History_Code LIKE 'U99037' OR History_Code LIKE 'U99038' OR History_Code LIKE 'U99039'
                OR History_Code = 'anem@crf'  OR History_Code = 'cirr@arf'  OR History_Code = 'hype@parat&sequ<,crf'  OR History_Code = 'impa@rena'  OR History_Code = 'nephp@diabm'  OR History_Code = 'nephs'  OR History_Code = 'renaf'  OR History_Code LIKE 'crf%' ");
            }

            if (this.DiabetesMellitus)
            {
                itemString.AppendLine(@" OR History_Code LIKE 'T89%' OR History_Code LIKE 'T90%'
                OR History_Code = 'diabm'  OR History_Code = '&ctx@eval[diabm],outx[,good,cont]'  OR History_Code = 'diabm%Eval&from%corts'  OR History_Code = 'diabm@preg'  OR History_Code = 'diabm&ctx@ill,unst'  OR History_Code = 'diabm@pre'  OR History_Code = 'diabm@iddm'  OR History_Code = 'diabm@niddm'  OR History_Code = 'diabm@niddm&rx%insu'  OR History_Code = 'amyo@diabm '  OR History_Code = 'coma@hypo@gluc'  OR History_Code = 'coma@acidosis@diabm'  OR History_Code = 'acidosis@diabm'  OR History_Code = 'gastp@diabm'  OR History_Code = 'diabg'  OR History_Code = 'nephp@diabm'  OR History_Code = 'neurp@diabm'  OR History_Code = 'retinopa@diabm'  OR History_Code = 'retinopa@diabm@backg'  OR History_Code = 'retinopa@diabm@prolifer' ");
            }

            if (this.ChildrenToIPD)
            {
                itemString.AppendLine(" OR History_Code = 'csf&shun'  OR History_Code = 'downs'  OR History_Code = 'surg.ear@coch@impl' ");
            }

            // Prescription matches are written first. Either this part or the history part may
            // come first, and both begin with " UNION".
            if (medicationString.Length > 0)
            {
                s.AppendLine(medicationString.ToString());
            }

            if (itemString.Length > 0)
            {
                // All chosen condition codes become one OR list within a single CN_THistory query.
                // Only undeleted records with Active = 1 count.
                s.AppendLine(string.Format(" UNION SELECT DISTINCT PatientGUID FROM CN_THistory WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND (Active = 1) AND ({0}) ", itemString.ToString().Remove(0, 3)));
            }

            // Removes the leading " UNION" (six characters) from whichever part comes first. If no
            // flag were set, the string would be empty and Remove would throw
            // ArgumentOutOfRangeException; IsValid prevents that on the path through
            // PneumococcalSearchCriteria.
            return s.ToString().Remove(0, 6);
        }
    }

    /// <summary>
    /// Chooses reasons to drop a patient from the results. Each true flag adds one AND NOT Exists
    /// filter.
    /// </summary>
    public class PneumococcalExclusion
    {
        public bool Allergy_Pneumovax23 { get; set; }

        public bool With_Pneumovax23_In_Last_5years { get; set; }

        public bool Declined_Pneumovax23 { get; set; }

        public bool Received_3Doses_Pneumovax23 { get; set; }

        public bool Received_2Doses_Pneumovax23 { get; set; }

        public bool Marked_Excluded_From_Pneumococcal_AtRisk { get; set; }

        public PneumococcalExclusion()
        {
            this.Allergy_Pneumovax23 = true;
            this.With_Pneumovax23_In_Last_5years = true;
            this.Declined_Pneumovax23 = true;
            this.Received_3Doses_Pneumovax23 = true;
            // Off by default, unlike the others. When on, it excludes anyone with two or more
            // recorded doses, which already covers the three-dose filter.
            this.Received_2Doses_Pneumovax23 = false;
            this.Marked_Excluded_From_Pneumococcal_AtRisk = true;
        }

        /// <summary>
        /// Returns an empty string when no flag is set. The outer query then applies no exclusions.
        /// </summary>
        public string ToSQLString()
        {
            StringBuilder sqlString = new StringBuilder();

            if (this.Allergy_Pneumovax23)
            {
                // Any undeleted reaction whose ITEM contains PNEUMOVAX excludes the patient.
                sqlString.AppendLine(@"AND NOT Exists 
                                    (SELECT Top 1 PatientGUID 
                                    FROM CN_TREACTION 
                                    WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND  ITEM LIKE '%PNEUMOVAX%') ");
            }

            if (this.With_Pneumovax23_In_Last_5years)
            {
                // Uses the same whole-year formula as the age checks, applied to the immunisation
                // date. A non-declined PNEUMOVAX record dated fewer than five whole years ago
                // excludes the patient.
                sqlString.AppendLine(@"AND NOT Exists (SELECT Top 1 PatientGUID FROM CN_IMMUNISATION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL 
                    AND (DATEDIFF(yy, isnull([DateTime], getdate()), GETDATE()) - 
                    CASE WHEN MONTH(isnull([DateTime], getdate())) > MONTH(GETDATE()) THEN 1 
                    ELSE CASE WHEN MONTH(isnull([DateTime], getdate())) = MONTH(GETDATE()) 
                    AND DAY(isnull([DateTime], getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END)  < 5 
                    AND TYPE LIKE '%PNEUMOVAX%' AND TYPE NOT LIKE '%DECLINED%' )");
            }

            if (this.Declined_Pneumovax23)
            {
                // A record whose TYPE contains both DECLINED and PNEUMOVAX marks a declined dose.
                sqlString.AppendLine(@"AND NOT Exists (SELECT Top 1 PatientGUID FROM CN_IMMUNISATION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL 
                                                        AND TYPE LIKE '%DECLINED%' AND TYPE LIKE '%PNEUMOVAX%') ");
            }

            if (this.Received_3Doses_Pneumovax23)
            {
                // Counts the patient's undeleted, non-declined PNEUMOVAX records. More than two,
                // meaning three or more, excludes the patient.
                sqlString.AppendLine(@"AND NOT Exists (SELECT top 1 PatientGUID FROM CN_IMMUNISATION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL 
                            AND TYPE LIKE '%PNEUMOVAX%' AND TYPE NOT LIKE '%DECLINED%' GROUP BY PatientGUID HAVING COUNT(*) > 2 ) ");
            }

            if (this.Received_2Doses_Pneumovax23)
            {
                sqlString.AppendLine(@"AND NOT Exists (SELECT top 1 PatientGUID FROM CN_IMMUNISATION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL 
                            AND TYPE LIKE '%PNEUMOVAX%' AND TYPE NOT LIKE '%DECLINED%' GROUP BY PatientGUID HAVING COUNT(*) >= 2 ) ");
            }

            if (this.Marked_Excluded_From_Pneumococcal_AtRisk)
            {
                // The doubled single quotes are SQL escapes, so this matches the literal text
                // PNEUMOCOCCAL DISEASE 'AT RISK' in TYPE.
                sqlString.AppendLine(@" AND NOT Exists (SELECT Top 1 PatientGUID FROM CN_PROMPT_CANCEL 
                            WHERE patient.ContactGUID = PatientGUID AND DeletedDate Is Null AND TYPE = 'PNEUMOCOCCAL DISEASE ''AT RISK''' ) ");
            }

            return sqlString.ToString();
        }
    }
}
