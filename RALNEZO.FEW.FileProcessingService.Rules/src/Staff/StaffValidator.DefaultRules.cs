/*
 * Registers the default rules for a staff record: the current-position and further-education
 * durations must be present or positive and pass lookup-code checks, and a job role must be set.
 * Each RuleFor is its own chain, so every rule runs on every record and one record can collect
 * several error codes; CascadeMode.Stop only halts later steps within a single chain.
 */
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.ValidationConstants;
using FluentValidation;

namespace RALNEZO.FEW.FileProcessingService.Rules.Staff
{
    public partial class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
    {
        public StaffValidator()
        {
            // NotEmpty fails on null, empty or default values and reports code 158.
            RuleFor(s => s.CurrentPositionDuration)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage("Add the number of years, months, weeks or days you have been in your current job role.")
                .WithErrorCode("158");

            // Runs even when 158 has fired, so a missing duration can also report 159.
            RuleFor(s => s)
                .Cascade(CascadeMode.Stop)
                .Must(s => RuleLookupItemsList.CheckWhetherLookupItemCodeExists(s.CurrentPositionDuration, RuleLookupItemsList.PrefixYearCodeEqual))
                .WithMessage("Check and update the number of years, months, weeks or days you have been in your current job role.")
                .WithErrorCode("159");

            // A zero or negative value fails with 162, while 1 passes.
            RuleFor(s => s)
                .Cascade(CascadeMode.Stop)
                .Must(s => s.FurtherEducationDuration > 0)
                .WithMessage("Check and update the value indicating the time that you have spent on further learning opportunities.")
                .WithErrorCode("162");

            // Same lookup check as 159 but with PrefixYearCodeEqualOrLess, and it still runs when
            // 162 fails.
            RuleFor(s => s)
                .Cascade(CascadeMode.Stop)
                .Must(s => RuleLookupItemsList.CheckWhetherLookupItemCodeExists(s.FurtherEducationDuration, RuleLookupItemsList.PrefixYearCodeEqualOrLess))
                .WithMessage("Check and update the number of years, months, weeks or days you have spent on further learning opportunities.")
                .WithErrorCode("163");

            // Only a null JobRole fails.
            RuleFor(s => s)
                .Cascade(CascadeMode.Stop)
                .Must(s => s.JobRole != null)
                .WithMessage("Add the job roles for this staff member.")
                .WithErrorCode("165");
        }
    }
}
