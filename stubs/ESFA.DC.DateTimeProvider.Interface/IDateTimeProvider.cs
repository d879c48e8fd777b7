// Stand-in for the ESFA.DC.DateTimeProvider.Interface package, which the package registry does not serve.
// The validators only hold this type and call none of its members.
namespace ESFA.DC.DateTimeProvider.Interface;

/// <summary>
/// Supplies the current date and time to a validator.
/// </summary>
public interface IDateTimeProvider
{
}
