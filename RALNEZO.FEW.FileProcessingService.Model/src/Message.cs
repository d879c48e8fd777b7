/*
 * Root of a submission: one header plus an array of staff records.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class Message
{
    public Header Header { get; set; }

    public StaffData[] StaffData { get; set; }
}
