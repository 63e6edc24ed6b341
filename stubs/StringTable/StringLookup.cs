// Stand-in for the program's hidden-string layer, which is not rebuilt: it holds no real text and
// decodes nothing. Each key answers a placeholder made from the key alone (its number as text).
namespace StringTable
{
    internal static class StringLookup
    {
        public static string GetString(int key)
        {
            return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
