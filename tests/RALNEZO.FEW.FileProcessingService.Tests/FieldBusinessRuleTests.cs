/*
 * Exercises single-field business rules of the full StaffValidator. Each test changes one field of
 * the sample's right record, or a small group that must agree, and expects exactly the listed
 * codes, so these rows also show how the bounds nest.
 */
using RALNEZO.FEW.FileProcessingService.Model.Loose;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class FieldBusinessRuleTests
{
    /// <summary>
    /// 1.3 trips only _01, while 1.6 trips both _01 and _02, so _02 holds a higher limit; zero
    /// trips _03 on its own.
    /// </summary>
    [Theory]
    [InlineData(1.3, "BR_FTE_01")]
    [InlineData(1.6, "BR_FTE_01", "BR_FTE_02")]
    [InlineData(0, "BR_FTE_03")]
    public void FteLimits(double fte, params string[] expected)
    {
        MessageStaffData staff = Sample.Right();
        staff.FTE = (decimal)fte;

        Assert.Equal(expected, Sample.Codes(staff));
    }

    /// <summary>
    /// The two earlier dates both fail _01 and the earliest also fails _02, so _02 reaches further
    /// back; the latest date fails _03 alone.
    /// </summary>
    [Theory]
    [InlineData("1944-08-01", "BR_DateOfBirth_01")]
    [InlineData("1924-08-01", "BR_DateOfBirth_01", "BR_DateOfBirth_02")]
    [InlineData("2009-08-01", "BR_DateOfBirth_03")]
    public void DateOfBirthBounds(string dateOfBirth, params string[] expected)
    {
        MessageStaffData staff = Sample.Right();
        staff.DateOfBirth = DateTime.Parse(dateOfBirth);

        Assert.Equal(expected, Sample.Codes(staff));
    }

    [Theory]
    [InlineData("2025-01-01")]
    [InlineData("2024-07-31", "BR_EmploymentEndDate_01")]
    [InlineData("2025-09-01", "BR_EmploymentEndDate_02")]
    [InlineData("2025-11-01", "BR_EmploymentEndDate_02", "BR_EmploymentEndDate_03")]
    public void EmploymentEndDateBands(string endDate, params string[] expected)
    {
        // A specified reason for leaving is set alongside each end date, so the rules pairing
        // reason and end date stay quiet and only the date bands report.
        MessageStaffData staff = Sample.Right();
        staff.ReasonForLeaving = 1;
        staff.ReasonForLeavingSpecified = true;
        staff.EmploymentEndDate = DateTime.Parse(endDate);
        staff.EmploymentEndDateSpecified = true;

        Assert.Equal(expected, Sample.Codes(staff));
    }

    /// <summary>
    /// The same duration code 3 fails a current-position check for the later start date but a
    /// further-education check for the earlier one; code 9 passes with the later start.
    /// </summary>
    [Theory]
    [InlineData("2023-09-01", 3, "BR_CurrentPositionDuration_02")]
    [InlineData("2023-09-01", 9)]
    [InlineData("1990-09-01", 3, "BR_FurtherEducationDuration_02")]
    public void DurationBands(string startDate, int currentPositionDuration, params string[] expected)
    {
        MessageStaffData staff = Sample.Right();
        staff.EmploymentStartDate = DateTime.Parse(startDate);
        staff.CurrentPositionDuration = currentPositionDuration;

        Assert.Equal(expected, Sample.Codes(staff));
    }

    /// <summary>
    /// "MAIN-01" fails both the format and the campus lookup; "NORTH2" is well formed but the
    /// sample data gives it a closing date, so only the lookup fails.
    /// </summary>
    [Theory]
    [InlineData("MAIN-01", "BR_CampId_01", "BR_CampId_02")]
    [InlineData("NORTH2", "BR_CampId_02")]
    public void CampusIdFormatAndLookup(string campusId, params string[] expected)
    {
        MessageStaffData staff = Sample.Right();
        staff.CampusID = campusId;

        Assert.Equal(expected, Sample.Codes(staff));
    }

    [Fact]
    public void FirstNamePatternWithoutCampusId()
    {
        MessageStaffData staff = Sample.Right();
        staff.CampusID = null;
        staff.FirstName = "J0hn";

        // Contains is used, so other codes may be reported too; only the first-name pattern
        // failure is required.
        Assert.Contains("BR_FirstName_01", Sample.Codes(staff));
    }

    [Fact]
    public void ReasonForLeavingLookup()
    {
        MessageStaffData staff = Sample.Right();
        // The sample ReasonForLeaving list holds codes 1 to 3, so 7 fails the lookup.
        staff.ReasonForLeaving = 7;
        staff.ReasonForLeavingSpecified = true;
        staff.EmploymentEndDate = new DateTime(2025, 1, 1);
        staff.EmploymentEndDateSpecified = true;

        Assert.Equal(new[] { "BR_ReasonForLeaving_01" }, Sample.Codes(staff));
    }
}
