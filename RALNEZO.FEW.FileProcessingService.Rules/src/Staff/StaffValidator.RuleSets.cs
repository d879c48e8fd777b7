/*
 * Defines the staff record validator's field business rules, its cross record rules and the table
 * that binds each rule set name to the method that registers its rules. The rule methods only
 * register FluentValidation rules with error codes, so they run when the validator runs the
 * matching rule set, not when the methods are called. Rules based on dates measure against
 * RuleLookupValues.AcademicYearStart and AcademicYearEnd. The private helpers filter job role
 * arrays and join codes with commas to build the error state that BuildErrorMessageParameters
 * records.
 */
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.FileProcessingService.Rules.Constants;
using RALNEZO.FEW.FileProcessingService.Rules.Extensions;
using RALNEZO.FEW.ValidationConstants;
using FluentValidation;

namespace RALNEZO.FEW.FileProcessingService.Rules.Staff;

public partial class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
{
    public void FieldBusinessRules()
    {
        // FirstName
        When(
            s => s.FirstName is not null,
            () =>
            {
                // The pattern allows 1 to 100 characters and rejects digits, carriage return, line
                // feed, tab, pipe and double quote.
                RuleFor(l => l.FirstName)
                    .MatchesRegex("^[^0-9\\r\\n\\t|\"]{1,100}$")
                    .WithState(s => BuildErrorMessageParameters(nameof(s.FirstName), s.FirstName))
                    .WithErrorCode("BR_FirstName_01");
            });

        // LastName
        RuleFor(l => l.LastName)
            .MatchesRegex("^[^0-9\\r\\n\\t|\"]{1,100}$").When(s => s.LastName is not null)
            .WithState(s => BuildErrorMessageParameters(nameof(s.LastName), s.LastName))
            .WithErrorCode("BR_LastName_01");

        // The pattern needs two capital letters, with some letter pairs and some single letters
        // barred in first or second place. They are followed by six digits with an optional A to D
        // or space suffix, or by three space-led pairs of digits with an optional space-led
        // suffix.
        RuleFor(l => l.NINumber)
            .MatchesRegex("^(?!BG)(?!GB)(?!KN)(?!NK)(?!NT)(?!TN)(?!ZZ)(?![DFIQUV])[A-Z](?![DFIOQUV])[A-Z](\\d{6}([A-D ])?|\\s\\d{2}\\s\\d{2}\\s\\d{2}(\\s[A-D ])?)$").When(s => s.NINumber is not null)
            .WithState(s => BuildErrorMessageParameters(nameof(s.NINumber), s.NINumber))
            .WithErrorCode("FD_NINumber_01");

        // Warns, without failing, when the birth date falls on or before the day 80 years before
        // the academic year start. A default DateTime becomes DateOnly.MinValue and is skipped.
        RuleFor(l => RuleLookupValues.AcademicYearStart.AddYears(-80) < DateOnly.FromDateTime(l.DateOfBirth))
            .Equal(true).When(l => DateOnly.FromDateTime(l.DateOfBirth) != DateOnly.MinValue)
            .WithState(s => BuildErrorMessageParameters(nameof(s.DateOfBirth), s.DateOfBirth))
            .WithErrorCode("BR_DateOfBirth_01").WithSeverity(Severity.Warning);

        // Same comparison as the warning above but 100 years back, and this one is an error.
        RuleFor(l => RuleLookupValues.AcademicYearStart.AddYears(-100) < DateOnly.FromDateTime(l.DateOfBirth))
            .Equal(true).When(l => DateOnly.FromDateTime(l.DateOfBirth) != DateOnly.MinValue)
            .WithState(s => BuildErrorMessageParameters(nameof(s.DateOfBirth), s.DateOfBirth))
            .WithErrorCode("BR_DateOfBirth_02");
        // Requires the person to be at least 16 by the academic year end; a birth date exactly 16
        // years before that day passes.
        RuleFor(l => RuleLookupValues.AcademicYearEnd.AddYears(-16) >= DateOnly.FromDateTime(l.DateOfBirth)).Equal(
                true).WithState(s => BuildErrorMessageParameters(nameof(s.DateOfBirth), s.DateOfBirth))
            .WithErrorCode("BR_DateOfBirth_03");

        // FTE
        When(
            s => s.FTESpecified,
            () =>
            {
                // The start date check only applies when FTE is given; the start date may not fall
                // after the academic year end.
                RuleFor(s => DateOnly.FromDateTime(s.EmploymentStartDate))
                    .LessThanOrEqualTo(RuleLookupValues.AcademicYearEnd)
                    .WithState(s => BuildErrorMessageParameters(nameof(s.EmploymentStartDate), s.EmploymentStartDate))
                    .WithErrorCode("BR_EmploymentStartDate_02");

                // The start date must be no earlier than 70 years before the academic year start.
                RuleFor(s => DateOnly.FromDateTime(s.EmploymentStartDate)).GreaterThanOrEqualTo(
                        RuleLookupValues.AcademicYearStart.AddYears(-70))
                    .WithState(s => BuildErrorMessageParameters(nameof(s.EmploymentStartDate), s.EmploymentStartDate))
                    .WithErrorCode("BR_EmploymentStartDate_03");

                BR_FTE_01();
            });

        // EmploymentEndDate
        When(
            s => s.EmploymentEndDateSpecified,
            () => BR_EmploymentEndDate_01());

        // ReasonForLeaving
        When(
            s => s.ReasonForLeavingSpecified,
            () => BR_ReasonForLeaving_01());

        // Durations of zero or below register no duration rule.
        When(
            s => s.CurrentPositionDuration > 0,
            () => BR_CurrentPositionDuration_01());

        When(
            s => s.FurtherEducationDuration > 0,
            () => BR_FurtherEducationDuration_01());
    }

    /// <summary>
    /// Counts whole years served up to the end date, or returns -1 when the start falls after the
    /// academic year end.
    /// </summary>
    public int CalculateDifferenceBasedOnEmploymentStartDate(DateOnly academicYearEnd, DateOnly employmentStartDate, DateOnly employmentEndDate)
    {
        if (employmentStartDate > academicYearEnd)
        {
            return -1;
        }

        // An end date that is not after the start, such as a default value, falls back to the
        // academic year end.
        var endDate = employmentEndDate > employmentStartDate ? employmentEndDate : academicYearEnd;

        var age = endDate.Year - employmentStartDate.Year;
        // Steps back one year when the anniversary in the end year has not been reached. Example:
        // start 2015-09-01 and end 2024-08-31 give 9, then 2024-09-01 is after the end, so 8.
        if (endDate < employmentStartDate.AddYears(age))
        {
            age--;
        }

        return age;
    }

    public void CrossRecordValidationRules()
    {
        When(
            s => s.JobRole is not null,
            () =>
            {
                // At least one job role must carry the most senior leader role code.
                RuleFor(x => x.JobRole.Any(y => y.Role == RuleLookupValues.MostSeniorLeaderRoleCode)).Equal(true)
                    .WithErrorCode("CF_MostSeniorLeader_01");

                // No job role may have a sub role equal to the main role. The error state holds
                // the main role and every sub role, joined with commas.
                RuleFor(x => x.JobRole.Where(y => y.SubRole == x.MainRole))
                    .NotExists()
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        {
                            "MainRole", s.MainRole.ToString()
                        },
                        {
                            "SubRole", GetSubRoles(s.JobRole)
                        }
                    })).WithErrorCode("CF_MainRole_06");

                AddDuplicateSubRoleRule();
            });
    }

    /// <summary>
    /// Maps each rule set name to the method that registers that set's rules.
    /// </summary>
    protected override Dictionary<RuleSetNames, Action> ConfigureRuleSets()
    {
        return new Dictionary<RuleSetNames, Action>
        {
            [RuleSetNames.FieldDefinition] = FieldDefinitionRules,
            [RuleSetNames.CrossField] = CrossFieldValidationRules,
            [RuleSetNames.FieldBusiness] = FieldBusinessRules,
            [RuleSetNames.StaffEntryToolExcluded] = StaffEntryToolExcludedRules,
            [RuleSetNames.CrossRecord] = CrossRecordValidationRules
        };
    }

    private string BuildSubRoleErrorParametersForInvalidSubRoles(
        MessageStaffDataJobRole[] jobRoles,
        int roleCode,
        HashSet<int> subRoleCodes)
    {
        // Joins the sub role codes of entries that have the given role but a sub role outside the
        // allowed set. Example: (5,1),(5,9),(6,2) with role 5 and set {1,2} give "9".
        return string.Join(",", GetJobRolesWithInvalidSubRoles(jobRoles, roleCode, subRoleCodes).Select(jobRole => jobRole.SubRole));
    }

    private IEnumerable<MessageStaffDataJobRole> GetJobRolesWithInvalidSubRoles(
        MessageStaffDataJobRole[] jobRoles,
        int roleCode,
        HashSet<int> subRoleCodes)
    {
        return jobRoles
            .Where(jobRole => jobRole.Role == roleCode && !subRoleCodes.Contains(jobRole.SubRole));
    }

    private string BuildJobRoleErrorParametersForInvalidJobRoles(MessageStaffDataJobRole[] jobRoles, int roleCode, HashSet<int> subRoleCodes)
    {
        return string.Join(",", GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, roleCode, subRoleCodes).Select(jobRole => jobRole.Role));
    }

    private string BuildSubRoleErrorParametersForInvalidJobRoles(MessageStaffDataJobRole[] jobRoles, int roleCode, HashSet<int> subRoleCodes)
    {
        return string.Join(",", GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, roleCode, subRoleCodes).Select(jobRole => jobRole.SubRole));
    }

    private IEnumerable<MessageStaffDataJobRole> GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(
        MessageStaffDataJobRole[] jobRoles,
        int roleCode,
        HashSet<int> subRoleCodes)
    {
        // The reverse filter: the sub role is in the set but the role differs. The same example
        // keeps only (6,2), so the role text is "6" and the sub role text is "2".
        return jobRoles
            .Where(jobRole => subRoleCodes.Contains(jobRole.SubRole) && jobRole.Role != roleCode);
    }

    private string GetTelviLioProgrammesParticipatedIn(MessageStaffDataTeacherDataParticipatedInTelviLioProgrammes[] participatedInTelviLioProgrammes)
    {
        return string.Join(",", participatedInTelviLioProgrammes.Select(p => p.TelviLioProgramme));
    }

    private string GetSubRoles(MessageStaffDataJobRole[] jobRoles)
    {
        return string.Join(",", jobRoles.Select(p => p.SubRole));
    }

    private bool HasDuplicates(MessageStaffDataJobRole[] jobRoles)
    {
        var distinctSubRoles = jobRoles.Select(s => s.SubRole).Distinct().ToList();
        // True when any sub role repeats; sub roles 3, 3 and 4 give three entries but two distinct
        // values.
        return !(jobRoles.Count() == distinctSubRoles.Count());
    }

    private bool IsWeekContractedHoursValid(decimal fte, decimal weekContractedHours)
    {
        // Hours must lie between 20 and 55 times FTE inclusive; FTE 0.5 allows 10 to 27.5.
        var expectedMinimumHours = fte * 20M;
        var expectedMaximumHours = fte * 55M;

        return weekContractedHours >= expectedMinimumHours && weekContractedHours <= expectedMaximumHours;
    }
}
