/*
 * Runs MainContractRulesValidator directly on a main contract, without the staff record around it,
 * using the sample reference data and four named rule sets, and compares the ordinally sorted
 * codes.
 */
using FluentValidation;
using RALNEZO.FEW.FileProcessingService.Example;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.MainContract;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class MainContractRulesValidatorTests
{
    /// <summary>
    /// Only these four rule sets run; rules held under any other rule set name are never checked
    /// here.
    /// </summary>
    private static string[] Codes(MessageStaffDataMainContract contract) =>
        Sample.Codes(new MainContractRulesValidator(SampleReferenceData.Cache, SampleReferenceData.Keys).Validate(
            contract,
            options => options.IncludeRuleSets("FieldDefinition", "CrossField", "FieldBusiness", "StaffEntryToolExcluded")));

    [Fact]
    public void FourRuleSetsPassRightContractAndReportEachFault()
    {
        // Every field is out of range or inconsistent, so one contract trips nine rules, spread
        // over the BR and CF codes.
        var faulty = new MessageStaffDataMainContract
        {
            AnnualSalary = 3000,
            AnnualSalarySpecified = true,
            HourlyRate = 4M,
            HourlyRateSpecified = true,
            PayRise = 5,
            WeekContractedHours = 61,
            WeekContractedHoursSpecified = true,
            WeeksAYearContractedToWork = 54,
            WeeksAYearContractedToWorkSpecified = true,
            ContractType = 3
        };

        Assert.Empty(Codes(Sample.Right().MainContract));
        Assert.Equal(
            new[]
            {
                "BR_AnnualSalary_01", "BR_HourlyRate_01", "BR_PayRise_01", "BR_WeekContractedHours_01", "BR_WeekContractedHours_02",
                "BR_WeeksAYearContractedToWork_01", "CF_AnnualSalary_04", "CF_WeeklyContractedHours_02", "CF_WeeksAYearContractedToWork_02"
            },
            Codes(faulty));
    }

    [Fact]
    public void PermanentContractNeedsHoursAndWeeksAndSomePay()
    {
        MessageStaffDataMainContract contract = Sample.Right().MainContract;
        // The salary stays specified as in the sample, so a specified zero fails both
        // BR_AnnualSalary_01 and CF_AnnualSalary_04.
        contract.AnnualSalary = 0;
        contract.WeekContractedHoursSpecified = false;
        contract.WeeksAYearContractedToWorkSpecified = false;
        // Contract type 2 needs weekly hours and weeks a year, so leaving both unspecified adds
        // the two _01 cross-field codes.
        contract.ContractType = 2;

        Assert.Equal(
            new[] { "BR_AnnualSalary_01", "CF_AnnualSalary_04", "CF_WeeklyContractedHours_01", "CF_WeeksAYearContractedToWork_01" },
            Codes(contract));
    }

    /// <summary>
    /// 50 hours already fails _01, whereas the faulty contract's 61 also failed _02; zero hours
    /// fails the code spelled BR_WeekContractedHour_03.
    /// </summary>
    [Theory]
    [InlineData(50, "BR_WeekContractedHours_01")]
    [InlineData(0, "BR_WeekContractedHour_03")]
    public void WeekContractedHoursLimits(int hours, string expected)
    {
        MessageStaffDataMainContract contract = Sample.Right().MainContract;
        contract.WeekContractedHours = hours;

        Assert.Equal(new[] { expected }, Codes(contract));
    }
}
