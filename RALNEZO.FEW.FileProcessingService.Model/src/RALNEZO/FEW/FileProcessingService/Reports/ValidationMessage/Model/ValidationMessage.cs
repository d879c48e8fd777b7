/*
 * Rule name, message text and severity, all held as plain strings.
 */
namespace RALNEZO.FEW.FileProcessingService.Reports.ValidationMessage.Model;

public class ValidationMessage
{
    public string RuleName { get; set; }
    public string Message { get; set; }
    public string Severity { get; set; }
}
