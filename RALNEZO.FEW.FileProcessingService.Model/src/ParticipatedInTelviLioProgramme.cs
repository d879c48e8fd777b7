/*
 * Wraps one programme code, which is null when the code was not given.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class ParticipatedInTelviLioProgramme
{
    public int? TelviLioProgramme { get; set; }
}
