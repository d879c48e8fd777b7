/*
 * Exercises the static lookup helpers of RuleLookupItemsList, the rule set names that
 * RuleSetNameBuilder produces, and the sample reference data caches.
 */
using RALNEZO.FEW.FileProcessingService.Example;
using RALNEZO.FEW.FileProcessingService.Rules.Constants;
using RALNEZO.FEW.ValidationConstants;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class LookupTests
{
    [Fact]
    public void RuleLookupItemsListLooksUpCodesIdsAndLimits()
    {
        Assert.True(RuleLookupItemsList.CheckWhetherLookupItemCodeExists(5, RuleLookupItemsList.PrefixYearCodeEqual));
        Assert.False(RuleLookupItemsList.CheckWhetherLookupItemCodeExists(6, RuleLookupItemsList.PrefixYearCodeEqualOrLess));
        Assert.True(RuleLookupItemsList.CheckWhetherLookupItemIdExists(188));
        Assert.False(RuleLookupItemsList.CheckWhetherLookupItemIdExists(193));
        Assert.Equal((1, 3), (RuleLookupItemsList.GetLowerLimit(184), RuleLookupItemsList.GetUpperLimit(184)));
        Assert.Equal((0, 0), (RuleLookupItemsList.GetLowerLimit(1, 28), RuleLookupItemsList.GetUpperLimit(1, 28)));
        Assert.Equal((21, 71), (RuleLookupItemsList.GetLowerLimit(5, 29), RuleLookupItemsList.GetUpperLimit(5, 29)));
        Assert.Equal(3, RuleLookupItemsList.GetLookupItemCode(190));
        // An unknown id yields -1 rather than an exception.
        Assert.Equal(-1, RuleLookupItemsList.GetLookupItemCode(999));
    }

    /// <summary>
    /// The names come out in the order Enum.GetValues returns them, and ExcludeRuleSets removes
    /// only the three names passed while keeping the rest in place.
    /// </summary>
    [Fact]
    public void RuleSetNameBuilderSelectsAllButTheExcluded()
    {
        Assert.Equal(
            "FieldDefinition,FieldBusiness,StaffEntryToolExcluded,CrossField,CrossRecord,ChildValidators,JobRole,Teacher,MainContract,TeacherData",
            new RuleSetNameBuilder().IncludeAllRuleSets().Build());
        Assert.Equal(
            "FieldDefinition,FieldBusiness,CrossField,JobRole,Teacher,MainContract,TeacherData",
            new RuleSetNameBuilder().IncludeAllRuleSets().ExcludeRuleSets(RuleSetNames.StaffEntryToolExcluded, RuleSetNames.CrossRecord, RuleSetNames.ChildValidators).Build());
    }

    [Fact]
    public void ReferenceDataLooksUpCodesAndCampusDates()
    {
        // Code 1 under PayRise maps to 201; a code missing from the list, a null code and an
        // unknown key all yield null.
        Assert.Equal(201, SampleReferenceData.Cache.GetLookupIdFromCode(SampleReferenceData.Keys.PayRise, 1));
        Assert.Null(SampleReferenceData.Cache.GetLookupIdFromCode(SampleReferenceData.Keys.PayRise, 3));
        Assert.Null(SampleReferenceData.Cache.GetLookupIdFromCode(SampleReferenceData.Keys.PayRise, null));
        Assert.Null(SampleReferenceData.Cache.GetLookupIdFromCode("Unknown", 1));
        // NORTH2 is valid between its opening and closing days inclusive, so the day before it
        // opens and a day after it closes both fail, as does any id that is not in the dictionary.
        Assert.True(SampleReferenceData.CampusIds.IsValidCampusId("NORTH2", new DateOnly(2020, 1, 1)));
        Assert.False(SampleReferenceData.CampusIds.IsValidCampusId("NORTH2", new DateOnly(2015, 8, 31)));
        Assert.False(SampleReferenceData.CampusIds.IsValidCampusId("NORTH2", new DateOnly(2023, 8, 1)));
        Assert.False(SampleReferenceData.CampusIds.IsValidCampusId("SOUTH3", new DateOnly(2020, 1, 1)));
    }
}
