/*
 * Registers FluentValidation rules for a MessageStaffData staff record, and for each error code
 * offers a method that builds the error-message parameters for that code. Rule methods call
 * RuleFor, attach parameters through WithState using BuildErrorMessageParameters, then set a code
 * and, in some cases, warning severity. Builder methods named after a code return the same
 * parameters from a record. Checks draw on reference data from _campusIdReferenceDataCache,
 * RuleLookupItemsList, RuleLookupValues and IsValidLookup. A rule exists only after its
 * registering method has been called.
 */
using RALNEZO.FEW.FileProcessingService.Constants.TrainingProvider;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.FileProcessingService.Rules.Extensions;
using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;
using RALNEZO.FEW.ValidationConstants;
using FluentValidation;
using System;
using System.Collections.Generic;

namespace RALNEZO.FEW.FileProcessingService.Rules.Staff
{
    public partial class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
    {
        /// <summary>
        /// Reports the field name with an empty value, while AddParticipatedInTelviLioProgrammes02Rule
        /// reports the formatted programmes value.
        /// </summary>
        private object CF_StaffData_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.TeacherData.ParticipatedInTelviLioProgrammes), string.Empty);

        private void AddParticipatedInTelviLioProgrammes02Rule()
        {
            // Fails whenever ParticipatedInTelviLioProgrammes holds any value. The reported value goes
            // through GetTelviLioProgrammesParticipatedIn, the same as the builder named after the
            // code.
            RuleFor(x => x.TeacherData.ParticipatedInTelviLioProgrammes)
             .Null()
             .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string> { { nameof(s.TeacherData.ParticipatedInTelviLioProgrammes), GetTelviLioProgrammesParticipatedIn(s.TeacherData.ParticipatedInTelviLioProgrammes) } }))
             .WithErrorCode("CF_ParticpatedInTelviLioProgrammes_02");
        }

        private object CF_ParticpatedInTelviLioProgrammes_02(MessageStaffData s) => BuildErrorMessageParameters(new Dictionary<string, string> { { nameof(s.TeacherData.ParticipatedInTelviLioProgrammes), GetTelviLioProgrammesParticipatedIn(s.TeacherData.ParticipatedInTelviLioProgrammes) } });

        /// <summary>
        /// These builders, through CF_StaffRecord_09, pass the property name via nameof and its
        /// value unchanged, so renaming a property also changes the reported field name.
        /// </summary>
        private object CF_StaffRecord_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.Gender), s.Gender);

        private object CF_StaffRecord_03(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.Ethnicity), s.Ethnicity);

        private object CF_StaffRecord_04(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.Disability), s.Disability);

        private object CF_StaffRecord_05(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.MainRole), s.MainRole);

        private object CF_StaffRecord_06(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.MostSeniorLeader), s.MostSeniorLeader);

        private object CF_StaffRecord_07(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.CurrentPositionDuration), s.CurrentPositionDuration);

        private object CF_StaffRecord_08(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.FurtherEducationDuration), s.FurtherEducationDuration);

        private object CF_StaffRecord_09(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.NumberContracts), s.NumberContracts);

        /// <summary>
        /// Fails with CF_TeacherData_01 when the TeacherData object is missing.
        /// </summary>
        private void CF_TeacherData_01()
        {
            RuleFor(x => x.TeacherData)
             .NotNull()
             .WithErrorCode("CF_TeacherData_01");
        }

        /// <summary>
        /// The opposite check: fails with CF_TeacherData_02 whenever TeacherData is present.
        /// </summary>
        private void CF_TeacherData_02()
        {
            RuleFor(x => x.TeacherData)
             .Null()
             .WithErrorCode("CF_TeacherData_02");
        }

        /// <summary>
        /// Registers two separate rules on CampusID, so one value can produce both codes.
        /// </summary>
        private void BR_CampId_01()
        {
            // Allows one to eight ASCII letters or digits: "ABC12345" passes, while "ABC-1" or a
            // nine-character value gives BR_CampId_01.
            RuleFor(l => l.CampusID)
             .MatchesRegex("^[A-Za-z0-9]{1,8}$")
             .WithState(s => BuildErrorMessageParameters(nameof(s.CampusID), s.CampusID)).WithErrorCode("BR_CampId_01");

            // The bool from the cache lookup for the academic year start is the validated value,
            // so Equal(true) reports BR_CampId_02 whenever the lookup returns false.
            RuleFor(l => _campusIdReferenceDataCache.IsValidCampusId(l.CampusID, RuleLookupValues.AcademicYearStart))
                .Equal(true)
               .WithState(s => BuildErrorMessageParameters(nameof(s.CampusID), s.CampusID)).WithErrorCode("BR_CampId_02");
        }

        /// <summary>
        /// These overloads share their names with the rule-registering method, and C# picks one by
        /// its parameter list.
        /// </summary>
        private object BR_CampId_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.CampusID), s.CampusID);

        private object BR_CampId_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.CampusID), s.CampusID);

        /// <summary>
        /// Name, NI number and date-of-birth builders report raw values, and the three
        /// date-of-birth codes yield identical parameters.
        /// </summary>
        private object BR_StaffName_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.FirstName), s.FirstName);

        private object BR_StaffName_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.LastName), s.LastName);

        private object BR_NINumber_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.NINumber), s.NINumber);

        private object BR_DateOfBirth_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.DateOfBirth), s.DateOfBirth);

        private object BR_DateOfBirth_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.DateOfBirth), s.DateOfBirth);

        private object BR_DateOfBirth_03(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.DateOfBirth), s.DateOfBirth);

        /// <summary>
        /// The three FTE rules run independently, so one FTE value can raise a warning and errors
        /// together.
        /// </summary>
        private void BR_FTE_01()
        {
            // Above WarningFTEValue only a warning is raised, because Severity.Warning is set.
            RuleFor(s => s.FTE)
                .LessThanOrEqualTo(WarningFTEValue)
               .WithState(s => BuildErrorMessageParameters(nameof(s.FTE), s.FTE))
               .WithErrorCode("BR_FTE_01")
               .WithSeverity(Severity.Warning);

            // Without WithSeverity this rule keeps FluentValidation's default Error severity.
            RuleFor(s => s.FTE)
                .LessThanOrEqualTo(ErrorFTEValue)
               .WithState(s => BuildErrorMessageParameters(nameof(s.FTE), s.FTE))
               .WithErrorCode("BR_FTE_02");

            // GreaterThan is strict, so an FTE equal to ErrorMinFTEValue also fails with
            // BR_FTE_03.
            RuleFor(s => s.FTE)
                .GreaterThan(ErrorMinFTEValue)
               .WithState(s => BuildErrorMessageParameters(nameof(s.FTE), s.FTE))
               .WithErrorCode("BR_FTE_03");
        }

        /// <summary>
        /// These return the same parameters as the WithState lambdas in the matching BR_FTE_01
        /// rules.
        /// </summary>
        private object BR_FTE_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.FTE), s.FTE);

        private object BR_FTE_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.FTE), s.FTE);

        private object BR_FTE_03(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.FTE), s.FTE);

        /// <summary>
        /// The start date is reported as the full DateTime value, not converted to a date.
        /// </summary>
        private object BR_EmploymentStartDate_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.EmploymentStartDate), s.EmploymentStartDate);

        private object BR_EmploymentStartDate_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.EmploymentStartDate), s.EmploymentStartDate);

        /// <summary>
        /// Checks the end date against the academic year, giving an error before the start, a
        /// warning after the end, and an error beyond a three-month grace period.
        /// </summary>
        private void BR_EmploymentEndDate_01()
        {
            // DateOnly.FromDateTime drops the time of day, so only the calendar day is compared,
            // but WithState still reports the original DateTime.
            RuleFor(s => DateOnly.FromDateTime(s.EmploymentEndDate))
                .GreaterThanOrEqualTo(RuleLookupValues.AcademicYearStart)
               .WithState(s => BuildErrorMessageParameters(nameof(s.EmploymentEndDate), s.EmploymentEndDate))
               .WithErrorCode("BR_EmploymentEndDate_01");

            // An end date in the grace period after AcademicYearEnd raises only this warning.
            RuleFor(s => DateOnly.FromDateTime(s.EmploymentEndDate))
                .LessThanOrEqualTo(RuleLookupValues.AcademicYearEnd)
               .WithState(s => BuildErrorMessageParameters(nameof(s.EmploymentEndDate), s.EmploymentEndDate))
               .WithErrorCode("BR_EmploymentEndDate_02")
               .WithSeverity(Severity.Warning);

            // A date more than three months past the year end fails here and also triggers the
            // warning above, so both codes are reported.
            RuleFor(s => DateOnly.FromDateTime(s.EmploymentEndDate))
                .LessThanOrEqualTo(RuleLookupValues.AcademicYearEnd.AddMonths(3))
               .WithState(s => BuildErrorMessageParameters(nameof(s.EmploymentEndDate), s.EmploymentEndDate))
               .WithErrorCode("BR_EmploymentEndDate_03");
        }

        /// <summary>
        /// Builders matching the three end-date codes, all reporting the unconverted DateTime.
        /// </summary>
        private object BR_EmploymentEndDate_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.EmploymentEndDate), s.EmploymentEndDate);

        private object BR_EmploymentEndDate_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.EmploymentEndDate), s.EmploymentEndDate);

        private object BR_EmploymentEndDate_03(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.EmploymentEndDate), s.EmploymentEndDate);

        private void BR_ReasonForLeaving_01()
        {
            // The validated value is the result of IsValidLookup on the reason code, and false
            // gives BR_ReasonForLeaving_01.
            RuleFor(s => IsValidLookup(ReferenceDataKeys.ReasonForLeaving, s.ReasonForLeaving))
                .Equal(true)
               .WithState(s => BuildErrorMessageParameters(nameof(s.ReasonForLeaving), s.ReasonForLeaving))
               .WithErrorCode("BR_ReasonForLeaving_01");
        }

        private object BR_ReasonForLeaving_01(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.ReasonForLeaving), s.ReasonForLeaving);

        /// <summary>
        /// The duration check applies only when the code exists under FemSt10Code, so GetLowerLimit
        /// is never asked about an unknown code.
        /// </summary>
        private void BR_CurrentPositionDuration_01()
        {
            // FluentValidation's When applies its condition to every rule registered inside the
            // action, so the call order matters.
            When(s => RuleLookupItemsList.CheckWhetherLookupItemCodeExists(s.CurrentPositionDuration, (int)LookupTypeCode.FemSt10Code), () => BR_CurrentPositionDuration());
        }

        private void BR_CurrentPositionDuration()
        {
            // Compares the difference from CalculateDifferenceBasedOnEmploymentStartDate, taken
            // against AcademicYearEnd, with the code's lower limit; for example, a limit of 2 and
            // a difference of 1 raise the BR_CurrentPositionDuration_02 warning.
            RuleFor(s => CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, DateOnly.FromDateTime(s.EmploymentStartDate), DateOnly.FromDateTime(s.EmploymentEndDate)) >= RuleLookupItemsList.GetLowerLimit(s.CurrentPositionDuration, (int)LookupTypeCode.FemSt10Code))
               .Equal(true)
               .WithState(s => BuildErrorMessageParameters(nameof(s.CurrentPositionDuration), s.CurrentPositionDuration))
               .WithErrorCode("BR_CurrentPositionDuration_02")
               .WithSeverity(Severity.Warning);
        }

        /// <summary>
        /// Reports the duration code, not the computed difference.
        /// </summary>
        private object BR_CurrentPositionDuration_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.CurrentPositionDuration), s.CurrentPositionDuration);

        private void BR_FurtherEducationDuration_01()
        {
            // The FemSt20Code check guards GetUpperLimit the same way the FemSt10Code check guards
            // GetLowerLimit above.
            When(s => RuleLookupItemsList.CheckWhetherLookupItemCodeExists(s.FurtherEducationDuration, (int)LookupTypeCode.FemSt20Code), () => BR_FurtherEducationDuration());
        }

        private void BR_FurtherEducationDuration()
        {
            // The test is "difference < upper + 1": with an upper limit of 5, a difference of 5
            // passes (5 < 6) and 6 fails with an error, since no severity is set.
            RuleFor(s => CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, DateOnly.FromDateTime(s.EmploymentStartDate), DateOnly.FromDateTime(s.EmploymentEndDate)) < RuleLookupItemsList.GetUpperLimit(s.FurtherEducationDuration, (int)LookupTypeCode.FemSt20Code) + 1)
               .Equal(true)
               .WithState(s => BuildErrorMessageParameters(nameof(s.FurtherEducationDuration), s.FurtherEducationDuration))
               .WithErrorCode("BR_FurtherEducationDuration_02");
        }

        /// <summary>
        /// Reports the duration code the record supplied, not the computed difference.
        /// </summary>
        private object BR_FurtherEducationDuration_02(MessageStaffData s) => BuildErrorMessageParameters(nameof(s.FurtherEducationDuration), s.FurtherEducationDuration);
    }
}
