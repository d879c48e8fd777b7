/*
 * Registers a FluentValidation rule on the staff message's job roles that fails when HasDuplicates
 * returns true, and holds the FTE threshold values used by this partial validator class.
 */
namespace RALNEZO.FEW.FileProcessingService.Rules.Staff
{
    using System.Linq;
    using RALNEZO.FEW.FileProcessingService.Model.Loose;
    using FluentValidation;
    using static RALNEZO.FEW.ValidationConstants.RuleLookupValues;

    public partial class StaffValidator : Abstract.AbstractFileValidationValidator<MessageStaffData>
    {

        /// <summary>
        /// FTE thresholds: 1.25 for a warning, 1.5 for an error, 0 as the error minimum.
        /// </summary>
        private static readonly decimal WarningFTEValue = 1.25M;
        private static readonly decimal ErrorFTEValue = 1.5M;
        private static readonly decimal ErrorMinFTEValue = 0M;

        private void AddDuplicateSubRoleRule()
        {
            // The error state lists each sub-role that occurs more than once, joined by commas
            // under the "SubRole" parameter; for example, sub-roles A, B, A, B, C give "A,B".
            RuleFor(x => x.JobRole).Must(x => !HasDuplicates(x)).WithState(s => BuildErrorMessageParameters(
                "SubRole",
                string.Join(
                    ",",
                    s.JobRole
                     .GroupBy(p => p.SubRole)
                     .Where(p => p.Count() > 1)
                     .Select(p => p.Key)))).WithErrorCode("CR_SubRole_01");
        }
    }
}
