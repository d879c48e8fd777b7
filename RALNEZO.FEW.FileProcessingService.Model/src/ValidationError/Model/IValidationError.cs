/*
 * Contract for a validation error: the staff member's name and birth date, the rule broken, its
 * severity and its parameters.
 */
using RALNEZO.FEW.FileProcessingService.Model.ValidationError.Enum;

namespace RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;

public interface IValidationError
{
    string FirstName { get; }

    string LastName { get; }

    DateOnly? DateOfBirth { get; set; }

    string RuleName { get; }

    Severity? Severity { get; }

    IEnumerable<IErrorMessageParameter> ErrorMessageParameters { get; }
}
