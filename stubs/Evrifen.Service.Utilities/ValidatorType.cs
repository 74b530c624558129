// Stand-in for Evrifen.Service.Utilities, the maker's utility library (not served).
namespace Evrifen.Service.Utilities
{
    public enum ValidatorType
    {
        Mail,
        PhoneNumber
    }
}
