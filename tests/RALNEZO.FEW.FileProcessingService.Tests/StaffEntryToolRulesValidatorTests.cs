/*
 * Exercises StaffEntryToolRulesValidator one rule set at a time, on the sample's right record and
 * on records changed to be blank, teachers or non-teachers with teacher data, and compares the
 * ordinally sorted codes.
 */
using FluentValidation;
using RALNEZO.FEW.FileProcessingService.Model.Loose;
using RALNEZO.FEW.FileProcessingService.Rules.StaffEntryToolOnly;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class StaffEntryToolRulesValidatorTests
{
    /// <summary>
    /// Only the named rule set runs, so each test sees just that set's codes.
    /// </summary>
    private static string[] Codes(MessageStaffData staff, string ruleSet) =>
        Sample.Codes(new StaffEntryToolRulesValidator().Validate(staff, options => options.IncludeRuleSets(ruleSet)));

    /// <summary>
    /// All nine teacher data fields are set to 1, enough to satisfy every teacher cross-field rule.
    /// </summary>
    private static MessageStaffDataTeacherData FullTeacherData() => new()
    {
        MainSubjectTaught = 1,
        HighestQualificationTaught = 1,
        HighestQualificationEnglish = 1,
        HighestQualificationMaths = 1,
        HighestTeachingQualification = 1,
        TeacherQualificationStudied = 1,
        ProfessionalTeachingStatus = 1,
        IndustryExperienceDuration = 1,
        CurrentIndustryExperience = 1
    };

    [Fact]
    public void FieldDefinitionOnEmptyRecord()
    {
        // The sample record passes, while a blank record fails twelve field definition checks, one
        // of them on the main contract.
        Assert.Empty(Codes(Sample.Right(), "FieldDefinition"));
        Assert.Equal(
            new[]
            {
                "FD_CurrentPositionDuration_MA", "FD_DateofBirth_MA", "FD_Disability_MA", "FD_EmploymentStartDate_MA", "FD_Ethnicity_MA",
                "FD_FurtherEducationDuration_MA", "FD_Gender_MA", "FD_MainContract_ME", "FD_MainRole_MA", "FD_MostSeniorLeader_MA",
                "FD_NumberContracts_MA", "FD_SubRole_MA"
            },
            Codes(new MessageStaffData(), "FieldDefinition"));
    }

    [Fact]
    public void CrossFieldOnTeacherWithAndWithoutTeacherData()
    {
        MessageStaffData teacher = Sample.Right();
        // Role (3,17) without teacher data fails eight _01 checks; TeacherQualificationStudied is
        // not among them.
        teacher.JobRole = Sample.Roles(3, 17);

        Assert.Equal(
            new[]
            {
                "CF_CurrentIndustryExperience_01", "CF_HighestQualificationEnglish_01", "CF_HighestQualificationMaths_01",
                "CF_HighestQualificationTaught_01", "CF_HighestTeachingQualification_01", "CF_IndustryExperienceDuration_01",
                "CF_MainSubjectTaught_01", "CF_ProfessionalTeachingStatus_01"
            },
            Codes(teacher, "CrossField"));

        teacher.TeacherData = FullTeacherData();
        Assert.Empty(Codes(teacher, "CrossField"));
    }

    [Fact]
    public void CrossFieldOnNonTeacherWithTeacherData()
    {
        MessageStaffData staff = Sample.Right();
        staff.TeacherData = FullTeacherData();

        // The sample's own roles with full teacher data give _02 for eight fields and _03 for
        // TeacherQualificationStudied.
        Assert.Equal(
            new[]
            {
                "CF_CurrentIndustryExperience_02", "CF_HighestQualificationEnglish_02", "CF_HighestQualificationMaths_02",
                "CF_HighestQualificationTaught_02", "CF_HighestTeachingQualification_02", "CF_IndustryExperienceDuration_02",
                "CF_MainSubjectTaught_02", "CF_ProfessionalTeachingStatus_02", "CF_TeacherQualificationStudied_03"
            },
            Codes(staff, "CrossField"));
    }

    [Fact]
    public void QualificationStudiedNeedsATeachingQualification()
    {
        MessageStaffData teacher = Sample.Right();
        teacher.JobRole = Sample.Roles(3, 17);
        teacher.TeacherData = FullTeacherData();
        // A zero counts as missing, so HighestTeachingQualification fails _01, and
        // TeacherQualificationStudied, still set to 1, then fails _04.
        teacher.TeacherData.HighestTeachingQualification = 0;

        Assert.Equal(new[] { "CF_HighestTeachingQualification_01", "CF_TeacherQualificationStudied_04" }, Codes(teacher, "CrossField"));
    }
}
