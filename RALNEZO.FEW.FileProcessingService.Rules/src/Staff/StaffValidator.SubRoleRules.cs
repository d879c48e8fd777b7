/*
 * Registers FluentValidation rules for a staff record. Most check the JobRole collection against a
 * role code and its allowed sub-role set from RuleLookupValues, with a 01 and a 02 rule for each
 * of four pairs; the rest are two null checks. Each JobRole rule passes only when a helper that
 * takes the job roles, role code and sub-role set returns no items. The matching builder helpers
 * run inside WithState to turn the same inputs into the JobRole and SubRole message parameters, so
 * a rule's Must call and its builders should keep the same role code and sub-role set.
 */
using System.Collections.Generic;
using System.Linq;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.ValidationConstants;
using FluentValidation;

namespace RALNEZO.FEW.FileProcessingService.Rules.Staff;

public partial class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
{
    /// <summary>
    /// The 01 rule for ManagerRoleCode fails when GetJobRolesWithInvalidSubRoles yields anything.
    /// Its JobRole message parameter is the fixed manager code, and only the SubRole parameter is
    /// built from the record. FluentValidation runs the WithState lambda only when a rule fails, so
    /// the builders scan s.JobRole again rather than reusing the Must result.
    /// </summary>
    private void AddSubRoleManager01Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithInvalidSubRoles(jobRoles, RuleLookupValues.ManagerRoleCode, RuleLookupValues.ManagerSubRoles).Any())
            .WithErrorCode("CF_SubRole_Manager_01")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", RuleLookupValues.ManagerRoleCode.ToString() }, 
                { "SubRole", BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, RuleLookupValues.ManagerRoleCode, RuleLookupValues.ManagerSubRoles) }
            }));
    }

    /// <summary>
    /// The 02 rule for ManagerRoleCode uses a different helper,
    /// GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole. Unlike the 01 rule, both its JobRole
    /// and SubRole parameters are built from the record's job roles.
    /// </summary>
    private void AddSubRoleManager02Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, RuleLookupValues.ManagerRoleCode, RuleLookupValues.ManagerSubRoles).Any())
            .WithErrorCode("CF_SubRole_Manager_02")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.ManagerRoleCode, RuleLookupValues.ManagerSubRoles) },
                { "SubRole", BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.ManagerRoleCode, RuleLookupValues.ManagerSubRoles) }
            }));
    }

    /// <summary>
    /// This is the same shape as the manager 01 rule, using TeacherRoleCode and TeacherSubRoles.
    /// </summary>
    private void AddSubRoleTeacher01Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithInvalidSubRoles(jobRoles, RuleLookupValues.TeacherRoleCode, RuleLookupValues.TeacherSubRoles).Any())
            .WithErrorCode("CF_SubRole_Teacher_01")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", RuleLookupValues.TeacherRoleCode.ToString() }, 
                { "SubRole", BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, RuleLookupValues.TeacherRoleCode, RuleLookupValues.TeacherSubRoles) }
            }));
    }

    /// <summary>
    /// This is the same shape as the manager 02 rule, using TeacherRoleCode and TeacherSubRoles for
    /// the check and for both parameter builders.
    /// </summary>
    private void AddSubRoleTeacher02Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, RuleLookupValues.TeacherRoleCode, RuleLookupValues.TeacherSubRoles).Any())
            .WithErrorCode("CF_SubRole_Teacher_02")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.TeacherRoleCode, RuleLookupValues.TeacherSubRoles) },
                { "SubRole", BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.TeacherRoleCode, RuleLookupValues.TeacherSubRoles) }
            }));
    }

    /// <summary>
    /// NotNull fails only when NINumber is null, so every failure passes a null value with the
    /// "NINumber" parameter name. It sets Severity.Error explicitly, while the other rules here
    /// keep FluentValidation's default severity, which is also Error.
    /// </summary>
    private void AddNINumber01Rule()
    {
        RuleFor(x => x.NINumber)
            .NotNull()
            .WithErrorCode("CF_NINumber_01")
            .WithState(s => BuildErrorMessageParameters(nameof(s.NINumber), s.NINumber))
            .WithSeverity(Severity.Error);
    }

    /// <summary>
    /// TeachingSupportRoleCode is paired with SupportSubRoles here. The 02 rule below must use the
    /// same pair so the two support checks and their messages agree.
    /// </summary>
    private void AddSubRoleSupport01Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithInvalidSubRoles(jobRoles, RuleLookupValues.TeachingSupportRoleCode, RuleLookupValues.SupportSubRoles).Any())
            .WithErrorCode("CF_SubRole_Support_01")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", RuleLookupValues.TeachingSupportRoleCode.ToString() }, 
                { "SubRole", BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, RuleLookupValues.TeachingSupportRoleCode, RuleLookupValues.SupportSubRoles) }
            }));
    }

    /// <summary>
    /// This is the same shape as the manager 02 rule, using TeachingSupportRoleCode and
    /// SupportSubRoles.
    /// </summary>
    private void AddSubRoleSupport02Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, RuleLookupValues.TeachingSupportRoleCode, RuleLookupValues.SupportSubRoles).Any())
            .WithErrorCode("CF_SubRole_Support_02")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.TeachingSupportRoleCode, RuleLookupValues.SupportSubRoles) },
                { "SubRole", BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.TeachingSupportRoleCode, RuleLookupValues.SupportSubRoles) }
            }));
    }

    /// <summary>
    /// This is the same shape as the manager 01 rule, using AdministrationRoleCode and
    /// AdministrationSubRoles.
    /// </summary>
    private void AddSubRoleAdministration01Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithInvalidSubRoles(jobRoles, RuleLookupValues.AdministrationRoleCode, RuleLookupValues.AdministrationSubRoles).Any())
            .WithErrorCode("CF_SubRole_Administration_01")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", RuleLookupValues.AdministrationRoleCode.ToString() }, 
                { "SubRole", BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, RuleLookupValues.AdministrationRoleCode, RuleLookupValues.AdministrationSubRoles) }
            }));
    }

    /// <summary>
    /// This is the same shape as the manager 02 rule, using AdministrationRoleCode and
    /// AdministrationSubRoles.
    /// </summary>
    private void AddSubRoleAdministration02Rule()
    {
        RuleFor(x => x.JobRole)
            .Must(jobRoles => !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, RuleLookupValues.AdministrationRoleCode, RuleLookupValues.AdministrationSubRoles).Any())
            .WithErrorCode("CF_SubRole_Administration_02")
            .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
            {
                { "JobRole", BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.AdministrationRoleCode, RuleLookupValues.AdministrationSubRoles) },
                { "SubRole", BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.AdministrationRoleCode, RuleLookupValues.AdministrationSubRoles) }
            }));
    }

    /// <summary>
    /// The rule fails when ParticipatedInTelviLioProgrammes is null. It reports the name produced
    /// by nameof, which is the property name alone without the TeacherData prefix, and passes
    /// string.Empty instead of the property's value.
    /// </summary>
    private void AddParticipatedInTelviLioProgrammes01Rule()
    {
        RuleFor(x => x.TeacherData.ParticipatedInTelviLioProgrammes)
            .NotNull()
            .WithErrorCode("CF_ParticpatedInTelviLioProgrammes_01")
            .WithState(s => BuildErrorMessageParameters(nameof(s.TeacherData.ParticipatedInTelviLioProgrammes), string.Empty));
    }
}
