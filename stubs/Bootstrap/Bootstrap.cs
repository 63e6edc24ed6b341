// Stand-in for the start-up call of the program's hidden-string layer. With no such layer there is
// nothing to set up; it is called many times and stays harmless.
namespace App.Placeholder
{
    internal static class Bootstrap
    {
        public static void Initialize()
        {
        }
    }
}
