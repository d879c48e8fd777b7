/*
 * Checks every staff record of the return file named as the first argument with three validators
 * in turn, printing each failure under the person's name. The sample-data StaffValidator runs
 * every rule set name, the staff entry tool validator runs its FieldDefinition and CrossField
 * sets, and a StaffValidator built without arguments runs only the rules outside any rule set.
 */
using FluentValidation;
using FluentValidation.Results;
using RALNEZO.FEW.FileProcessingService.Example;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;
using RALNEZO.FEW.FileProcessingService.Rules.Constants;
using RALNEZO.FEW.FileProcessingService.Rules.Staff;
using RALNEZO.FEW.FileProcessingService.Rules.StaffEntryToolOnly;

// Reads a return and prints, for each staff record, what the validators find.
if (args.Length == 0 || !File.Exists(args[0]))
{
    Console.Error.WriteLine("Usage: dotnet run --project example -- <path of a return>");
    return 1;
}

Message message = ReturnReader.Read(args[0]);

StaffValidator staffValidator = SampleReferenceData.CreateStaffValidator();
// Build yields one comma-joined string, so Split turns it back into the separate names that
// IncludeRuleSets takes.
string[] allRuleSets = new RuleSetNameBuilder().IncludeAllRuleSets().Build().Split(',');
var staffEntryToolValidator = new StaffEntryToolRulesValidator();
var defaultRulesValidator = new StaffValidator();

foreach (MessageStaffData staff in message.StaffData ?? [])
{
    Console.WriteLine($"{staff.FirstName} {staff.LastName}");
    Print(staffValidator.Validate(staff, options => options.IncludeRuleSets(allRuleSets)));
    Print(staffEntryToolValidator.Validate(staff, options => options.IncludeRuleSets(nameof(RuleSetNames.FieldDefinition), nameof(RuleSetNames.CrossField))));
    Print(defaultRulesValidator.Validate(staff));
}

return 0;

static void Print(ValidationResult result)
{
    foreach (ValidationFailure failure in result.Errors)
    {
        var parameters = failure.CustomState as IEnumerable<IErrorMessageParameter> ?? [];
        // TrimEnd drops the trailing space left when a failure carries no parameters, so such a
        // line shows just code and severity.
        Console.WriteLine($"  {failure.ErrorCode} {failure.Severity} {string.Join(", ", parameters.Select(p => $"{p.PropertyName}={p.Value}"))}".TrimEnd());
    }
}
