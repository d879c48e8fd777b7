namespace RALNEZO.FEW.FileProcessingService.Rules.Rules
{
    /// <summary>
    /// Groups of main contract rules that StaffValidator registers under a rule set name.
    /// </summary>
    public enum MainContractValidationRules
    {
        FTEContractTypeRuleSet,
        EmploymentEndDateContractRuleSet,
        ContractedHoursRuleSet,
        AnnualSalaryRuleSet,
        WeeklyContractedHoursRuleSet,
        HourlyRateRuleSet,
        MostSeniorLeaderContractsRuleSet,
        ManagerContractsRuleSet,
        SupportStaffContractsRuleSet
    }
}
