using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;

namespace RALNEZO.FEW.FileProcessingService.Service.ReferenceData
{
    /// <summary>
    /// Reference data that the caller hands in: for each field key, each code's lookup id.
    /// </summary>
    public class ReferenceDataCache : IReferenceDataCache
    {
        private readonly Dictionary<string, Dictionary<int, int>> _lookupIds;

        public ReferenceDataCache(Dictionary<string, Dictionary<int, int>> lookupIds)
        {
            _lookupIds = lookupIds;
        }

        public int? GetLookupIdFromCode(string fieldKey, int? code) =>
            code.HasValue && _lookupIds.TryGetValue(fieldKey, out Dictionary<int, int> ids) && ids.TryGetValue(code.Value, out int id)
                ? id
                : null;
    }
}
