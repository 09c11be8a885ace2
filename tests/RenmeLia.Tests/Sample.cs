using System;
using System.IO;
using Domino;

namespace RenmeLia.Tests
{
	/// <summary>
	/// The sample database in tests/data, opened through the Notes stand-in as the program opens it.
	/// </summary>
	static class Sample
	{
		public static string Path
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(System.IO.Path.Combine(dir, "tests", "data", "sample.nsf")))
					dir = System.IO.Path.GetDirectoryName(dir.TrimEnd(System.IO.Path.DirectorySeparatorChar));
				return System.IO.Path.Combine(dir, "tests", "data", "sample.nsf");
			}
		}

		public static NotesDatabase Open()
		{
			return new NotesSession().GetDatabase("", Path, false);
		}

		public static string TempDir()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "renmelia-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir + System.IO.Path.DirectorySeparatorChar;
		}
	}
}
