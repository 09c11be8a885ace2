// Stand-in for the vendor's licence server, which cannot be had here. It always refuses:
// no key is ever accepted and no licence is ever issued.
namespace LicenseServer
{
	public static class ActivationServer
	{
		/// <summary>
		/// Asks the server to activate a product for an e-mail address and a licence key. Returns
		/// the licence to store on success, or null with the server's answer in message.
		/// </summary>
		public static string Activate(string productCode, string email, string licenseKey, out string message)
		{
			message = "The licence server refused the activation of key " + licenseKey + " for " + email + ".";
			return null;
		}
	}
}
