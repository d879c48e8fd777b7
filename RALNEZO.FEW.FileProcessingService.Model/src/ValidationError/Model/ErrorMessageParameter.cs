/*
 * A property name and its value as text, attached to a validation error.
 */
namespace RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;

public class ErrorMessageParameter : IErrorMessageParameter
{
    /// <summary>
    /// The parameterless constructor leaves both properties null.
    /// </summary>
    public ErrorMessageParameter()
    {
    }

    public ErrorMessageParameter(string propertyName, string value)
    {
        PropertyName = propertyName;
        Value = value;
    }

    public string PropertyName { get; set; }

    public string Value { get; set; }
}
