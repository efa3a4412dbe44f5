/*
 * Builds SQL WHERE fragments that drop patients from an influenza search. Each flag checked in
 * ToSQLString adds an AND NOT EXISTS subquery over reaction, history, immunisation or
 * prompt-cancel records. The constructor switches every flag on, so a new instance excludes on all
 * of these grounds. The fragments refer to an outer alias named patient and begin with AND, so
 * they only work when appended to a query that already has that alias and a WHERE clause.
 */
namespace ClinNetSetting
{
    using System;
    using System.Text;

    public class InfluenzaExclusion
    {
        public InfluenzaExclusion()
        {
            this.AllergyToInfluenzaVaccine = true;
            this.AllergyOfEgg = true;
            this.GBS = true;
            this.HasAnInfluenzaVaccineThisYear = true;
            this.DeclineAnInfluenzaVaccineThisYear = true;
            this.DeclineAnInfluenzaVaccineLastYear = true;
            this.MarkedExcludedFromInfluenzaAtRisk = true;
            this.PromptsOutsideInfluenzaSeason = true;
        }

        public bool AllergyOfEgg { get; set; }

        public bool AllergyToInfluenzaVaccine { get; set; }

        public bool DeclineAnInfluenzaVaccineLastYear { get; set; }

        public bool DeclineAnInfluenzaVaccineThisYear { get; set; }

        public bool GBS { get; set; }

        public bool HasAnInfluenzaVaccineThisYear { get; set; }

        public bool MarkedExcludedFromInfluenzaAtRisk { get; set; }

        public bool PromptsOutsideInfluenzaSeason { get; set; }

        /// <summary>
        /// Returns an empty string when no checked flag is set. Otherwise the fragments follow in
        /// this fixed order, one per line, and each subquery ignores rows whose DeletedDate is set.
        /// </summary>
        public string ToSQLString()
        {
            StringBuilder builder = new StringBuilder();
            if (this.AllergyToInfluenzaVaccine)
            {
                // Matches the reaction item by substring, so any reaction text containing one of
                // these names excludes the patient.
                builder.AppendLine("AND NOT Exists \r\n(SELECT Top 1 PatientGUID \r\nFROM CN_TREACTION \r\nWHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND \r\n(ITEM LIKE '%INFLUENZA%' OR ITEM LIKE '%FLUVAX%' OR ITEM LIKE '%INFLUENZA VACCINE - INACTIVATED (SPLIT VIRION)%' \r\nOR ITEM LIKE '%INFLUENZA VACCINE - INACTIVATED (SURFACE AG)%' \r\nOR ITEM LIKE '%INFLUVAC%' OR ITEM LIKE '%INTANZA%' OR ITEM LIKE '%VAXIGRIP%' OR ITEM LIKE '%VAXIGRIP JUNIOR%' ) ) ");
            }
            if (this.AllergyOfEgg)
            {
                builder.AppendLine(" AND NOT Exists \r\n(SELECT Top 1 PatientGUID FROM CN_TREACTION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND ITEM LIKE '%EGG%')");
            }
            if (this.GBS)
            {
                builder.AppendLine("AND NOT Exists (SELECT Top 1 PatientGUID FROM CN_THISTORY WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND History_Code = 'GBS')");
            }
            if (this.HasAnInfluenzaVaccineThisYear)
            {
                // Counts a vaccination only if it is dated in the database server's current
                // calendar year. The TYPE NOT LIKE 'DECLINED%' test stops declined records, whose
                // type also contains INFLUENZA, from counting as given.
                builder.AppendLine(" AND NOT Exists \r\n (SELECT Top 1 PatientGUID FROM CN_IMMUNISATION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL \r\n AND Year([DateTime]) = Year(GetDate()) AND \r\n (TYPE IN ('FLUVAX', 'FLUARIX','INFLUENZA','INFLUVAC','INTANZA 9MCG','VAXIGRIP','VAXIGRIP JUNIOR') OR \r\n (TYPE LIKE '%INFLUENZA%' AND TYPE NOT LIKE 'DECLINED%')))");
            }
            if (this.DeclineAnInfluenzaVaccineThisYear)
            {
                builder.AppendLine(" AND NOT Exists (SELECT Top 1 PatientGUID FROM CN_IMMUNISATION\r\n      WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL AND Year([DateTime]) = Year(GetDate()) \r\n     AND (TYPE IN ('DECLINED FLUVAX','DECLINED INFLUENZA','DECLINED INFLUVAC','DECLINED INTANZA 9MCG',\r\n     'DECLINED VAXIGRIP','DECLINED VAXIGRIP JUNIOR') OR (TYPE LIKE '%INFLUENZA%' AND TYPE LIKE 'DECLINED%')))");
            }
            if (this.DeclineAnInfluenzaVaccineLastYear)
            {
                // Same test as the clause above, but for the previous calendar year: when
                // GetDate() falls in year Y, only rows dated in Y - 1 match.
                builder.AppendLine(" AND NOT Exists (SELECT Top 1 PatientGUID FROM CN_IMMUNISATION WHERE patient.ContactGUID = PatientGUID AND DeletedDate IS NULL\r\n AND Year([DateTime]) = Year(GetDate()) - 1 \r\n AND (TYPE IN ('DECLINED FLUVAX','DECLINED INFLUENZA','DECLINED INFLUVAC','DECLINED INTANZA 9MCG',\r\n 'DECLINED VAXIGRIP','DECLINED VAXIGRIP JUNIOR') OR (TYPE LIKE '%INFLUENZA%' AND TYPE LIKE 'DECLINED%'))) ");
            }
            if (this.MarkedExcludedFromInfluenzaAtRisk)
            {
                // The doubled quotes are SQL escaping, so the compared text is INFLUENZA 'AT RISK'
                // with single quotes around AT RISK.
                builder.AppendLine(" AND NOT Exists \r\n (SELECT Top 1 PatientGUID FROM CN_PROMPT_CANCEL WHERE patient.ContactGUID = PatientGUID AND DeletedDate is Null \r\n AND TYPE = 'INFLUENZA ''AT RISK''') ");
            }
            return builder.ToString();
        }
    }
}
