// Stand-in for Aspose.Email's SecurityOptions: how the IMAP client secures its connection (see
// ImapClient.Connection).
namespace Aspose.Email.Clients
{
	public enum SecurityOptions
	{
		None,
		SSLExplicit,
		SSLImplicit,
		SSLAuto,
		Auto
	}
}
