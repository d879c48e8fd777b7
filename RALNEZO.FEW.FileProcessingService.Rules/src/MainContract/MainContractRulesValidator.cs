/*
 * Validates a staff main-contract record with FluentValidation rules split into four named rule
 * sets. ConfigureRuleSets hands the base class a map from each set name to the method that
 * registers its rules. The contract type decides whether the weekly-hours and weeks-a-year fields
 * must be present or absent. Numeric bounds on pay and hours raise warnings or errors depending on
 * the rule. Lookup checks use the reference-data cache and keys passed to the base constructor.
 */
namespace RALNEZO.FEW.FileProcessingService.Rules.MainContract
{
    using RALNEZO.FEW.FileProcessingService.Model.Loose;
    using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
    using RALNEZO.FEW.FileProcessingService.Rules.Constants;
    using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;
    using RALNEZO.FEW.ValidationConstants;
    using FluentValidation;
    using System.Collections.Generic;

    public class MainContractRulesValidator : AbstractFileValidationValidator<MessageStaffDataMainContract>
    {
        /// <summary>
        /// Floor for AnnualSalary; a lower salary only produces a warning, not an error.
        /// </summary>
        private const int MinimumSalary = 3400;

        private static readonly decimal MinimumHourlyRate = 4.15M;

        /// <summary>
        /// Hard upper bound for weekly hours; with the 48-hour warning limit this gives two tiers,
        /// so 50 hours raises only the warning while 61 raises both the warning and the error.
        /// </summary>
        private const int ErrorWeekContractedHoursLimit = 60;

        private const int WarningWeekContractedHoursLimit = 48;

        /// <summary>
        /// Inclusive range 1 to 53 for weeks worked per year, so 0 and 54 both fail.
        /// </summary>
        private const int WeeksAYearContractedFrom = 1;

        private const int WeeksAYearContractedTo = 53;

        /// <summary>
        /// Used with GreaterThan, so weekly hours of exactly 0 fail and must be strictly positive.
        /// </summary>
        private const int MinimumWeekContractedHoursLimit = 0;

        public MainContractRulesValidator(
            IReferenceDataCache referenceDataCache,
            IReferenceDataKeys referenceDataKeys)
            : base(referenceDataCache, referenceDataKeys)
        {
        }

        public void FieldDefinitionRules()
        {
            RuleFor(x => x.ContractType)
                .NotNull().WithErrorCode("FD_ContractType_MA");
        }

        public void CrossFieldValidationRules()
        {
            // Exactly one of AnnualSalary and HourlyRate must be nonzero: 20000 and 0 give false
            // and pass, while 0 and 0 or 20000 and 9.50 give true and fail. The check uses the
            // values, not the Specified flags.
            RuleFor(x => x.AnnualSalary == 0 && x.HourlyRate == 0
               || (x.AnnualSalary != 0 && x.HourlyRate != 0))
               .Equal(false)
               .WithErrorCode("CF_AnnualSalary_04")
               .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
               {
                   { "AnnualSalary", s.AnnualSalary.ToString() },
                   { "HourlyRate", s.HourlyRate.ToString() }
               }));

            // Permanent contract types must supply weekly contracted hours; the next block's
            // opposite condition makes all other types omit them, so exactly one rule of each pair
            // applies to any record.
            When(
                x => RuleLookupValues.PermanentContractTypes.Contains(x.ContractType),
                () =>
                {
                    RuleFor(x => x.WeekContractedHoursSpecified)
                    .Equal(true)
                    .WithErrorCode("CF_WeeklyContractedHours_01");
                });

            When(
                x => !RuleLookupValues.PermanentContractTypes.Contains(x.ContractType),
                () =>
                {
                    RuleFor(x => x.WeekContractedHoursSpecified)
                  .Equal(false)
                  .WithErrorCode("CF_WeeklyContractedHours_02");
                });

            // The same permanent/non-permanent split applies to weeks a year contracted to work.
            When(
                x => RuleLookupValues.PermanentContractTypes.Contains(x.ContractType),
                () =>
                {
                    RuleFor(x => x.WeeksAYearContractedToWorkSpecified)
                   .Equal(true)
                   .WithErrorCode("CF_WeeksAYearContractedToWork_01");
                });

            When(
                x => !RuleLookupValues.PermanentContractTypes.Contains(x.ContractType),
                () =>
                {
                    RuleFor(x => x.WeeksAYearContractedToWorkSpecified)
                  .Equal(false)
                  .WithErrorCode("CF_WeeksAYearContractedToWork_02");
                });
        }

        public void FieldBusinessRules()
        {
            // Each business rule is guarded by its Specified flag, so a field that is absent is
            // not range-checked.
            When(
                s => s.AnnualSalarySpecified,
                () =>
                {
                    RuleFor(s => s.AnnualSalary)
                    .GreaterThanOrEqualTo(MinimumSalary)
                    .WithErrorCode("BR_AnnualSalary_01")
                    .WithState(s => BuildErrorMessageParameters("AnnualSalary", s.AnnualSalary))
                    .WithSeverity(Severity.Warning);
                });

            When(
                s => s.HourlyRateSpecified,
                () =>
                {
                    RuleFor(s => s.HourlyRate)
                    .GreaterThanOrEqualTo(MinimumHourlyRate)
                    .WithErrorCode("BR_HourlyRate_01")
                    .WithState(s => BuildErrorMessageParameters("HourlyRate", s.HourlyRate))
                    .WithSeverity(Severity.Warning);
                });

            When(
                s => s.WeekContractedHoursSpecified,
                () =>
                {
                    // With no other condition, a value between 48 and 60 reaches only this
                    // warning.
                    RuleFor(s => s.WeekContractedHours)
                    .LessThanOrEqualTo(WarningWeekContractedHoursLimit)
                    .WithState(s => BuildErrorMessageParameters("WeekContractedHours", s.WeekContractedHours))
                    .WithErrorCode("BR_WeekContractedHours_01")
                    .WithSeverity(Severity.Warning);
                });

            When(
                s => s.WeekContractedHoursSpecified,
                () =>
                {
                    // No WithSeverity is set here, so FluentValidation's default Error severity
                    // applies, unlike the warning above.
                    RuleFor(s => s.WeekContractedHours)
                    .LessThanOrEqualTo(ErrorWeekContractedHoursLimit)
                    .WithState(s => BuildErrorMessageParameters("WeekContractedHours", s.WeekContractedHours))
                    .WithErrorCode("BR_WeekContractedHours_02");
                });

            When(
                s => s.WeekContractedHoursSpecified,
                () =>
                {
                    RuleFor(s => s.WeekContractedHours)
                    .GreaterThan(MinimumWeekContractedHoursLimit)
                    .WithState(s => BuildErrorMessageParameters("WeekContractedHours", s.WeekContractedHours))
                    .WithErrorCode("BR_WeekContractedHour_03");
                });

            When(
                s => s.WeeksAYearContractedToWorkSpecified,
                () =>
                {
                    RuleFor(s => s.WeeksAYearContractedToWork)
                    .InclusiveBetween(WeeksAYearContractedFrom, WeeksAYearContractedTo)
                    .WithState(s => BuildErrorMessageParameters("WeeksAYearContractedToWork", s.WeeksAYearContractedToWork))
                    .WithErrorCode("BR_WeeksAYearContractedToWork_01");
                });
        }

        public void StaffEntryToolExcludedRules()
        {
            // ContractType must be found under the main-contract-type reference-data key; the
            // boolean from IsValidLookup must be true for the rule to pass.
            RuleFor(s => IsValidLookup(ReferenceDataKeys.MainContractType, s.ContractType))
                .Equal(true)
                .WithErrorCode("BR_ContractType_01")
                .WithState(s => BuildErrorMessageParameters("ContractType", s.ContractType));

            // PayRise is checked the same way against its own reference-data key.
            RuleFor(s => IsValidLookup(ReferenceDataKeys.PayRise, s.PayRise))
                .Equal(true)
                .WithState(s => BuildErrorMessageParameters("PayRise", s.PayRise))
                .WithErrorCode("BR_PayRise_01");
        }

        /// <summary>
        /// Each entry pairs a rule-set name with the method that registers that set's rules.
        /// </summary>
        protected override Dictionary<RuleSetNames, System.Action> ConfigureRuleSets()
        {
            return new Dictionary<RuleSetNames, System.Action>
            {
                { RuleSetNames.FieldDefinition, FieldDefinitionRules },
                { RuleSetNames.CrossField, CrossFieldValidationRules },
                { RuleSetNames.FieldBusiness, FieldBusinessRules },
                { RuleSetNames.StaffEntryToolExcluded, StaffEntryToolExcludedRules }
            };
        }
    }
}
