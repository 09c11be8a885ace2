// Stands in for the Notes client's embedded object: a file attached to a document, kept in
// the database file as base64.
namespace Domino
{
	public class NotesEmbeddedObject
	{
		internal readonly byte[] data;

		internal NotesEmbeddedObject(string name, byte[] data)
		{
			Name = name;
			this.data = data;
		}

		public string Name { get; }

		/// <summary>
		/// Writes the attached bytes to path.
		/// </summary>
		public void ExtractFile(string path)
		{
			System.IO.File.WriteAllBytes(path, data);
		}
	}
}
