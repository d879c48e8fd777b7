/*
 * Registers FluentValidation rules for one staff record, covering contracted hours against FTE,
 * derived pay against caps, role-specific pay caps, whether an employment end date is present, and
 * senior leader sub-roles. Each Add method only appends rules through RuleFor, and nothing is
 * checked until the validator runs. Failures carry a parameter dictionary from
 * BuildErrorMessageParameters through WithState, plus an error code. Pay rules are raised as
 * warnings, while the end-date and sub-role rules keep FluentValidation's default severity of
 * Error.
 */
using RALNEZO.FEW.FileProcessingService.Constants;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;
using RALNEZO.FEW.ValidationConstants;
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNEZO.FEW.FileProcessingService.Rules.Staff
{
    public partial class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
    {
        /// <summary>
        /// Delegates the FTE-against-hours comparison to IsWeekContractedHoursValid and reports
        /// both raw values when it fails.
        /// </summary>
        private void AddFteWeekContractedHoursRule()
        {
            RuleFor(x => x)
                .Must(x => IsWeekContractedHoursValid(x.FTE, x.MainContract.WeekContractedHours))
                .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                {
                    { "FTE", s.FTE.ToString() },
                    { "WeekContractedHours", s.MainContract.WeekContractedHours.ToString() }
                }))
                .WithErrorCode("CF_FTEWeeklyContractedHours")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Converts the salary to a full-time equivalent before applying the cap; for example,
        /// 30000 at FTE 0.5 gives 60000.00, which must not exceed ContractSalaryMax.
        /// </summary>
        private void AddFullTimeSalaryRule()
        {
            RuleFor(x => x)
                .Must(x => Math.Round(x.MainContract.AnnualSalary / x.FTE, 2) <= ContractSalaryMax)
                .WithState(s =>
                {
                    // Recomputed with the same expression because the result from Must is not
                    // passed to WithState.
                    var fullTimeSalary = Math.Round(s.MainContract.AnnualSalary / s.FTE, 2);
                    return BuildErrorMessageParameters(new Dictionary<string, string>()
                    {
                        { "FTE", s.FTE.ToString() },
                        { "AnnualSalary", s.MainContract.AnnualSalary.ToString() },
                        { "FullTimeSalary", fullTimeSalary.ToString() },
                    });
                })
                .WithErrorCode("CF_CalculatedPayOneContractSal")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Scales the salary by the share of MinWorkingHours that is contracted; if
        /// WeekContractedHours were half of MinWorkingHours, a salary of 20000 would be treated as
        /// 40000.00.
        /// </summary>
        private void AddScaledAnnualSalaryRule()
        {
            RuleFor(x => x)
                .Must(x => Math.Round(x.MainContract.AnnualSalary / (x.MainContract.WeekContractedHours / RuleLookupValues.MinWorkingHours), 2) <= ContractSalaryMax)
                .WithState(s =>
                {
                    // Same expression as the Must check, so the reported value matches the one
                    // that failed the cap.
                    var scaledAnnualSal = Math.Round(s.MainContract.AnnualSalary / (s.MainContract.WeekContractedHours / RuleLookupValues.MinWorkingHours), 2);
                    return BuildErrorMessageParameters(new Dictionary<string, string>()
                    {
                        { "ScaledAnnualSal", scaledAnnualSal.ToString() }
                    });
                })
                .WithErrorCode("CF_CalculatedSalaryMoreThanOneContractSal")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Projects the hourly rate onto a year of MinWorkingHours per week over weeksPerYear
        /// weeks, then compares that with the same ContractSalaryMax used for salaried contracts.
        /// </summary>
        private void AddScaledHourlyPayRule()
        {
            RuleFor(x => x)
                .Must(x => x.MainContract.HourlyRate * RuleLookupValues.MinWorkingHours * RuleLookupValues.weeksPerYear <= ContractSalaryMax)
                .WithState(s =>
                {
                    // Repeats the projection for the message; unlike the salary rules, this value
                    // is not rounded.
                    var scaledHourlySal = s.MainContract.HourlyRate * RuleLookupValues.MinWorkingHours * RuleLookupValues.weeksPerYear;
                    return BuildErrorMessageParameters(new Dictionary<string, string>()
                    {
                        { "ScaledHourlySal", scaledHourlySal.ToString() }
                    });
                })
                .WithErrorCode("CF_CalculatedPayContractHour")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Salary and hourly rate are separate rules with no condition linking them, so one record
        /// can raise both warnings.
        /// </summary>
        private void AddMostSeniorLeaderPayRules()
        {
            // Only this cap adds MainRole to its message parameters, alongside the salary.
            RuleFor(x => x.MainContract.AnnualSalary)
                .LessThanOrEqualTo(MostSeniorLeaderSalaryMax)
                .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                {
                    { "AnnualSalary", s.MainContract.AnnualSalary.ToString() },
                    { "MainRole", s.MainRole.ToString() }
                }))
                .WithErrorCode("CF_AnnualSalary_01")
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.MainContract.HourlyRate)
                .LessThanOrEqualTo(MostSeniorLeaderHourlyRateMax)
                .WithState(s => BuildErrorMessageParameters("HourlyRate", s.MainContract.HourlyRate))
                .WithErrorCode("CF_HourlyRate_01")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Same shape as the senior leader caps, but it uses the manager limits and the _02 error
        /// codes.
        /// </summary>
        private void AddManagerPayRules()
        {
            RuleFor(x => x.MainContract.AnnualSalary)
                .LessThanOrEqualTo(ManagerSalaryMax)
                .WithState(s => BuildErrorMessageParameters("AnnualSalary", s.MainContract.AnnualSalary))
                .WithErrorCode("CF_AnnualSalary_02")
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.MainContract.HourlyRate)
                .LessThanOrEqualTo(ManagerHourlyRateMax)
                .WithState(s => BuildErrorMessageParameters("HourlyRate", s.MainContract.HourlyRate))
                .WithErrorCode("CF_HourlyRate_02")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Same shape again, using the teacher limits and the _03 error codes.
        /// </summary>
        private void AddTeacherPayRules()
        {
            RuleFor(x => x.MainContract.AnnualSalary)
                .LessThanOrEqualTo(TeacherSalaryMax)
                .WithState(s => BuildErrorMessageParameters("AnnualSalary", s.MainContract.AnnualSalary))
                .WithErrorCode("CF_AnnualSalary_03")
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.MainContract.HourlyRate)
                .LessThanOrEqualTo(TeacherHourlyRateMax)
                .WithState(s => BuildErrorMessageParameters("HourlyRate", s.MainContract.HourlyRate))
                .WithErrorCode("CF_HourlyRate_03")
                .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Reads only EmploymentEndDateSpecified and fails whenever an end date is present; no
        /// reason-for-leaving value is inspected here.
        /// </summary>
        private void AddReasonForLeavingWithoutEndDateRule()
        {
            RuleFor(x => x.EmploymentEndDateSpecified)
                .Equal(false)
                .WithErrorCode("CF_ReasonForLeaving_01");
        }

        /// <summary>
        /// The inverse check, which fails when no end date is specified and shares the flag with
        /// the rule above.
        /// </summary>
        private void AddReasonForLeavingWithEndDateRule()
        {
            RuleFor(x => x.EmploymentEndDateSpecified)
                .Equal(true)
                .WithErrorCode("CF_ReasonForLeaving_02");
        }

        // Job Roles

        // Senior Leader
        private void AddSeniorLeaderInvalidSubRoleRule()
        {
            // Passes only when GetJobRolesWithInvalidSubRoles returns nothing for the most senior
            // leader role code and the SeniorLeaderSubRoles list. The message names that role code
            // and builds the sub-role text from the same code and list.
            RuleFor(x => x.JobRole)
                .Must(jobRoles => !GetJobRolesWithInvalidSubRoles(jobRoles, RuleLookupValues.MostSeniorLeaderRoleCode, RuleLookupValues.SeniorLeaderSubRoles).Any())
                .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                {
                    { "JobRole", RuleLookupValues.MostSeniorLeaderRoleCode.ToString() },
                    { "SubRole",  BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, RuleLookupValues.MostSeniorLeaderRoleCode, RuleLookupValues.SeniorLeaderSubRoles) }
                }))
                .WithErrorCode("CF_SubRole_SeniorLeader_01");
        }

        private void AddSeniorLeaderSubRoleOutsideRoleRule()
        {
            // Passes only when GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole returns
            // nothing for the senior leader code and sub-role list. Both message parameters are
            // derived from the record's JobRole with those same arguments.
            RuleFor(x => x.JobRole)
                .Must(jobRoles => !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, RuleLookupValues.MostSeniorLeaderRoleCode, RuleLookupValues.SeniorLeaderSubRoles).Any())
                .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                {
                    { "JobRole", BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.MostSeniorLeaderRoleCode, RuleLookupValues.SeniorLeaderSubRoles) },
                    { "SubRole", BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, RuleLookupValues.MostSeniorLeaderRoleCode, RuleLookupValues.SeniorLeaderSubRoles) }
                }))
                .WithErrorCode("CF_SubRole_SeniorLeader_02");
        }
    }
}
