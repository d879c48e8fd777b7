/*
 * Shared helpers for the tests: they read the example return, build a StaffValidator from the
 * sample reference data and run it with every rule set name, then reduce the result to sorted
 * codes or to one failure's parameters.
 */
using FluentValidation;
using FluentValidation.Results;
using RALNEZO.FEW.FileProcessingService.Example;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;
using RALNEZO.FEW.FileProcessingService.Rules.Constants;

namespace RALNEZO.FEW.FileProcessingService.Tests;

/// <summary>
/// Reads the example's return and validates records as the example does.
/// </summary>
internal static class Sample
{
    /// <summary>
    /// The return is read from the directory of the running test assembly.
    /// </summary>
    public static Message Read() => ReturnReader.Read(Path.Combine(AppContext.BaseDirectory, "return.xml"));

    /// <summary>
    /// A fresh copy of the example's record with right data.
    /// </summary>
    public static MessageStaffData Right() => Read().StaffData[0];

    /// <summary>
    /// Each call builds a fresh validator and passes every RuleSetNames name, matching what the
    /// example program does.
    /// </summary>
    public static ValidationResult Validate(MessageStaffData staff) =>
        SampleReferenceData.CreateStaffValidator().Validate(
            staff,
            options => options.IncludeRuleSets(new RuleSetNameBuilder().IncludeAllRuleSets().Build().Split(',')));

    /// <summary>
    /// An ordinal sort makes the expected arrays independent of the order in which the rules run.
    /// </summary>
    public static string[] Codes(ValidationResult result) => result.Errors.Select(e => e.ErrorCode).OrderBy(c => c, StringComparer.Ordinal).ToArray();

    public static string[] Codes(MessageStaffData staff) => Codes(Validate(staff));

    /// <summary>
    /// Single throws unless exactly one failure carries the code, and the cast expects CustomState
    /// to hold the parameter list.
    /// </summary>
    public static string Parameters(ValidationResult result, string code) =>
        string.Join(";", ((IEnumerable<IErrorMessageParameter>)result.Errors.Single(e => e.ErrorCode == code).CustomState)
            .Select(p => $"{p.PropertyName}={p.Value}"));

    /// <summary>
    /// Numbers are read in pairs, role then sub-role, so Roles(1, 1, 2, 11) gives (1,1) and (2,11);
    /// an odd count leaves a last chunk of one number, and reading r[1] then throws.
    /// </summary>
    public static MessageStaffDataJobRole[] Roles(params int[] roleAndSubRole) =>
        roleAndSubRole.Chunk(2).Select(r => new MessageStaffDataJobRole { Role = r[0], SubRole = r[1] }).ToArray();
}
