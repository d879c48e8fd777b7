/*
 * Concrete validation error, tied to a staff member by name and birth date, with the failed rule,
 * an optional severity and optional message parameters.
 */
using RALNEZO.FEW.FileProcessingService.Model.ValidationError.Enum;

namespace RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;

public class ValidationError : IValidationError
{
    public ValidationError()
    {
    }

    /// <summary>
    /// Only the rule name is required. Omitted arguments leave the names, birth date, severity and
    /// parameters null, so code that reads them must allow for nulls.
    /// </summary>
    public ValidationError(string ruleName, string firstName = null, string lastName = null, DateOnly? dateOfBirth = default, Severity? severity = default, IEnumerable<IErrorMessageParameter> errorMessageParameters = null)
    {
        FirstName = firstName;
        LastName = lastName;
        DateOfBirth = dateOfBirth;
        RuleName = ruleName;
        Severity = severity;
        ErrorMessageParameters = errorMessageParameters;
    }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string RuleName { get; set; }

    public Severity? Severity { get; set; }

    public IEnumerable<IErrorMessageParameter> ErrorMessageParameters { get; set; }

    public DateOnly? DateOfBirth { get; set; }
}
