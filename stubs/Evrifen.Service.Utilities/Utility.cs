// Stand-in for Evrifen.Service.Utilities, the maker's utility library (not served).
namespace Evrifen.Service.Utilities
{
    public static class Utility
    {
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
    }
}
