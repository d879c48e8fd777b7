namespace RALNEZO.FEW.FileProcessingService.Rules.Interface
{
    /// <summary>
    /// Marks a validator of a file's records.
    /// </summary>
    public interface IFileValidationValidator
    {
    }
}
