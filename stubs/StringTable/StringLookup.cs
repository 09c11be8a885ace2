// Stand-in for the program's hidden string table. The real table is not part of
// this project; every lookup returns a placeholder made from the id alone
// ("s" followed by the id), distinct per id. No text is decoded here.
namespace StringTable
{
	public static class StringLookup
	{
		public static string kR2cFJps1S(int id)
		{
			return "s" + id;
		}

		public static string GetString(int id)
		{
			return kR2cFJps1S(id);
		}

		public static string Get(int id)
		{
			return kR2cFJps1S(id);
		}
	}
}
