using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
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

		/// <summary>
		/// Loads the sample much as the main window loads a source: the source with its database,
		/// exporter and folders, and the folder tree the dialogs are handed (a root node named by
		/// the file's path; views below it, folders under "Personal Folders"; the main window also
		/// files some folders, such as ($Inbox), as views by their names). file, when given, is
		/// loaded in the sample's place.
		/// </summary>
		public static sourceFileList Load(TreeView tree, List<clsFolderList> folders, string file = null)
		{
			file = file ?? Path;
			NotesSession session = new NotesSession();
			sourceFileList source = new sourceFileList { FilePath = file, FileName = System.IO.Path.GetFileName(file) };
			source.notesDatabase = session.GetDatabase("", file, false);
			source.exporter = session.CreateDXLExporter();
			TreeNode root = tree.Nodes.Add(file);
			foreach (NotesView view in (object[])source.notesDatabase.Views)
			{
				clsFolderList folder = new clsFolderList { FullPath = view.Name, FolderName = view.Name, MessageCount = view.EntryCount, isFolder = view.IsFolder ? "Folder" : "View" };
				string key = "";
				TreeNode node = root;
				foreach (string name in ((view.IsFolder ? "Personal Folders\\" : "") + view.Name).Split('\\'))
				{
					key += name + "\\";
					TreeNode[] found = root.Nodes.Find(key, true);
					node = found.Length > 0 ? found[0] : node.Nodes.Add(key, name);
				}
				folder.TreeNode = node;
				folders.Add(folder);
			}
			source.FolderList = folders;
			return source;
		}

		public static string TempDir()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "renmelia-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir + System.IO.Path.DirectorySeparatorChar;
		}
	}
}
