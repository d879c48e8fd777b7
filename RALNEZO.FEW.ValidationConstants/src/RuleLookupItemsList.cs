/*
 * Provides a fixed, static table of duration bands and lookups over it. A band is found either by
 * its unique id or by its code paired with a category number, and the lookups report whether it
 * exists, its limits or its code. Category numbers are plain ints compared with the enum's values,
 * so 28 selects the CurrentEducationDuration rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace RALNEZO.FEW.ValidationConstants;
public class RuleLookupItemsList
{
    /// <summary>
    /// Filled once by the static constructor, and none of the members add or remove items
    /// afterwards.
    /// </summary>
    private static readonly List<RuleLookupItem> _ruleLookupItems;

    /// <summary>
    /// Categories of the year-coded bands: current position and further education durations.
    /// </summary>
    public const int PrefixYearCodeEqual = (int)Category.CurrentEducationDuration;
    public const int PrefixYearCodeEqualOrLess = (int)Category.FurtherEducationDuration;

    /// <summary>
    /// Both categories use codes 1 to 5 over contiguous bands, for example code 3 covers 4 to 10.
    /// Ids run 183 to 192 with no repeats.
    /// </summary>
    static RuleLookupItemsList()
    {
        _ruleLookupItems = new List<RuleLookupItem>
        {
             new(183, 1, Category.CurrentEducationDuration, 0, 0),
             new(184, 2, Category.CurrentEducationDuration, 1, 3),
             new(185, 3, Category.CurrentEducationDuration, 4, 10),
             new(186, 4, Category.CurrentEducationDuration, 11, 20),
             new(187, 5, Category.CurrentEducationDuration, 21, 70),
             new(188, 1, Category.FurtherEducationDuration, 0,0),
             new(189, 2, Category.FurtherEducationDuration, 1, 3),
             new(190, 3, Category.FurtherEducationDuration, 4, 10),
             new(191, 4, Category.FurtherEducationDuration, 11, 20),
             new(192, 5, Category.FurtherEducationDuration, 21, 71),
        };
    }

    private static List<RuleLookupItem> RuleLookupItems
    {
        get
        {
            return _ruleLookupItems;
        }
    }

    public static bool CheckWhetherLookupItemCodeExists(int code, int category) => RuleLookupItems.Exists(x => (int)x.CategoryName == category && x.Code == code);

    public static bool CheckWhetherLookupItemIdExists(int id) => RuleLookupItems.Exists(x=> x.LookupItemId == id);
    /// <summary>
    /// Expects an id that is in the table, which CheckWhetherLookupItemIdExists can confirm; unlike
    /// GetLookupItemCode, these limit lookups have no fallback value.
    /// </summary>
    public static int GetLowerLimit(int id) => RuleLookupItems.SingleOrDefault(x =>x.LookupItemId == id).LowerLimit;
    public static int GetUpperLimit(int id) => RuleLookupItems.SingleOrDefault(x => x.LookupItemId == id).UpperLimit;

    /// <summary>
    /// Each code and category pair is unique in the table, so SingleOrDefault matches a single row;
    /// for example, code 4 with category 29 is id 191, with lower limit 11 and upper limit 20.
    /// </summary>
    public static int GetLowerLimit(int code, int category) => RuleLookupItems.SingleOrDefault(x => (int)x.CategoryName == category && x.Code == code).LowerLimit;
    public static int GetUpperLimit(int code, int category) => RuleLookupItems.SingleOrDefault(x => (int)x.CategoryName == category && x.Code == code).UpperLimit;


    public static int GetLookupItemCode(int id)
    {
        RuleLookupItem ruleLookupItem = RuleLookupItems.SingleOrDefault(x => x.LookupItemId == id);
        // An id that is not in the table yields -1; for example, 190 gives 3 but 5 gives -1.
        return ruleLookupItem != null ? ruleLookupItem.Code : -1;
    }
}
