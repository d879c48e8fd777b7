namespace RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface
{
    /// <summary>
    /// Looks up reference data codes by field key.
    /// </summary>
    public interface IReferenceDataCache
    {
        /// <summary>
        /// The lookup id of a field's code, or null when the key or code is unknown.
        /// </summary>
        int? GetLookupIdFromCode(string fieldKey, int? code);
    }
}
