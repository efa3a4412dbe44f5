/*
 * Produces the inner SELECT list of patient GUIDs for the specified-conditions risk group, as
 * UNIONed subqueries correlated to the outer alias patient. Each condition flag adds OR predicates
 * on History_Code to one shared CN_THistory query, adds a CN_TRX medication query, or both. Any
 * extra filters in excludedItemString are appended after the OR group. Pieces are collected with a
 * leading " UNION" and the first one is stripped at the end, so the result can be placed inside IN
 * (...). The constructor turns every condition on.
 */
namespace ClinNetSetting
{
    using System.Text;

    public class InfluenzaSpecifiedCondition
    {
        public InfluenzaSpecifiedCondition()
        {
            this.Asthma = true;
            this.ChronicMetabolicDiseases = true;
            this.ChronicPulmonaryDiseases = true;
            this.DiabetesMillitus = true;
            this.ImpairedImmunity = true;
            this.ChronicCardiacDiseases = true;
            this.ChronicNeurologicalDisease = true;
            this.ChronicRenalDiseases = true;
            this.Haemoglobinopathies = true;
            this.LongtermAspirinChildrenUnder10 = true;
        }

        public bool Asthma { get; set; }

        public bool ChronicCardiacDiseases { get; set; }

        public bool ChronicMetabolicDiseases { get; set; }

        public bool ChronicNeurologicalDisease { get; set; }

        public bool ChronicPulmonaryDiseases { get; set; }

        public bool ChronicRenalDiseases { get; set; }

        public bool DiabetesMillitus { get; set; }

        public bool Haemoglobinopathies { get; set; }

        /// <summary>
        /// Covers all ten flags. ToSQLString only yields text when this is true, because with
        /// nothing set it would trim an empty string.
        /// </summary>
        public bool HasChecked =>
            this.Asthma || this.ChronicMetabolicDiseases || this.ChronicPulmonaryDiseases || this.DiabetesMillitus || this.ImpairedImmunity || this.ChronicCardiacDiseases || this.ChronicNeurologicalDisease || this.ChronicRenalDiseases || this.Haemoglobinopathies || this.LongtermAspirinChildrenUnder10;

        public bool ImpairedImmunity { get; set; }

        public bool LongtermAspirinChildrenUnder10 { get; set; }

        public string ToSQLString()
        {
            // sqlString gathers finished UNION pieces. medicationString and itemString hold parts
            // added to it after all flags are read, and excludedItemString holds extra AND filters
            // for the history query.
            StringBuilder sqlString = new StringBuilder();
            StringBuilder medicationString = new StringBuilder();
            StringBuilder itemString = new StringBuilder();
            StringBuilder excludedItemString = new StringBuilder();
            if (this.Asthma)
            {
                // Every itemString fragment starts with " OR ", so fragments chain in any
                // combination and the first three characters can be trimmed later. A LIKE pattern
                // ending in % is a prefix match; one without wildcards, such as 'B99011', matches
                // only that exact code.
                itemString.AppendLine(" OR History_Code LIKE 'asth%' OR History_Code LIKE 'R96%' ");
            }
            if (this.ChronicMetabolicDiseases)
            {
                itemString.AppendLine(" OR History_Code LIKE 'T99084%' OR History_Code LIKE 'T99085%' OR History_Code = 'metab@synd'  OR History_Code = 'metab@clas&ctx@ill,majo'  OR History_Code = 'alka@metab'  OR History_Code = 'acidosis@metab' ");
            }
            if (this.ChronicPulmonaryDiseases)
            {
                itemString.AppendLine(" OR History_Code LIKE 'R95%' OR History_Code = 'bronchie'  OR History_Code = 'cystf'  OR History_Code = 'asth:eval,ctx:chro'  OR History_Code = 'lrti@chro@lung@dise@exacerba'  OR History_Code LIKE 'emph%'  OR History_Code LIKE 'coad%'  OR History_Code LIKE 'bronchit@chro%' ");
            }
            if (this.DiabetesMillitus)
            {
                // 'nephp@diabm' appears here and again under renal diseases. Repeating a code
                // inside an OR chain does not change which rows match.
                itemString.AppendLine(" OR History_Code LIKE 'T89%' OR  History_Code LIKE 'T90%' OR History_Code = 'diabm'  OR History_Code = '&ctx@eval[diabm],outx[,good,cont]'  OR History_Code = 'diabm%eval&from%corts'  OR History_Code = 'diabm@preg'  OR History_Code = 'diabm&ctx@ill,unst'  OR History_Code = 'diabm@pre'  OR History_Code = 'diabm@iddm'  OR History_Code = 'diabm@niddm'  OR History_Code = 'diabm@niddm&rx%insu'  OR History_Code = 'amyo@diabm'  OR History_Code = 'coma@hypo@gluc'  OR History_Code = 'coma@acidosis@diabm'  OR History_Code = 'acidosis@diabm'  OR History_Code = 'gastp@diabm'  OR History_Code = 'diabg'  OR History_Code = 'nephp@diabm'  OR History_Code = 'neurp@diabm'  OR History_Code = 'retinopa@diabm'  OR History_Code = 'retinopa@diabm@backg'  OR History_Code = 'retinopa@diabm@prolifer' ");
            }
            if (this.ImpairedImmunity)
            {
                // Matches prescriptions by a fixed list of drug numbers. They must have been first
                // prescribed more than 30 days ago (so at least 31 days) and have LIMITED = 0.
                medicationString.AppendLine(" UNION SELECT PATIENTGUID FROM CN_TRX WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND DRUG_NO IN ('20696','24631','28592','696','4631','857','856','911','910','20911','20910','1080','1084','1085','1044','8088','22241','21080','21084','21085','21087','21088','1087','1088','8592','1510','21510','22148','24535','24536','20857','20856','21835','21836','23604','25390','23605','23606','23607','23609','4535','4536','2008','2009','2148','2241','19466','19467','19468','4871','21044','23613','23610','24871','25744','39466','39467','39468','25743','23611','23612','23614','2393','2829','2832','2830','2833','2836','2834','9343','3094','22833','22836','22834','23097','23096','22393','28823','23099','23098','23094','22829','22832','22830','3097','3096','3099','3098','14200','14201','8823','1835','1836','3601','3600','3604','3605','5390','3606','3607','3609','3613','3610','5743','5744','3614','3611','3612','3616','3615','22008','22009') AND DateDiff(DD, FIRST_DATE, GetDate()) > 30 AND LIMITED = 0 ");
                // Besides the fixed codes, the IN subquery pulls Ref values from Medinet_Content
                // health issues whose ICPC2 keyword starts with TRANSPLANT or CANCER and whose
                // STATUS is 'A'. Cancer issues whose names start with 'FEAR (OF)' or 'TEST;' are
                // dropped.
                itemString.AppendLine(" OR History_Code LIKE 'B90%' OR History_Code LIKE 'B99011' OR History_Code LIKE 'A79%' \r\n                        OR History_Code LIKE 'B72%' OR History_Code LIKE 'B73%' OR History_Code LIKE 'B74%' OR History_Code LIKE 'D74%'\r\n                        OR History_Code LIKE 'D75%' OR History_Code LIKE 'D76%' OR History_Code LIKE 'D77%' OR History_Code LIKE 'F74002'\r\n                        OR History_Code LIKE 'F74003' OR History_Code LIKE 'F74006' OR History_Code LIKE 'H75002' OR History_Code LIKE 'H75003' \r\n                        OR History_Code LIKE 'K72002' OR History_Code LIKE 'K72003' OR History_Code LIKE 'L71%' OR History_Code LIKE 'N74%' OR History_Code LIKE 'R84%' \r\n                        OR History_Code LIKE 'R85%' OR History_Code LIKE 'S77%' OR History_Code LIKE 'T71%' OR History_Code LIKE 'T73001' OR History_Code LIKE 'T73002'\r\n                        OR History_Code LIKE 'U75%'  OR History_Code LIKE 'U76%' OR History_Code LIKE 'U77%' OR History_Code LIKE 'W72%' OR History_Code LIKE 'X75%'\r\n                        OR History_Code LIKE 'X76%' OR History_Code LIKE 'X77%' OR History_Code LIKE 'Y77%' OR History_Code LIKE 'Y78%'\r\n                        OR History_Code IN ( select distinct Ref from Medinet_Content..CN_HealthIssue where healthissueID in \r\n                        (select TERMID from Medinet_Content..CN_ICPC2LNK inner join Medinet_Content..CN_ICPC2KEY on Medinet_Content..CN_ICPC2LNK.KEYID = Medinet_Content..CN_ICPC2KEY.KEYID where KEYWORD like 'TRANSPLANT%' )\r\n                        and [STATUS] = 'A'\r\n                        Union\r\n                        select distinct Ref from Medinet_Content..CN_HealthIssue where healthissueID in \r\n                        (select TERMID from Medinet_Content..CN_ICPC2LNK inner join Medinet_Content..CN_ICPC2KEY on Medinet_Content..CN_ICPC2LNK.KEYID = Medinet_Content..CN_ICPC2KEY.KEYID where KEYWORD like 'CANCER%' )\r\n                        and [STATUS] = 'A' and NAME not like 'FEAR (OF)%' and NAME not like 'TEST;%' )\r\n                     OR History_Code = 'ppoc@immus'  OR History_Code = 'infe<hiv'  OR History_Code = 'hiv'  OR History_Code = 'multm'  OR History_Code = 'lympoma'  OR History_Code LIKE 'immud%'  OR History_Code LIKE 'carc%'  OR History_Code LIKE '%transpla' ");
            }
            if (this.ChronicCardiacDiseases)
            {
                itemString.AppendLine(" OR History_Code LIKE 'K77%' OR History_Code LIKE 'K83%' OR History_Code LIKE 'K84%' OR History_Code LIKE 'K74%' OR History_Code LIKE 'K76%' OR History_Code LIKE 'K73%'\r\n                OR History_Code = 'chd'  OR History_Code = 'ihd'  OR History_Code LIKE 'angip%'  OR History_Code LIKE 'hearf%'  OR History_Code LIKE 'cardm%' ");
            }
            if (this.ChronicNeurologicalDisease)
            {
                itemString.AppendLine(" OR History_Code LIKE 'N99%' OR History_Code LIKE 'N86%' OR History_Code LIKE 'N81%' OR History_Code LIKE 'N18%' OR History_Code LIKE 'N07%' OR History_Code LIKE 'N88%' OR History_Code LIKE 'P74%' OR History_Code LIKE 'P75%' OR History_Code LIKE 'P76%' OR History_Code LIKE 'P79%' OR History_Code LIKE 'P99007' OR History_Code LIKE 'P99009'\r\n                OR History_Code = 'mults'  OR History_Code = 'quadp'  OR History_Code = 'hemip'  OR History_Code = 'pals@leg'  OR History_Code = 'conv'  OR History_Code LIKE 'inju.spin@cord%'  OR History_Code LIKE 'epil%' ");
                // Needed because the 'epil%' pattern above would otherwise also match 'epil@feve'.
                // The filter sits after the OR group, so it removes that code whichever other
                // flags are set.
                excludedItemString.AppendLine(" AND (History_Code != 'epil@feve') ");
            }
            if (this.ChronicRenalDiseases)
            {
                itemString.AppendLine(" OR History_Code LIKE 'U99022' OR History_Code LIKE 'U99023' OR History_Code LIKE 'U99030' OR History_Code LIKE 'U99032' OR History_Code LIKE 'U99034' \r\n                OR History_Code LIKE 'U99035' OR History_Code LIKE 'U99036' OR History_Code LIKE 'U99037' OR History_Code LIKE 'U99038' OR History_Code LIKE 'U99039'\r\n                OR History_Code = 'anem@crf'  OR History_Code = 'cirr@arf'  OR History_Code = 'hype@parat&sequ<,crf'  OR History_Code = 'impa@rena'  OR History_Code = 'nephp@diabm'  OR History_Code = 'nephs'  OR History_Code = 'renaf'  OR History_Code LIKE 'crf%' ");
            }
            if (this.Haemoglobinopathies)
            {
                itemString.AppendLine(" OR History_Code LIKE 'B78005' OR History_Code LIKE 'B78002' OR History_Code LIKE 'S08011' OR History_Code LIKE 'B99%'\r\n                OR History_Code = 'anem@sickc'  OR History_Code = 'anem@thal@majo'  OR History_Code = 'gene@defe@hemog'  OR History_Code = 'cyan@cent' ");
            }
            if (this.LongtermAspirinChildrenUnder10)
            {
                // Goes straight into sqlString, so when set it is the first piece and its leading
                // " UNION" is the one trimmed. Aspirin drugs are looked up by generic name in
                // another database, and COLLATE DATABASE_DEFAULT lets LIKE compare text whose
                // collations differ between the two databases. The under-10 age test uses the same
                // birthday-adjusted year count as the risk-group age tests.
                sqlString.AppendLine(" UNION SELECT PATIENTGUID FROM CN_TRX WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND DRUG_NO IN  (SELECT DRUG_NO FROM Medinet_CONTENT..CN_CT_AZDEX WHERE GENINT LIKE '%ASPIRIN%' COLLATE DATABASE_DEFAULT) AND DateDiff(DD, FIRST_DATE, GetDate()) > 30 AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END END) < 10 AND LIMITED = 0  ");
            }
            // Pieces are added in this order: aspirin query, medication query, history query.
            // UNION makes the order irrelevant to the rows returned.
            if (medicationString.Length > 0)
            {
                sqlString.AppendLine(medicationString.ToString());
            }
            if (itemString.Length > 0)
            {
                // Remove(0, 3) drops the first " OR" so the chain reads History_Code ... OR ....
                // The parentheses keep those ORs from binding with the Active and DeletedDate
                // tests. For example, with only Asthma set the condition becomes ( History_Code
                // LIKE 'asth%' OR History_Code LIKE 'R96%' ).
                sqlString.AppendLine(string.Format(" UNION SELECT DISTINCT PatientGUID FROM CN_THistory WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND (Active = 1) AND ({0}) {1}", itemString.ToString().Remove(0, 3), excludedItemString.ToString()));
            }
            // Strips the first piece's six-character " UNION". With only Asthma set, the result
            // starts " SELECT DISTINCT PatientGUID FROM CN_THistory". With no flag set, sqlString
            // is empty and this call throws ArgumentOutOfRangeException.
            return sqlString.ToString().Remove(0, 6);
        }
    }
}
