/*
 * Describes who sent the file: its protective marking, the UKPRN, software supplier, package,
 * release, serial number and timestamp.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class Source
{
    public string ProtectiveMarking { get; set; }

    public int UKPRN { get; set; }

    public string SoftwareSupplier { get; set; }

    public string SoftwarePackage { get; set; }

    public string Release { get; set; }

    public string SerialNo { get; set; }

    public DateTime DateTime { get; set; }
}
