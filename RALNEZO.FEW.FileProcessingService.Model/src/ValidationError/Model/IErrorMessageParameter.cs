/*
 * Read-only view of one named value reported with a validation error.
 */
namespace RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;

public interface IErrorMessageParameter
{
    string PropertyName { get; }

    string Value { get; }
}
