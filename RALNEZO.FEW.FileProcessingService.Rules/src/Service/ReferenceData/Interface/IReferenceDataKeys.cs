namespace RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface
{
    /// <summary>
    /// Field keys of the reference data lists.
    /// </summary>
    public interface IReferenceDataKeys
    {
        string MainContractType { get; }

        string PayRise { get; }

        string ReasonForLeaving { get; }
    }
}
