/*
 * Validates a staff data record against two named rule sets, which ConfigureRuleSets maps to the
 * methods that register their rules. FieldDefinitionRules checks that each required field, the
 * main contract and the job role list carry a value. CrossFieldValidationRules ties the teacher
 * fields to the job roles. When any role matches the teacher role code, eight teacher fields must
 * be nonzero; when none does, ten must be zero or TeacherData must be absent. Two further rules
 * keep the qualification studied and funding fields at zero when no highest teaching qualification
 * is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using RALNEZO.FEW.FileProcessingService.Rules.Abstract;
using RALNEZO.FEW.FileProcessingService.Rules.Constants;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.ValidationConstants;

namespace RALNEZO.FEW.FileProcessingService.Rules.StaffEntryToolOnly;
/// <summary>
/// The generic argument fixes MessageStaffData as the record every rule below reads.
/// </summary>
public class StaffEntryToolRulesValidator : AbstractFileValidationValidator<MessageStaffData>
{
    /// <inheritdoc/>
    protected override Dictionary<RuleSetNames, Action> ConfigureRuleSets()
    {
        // Each key names a rule set and each value is the method that registers that set's rules,
        // so adding a set means adding both a method and an entry here.
        return new Dictionary<RuleSetNames, Action>
        {
            { RuleSetNames.FieldDefinition, FieldDefinitionRules },
            { RuleSetNames.CrossField, CrossFieldValidationRules }
        };
    }

    /// <summary>
    /// NotEmpty fails on null, on an empty or whitespace string, on an empty collection and on a
    /// type's default value, so a numeric field of 0 or a default date counts as missing.
    /// </summary>
    private void FieldDefinitionRules()
    {
        RuleFor(afr => afr.Gender)
            .NotEmpty()
            .WithErrorCode("FD_Gender_MA");

        RuleFor(afr => afr.DateOfBirth)
            .NotEmpty()
            .WithErrorCode("FD_DateofBirth_MA");   

        RuleFor(afr => afr.Ethnicity)
            .NotEmpty()
            .WithErrorCode("FD_Ethnicity_MA");        

        RuleFor(afr => afr.Disability)
            .NotEmpty()
            .WithErrorCode("FD_Disability_MA");

        RuleFor(afr => afr.MainRole)
            .NotEmpty()
            .WithErrorCode("FD_MainRole_MA");

        RuleFor(afr => afr.MostSeniorLeader)
            .NotEmpty()
            .WithErrorCode("FD_MostSeniorLeader_MA");

        RuleFor(afr => afr.EmploymentStartDate)
            .NotEmpty()
            .WithErrorCode("FD_EmploymentStartDate_MA");

        RuleFor(afr => afr.CurrentPositionDuration)
            .NotEmpty()
            .WithErrorCode("FD_CurrentPositionDuration_MA");

        RuleFor(afr => afr.FurtherEducationDuration)
            .NotEmpty()
            .WithErrorCode("FD_FurtherEducationDuration_MA");

        RuleFor(afr => afr.NumberContracts)
            .NotEmpty()
            .WithErrorCode("FD_NumberContracts_MA");

        // With MainContract null this is the only contract error raised, since the two rules below
        // are then skipped.
        RuleFor(afr => afr.MainContract)
            .NotEmpty()
            .WithErrorCode("FD_MainContract_ME");

        // The When guard is needed because reading ContractType through a null MainContract would
        // throw instead of simply failing the rule.
        RuleFor(afr => afr.MainContract.ContractType)
            .NotEmpty()
            .WithErrorCode("FD_ContractType_MA")
            .When(afr => afr.MainContract != null);

        RuleFor(afr => afr.MainContract.PayRise)
            .NotEmpty()
            .WithErrorCode("FD_PayRise_MA")
            .When(afr => afr.MainContract != null);

        // An empty JobRole list fails here just as a null one does.
        RuleFor(afr => afr.JobRole)
            .NotEmpty()
            .WithErrorCode("FD_SubRole_MA");


    }

    private void CrossFieldValidationRules()
    {
        // Only a JobRole entry with Role 3 brings in this block. The block below is its exact
        // opposite, so for each record one set applies and the other does not.
        When(x => x.JobRole != null && x.JobRole.Any(r => r.Role == RuleLookupValues.TeacherRoleCode), () =>
        {
            // RuleFor(x => x) puts the rule on the whole record so Must can test TeacherData and
            // its field together; with TeacherData null, all eight rules in this block fail,
            // giving eight errors.
            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.MainSubjectTaught !=0)
                .WithErrorCode("CF_MainSubjectTaught_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.HighestQualificationTaught != 0)
                .WithErrorCode("CF_HighestQualificationTaught_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.HighestQualificationEnglish != 0)
                .WithErrorCode("CF_HighestQualificationEnglish_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.HighestQualificationMaths != 0)
                .WithErrorCode("CF_HighestQualificationMaths_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.HighestTeachingQualification != 0)
                .WithErrorCode("CF_HighestTeachingQualification_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.ProfessionalTeachingStatus != 0)
                .WithErrorCode("CF_ProfessionalTeachingStatus_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.IndustryExperienceDuration != 0)
                .WithErrorCode("CF_IndustryExperienceDuration_01");

            RuleFor(x => x)
                .Must(x => x.TeacherData != null && x.TeacherData.CurrentIndustryExperience != 0)
                .WithErrorCode("CF_CurrentIndustryExperience_01");
        });

        // Any on an empty list is false while All is true, so a null or empty JobRole list lands
        // in this block and not in the one above.
        When(x => x.JobRole == null || x.JobRole.All(r => r.Role != RuleLookupValues.TeacherRoleCode), () =>
        {
            // Here a null TeacherData passes every rule, and a field value of 0 is read as the
            // field not being given.
            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.MainSubjectTaught == 0)
                .WithErrorCode("CF_MainSubjectTaught_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.HighestQualificationEnglish == 0)
                .WithErrorCode("CF_HighestQualificationEnglish_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.HighestQualificationTaught == 0)
                .WithErrorCode("CF_HighestQualificationTaught_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.HighestQualificationMaths == 0)
                .WithErrorCode("CF_HighestQualificationMaths_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.HighestTeachingQualification == 0)
                .WithErrorCode("CF_HighestTeachingQualification_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.ProfessionalTeachingStatus == 0)
                .WithErrorCode("CF_ProfessionalTeachingStatus_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.IndustryExperienceDuration == 0)
                .WithErrorCode("CF_IndustryExperienceDuration_02");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.CurrentIndustryExperience == 0)
                .WithErrorCode("CF_CurrentIndustryExperience_02");

            // Studied and Funding are checked for non-teachers here but not in the teacher block;
            // for teachers only the two blocks below constrain them.
            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.TeacherQualificationStudied == 0)
                .WithErrorCode("CF_TeacherQualificationStudied_03");

            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.TeacherQualificationFunding == 0)
                .WithErrorCode("CF_TeacherQualificationFunding_03");
        });

        // A null TeacherData makes the Must true, so this fails only for a present TeacherData
        // with HighestTeachingQualification 0 and a nonzero TeacherQualificationStudied; for a
        // non-teacher such a record also fails CF_TeacherQualificationStudied_03.
        When(x => x.TeacherData == null || x.TeacherData.HighestTeachingQualification == 0, () =>
        {
            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.TeacherQualificationStudied == 0)
                .WithErrorCode("CF_TeacherQualificationStudied_04");
        });

        // Same condition as above, applied to TeacherQualificationFunding, so a funding value is
        // accepted only alongside a nonzero HighestTeachingQualification.
        When(x => x.TeacherData == null || x.TeacherData.HighestTeachingQualification == 0, () =>
        {
            RuleFor(x => x)
                .Must(x => x.TeacherData == null || x.TeacherData.TeacherQualificationFunding == 0)
                .WithErrorCode("CF_TeacherQualificationFunding_04");
        });
    }
}
