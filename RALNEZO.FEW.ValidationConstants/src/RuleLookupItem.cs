/*
 * Holds one lookup row: an id, a code within a category, and the lower and upper limits of that
 * code's band.
 */
namespace RALNEZO.FEW.ValidationConstants;
public class RuleLookupItem
{
    public int LookupItemId { get; set; }
    public int Code { get; set; }
    public Category CategoryName { get; set; }
    public int LowerLimit { get; set; }
    public int UpperLimit { get; set; }
    public RuleLookupItem() { }
    /// <summary>
    /// Lets the table be built with one expression per row.
    /// </summary>
    public RuleLookupItem(int lookupItemId, int code, Category category, int lowerLimit, int upperLimit)
    {
        LookupItemId = lookupItemId;
        Code = code;
        CategoryName = category;
        LowerLimit = lowerLimit;
        UpperLimit = upperLimit;
    }

}
