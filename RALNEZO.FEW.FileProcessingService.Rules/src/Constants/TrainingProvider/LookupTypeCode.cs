using RALNEZO.FEW.ValidationConstants;

namespace RALNEZO.FEW.FileProcessingService.Constants.TrainingProvider
{
    /// <summary>
    /// Lookup types passed as the int category to RuleLookupItemsList.
    /// </summary>
    public enum LookupTypeCode
    {
        FemSt10Code = Category.CurrentEducationDuration,
        FemSt20Code = Category.FurtherEducationDuration
    }
}
