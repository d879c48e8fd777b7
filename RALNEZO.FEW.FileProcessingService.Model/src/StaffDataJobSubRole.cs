/*
 * Holds only a sub-role code, with no role alongside it.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class StaffDataJobSubRole
{
    public int SubRole { get; set; }
}
