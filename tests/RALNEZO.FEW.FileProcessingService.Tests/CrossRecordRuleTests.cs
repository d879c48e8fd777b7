/*
 * Exercises rules that compare a record's job roles with each other and with its main role,
 * through the full StaffValidator that Sample builds.
 */
using FluentValidation.Results;
using RALNEZO.FEW.FileProcessingService.Model.Loose;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class CrossRecordRuleTests
{
    [Fact]
    public void MostSeniorLeaderRoleIsRequired()
    {
        MessageStaffData staff = Sample.Right();
        staff.JobRole = Sample.Roles(2, 11);
        staff.MainRole = 11;

        Assert.Equal(new[] { "CF_MostSeniorLeader_01" }, Sample.Codes(staff));
    }

    [Fact]
    public void MainRoleMustBeAmongTheSubRoles()
    {
        MessageStaffData staff = Sample.Right();
        staff.JobRole = Sample.Roles(1, 1, 1, 2);
        staff.MainRole = 3;

        ValidationResult result = Sample.Validate(staff);

        Assert.Equal(new[] { "CF_MainRole_06" }, Sample.Codes(result));
        // The parameters name the main role first and then every sub-role the record holds.
        Assert.Equal("MainRole=3;SubRole=1,2", Sample.Parameters(result, "CF_MainRole_06"));
    }

    /// <summary>
    /// The roles are (1,1), (1,2), (1,1), (1,2), (1,3): sub-roles 1 and 2 repeat, so one failure
    /// lists each of them once, as 1,2 and not 1,1,2,2, while the unrepeated 3 is left out.
    /// </summary>
    [Fact]
    public void DuplicatedSubRolesAreEachReportedOnce()
    {
        MessageStaffData staff = Sample.Right();
        staff.JobRole = Sample.Roles(1, 1, 1, 2, 1, 1, 1, 2, 1, 3);

        ValidationResult result = Sample.Validate(staff);

        Assert.Equal(new[] { "CR_SubRole_01" }, Sample.Codes(result));
        Assert.Equal("SubRole=1,2", Sample.Parameters(result, "CR_SubRole_01"));
    }
}
