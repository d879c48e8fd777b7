/*
 * Builds the FluentValidation rules for one staff record. The constructor stores the campus cache
 * and three child validators, then registers those child validators under their own rule set.
 * CrossFieldValidationRules ties conditions on the record to named rule sets by passing enum
 * groups to the private RuleSet overload. That overload calls AddRuleGroup for each group, and the
 * rule-adding methods it picks are tagged with the rule set name. A caller therefore chooses which
 * checks run by naming rule sets at validation time, and conditions from enclosing When blocks
 * carry into every rule added inside them.
 */
using RALNEZO.FEW.FileProcessingService.Rules.Constants;
using RALNEZO.FEW.FileProcessingService.Rules.Extensions;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;
using FluentValidation;
using System;
using System.Linq;
using RALNEZO.FEW.FileProcessingService.Rules.Staff.Interface;
using RALNEZO.FEW.ValidationConstants;
using RALNEZO.FEW.FileProcessingService.Rules.Rules;

namespace RALNEZO.FEW.FileProcessingService.Rules.Staff
{
    /// <summary>
    /// Validates one staff record. Child validators run only under the ChildValidators rule set;
    /// the field, business, cross-field and cross-record sets come from ConfigureRuleSets, which
    /// the base constructor registers.
    /// </summary>
    public partial class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
    {
        /// <summary>
        /// Fixed upper bounds for pay, grouped by role. The manager and contract salary caps share
        /// the value 500000.
        /// </summary>
        private const int MostSeniorLeaderSalaryMax = 1000000;
        private const int ManagerSalaryMax = 500000;
        private const int TeacherSalaryMax = 100000;
        private const int ContractSalaryMax = 500000;
        private const int MostSeniorLeaderHourlyRateMax = 513;
        private const int ManagerHourlyRateMax = 257;
        private const int TeacherHourlyRateMax = 52;
        /// <summary>
        /// Campus reference data, held apart from the general reference data cache that goes to the
        /// base constructor.
        /// </summary>
        private readonly ICampusIdReferenceDataCache _campusIdReferenceDataCache;
        private readonly IValidator<MessageStaffDataJobRole> _roleValidator;
        private readonly IValidator<MessageStaffDataTeacherData> _teacherValidator;
        private readonly IValidator<MessageStaffDataMainContract> _contractValidator;

        public StaffValidator(
            IReferenceDataCache referenceDataCache,
            IReferenceDataKeys referenceDataKeys,
            ICampusIdReferenceDataCache campusIdReferenceDataCache,
            IValidator<MessageStaffDataJobRole> roleValidator,
            IValidator<MessageStaffDataTeacherData> teacherValidator,
            IValidator<MessageStaffDataMainContract> contractValidator)
            : base(referenceDataCache, referenceDataKeys)
        {
            // The base constructor runs before these assignments, so during its registration these
            // fields are still null. Lambdas that read them only when a record is validated see
            // the assigned values.
            _campusIdReferenceDataCache = campusIdReferenceDataCache;
            _roleValidator = roleValidator;
            _teacherValidator = teacherValidator;
            _contractValidator = contractValidator;

            // No Enum argument is passed here, so this resolves to the inherited FluentValidation
            // RuleSet(string, Action), not the private overload below. That call runs
            // ChildValidatorRules at once, so the fields must already be assigned or null
            // validators would be passed to SetValidator.
            RuleSet(RuleSetNames.ChildValidators.ToString(), ChildValidatorRules);
        }

        public void ChildValidatorRules()
        {
            // Each element of the JobRole collection goes to the role validator. With
            // FluentValidation, a null collection yields no elements and so adds no child errors.
            RuleForEach(s => s.JobRole)
                .SetValidator(_roleValidator);

            // A null TeacherData or MainContract is skipped by FluentValidation's child validator,
            // so missing data is reported only by the NotNull checks in FieldDefinitionRules.
            RuleFor(s => s.TeacherData)
                .SetValidator(_teacherValidator);

            RuleFor(s => s.MainContract)
                .SetValidator(_contractValidator);
        }

        /// <summary>
        /// Each required field gets its own error code, so one record can report several missing
        /// fields in a single pass.
        /// </summary>
        public void FieldDefinitionRules()
        {
            RuleFor(afr => afr.FirstName).NotNull().WithErrorCode("FD_FirstName_MA");
            RuleFor(afr => afr.LastName).NotNull().WithErrorCode("FD_LastName_MA");
            RuleFor(afr => afr.MainRole).NotNull().WithErrorCode("FD_MainRole_MA");
            RuleFor(afr => afr.NumberContracts).NotNull().WithErrorCode("FD_NumberContracts_MA");
            RuleFor(afr => afr.MainContract).NotNull().WithErrorCode("FD_MainContract_ME");
        }

        /// <summary>
        /// Reference-data checks, which the staff entry tool leaves out.
        /// </summary>
        public void StaffEntryToolExcludedRules()
        {
            BR_CampId_01();
        }

        public void CrossFieldValidationRules()
        {
            // Any RuleSet call inside a When callback inherits that predicate. The rules added for
            // a group therefore run only when both the outer condition and the rule set name
            // match.
            When(x => x.JobRole != null && x.MostSeniorLeader == RuleLookupValues.MostSeniorLeaderYes, () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.ManagementRuleSet);
                RuleSet(RuleSetNames.Teacher.ToString(), TeacherValidationRules.ManagementRuleSet);
            });

            When(x => x.JobRole != null, () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(),
                    JobRoleValidationRules.ManagementRuleSet,
                    JobRoleValidationRules.PayScaleRuleSet,
                    JobRoleValidationRules.PayScalePointRuleSet,
                    JobRoleValidationRules.UPSPayBandRuleSet
                    );
            });

            When(x => x.FTESpecified == false && x.MainContract != null, () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.FTEContractTypeRuleSet);
            });

            When(x => x.FTESpecified == true && x.MainContract != null, () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.FTEContractTypeRuleSet);
            });

            When(x => x.EmploymentEndDateSpecified == true, () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.EmploymentEndDateContractRuleSet);
            });

            // MainContract is tested for null before ContractType is read, and && short-circuits,
            // so a record without a main contract never dereferences null here. This registers
            // AddFteWeekContractedHoursRule only for a single permanent contract whose main role
            // is outside the senior leader sub-roles.
            When(x => x.FTESpecified && x.MainContract != null 
            && !RuleLookupValues.SeniorLeaderSubRoles.Contains(x.MainRole) 
            && x.NumberContracts.Equals(RuleLookupValues.OneContract) 
            && RuleLookupValues.PermanentContractTypes.Contains(x.MainContract.ContractType), () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.ContractedHoursRuleSet);
            });

            // Adds AddFullTimeSalaryRule under the same single-permanent-contract conditions as
            // the block above. It also requires a non-zero FTE and a non-zero AnnualSalary, so a
            // record with FTE 0.0 gets no salary check from this block.
            When(x => x.FTESpecified && x.FTE != 0.0M 
            && x.MainContract != null && x.MainContract.AnnualSalary != 0 
            && !RuleLookupValues.SeniorLeaderSubRoles.Contains(x.MainRole) 
            && x.NumberContracts.Equals(RuleLookupValues.OneContract) 
            && RuleLookupValues.PermanentContractTypes.Contains(x.MainContract.ContractType), () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.AnnualSalaryRuleSet);
            });

            // This applies only when there is more than one contract and the weekly hours are
            // non-zero.
            When(x => x.MainContract != null 
            && x.MainContract.WeekContractedHours != 0.0M 
            && x.NumberContracts.Equals(RuleLookupValues.MoreThanOneContract) 
            && !RuleLookupValues.SeniorLeaderSubRoles.Contains(x.MainRole) 
            && RuleLookupValues.PermanentContractTypes.Contains(x.MainContract.ContractType), () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.WeeklyContractedHoursRuleSet);
            });

            // There is no NumberContracts test here, so AddScaledHourlyPayRule applies to one or
            // more contracts whenever HourlyRate is non-zero and the contract is permanent.
            When(x => x.MainContract != null
            && x.MainContract.HourlyRate != 0.0M
            && !RuleLookupValues.SeniorLeaderSubRoles.Contains(x.MainRole) 
            && RuleLookupValues.PermanentContractTypes.Contains(x.MainContract.ContractType), () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.HourlyRateRuleSet);
            });

            // The main role alone chooses which pay rules are added here and in the next two
            // blocks. A role found in more than one of these lookup lists would get each matching
            // set.
            When(x => RuleLookupValues.SeniorLeaderSubRoles.Contains(x.MainRole) 
            && x.MainContract != null, () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.MostSeniorLeaderContractsRuleSet);
            });

            When(x => RuleLookupValues.ManagerSubRoles.Contains(x.MainRole) 
            && x.MainContract != null, () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.ManagerContractsRuleSet);
            });

            // Teacher, support and administration main roles all map to
            // SupportStaffContractsRuleSet, which AddRuleGroup turns into AddTeacherPayRules.
            When(x => (RuleLookupValues.TeacherSubRoles.Contains(x.MainRole) 
            || RuleLookupValues.SupportSubRoles.Contains(x.MainRole) 
            || RuleLookupValues.AdministrationSubRoles.Contains(x.MainRole)) 
            && x.MainContract != null, () =>
            {
                RuleSet(RuleSetNames.MainContract.ToString(), MainContractValidationRules.SupportStaffContractsRuleSet);
            });

            // Both values of ReasonForLeavingSpecified register the same group, and AddRuleGroup
            // then nests a second When on the same flag. For a record with the flag true, only
            // this block's sibling holds, and inside it only AddReasonForLeavingWithEndDateRule
            // can fire.
            When(x => x.ReasonForLeavingSpecified == false, () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.ReasonForLeaving);
            });

            When(x => x.ReasonForLeavingSpecified == true, () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.ReasonForLeaving);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == RuleLookupValues.MostSeniorLeaderRoleCode), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(),
                    JobRoleValidationRules.PayScaleRuleSet,
                    JobRoleValidationRules.PayScalePointRuleSet,
                    JobRoleValidationRules.UPSPayBandRuleSet
                    );
            });

            // Any() means one job role with a senior leader sub-role is enough to add both senior
            // leader rules for the whole record. The null check comes first because Any throws on
            // a null source.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.SeniorLeaderSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.SeniorLeaderJobRolesRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == RuleLookupValues.ManagerRoleCode), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.PayScaleRuleSet, JobRoleValidationRules.PayScalePointRuleSet, JobRoleValidationRules.UPSPayBandRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.ManagerSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.ManagerSubRolesRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == RuleLookupValues.TeacherRoleCode), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.PayScaleRuleSet, JobRoleValidationRules.PayScalePointRuleSet, JobRoleValidationRules.UPSPayBandRuleSet);
            });


            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.TeacherSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.TeacherSubRolesRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.TeacherSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.TeacherSubRolesMainRoleRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == RuleLookupValues.TeachingSupportRoleCode), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.PayScaleRuleSet, JobRoleValidationRules.PayScalePointRuleSet, JobRoleValidationRules.UPSPayBandRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.SupportSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.SupportSubRolesRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == RuleLookupValues.AdministrationRoleCode), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.PayScaleRuleSet, JobRoleValidationRules.PayScalePointRuleSet, JobRoleValidationRules.UPSPayBandRuleSet);
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.AdministrationSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleSet(RuleSetNames.JobRole.ToString(), JobRoleValidationRules.AdministrativeSupportSubRolesRuleSet);
            });

            // With TeacherData present, this condition and the next one are exact complements on
            // JobRole, so one of the two teacher data groups applies. For example, an empty
            // JobRole list makes All return true, which selects the not-provided group below.
            When(x => x.JobRole != null && x.JobRole.Any(r => r.Role == RuleLookupValues.TeacherRoleCode) && x.TeacherData != null, () => RuleSet(RuleSetNames.TeacherData.ToString(), TeacherDataValidationRules.LocalEmployerProvidedTeacherDataValidations));

            // A null JobRole also selects this branch, so CF_TeacherData_02 and
            // AddParticipatedInTelviLioProgrammes02Rule run for records with teacher data but no
            // job roles.
            When(x => (x.JobRole == null || x.JobRole.All(r => r.Role != RuleLookupValues.TeacherRoleCode)) && x.TeacherData != null, () => RuleSet(RuleSetNames.TeacherData.ToString(), TeacherDataValidationRules.LocalEmployerNotProvidedTeacherDataValidations));

            // This call sits outside every When block, so the rule carries no condition from this
            // method.
            AddNINumber01Rule();
        }

        /// <summary>
        /// Registers the rules of each group under the rule set name.
        /// </summary>
        private void RuleSet(string ruleSetName, params Enum[] groups)
        {
            // base.RuleSet runs the lambda immediately. Every rule added by AddRuleGroup during
            // that call is tagged with ruleSetName, and calling it again with the same name adds
            // more rules to the same set.
            base.RuleSet(ruleSetName, () =>
            {
                // Groups are handled in the order given. An empty params array registers a rule
                // set with no rules.
                foreach (Enum group in groups)
                {
                    AddRuleGroup(group);
                }
            });
        }

        /// <summary>
        /// Adds the rule methods that a group names; a group that holds no rule adds nothing.
        /// </summary>
        private void AddRuleGroup(Enum group)
        {
            // Each case is a constant pattern, which checks both the enum type and the value.
            // Members of different enums that share a numeric value therefore never match each
            // other's case.
            switch (group)
            {
                case JobRoleValidationRules.ReasonForLeaving:
                    // These Whens nest inside whichever outer When called RuleSet, so each rule
                    // runs only when both predicates are true.
                    When(x => !x.ReasonForLeavingSpecified, AddReasonForLeavingWithoutEndDateRule);
                    When(x => x.ReasonForLeavingSpecified, AddReasonForLeavingWithEndDateRule);
                    break;
                case JobRoleValidationRules.SeniorLeaderJobRolesRuleSet:
                    AddSeniorLeaderInvalidSubRoleRule();
                    AddSeniorLeaderSubRoleOutsideRoleRule();
                    break;
                case JobRoleValidationRules.ManagerSubRolesRuleSet:
                    AddSubRoleManager01Rule();
                    AddSubRoleManager02Rule();
                    break;
                case JobRoleValidationRules.TeacherSubRolesRuleSet:
                    AddSubRoleTeacher01Rule();
                    AddSubRoleTeacher02Rule();
                    break;
                case JobRoleValidationRules.SupportSubRolesRuleSet:
                    AddSubRoleSupport01Rule();
                    AddSubRoleSupport02Rule();
                    break;
                case JobRoleValidationRules.AdministrativeSupportSubRolesRuleSet:
                    AddSubRoleAdministration01Rule();
                    AddSubRoleAdministration02Rule();
                    break;
                case MainContractValidationRules.ContractedHoursRuleSet:
                    AddFteWeekContractedHoursRule();
                    break;
                case MainContractValidationRules.AnnualSalaryRuleSet:
                    AddFullTimeSalaryRule();
                    break;
                case MainContractValidationRules.WeeklyContractedHoursRuleSet:
                    AddScaledAnnualSalaryRule();
                    break;
                case MainContractValidationRules.HourlyRateRuleSet:
                    AddScaledHourlyPayRule();
                    break;
                case MainContractValidationRules.MostSeniorLeaderContractsRuleSet:
                    AddMostSeniorLeaderPayRules();
                    break;
                case MainContractValidationRules.ManagerContractsRuleSet:
                    AddManagerPayRules();
                    break;
                // The support staff contract group adds AddTeacherPayRules; the group name and the
                // method name differ, so trace by this case when changing either.
                case MainContractValidationRules.SupportStaffContractsRuleSet:
                    AddTeacherPayRules();
                    break;
                case TeacherDataValidationRules.LocalEmployerProvidedTeacherDataValidations:
                    CF_TeacherData_01();
                    AddParticipatedInTelviLioProgrammes01Rule();
                    break;
                case TeacherDataValidationRules.LocalEmployerNotProvidedTeacherDataValidations:
                    CF_TeacherData_02();
                    AddParticipatedInTelviLioProgrammes02Rule();
                    break;
            }
        }
    }
}
