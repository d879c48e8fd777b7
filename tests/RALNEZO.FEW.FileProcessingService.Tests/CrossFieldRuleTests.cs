/*
 * Exercises the cross-field rules of the full StaffValidator, run through Sample with every rule
 * set. Each test starts from the sample's right record, changes a few fields and compares either
 * the ordinally sorted error codes or one failure's message parameters with the expected values.
 */
using FluentValidation.Results;
using RALNEZO.FEW.FileProcessingService.Model.Loose;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class CrossFieldRuleTests
{
    /// <summary>
    /// A right record whose main role is the sub-role given, held under the role given.
    /// </summary>
    private static MessageStaffData WithMainRole(int role, int subRole)
    {
        MessageStaffData staff = Sample.Right();
        staff.JobRole = Sample.Roles(1, 1, role, subRole);
        staff.MainRole = subRole;
        return staff;
    }

    private static void SetPay(MessageStaffData staff, int annualSalary, double hourlyRate)
    {
        // Each Specified flag follows whether its value is non-zero, so a zero argument marks that
        // pay figure absent; for example SetPay(staff, 0, 300) leaves the salary unspecified and
        // sets an hourly rate of 300.
        staff.MainContract.AnnualSalary = annualSalary;
        staff.MainContract.AnnualSalarySpecified = annualSalary != 0;
        staff.MainContract.HourlyRate = (decimal)hourlyRate;
        staff.MainContract.HourlyRateSpecified = hourlyRate != 0;
    }

    /// <summary>
    /// Under role 1 a salary of 200000 passes but 1000001 fails, while under role 4 the limit is
    /// already crossed at 100001; an empty expected list means no code at all.
    /// </summary>
    [Theory]
    [InlineData(1, 2, 1000001, 0, "CF_AnnualSalary_01")]
    [InlineData(1, 2, 200000, 0)]
    [InlineData(2, 11, 0, 300, "CF_HourlyRate_02")]
    [InlineData(4, 24, 100001, 0, "CF_AnnualSalary_03")]
    public void PayLimitsByMainRoleFamily(int role, int subRole, int annualSalary, double hourlyRate, params string[] expected)
    {
        MessageStaffData staff = WithMainRole(role, subRole);
        SetPay(staff, annualSalary, hourlyRate);

        Assert.Equal(expected, Sample.Codes(staff));
    }

    /// <summary>
    /// Every row uses role (2,11); the rows differ in contract count, FTE, weekly hours and pay,
    /// and the last row shows that one pay figure can trip two rules at once.
    /// </summary>
    [Theory]
    [InlineData(1, 0.5, 20, 260000, 0, "CF_CalculatedPayOneContractSal")]
    [InlineData(1, 0.5, 37, 85000, 0, "CF_FTEWeeklyContractedHours")]
    [InlineData(2, 1.0, 15, 260000, 0, "CF_CalculatedSalaryMoreThanOneContractSal")]
    [InlineData(1, 1.0, 37, 0, 330, "CF_CalculatedPayContractHour", "CF_HourlyRate_02")]
    public void CalculatedPayRules(int numberContracts, double fte, int weekContractedHours, int annualSalary, double hourlyRate, params string[] expected)
    {
        MessageStaffData staff = WithMainRole(2, 11);
        staff.NumberContracts = numberContracts;
        staff.FTE = (decimal)fte;
        staff.MainContract.WeekContractedHours = weekContractedHours;
        SetPay(staff, annualSalary, hourlyRate);

        Assert.Equal(expected, Sample.Codes(staff));
    }

    [Fact]
    public void CalculatedPayReportsEachFigure()
    {
        MessageStaffData staff = WithMainRole(2, 11);
        staff.FTE = 0.5M;
        staff.MainContract.WeekContractedHours = 20;
        staff.MainContract.AnnualSalary = 260000;

        Assert.Equal("FTE=0.5;AnnualSalary=260000;FullTimeSalary=520000", Sample.Parameters(Sample.Validate(staff), "CF_CalculatedPayOneContractSal"));
    }

    /// <summary>
    /// Both values are filled in on every row, so only the Specified flags decide which rule fires:
    /// a reason without an end date gives _02, and an end date without a reason gives _01.
    /// </summary>
    [Theory]
    [InlineData(true, false, "CF_ReasonForLeaving_02")]
    [InlineData(false, true, "CF_ReasonForLeaving_01")]
    public void ReasonForLeavingGoesWithAnEndDate(bool reasonGiven, bool endDateGiven, string expected)
    {
        MessageStaffData staff = Sample.Right();
        staff.ReasonForLeaving = 1;
        staff.ReasonForLeavingSpecified = reasonGiven;
        staff.EmploymentEndDate = new DateTime(2025, 1, 1);
        staff.EmploymentEndDateSpecified = endDateGiven;

        Assert.Equal(new[] { expected }, Sample.Codes(staff));
    }

    /// <summary>
    /// One offending pair, (2,30), trips two rules, and each failure names that same role and
    /// sub-role.
    /// </summary>
    [Fact]
    public void SubRolePairReportsTheOffendingRoles()
    {
        MessageStaffData staff = Sample.Right();
        staff.JobRole = Sample.Roles(1, 1, 2, 11, 2, 30);

        ValidationResult result = Sample.Validate(staff);

        Assert.Equal(new[] { "CF_SubRole_Manager_01", "CF_SubRole_Support_02" }, Sample.Codes(result));
        Assert.Equal("JobRole=2;SubRole=30", Sample.Parameters(result, "CF_SubRole_Manager_01"));
        Assert.Equal("JobRole=2;SubRole=30", Sample.Parameters(result, "CF_SubRole_Support_02"));
    }

    /// <summary>
    /// A teacher (3,17) with empty teacher data fails _01, while a record without that role but
    /// with two programmes fails _02 and CF_TeacherData_02.
    /// </summary>
    [Fact]
    public void TeacherDataGroups()
    {
        MessageStaffData teacher = Sample.Right();
        teacher.JobRole = Sample.Roles(1, 1, 3, 17);
        teacher.TeacherData = new MessageStaffDataTeacherData();
        MessageStaffData nonTeacher = Sample.Right();
        nonTeacher.TeacherData = new MessageStaffDataTeacherData
        {
            ParticipatedInTelviLioProgrammes = [new() { TelviLioProgramme = 10 }, new() { TelviLioProgramme = 11 }]
        };

        ValidationResult nonTeacherResult = Sample.Validate(nonTeacher);

        Assert.Equal(new[] { "CF_ParticpatedInTelviLioProgrammes_01" }, Sample.Codes(teacher));
        Assert.Equal(new[] { "CF_ParticpatedInTelviLioProgrammes_02", "CF_TeacherData_02" }, Sample.Codes(nonTeacherResult));
        // Programme codes are joined with commas in the order they appear in the record.
        Assert.Equal("ParticipatedInTelviLioProgrammes=10,11", Sample.Parameters(nonTeacherResult, "CF_ParticpatedInTelviLioProgrammes_02"));
    }

    [Fact]
    public void NiNumberIsRequired()
    {
        MessageStaffData staff = Sample.Right();
        staff.NINumber = null;

        Assert.Equal(new[] { "CF_NINumber_01" }, Sample.Codes(staff));
    }
}
