using FluentValidation;

namespace RALNEZO.FEW.FileProcessingService.Rules.Extensions
{
    /// <summary>
    /// Rule-builder checks shared by the validators.
    /// </summary>
    public static class RuleBuilderExtensions
    {
        /// <summary>
        /// Fails a value that does not match the pattern; a null value passes.
        /// </summary>
        public static IRuleBuilderOptions<T, string> MatchesRegex<T>(this IRuleBuilder<T, string> ruleBuilder, string pattern) =>
            ruleBuilder.Matches(pattern);

        /// <summary>
        /// Fails a sequence that holds no element.
        /// </summary>
        public static IRuleBuilderOptions<T, IEnumerable<TElement>> NotExists<T, TElement>(this IRuleBuilder<T, IEnumerable<TElement>> ruleBuilder) =>
            ruleBuilder.Must(elements => elements.Any());
    }
}
