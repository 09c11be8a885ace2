/*
 * Declares an empty class whose instances carry no data of their own.
 */
namespace RenmeLia
{
	public class AttachmentRef
	{
	}
}
