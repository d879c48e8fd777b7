using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALNEZO.FEW.FileProcessingService.Model.Loose;

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
[XmlRoot(Namespace = "FEW/2025-26", IsNullable = false)]
public partial class Message
{
    public MessageHeader Header { get; set; }

    [XmlElement("StaffData")]
    public MessageStaffData[] StaffData { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageHeader
{
    public MessageHeaderCollectionDetails CollectionDetails { get; set; }

    public MessageHeaderSource Source { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageHeaderCollectionDetails
{
    public MessageHeaderCollectionDetailsCollection Collection { get; set; }

    public MessageHeaderCollectionDetailsYear Year { get; set; }

    [XmlElement(DataType = "date")]
    public DateTime FilePreparationDate { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public enum MessageHeaderCollectionDetailsCollection
{
    FEW,
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageHeaderSource
{
    public MessageHeaderSourceProtectiveMarking ProtectiveMarking { get; set; }

    public int UKPRN { get; set; }

    public string SoftwareSupplier { get; set; }

    public string SoftwarePackage { get; set; }

    public string Release { get; set; }

    public string SerialNo { get; set; }

    public DateTime DateTime { get; set; }
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public enum MessageHeaderSourceProtectiveMarking
{
    [XmlEnum("OFFICIAL-SENSITIVE-Personal")]
    OFFICIALSENSITIVEPersonal,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public enum MessageHeaderCollectionDetailsYear
{
    [XmlEnum("2526")]
    Item2526,
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageStaffData
{
    public string CampusID { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string NINumber { get; set; }

    [XmlElement(DataType = "date")]
    public DateTime DateOfBirth { get; set; }

    public int Gender { get; set; }

    public int Ethnicity { get; set; }

    public int Disability { get; set; }

    [XmlElement("JobRole")]
    public MessageStaffDataJobRole[] JobRole { get; set; }

    public int MainRole { get; set; }

    public int MostSeniorLeader { get; set; }

    public decimal FTE { get; set; }

    [XmlIgnore]
    public bool FTESpecified { get; set; }

    public MessageStaffDataTeacherData TeacherData { get; set; }

    public int NumberContracts { get; set; }

    public MessageStaffDataMainContract MainContract { get; set; }

    [XmlElement(DataType = "date")]
    public DateTime EmploymentStartDate { get; set; }

    public int CurrentPositionDuration { get; set; }

    public int FurtherEducationDuration { get; set; }

    [XmlElement(DataType = "date")]
    public DateTime EmploymentEndDate { get; set; }

    [XmlIgnore]
    public bool EmploymentEndDateSpecified { get; set; }

    public int ReasonForLeaving { get; set; }

    [XmlIgnore]
    public bool ReasonForLeavingSpecified { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageStaffDataJobRole
{
    public int Role { get; set; }

    public int SubRole { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageStaffDataTeacherData
{
    public int MainSubjectTaught { get; set; }

    public int HighestQualificationTaught { get; set; }

    public int HighestQualificationEnglish { get; set; }

    public int HighestQualificationMaths { get; set; }

    public int HighestTeachingQualification { get; set; }

    public int TeacherQualificationStudied { get; set; }

    [XmlIgnore]
    public bool TeacherQualificationStudiedSpecified { get; set; }

    public int TeacherQualificationFunding { get; set; }

    [XmlIgnore]
    public bool TeacherQualificationFundingSpecified { get; set; }

    public int ProfessionalTeachingStatus { get; set; }

    [XmlElement("ParticipatedInTelviLioProgrammes")]
    public MessageStaffDataTeacherDataParticipatedInTelviLioProgrammes[] ParticipatedInTelviLioProgrammes { get; set; }

    public int IndustryExperienceDuration { get; set; }

    public int CurrentIndustryExperience { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageStaffDataTeacherDataParticipatedInTelviLioProgrammes
{
    public int TelviLioProgramme { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true, Namespace = "FEW/2025-26")]
public partial class MessageStaffDataMainContract
{
    public int AnnualSalary { get; set; }

    [XmlIgnore]
    public bool AnnualSalarySpecified { get; set; }

    public decimal HourlyRate { get; set; }

    [XmlIgnore]
    public bool HourlyRateSpecified { get; set; }

    public int PayRise { get; set; }

    public decimal WeekContractedHours { get; set; }

    [XmlIgnore]
    public bool WeekContractedHoursSpecified { get; set; }

    public int WeeksAYearContractedToWork { get; set; }

    [XmlIgnore]
    public bool WeeksAYearContractedToWorkSpecified { get; set; }

    public int ContractType { get; set; }
}
