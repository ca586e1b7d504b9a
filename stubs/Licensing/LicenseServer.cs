// Stand-in for the maker's (GeneticThought) licensing, which can't be had:
// it knows no licensed application, so it always refuses.
namespace GeneticThought.Licensing
{
    public static class LicenseServer
    {
        public static bool IsLicensed(string applicationName, string applicationVersion, string licensing, string app)
        {
            return false;
        }
    }
}
