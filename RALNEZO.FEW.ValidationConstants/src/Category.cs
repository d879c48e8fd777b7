/*
 * Two duration categories whose numeric values also serve as category codes.
 */
namespace RALNEZO.FEW.ValidationConstants;
public enum Category
{
    CurrentEducationDuration = 28,
    FurtherEducationDuration = 29
}
