// Stand-in for the product maker's licence (activation) server, which can't be had here.
// It answers every activation request with a refusal: it never issues a licence.
namespace LicenseServer
{
    public sealed class ActivationService
    {
        /// <summary>
        /// Asks for the activation token of a licence code on a machine; null means the request is refused.
        /// </summary>
        public string Activate(string licenseCode, string productName, string machineCode)
        {
            return null;
        }
    }
}
