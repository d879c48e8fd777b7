/*
 * Identifies the collection and year, and the date the file was prepared.
 */
namespace RALNEZO.FEW.FileProcessingService.Model;

public class CollectionDetails
{
    public string Collection { get; set; }

    public int Year { get; set; }

    public DateOnly FilePreparationDate { get; set; }
}
