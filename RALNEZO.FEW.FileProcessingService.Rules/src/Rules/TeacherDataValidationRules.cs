namespace RALNEZO.FEW.FileProcessingService.Rules.Rules
{
    /// <summary>
    /// Groups of teacher data rules that StaffValidator registers under a rule set name.
    /// </summary>
    public enum TeacherDataValidationRules
    {
        LocalEmployerProvidedTeacherDataValidations,
        LocalEmployerNotProvidedTeacherDataValidations
    }
}
