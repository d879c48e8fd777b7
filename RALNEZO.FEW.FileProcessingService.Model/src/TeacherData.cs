/*
 * Teaching details for one staff member, held as integer codes: subject, qualification levels,
 * teaching status and industry experience. Only the three nullable fields can be left unset; the
 * others read zero when not assigned.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class TeacherData
{
    public int MainSubjectTaught { get; set; }

    public int HighestQualificationTaught { get; set; }

    public int HighestQualificationEnglish { get; set; }

    public int HighestQualificationMaths { get; set; }

    public int HighestTeachingQualification { get; set; }

    public int? HighestQualificationStudied { get; set; }

    public int? TeacherQualificationFunding { get; set; }

    public int ProfessionalTeachingStatus { get; set; }

    public int IndustryExperienceDuration { get; set; }

    public int CurrentIndustryExperience { get; set; }

    public int? WhatQualificationsOrProgrammesDoTheyTeach { get; set; }
}
