// Stand-in for the maker's activation (licence) server, which is not rebuilt here: it answers
// every question about an activation code with a refusal.
namespace LicenseServer
{
    public static class ActivationServer
    {
        /// <summary>
        /// Whether the server accepts the code for the product on this host: never.
        /// </summary>
        public static bool Accepts(string product, string expressId, string activationCode)
        {
            return false;
        }
    }
}
