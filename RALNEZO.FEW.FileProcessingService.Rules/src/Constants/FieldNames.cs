/*
 * Two field-name constants whose values match their identifiers exactly.
 */
namespace RALNEZO.FEW.FileProcessingService.Rules.Constants
{
    public class FieldNames
    {
        public const string TelviLioProgramme = "TelviLioProgramme";
        public const string SubRole = "SubRole";
    }
}
