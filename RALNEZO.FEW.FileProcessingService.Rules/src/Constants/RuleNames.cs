/*
 * Rule identifiers are kept as string constants, and each one's value is exactly its own
 * identifier, so RuleNames.BR_FTE_02 is the text "BR_FTE_02". They fall into blocks by prefix
 * (FD_, BR_, CF_, CR_), plus a few unprefixed header and entity names. Within a block the middle
 * part names a field, and a trailing number tells apart several rules on that field. Referring to
 * a rule through these symbols means a misspelt reference fails to compile rather than producing a
 * different string.
 */
namespace RALNEZO.FEW.FileProcessingService.Rules.Constants
{
    /// <summary>
    /// The class is static and holds only const fields, so it can't be instantiated. Const values
    /// are copied into each referencing assembly at compile time, so changing a value here reaches
    /// another assembly only once that assembly is rebuilt.
    /// </summary>
    public static class RuleNames
    {
        /// <summary>
        /// These two header identifiers differ only in the trailing digit; the digit is part of the
        /// value, so Header_1 and Header_2 are distinct strings.
        /// </summary>
        public const string Header_1 = "Header_1";
        public const string Header_2 = "Header_2";

        /// <summary>
        /// A single entity identifier, numbered like the header pair though it has no siblings
        /// here.
        /// </summary>
        public const string Entity_1 = "Entity_1";

        /// <summary>
        /// Carries neither a prefix nor a number; its value is the whole name,
        /// "Inconsistent_UKPRN".
        /// </summary>
        public const string Inconsistent_UKPRN = "Inconsistent_UKPRN";

        /// <summary>
        /// One FD_ constant ending _MA for each field, from FirstName through PayRise. The field
        /// sits between prefix and suffix, so FD_Gender_MA is the _MA rule for Gender.
        /// </summary>
        public const string FD_FirstName_MA = "FD_FirstName_MA";
        public const string FD_LastName_MA = "FD_LastName_MA";
        public const string FD_DateofBirth_MA = "FD_DateofBirth_MA";
        public const string FD_Gender_MA = "FD_Gender_MA";
        public const string FD_Ethnicity_MA = "FD_Ethnicity_MA";
        public const string FD_Disability_MA = "FD_Disability_MA";
        public const string FD_Role_MA = "FD_Role_MA";
        public const string FD_SubRole_MA = "FD_SubRole_MA";
        public const string FD_MainRole_MA = "FD_MainRole_MA";
        public const string FD_MostSeniorLeader_MA = "FD_MostSeniorLeader_MA";
        public const string FD_NumberContracts_MA = "FD_NumberContracts_MA";
        public const string FD_ContractType_MA = "FD_ContractType_MA";
        public const string FD_EmploymentStartDate_MA = "FD_EmploymentStartDate_MA";
        public const string FD_CurrentPositionDuration_MA = "FD_CurrentPositionDuration_MA";
        public const string FD_FurtherEducationDuration_MA = "FD_FurtherEducationDuration_MA";
        public const string FD_PayRise_MA = "FD_PayRise_MA";

        /// <summary>
        /// The only FD_ identifier in this class ending _ME, so it does not follow the _MA pattern
        /// of the block above.
        /// </summary>
        public const string FD_MainContract_ME = "FD_MainContract_ME";

        /// <summary>
        /// BR_ rules end in a two-digit number counting the rules on one field: CampId has _01 and
        /// _02, and DateOfBirth runs _01 to _03.
        /// </summary>
        public const string BR_CampId_01 = "BR_CampId_01";
        public const string BR_CampId_02 = "BR_CampId_02";
        public const string BR_FirstName_01 = "BR_FirstName_01";
        public const string BR_LastName_01 = "BR_LastName_01";
        public const string BR_DateOfBirth_01 = "BR_DateOfBirth_01";
        public const string BR_DateOfBirth_02 = "BR_DateOfBirth_02";
        public const string BR_DateOfBirth_03 = "BR_DateOfBirth_03";
        public const string BR_Ethnicity_01 = "BR_Ethnicity_01";
        public const string BR_Gender_01 = "BR_Gender_01";
        public const string BR_Disability_01 = "BR_Disability_01";
        public const string BR_Role_01 = "BR_Role_01";
        public const string BR_SubRole_01 = "BR_SubRole_01";
        public const string BR_MainRole_01 = "BR_MainRole_01";
        public const string BR_MostSeniorLeader_01 = "BR_MostSeniorLeader_01";
        public const string BR_MainSubjectTaught_01 = "BR_MainSubjectTaught_01";
        public const string BR_HighestQualificationTaught_01 = "BR_HighestQualificationTaught_01";
        public const string BR_HighestQualificationEnglish_01 = "BR_HighestQualificationEnglish_01";
        public const string BR_HighestQualificationMaths_01 = "BR_HighestQualificationMaths_01";
        public const string BR_HighestTeachingQualification_01 = "BR_HighestTeachingQualification_01";
        public const string BR_TeacherQualificationStudied_01 = "BR_TeacherQualificationStudied_01";
        public const string BR_TeacherQualificationFunding_01 = "BR_TeacherQualificationFunding_01";
        public const string BR_ProfessionalTeachingStatus_01 = "BR_ProfessionalTeachingStatus_01";
        public const string BR_IndustryExperienceDuration_01 = "BR_IndustryExperienceDuration_01";
        public const string BR_CurrentIndustryExperience_01 = "BR_CurrentIndustryExperience_01";
        /// <summary>
        /// The contract details follow: number and type of contracts, then annual salary and hourly
        /// rate, each with a single _01 rule.
        /// </summary>
        public const string BR_NumberContracts_01 = "BR_NumberContracts_01";
        public const string BR_ContractType_01 = "BR_ContractType_01";
        public const string BR_AnnualSalary_01 = "BR_AnnualSalary_01";
        public const string BR_HourlyRate_01 = "BR_HourlyRate_01";
        public const string BR_WeekContractedHours_01 = "BR_WeekContractedHours_01";
        public const string BR_WeekContractedHours_02 = "BR_WeekContractedHours_02";
        public const string BR_WeekContractedHour_03 = "BR_WeekContractedHour_03";
        /// <summary>
        /// FTE, EmploymentStartDate and EmploymentEndDate each have three rules, _01 to _03.
        /// </summary>
        public const string BR_FTE_01 = "BR_FTE_01";
        public const string BR_FTE_02 = "BR_FTE_02";
        public const string BR_FTE_03 = "BR_FTE_03";
        public const string BR_EmploymentStartDate_01 = "BR_EmploymentStartDate_01";
        public const string BR_EmploymentStartDate_02 = "BR_EmploymentStartDate_02";
        public const string BR_EmploymentStartDate_03 = "BR_EmploymentStartDate_03";
        public const string BR_CurrentPositionDuration_01 = "BR_CurrentPositionDuration_01";
        public const string BR_FurtherEducationDuration_01 = "BR_FurtherEducationDuration_01";
        public const string BR_EmploymentEndDate_01 = "BR_EmploymentEndDate_01";
        public const string BR_EmploymentEndDate_02 = "BR_EmploymentEndDate_02";
        public const string BR_EmploymentEndDate_03 = "BR_EmploymentEndDate_03";
        /// <summary>
        /// The leaving reason, pay rise, TelviLioProgramme and weeks-a-year fields have one rule
        /// each.
        /// </summary>
        public const string BR_ReasonForLeaving_01 = "BR_ReasonForLeaving_01";
        public const string BR_PayRise_01 = "BR_PayRise_01";
        public const string BR_TelviLioProgramme_01 = "BR_TelviLioProgramme_01";
        public const string BR_WeeksAYearContractedToWork_01 = "BR_WeeksAYearContractedToWork_01";
        /// <summary>
        /// These _02 rules sit apart from their _01 counterparts above. The order of const fields
        /// in a class has no effect, so placement only matters for reading.
        /// </summary>
        public const string BR_CurrentPositionDuration_02 = "BR_CurrentPositionDuration_02";
        public const string BR_FurtherEducationDuration_02 = "BR_FurtherEducationDuration_02";

        /// <summary>
        /// CF_ rules share the BR_ numbering style, and most fields here have at least a _01 and
        /// _02 pair. MostSeniorLeader and MainRole_06 stand alone, and MainRole starts at _06, so
        /// numbers need not begin at _01.
        /// </summary>
        public const string CF_MostSeniorLeader_01 = "CF_MostSeniorLeader_01";
        public const string CF_MainRole_06 = "CF_MainRole_06";
        public const string CF_MainSubjectTaught_01 = "CF_MainSubjectTaught_01";
        public const string CF_MainSubjectTaught_02 = "CF_MainSubjectTaught_02";
        public const string CF_HighestQualificationTaught_01 = "CF_HighestQualificationTaught_01";
        public const string CF_HighestQualificationTaught_02 = "CF_HighestQualificationTaught_02";
        public const string CF_HighestQualificationEnglish_01 = "CF_HighestQualificationEnglish_01";
        public const string CF_HighestQualificationEnglish_02 = "CF_HighestQualificationEnglish_02";
        public const string CF_HighestQualificationMaths_01 = "CF_HighestQualificationMaths_01";
        public const string CF_HighestQualificationMaths_02 = "CF_HighestQualificationMaths_02";
        public const string CF_HighestTeachingQualification_01 = "CF_HighestTeachingQualification_01";
        public const string CF_HighestTeachingQualification_02 = "CF_HighestTeachingQualification_02";
        /// <summary>
        /// TeacherQualificationStudied has four rules, _01 to _04. TeacherQualificationFunding has
        /// _01 to _04 here and _05 and _06 further down, six in all.
        /// </summary>
        public const string CF_TeacherQualificationStudied_01 = "CF_TeacherQualificationStudied_01";
        public const string CF_TeacherQualificationStudied_02 = "CF_TeacherQualificationStudied_02";
        public const string CF_TeacherQualificationStudied_03 = "CF_TeacherQualificationStudied_03";
        public const string CF_TeacherQualificationStudied_04 = "CF_TeacherQualificationStudied_04";
        public const string CF_TeacherQualificationFunding_01 = "CF_TeacherQualificationFunding_01";
        public const string CF_TeacherQualificationFunding_02 = "CF_TeacherQualificationFunding_02";
        public const string CF_TeacherQualificationFunding_03 = "CF_TeacherQualificationFunding_03";
        public const string CF_TeacherQualificationFunding_04 = "CF_TeacherQualificationFunding_04";
        public const string CF_ProfessionalTeachingStatus_01 = "CF_ProfessionalTeachingStatus_01";
        public const string CF_ProfessionalTeachingStatus_02 = "CF_ProfessionalTeachingStatus_02";
        public const string CF_IndustryExperienceDuration_01 = "CF_IndustryExperienceDuration_01";
        public const string CF_IndustryExperienceDuration_02 = "CF_IndustryExperienceDuration_02";
        public const string CF_CurrentIndustryExperience_01 = "CF_CurrentIndustryExperience_01";
        public const string CF_CurrentIndustryExperience_02 = "CF_CurrentIndustryExperience_02";
        /// <summary>
        /// These continue the TeacherQualificationFunding series after the industry experience
        /// rules.
        /// </summary>
        public const string CF_TeacherQualificationFunding_05 = "CF_TeacherQualificationFunding_05";
        public const string CF_TeacherQualificationFunding_06 = "CF_TeacherQualificationFunding_06";
        public const string CF_WeeklyContractedHours_01 = "CF_WeeklyContractedHours_01";
        public const string CF_WeeklyContractedHours_02 = "CF_WeeklyContractedHours_02";
        public const string CF_WeeksAYearContractedToWork_01 = "CF_WeeksAYearContractedToWork_01";
        public const string CF_WeeksAYearContractedToWork_02 = "CF_WeeksAYearContractedToWork_02";
        public const string CF_FTE_01 = "CF_FTE_01";
        public const string CF_FTE_02 = "CF_FTE_02";
        /// <summary>
        /// AnnualSalary has four rules and HourlyRate has three.
        /// </summary>
        public const string CF_AnnualSalary_01 = "CF_AnnualSalary_01";
        public const string CF_AnnualSalary_02 = "CF_AnnualSalary_02";
        public const string CF_AnnualSalary_03 = "CF_AnnualSalary_03";
        public const string CF_AnnualSalary_04 = "CF_AnnualSalary_04";
        public const string CF_HourlyRate_01 = "CF_HourlyRate_01";
        public const string CF_HourlyRate_02 = "CF_HourlyRate_02";
        public const string CF_HourlyRate_03 = "CF_HourlyRate_03";
        public const string CF_ParticpatedInTelviLioProgrammes_01 = "CF_ParticpatedInTelviLioProgrammes_01";
        public const string CF_ParticpatedInTelviLioProgrammes_02 = "CF_ParticpatedInTelviLioProgrammes_02";
        public const string CF_ReasonForLeaving_01 = "CF_ReasonForLeaving_01";
        public const string CF_ReasonForLeaving_02 = "CF_ReasonForLeaving_02";
        /// <summary>
        /// SubRole rules add a segment naming a kind of sub-role (SeniorLeader, Manager, Teacher,
        /// Support, Administration), each with _01 and _02. A value therefore reads prefix, field,
        /// kind, number, e.g. "CF_SubRole_Support_02".
        /// </summary>
        public const string CF_SubRole_SeniorLeader_01 = "CF_SubRole_SeniorLeader_01";
        public const string CF_SubRole_SeniorLeader_02 = "CF_SubRole_SeniorLeader_02";
        public const string CF_SubRole_Manager_01 = "CF_SubRole_Manager_01";
        public const string CF_SubRole_Manager_02 = "CF_SubRole_Manager_02";
        public const string CF_SubRole_Teacher_01 = "CF_SubRole_Teacher_01";
        public const string CF_SubRole_Teacher_02 = "CF_SubRole_Teacher_02";
        public const string CF_SubRole_Support_01 = "CF_SubRole_Support_01";
        public const string CF_SubRole_Support_02 = "CF_SubRole_Support_02";
        public const string CF_SubRole_Administration_01 = "CF_SubRole_Administration_01";
        public const string CF_SubRole_Administration_02 = "CF_SubRole_Administration_02";
        public const string CF_TeacherData_01 = "CF_TeacherData_01";
        public const string CF_TeacherData_02 = "CF_TeacherData_02";
        /// <summary>
        /// EmploymentEndDate has one CF_ rule here beside its three BR_ ones; the prefix keeps the
        /// strings apart.
        /// </summary>
        public const string CF_EmploymentEndDate_01 = "CF_EmploymentEndDate_01";

        /// <summary>
        /// CR_ rules. ParticpatedInTelviLioProgrammes has three rules here and two under CF_, and
        /// only the prefix separates "CR_ParticpatedInTelviLioProgrammes_01" from its CF_ namesake.
        /// </summary>
        public const string CR_MostSeniorLeader_01 = "CR_MostSeniorLeader_01";
        public const string CR_UniqueStaffMember_01 = "CR_UniqueStaffMember_01";
        public const string CR_ParticpatedInTelviLioProgrammes_01 = "CR_ParticpatedInTelviLioProgrammes_01";
        public const string CR_ParticpatedInTelviLioProgrammes_02 = "CR_ParticpatedInTelviLioProgrammes_02";
        public const string CR_ParticpatedInTelviLioProgrammes_03 = "CR_ParticpatedInTelviLioProgrammes_03";
        /// <summary>
        /// CR_SubRole_01 has no sub-role kind segment, unlike the CF_ SubRole rules.
        /// </summary>
        public const string CR_SubRole_01 = "CR_SubRole_01";

        /// <summary>
        /// A CF_ pair placed after the CR_ block; constants sharing a prefix need not be adjacent.
        /// </summary>
        public const string CF_NINumber_01 = "CF_NINumber_01";
        public const string CF_NINumber_02 = "CF_NINumber_02";

        /// <summary>
        /// An FD_ identifier with a numeric suffix rather than _MA or _ME.
        /// </summary>
        public const string FD_NINumber_01 = "FD_NINumber_01";

        /// <summary>
        /// Four CF_ identifiers without any numeric suffix; each value is just the bare name, e.g.
        /// "CF_FTEWeeklyContractedHours".
        /// </summary>
        public const string CF_FTEWeeklyContractedHours = "CF_FTEWeeklyContractedHours";
        public const string CF_CalculatedPayOneContractSal = "CF_CalculatedPayOneContractSal";
        public const string CF_CalculatedSalaryMoreThanOneContractSal = "CF_CalculatedSalaryMoreThanOneContractSal";
        public const string CF_CalculatedPayContractHour = "CF_CalculatedPayContractHour";
    }
}
