/*
 * Main contract pay and hours terms; every field is nullable, so null means the value was absent.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class MainContract
{
    public int? AnnualSalary { get; set; }

    public decimal? HourlyRate { get; set; }

    public decimal? WeekContractedHours { get; set; }

    public int? ContractType { get; set; }

    public int? PayRise { get; set; }

    public int? WeeksAYearContractedToWork { get; set; }
}
