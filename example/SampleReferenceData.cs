using FluentValidation;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.MainContract;
using RALNEZO.FEW.FileProcessingService.Rules.Staff;
using RALNEZO.FEW.FileProcessingService.Service.ReferenceData;

namespace RALNEZO.FEW.FileProcessingService.Example;

/// <summary>
/// Sample reference data for the example; a real caller hands in its own.
/// </summary>
public static class SampleReferenceData
{
    public static readonly ReferenceDataKeys Keys = new();

    public static readonly ReferenceDataCache Cache = new(new Dictionary<string, Dictionary<int, int>>
    {
        [Keys.MainContractType] = new() { [1] = 101, [2] = 102, [3] = 103 },
        [Keys.PayRise] = new() { [1] = 201, [2] = 202 },
        [Keys.ReasonForLeaving] = new() { [1] = 301, [2] = 302, [3] = 303 }
    });

    public static readonly CampusIdReferenceDataCache CampusIds = new(new Dictionary<string, (DateOnly Opens, DateOnly? Closes)>
    {
        ["MAIN01"] = (new DateOnly(2010, 9, 1), null),
        ["NORTH2"] = (new DateOnly(2015, 9, 1), new DateOnly(2023, 7, 31))
    });

    /// <summary>
    /// StaffValidator with the main contract validator as the contract's child; the project holds no
    /// validator for job roles or teacher data, so those children are empty.
    /// </summary>
    public static StaffValidator CreateStaffValidator() => new(
        Cache,
        Keys,
        CampusIds,
        new InlineValidator<MessageStaffDataJobRole>(),
        new InlineValidator<MessageStaffDataTeacherData>(),
        new MainContractRulesValidator(Cache, Keys));
}
