/*
 * Checks that ReturnReader maps the example return into the loose model: header fields, three
 * staff records, their job role pairs, and the Specified flags that record whether an optional
 * value was present in the file.
 */
using RALNEZO.FEW.FileProcessingService.Model.Loose;

namespace RALNEZO.FEW.FileProcessingService.Tests;

public class ReturnReadingTests
{
    [Fact]
    public void ReadsHeaderStaffRecordsJobRolesAndSpecifiedFlags()
    {
        Message message = Sample.Read();

        Assert.Equal(MessageHeaderCollectionDetailsYear.Item2526, message.Header.CollectionDetails.Year);
        Assert.Equal(new DateTime(2025, 9, 15), message.Header.CollectionDetails.FilePreparationDate);
        Assert.Equal(MessageHeaderSourceProtectiveMarking.OFFICIALSENSITIVEPersonal, message.Header.Source.ProtectiveMarking);
        Assert.Equal(10000001, message.Header.Source.UKPRN);
        Assert.Equal(3, message.StaffData.Length);
        // The second record holds two job roles, read in file order as (role, sub-role) pairs.
        Assert.Equal(new[] { (1, 2), (2, 30) }, message.StaffData[1].JobRole.Select(r => (r.Role, r.SubRole)));
        Assert.True(message.StaffData[0].FTESpecified);
        Assert.Equal(1.0M, message.StaffData[0].FTE);
        Assert.True(message.StaffData[0].MainContract.AnnualSalarySpecified);
        // A value absent from the file leaves its Specified flag false, as with the hourly rate
        // here.
        Assert.False(message.StaffData[0].MainContract.HourlyRateSpecified);
        Assert.True(message.StaffData[1].ReasonForLeavingSpecified);
        Assert.False(message.StaffData[1].EmploymentEndDateSpecified);
        Assert.False(message.StaffData[2].FTESpecified);
        // A record with no job role elements gets a null JobRole, not an empty array.
        Assert.Null(message.StaffData[2].JobRole);
    }
}
