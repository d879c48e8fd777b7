/*
 * Builds a rule-set name string; the include and exclude calls return the concrete
 * RuleSetNameBuilder, so calls chain before Build.
 */
namespace RALNEZO.FEW.FileProcessingService.Rules.Constants
{
    public interface IRuleSetNameBuilder
    {
        RuleSetNameBuilder IncludeAllRuleSets();
        string Build();
        RuleSetNameBuilder ExcludeRuleSets(params RuleSetNames[] ruleSetNames);
    }
}
