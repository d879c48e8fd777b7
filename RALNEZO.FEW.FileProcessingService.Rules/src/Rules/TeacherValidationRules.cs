namespace RALNEZO.FEW.FileProcessingService.Rules.Rules
{
    /// <summary>
    /// Groups of teacher rules that StaffValidator registers under a rule set name.
    /// </summary>
    public enum TeacherValidationRules
    {
        ManagementRuleSet
    }
}
