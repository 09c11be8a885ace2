// Stands in for the Notes client's session object. There is no Notes client here: a
// "database" is a plain XML file shaped like DXL (see NotesDatabase.cs), opened from the
// local path given; the server name is not used.
namespace Domino
{
	public class NotesSession
	{
		/// <summary>
		/// Kept for the callers; the stand-in never converts MIME items to rich text, so MIME
		/// bodies always stay MIME (as with false).
		/// </summary>
		public bool ConvertMime { get; set; }

		/// <summary>
		/// The database files carry no password or ID, so there is nothing to check.
		/// </summary>
		public void Initialize(string password)
		{
		}

		public NotesDXLExporter CreateDXLExporter()
		{
			return new NotesDXLExporter();
		}

		/// <summary>
		/// Opens the database file at dbFile. When it does not exist, createOnFail makes a new
		/// empty one there; otherwise null is returned.
		/// </summary>
		public NotesDatabase GetDatabase(string server, string dbFile, bool createOnFail)
		{
			if (System.IO.File.Exists(dbFile))
			{
				return NotesDatabase.Open(dbFile);
			}
			if (createOnFail)
			{
				return NotesDatabase.Create(dbFile);
			}
			return null;
		}
	}
}
