namespace RALNEZO.FEW.FileProcessingService.Rules.Rules
{
    /// <summary>
    /// Groups of job role rules that StaffValidator registers under a rule set name.
    /// </summary>
    public enum JobRoleValidationRules
    {
        ManagementRuleSet,
        PayScaleRuleSet,
        PayScalePointRuleSet,
        UPSPayBandRuleSet,
        ReasonForLeaving,
        SeniorLeaderJobRolesRuleSet,
        ManagerSubRolesRuleSet,
        TeacherSubRolesRuleSet,
        TeacherSubRolesMainRoleRuleSet,
        SupportSubRolesRuleSet,
        AdministrativeSupportSubRolesRuleSet
    }
}
