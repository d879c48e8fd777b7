namespace RALNEZO.FEW.FileProcessingService.Rules.Staff.Interface
{
    /// <summary>
    /// Known campus ids and the dates they are open.
    /// </summary>
    public interface ICampusIdReferenceDataCache
    {
        bool IsValidCampusId(string campusId, DateOnly date);
    }
}
