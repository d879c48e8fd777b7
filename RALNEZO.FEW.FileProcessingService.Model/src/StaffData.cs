/*
 * One staff member's record, covering identity, equality codes, job roles, teacher data and main
 * contract. Dates use DateOnly. Fields that may be absent (FTE, contract count, end date and
 * leaving reason) are nullable, so null rather than a sentinel marks a missing value.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class StaffData
{
    public string CampusID { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string NiNumber { get; set; }

    public DateOnly DateOfBirth { get; set; }

    public int Gender { get; set; }

    public int Ethnicity { get; set; }

    public int Disability { get; set; }

    /// <summary>
    /// Each entry pairs a role code with a sub-role code.
    /// </summary>
    public StaffDataJobRole[] Role { get; set; }

    public int MainRole { get; set; }

    public int MostSeniorLeader { get; set; }

    public decimal? FTE { get; set; }

    public TeacherData TeacherData { get; set; }

    public int? NumberContracts { get; set; }

    public MainContract MainContract { get; set; }

    public DateOnly EmploymentStartDate { get; set; }

    public int CurrentPositionDuration { get; set; }

    public int FurtherEducationDuration { get; set; }

    public DateOnly? EmploymentEndDate { get; set; }

    public int? ReasonForLeaving { get; set; }

    public int DoTheyStillWorkForTheOrganisation { get; set; }

    public int HasTeachingResponsibilities { get; set; }


    public ParticipatedInTelviLioProgramme[] ParticipatedInTelviLioProgramme { get; set; }
}
