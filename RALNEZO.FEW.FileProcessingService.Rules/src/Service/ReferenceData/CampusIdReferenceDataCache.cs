using RALNEZO.FEW.FileProcessingService.Rules.Staff.Interface;

namespace RALNEZO.FEW.FileProcessingService.Service.ReferenceData
{
    /// <summary>
    /// Campus ids that the caller hands in, each with the date it opens and the date it closes (none while open).
    /// </summary>
    public class CampusIdReferenceDataCache : ICampusIdReferenceDataCache
    {
        private readonly Dictionary<string, (DateOnly Opens, DateOnly? Closes)> _campuses;

        public CampusIdReferenceDataCache(Dictionary<string, (DateOnly Opens, DateOnly? Closes)> campuses)
        {
            _campuses = campuses;
        }

        public bool IsValidCampusId(string campusId, DateOnly date) =>
            campusId != null
            && _campuses.TryGetValue(campusId, out (DateOnly Opens, DateOnly? Closes) campus)
            && campus.Opens <= date
            && (campus.Closes == null || date <= campus.Closes);
    }
}
