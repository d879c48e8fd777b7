/*
 * A role code paired with its sub-role code, both plain integers.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class StaffDataJobRole
{
    public int Role { get; set; }

    public int SubRole { get; set; }
}
