/*
 * Tests StaffValidator on sample staff records: a valid record yields no codes, while faulty or
 * empty records yield set codes from several rule sets. A parameterless validator reports numeric
 * codes with messages, and its year-difference helper is checked against a fixed reference date.
 */
using FluentValidation;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Staff;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class StaffValidatorTests
{
    [Fact]
    public void EveryRuleSetPassesRightDataAndReportsEachFaultFromItsSet()
    {
        // The first record is expected to pass every rule set and the second to fail several rule
        // sets.
        MessageStaffData[] staff = Sample.Read().StaffData;

        Assert.Empty(Sample.Codes(staff[0]));
        // Assert.Equal on sequences compares element by element, so the codes must come back in
        // exactly this order.
        Assert.Equal(
            new[] { "BR_ContractType_01", "BR_FTE_01", "BR_FTE_02", "BR_FirstName_01", "CF_ReasonForLeaving_02", "CF_SubRole_Support_02" },
            Sample.Codes(staff[1]));
    }

    [Fact]
    public void FieldDefinitionReportsMissingNamesAndContract()
    {
        MessageStaffData staff = Sample.Right();
        staff.FirstName = null;
        staff.LastName = null;
        staff.MainContract = null;

        Assert.Equal(new[] { "FD_FirstName_MA", "FD_LastName_MA", "FD_MainContract_ME" }, Sample.Codes(staff));
    }

    [Fact]
    public void DefaultRulesOfParameterlessValidator()
    {
        var validator = new StaffValidator();
        MessageStaffData unknownCodes = Sample.Right();
        // Only these two durations change from the valid record, so codes 159 and 163 come from
        // them alone.
        unknownCodes.CurrentPositionDuration = 9;
        unknownCodes.FurtherEducationDuration = 6;

        Assert.Empty(validator.Validate(Sample.Right()).Errors);
        // A fully empty record raises five codes, one of them 165 for missing job roles.
        Assert.Equal(new[] { "158", "159", "162", "163", "165" }, Sample.Codes(validator.Validate(new MessageStaffData())));
        Assert.Equal(new[] { "159", "163" }, Sample.Codes(validator.Validate(unknownCodes)));
        Assert.Equal(
            "Check and update the number of years, months, weeks or days you have spent on further learning opportunities.",
            validator.Validate(unknownCodes).Errors.Single(e => e.ErrorCode == "163").ErrorMessage);
        Assert.Equal("Add the job roles for this staff member.", validator.Validate(new MessageStaffData()).Errors.Single(e => e.ErrorCode == "165").ErrorMessage);
    }

    [Theory]
    [InlineData("2025-08-01", "0001-01-01", -1)]
    [InlineData("2015-09-01", "2010-01-01", 9)]
    [InlineData("2015-09-01", "2023-08-31", 7)]
    public void CalculateDifferenceBasedOnEmploymentStartDate(string start, string end, int expected)
    {
        // With reference date 2025-07-31, start 2015-09-01 is 9 whole years earlier, and
        // 2023-08-31 is 7 whole years after the start.
        int years = new StaffValidator().CalculateDifferenceBasedOnEmploymentStartDate(
            new DateOnly(2025, 7, 31), DateOnly.Parse(start), DateOnly.Parse(end));

        Assert.Equal(expected, years);
    }
}
