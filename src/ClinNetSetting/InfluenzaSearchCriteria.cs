/*
 * Combines risk groups, specified conditions and exclusions into one patient search query. IsValid
 * guards ToSQLString: the query is built only if at least one risk group is chosen and, when the
 * specified-conditions group is chosen, at least one condition is chosen too. Otherwise
 * ToSQLString returns an empty string. The outer query reads from a view aliased patient, and the
 * exclusion and risk-group subqueries are correlated to that alias.
 */
namespace ClinNetSetting
{
    using System;
    using System.Text;
    using System.Xml.Serialization;

    public class InfluenzaSearchCriteria
    {
        public InfluenzaSearchCriteria()
        {
            this.RiskGroup = new InfluenzaRiskGroup();
            this.SpecifiedConditions = new InfluenzaSpecifiedCondition();
            this.Exclusions = new InfluenzaExclusion();
            // Guid.Empty means every patient is searched. Because of XmlIgnore, a deserialized
            // instance keeps this constructor value.
            this.PatientGUID = Guid.Empty;
        }

        public bool ExclusionExpanded { get; set; }

        public InfluenzaExclusion Exclusions { get; set; }

        public InfluenzaRiskGroup RiskGroup { get; set; }

        [XmlIgnore]
        public Guid PatientGUID { get; set; }

        public InfluenzaSpecifiedCondition SpecifiedConditions { get; set; }

        public bool IsValid()
        {
            if (!this.RiskGroup.HasChecked)
            {
                return false;
            }
            // Without this check, SpecifiedConditions.ToSQLString would build nothing and then
            // trim six characters from an empty string, which throws.
            if (this.RiskGroup.NeedSpecifiedCondition && !this.SpecifiedConditions.HasChecked)
            {
                return false;
            }
            return true;
        }

        public string ToSQLString()
        {
            StringBuilder sqlString = new StringBuilder();
            if (this.IsValid())
            {
                sqlString.AppendLine("SELECT DISTINCT patient.ContactGUID, patient.SurName, patient.FirstName, patient.StreetAddress, patient.Suburb, patient.Postcode, patient.Dob, patient.Sex, patient.HomePhone, patient.WorkPhone, patient.Mobile, patient.FileNum\r\n\t\t\tFROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE patient WHERE  Dob IS NOT NULL AND patient.DateArchived is null AND patient.DateDeceased IS NULL ");
                sqlString.AppendLine(this.Exclusions.ToSQLString());
                // Narrows the search to one patient. Guid.ToString gives the hyphenated form
                // placed inside the quoted literal.
                if (this.PatientGUID != Guid.Empty)
                {
                    sqlString.Append(string.Format(" AND ContactGUID = '{0}' ", this.PatientGUID.ToString()));
                }
                StringBuilder itemsString = new StringBuilder();
                if (this.RiskGroup.Over65)
                {
                    // Age in whole years: DATEDIFF(yy) counts year boundaries, then 1 is
                    // subtracted if the birthday is still ahead this year. For someone born on day
                    // 15 of the current month and checked on day 10, the months match and 15 > 10,
                    // so 1 is subtracted.
                    itemsString.AppendLine(" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE WHERE  patient.ContactGUID = ContactGUID AND\r\n\t\t            (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE \r\n\t\t            WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) THEN 1 ELSE CASE \r\n\t\t            WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) \r\n\t\t            THEN 1 ELSE 0 END END) >= 65  ");
                }
                if (this.RiskGroup.ATSI_Over15)
                {
                    itemsString.AppendLine(" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE WHERE  patient.ContactGUID = ContactGUID AND\r\n\t\t(TSI = 1 OR Aboriginal = 1) \r\n\t\t AND (DATEDIFF(yy, isnull(DOB, getdate()), GETDATE()) - CASE WHEN MONTH(isnull(DOB, getdate())) > MONTH(GETDATE()) \r\n\t\t THEN 1 ELSE CASE WHEN MONTH(isnull(DOB, getdate())) = MONTH(GETDATE()) AND DAY(isnull(DOB, getdate())) > DAY(GETDATE()) \r\n\t\t THEN 1 ELSE 0 END END) >= 15 ");
                }
                if (this.RiskGroup.Over6Months_SpecifiedConditions)
                {
                    // Whole months of age: a patient born on day 20 and checked on day 5, after
                    // six month boundaries, counts 6 - 1 = 5 and does not qualify.
                    itemsString.AppendLine(string.Format(" UNION SELECT DISTINCT ContactGUID AS PatientGuid FROM dbo.CORE_QUICK_SEARCH_PATIENT_MORE WHERE  patient.ContactGUID = ContactGUID AND (DATEDIFF(m, isnull(DOB, getdate()), GETDATE()) - CASE WHEN DAY(isnull(DOB, getdate())) > DAY(GETDATE()) THEN 1 ELSE 0 END) >= 6 AND ContactGuid IN ({0})", this.SpecifiedConditions.ToSQLString()));
                }
                if (this.RiskGroup.Pregnant)
                {
                    itemsString.AppendLine(" UNION \r\n     SELECT DISTINCT PatientGuid FROM CN_TPatient_Clinical \r\n     WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND Pregnancy_Date IS NOT NULL ");
                }
                // Remove(0, 6) strips the leading " UNION" from the first item so the subqueries
                // form one valid UNION inside EXISTS. IsValid guarantees at least one item is
                // present.
                sqlString.AppendLine(string.Format(" AND Exists ({0})", itemsString.ToString().Remove(0, 6)));
            }
            return sqlString.ToString();
        }
    }
}
