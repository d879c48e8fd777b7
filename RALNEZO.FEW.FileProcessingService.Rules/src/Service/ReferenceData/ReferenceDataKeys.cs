/*
 * Supplies the field keys under which reference data lists are stored and looked up; each key's
 * value is its property name, so PayRise returns "PayRise".
 */
using RALNEZO.FEW.FileProcessingService.Service.ReferenceData.Interface;

namespace RALNEZO.FEW.FileProcessingService.Service.ReferenceData
{
    /// <summary>
    /// Each key's value equals its name.
    /// </summary>
    public class ReferenceDataKeys : IReferenceDataKeys
    {
        public string MainContractType => nameof(MainContractType);

        public string PayRise => nameof(PayRise);

        public string ReasonForLeaving => nameof(ReasonForLeaving);
    }
}
