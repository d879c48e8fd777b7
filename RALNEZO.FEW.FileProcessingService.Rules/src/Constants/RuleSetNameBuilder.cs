namespace RALNEZO.FEW.FileProcessingService.Rules.Constants
{
    /// <summary>
    /// Builds the comma-separated list of rule set names that a caller asks a validator for.
    /// </summary>
    public class RuleSetNameBuilder : IRuleSetNameBuilder
    {
        private readonly List<RuleSetNames> _ruleSetNames = new();

        public RuleSetNameBuilder IncludeAllRuleSets()
        {
            _ruleSetNames.Clear();
            _ruleSetNames.AddRange(Enum.GetValues<RuleSetNames>());
            return this;
        }

        public RuleSetNameBuilder ExcludeRuleSets(params RuleSetNames[] ruleSetNames)
        {
            _ruleSetNames.RemoveAll(ruleSetNames.Contains);
            return this;
        }

        public string Build() => string.Join(",", _ruleSetNames);
    }
}
