/*
 * Base for FluentValidation validators whose rules are grouped into named rule sets. Each
 * constructor keeps whichever of the date provider, reference-data cache and keys it receives,
 * then runs SetupRuleSets. SetupRuleSets registers every action the subclass returns from
 * ConfigureRuleSets under the name of its enum member. Subclasses also get helpers for
 * reference-data lookups and for error-message parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNEZO.FEW.FileProcessingService.Model.ValidationError.Model;
using RALNEZO.FEW.FileProcessingService.Rules.Constants;
using RALNEZO.FEW.FileProcessingService.Rules.Interface;
using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;
using ESFA.DC.DateTimeProvider.Interface;
using FluentValidation;

namespace RALNEZO.FEW.FileProcessingService.Rules.Abstract
{
    public abstract class AbstractFileValidationValidator<T> : AbstractValidator<T>, IFileValidationValidator
    {
        /// <summary>
        /// Left null by constructors that don't take them, as _referenceDataCache is.
        /// </summary>
        protected readonly IDateTimeProvider DateTimeProvider;
        protected readonly IReferenceDataKeys ReferenceDataKeys;
        private readonly IReferenceDataCache _referenceDataCache;

        protected AbstractFileValidationValidator(IDateTimeProvider dateTimeProvider)
        {
            DateTimeProvider = dateTimeProvider;
            SetupRuleSets();
        }

        protected AbstractFileValidationValidator(IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
        {
            _referenceDataCache = referenceDataCache;
            ReferenceDataKeys = referenceDataKeys;
            SetupRuleSets();
        }

        protected AbstractFileValidationValidator(IDateTimeProvider dateTimeProvider, IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
        {
            DateTimeProvider = dateTimeProvider;
            _referenceDataCache = referenceDataCache;
            ReferenceDataKeys = referenceDataKeys;
            SetupRuleSets();
        }

        protected AbstractFileValidationValidator()
        {
            SetupRuleSets();
        }
        /// <summary>
        /// Runs from the base constructor, before the subclass constructor body, so it must not
        /// rely on fields that body assigns.
        /// </summary>
        protected abstract Dictionary<RuleSetNames, Action> ConfigureRuleSets();

        /// <summary>
        /// True when the cache maps the key and code to an id; it needs a constructor that supplied
        /// the cache.
        /// </summary>
        protected bool IsValidLookup(string fieldKey, int? code) => _referenceDataCache.GetLookupIdFromCode(fieldKey, code).HasValue;

        protected List<IErrorMessageParameter> BuildErrorMessageParameters<TValue>(string propertyName, TValue value) => new()
        {
            new ErrorMessageParameter(propertyName, value?.ToString())
        };

        /// <summary>
        /// Lazy: new parameters are created each time the result is enumerated.
        /// </summary>
        protected IEnumerable<IErrorMessageParameter> BuildErrorMessageParameters(Dictionary<string, string> values) => 
            values.Select(x => new ErrorMessageParameter(x.Key, x.Value));

        private void SetupRuleSets()
        {
            foreach (KeyValuePair<RuleSetNames, Action> ruleSet in ConfigureRuleSets())
            {
                // The rule set name is the enum member's text, e.g. RuleSetNames.CrossField
                // registers as "CrossField".
                RuleSet(ruleSet.Key.ToString(), ruleSet.Value);
            }
        }
    }
}
