/*
 * Names of rule sets; a member's ToString text, such as "CrossField", is the name the validator
 * base registers it under.
 */
namespace RALNEZO.FEW.FileProcessingService.Rules.Constants
{
    public enum RuleSetNames
    {
        FieldDefinition,
        FieldBusiness,
        StaffEntryToolExcluded,
        CrossField,
        CrossRecord,
        ChildValidators,
        JobRole,
        Teacher,
        MainContract,
        TeacherData
    }
}
