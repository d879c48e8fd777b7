/*
 * Validation error levels; a default Severity value is Error.
 */
namespace RALNEZO.FEW.FileProcessingService.Model.ValidationError.Enum;

public enum Severity
{
    Error,
    Warning,
    Fail
}
