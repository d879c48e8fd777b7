/*
 * Groups a message's collection details with the details of the submitting source.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;
public class Header
{
    public CollectionDetails CollectionDetails { get; set; }

    public Source Source { get; set; }
}
