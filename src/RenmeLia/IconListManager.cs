/*
 * Keeps a per-extension cache of shell file icons. Each new extension gets one icon added to a
 * single ImageList, or to both a small and a large list at the same index. AddFileIcon returns the
 * index to use, and ClearLists resets the lists and the cache together.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace RenmeLia
{
	public class IconListManager
	{
		private Hashtable extensionIndexes;

		private ArrayList imageLists;

		private IconReader.IconSize iconSize;

		private bool manageBothSizes;

		public IconListManager(ImageList imageList, IconReader.IconSize iconSize)
		{
			extensionIndexes = new Hashtable();
			imageLists = new ArrayList();
			imageLists.Add(imageList);
			this.iconSize = iconSize;
		}

		public IconListManager(ImageList smallImageList, ImageList largeImageList)
		{
			extensionIndexes = new Hashtable();
			imageLists = new ArrayList();
			imageLists.Add(smallImageList);
			imageLists.Add(largeImageList);
			manageBothSizes = true;
		}

		private void AddExtension(string extension, int imageIndex)
		{
			extensionIndexes.Add(extension, imageIndex);
		}

		public int AddFileIcon(string filePath)
		{
			if (!File.Exists(filePath))
			{
				throw new FileNotFoundException("File does not exist.");
			}
			// The key is the text after the last '.', in upper case. "C:\a\b.nsf" gives "NSF"; a
			// path with no dot uses the whole path as its key.
			string[] parts = filePath.Split('.');
			string text = (string)parts.GetValue(parts.GetUpperBound(0));
			if (extensionIndexes.ContainsKey(text.ToUpper()))
			{
				return (int)extensionIndexes[text.ToUpper()];
			}
			// The new index is the count before the add; in two-list mode both lists grow
			// together, so they keep the same index.
			int count = ((ImageList)imageLists[0]).Images.Count;
			if (manageBothSizes)
			{
				((ImageList)imageLists[0]).Images.Add(IconReader.GetFileIcon(filePath, IconReader.IconSize.Small, linkOverlay: false));
				((ImageList)imageLists[1]).Images.Add(IconReader.GetFileIcon(filePath, IconReader.IconSize.Large, linkOverlay: false));
			}
			else
			{
				((ImageList)imageLists[0]).Images.Add(IconReader.GetFileIcon(filePath, iconSize, linkOverlay: false));
			}
			AddExtension(text.ToUpper(), count);
			return count;
		}

		public void ClearLists()
		{
			foreach (ImageList item in imageLists)
			{
				item.Images.Clear();
			}
			// The cache is cleared together with the lists, so cached indexes never point past the
			// emptied lists.
			extensionIndexes.Clear();
		}
	}
}
