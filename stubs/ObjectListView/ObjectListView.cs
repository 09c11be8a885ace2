// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware): a Windows Forms ListView
// that shows a list of model objects, one row per object, each OLVColumn showing the value of the
// model property its AspectName names. Only the members the program calls or its designers set.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	public delegate object ImageGetterDelegate(object rowObject);

	public class ObjectListView : ListView, ISupportInitialize
	{
		public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

		// Name of a bool property of the model that holds the row's check box; without such a
		// property the check box state lives on the row only.
		public string CheckedAspectName { get; set; }

		// Set by the designers; they change nothing here.
		public bool CellEditUseWholeCell { get; set; }
		public bool HeaderUsesThemes { get; set; }
		public bool HeaderWordWrap { get; set; }
		public Color HighlightBackgroundColor { get; set; }
		public Color HighlightForegroundColor { get; set; }
		public bool IncludeColumnHeadersInCopy { get; set; }
		public bool ShowImagesOnSubItems { get; set; }
		public bool UseSubItemCheckBoxes { get; set; }
		public new bool VirtualMode { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		public IEnumerable Objects
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (OLVListItem item in Items)
				{
					list.Add(item.RowObject);
				}
				return list;
			}
		}

		public object SelectedObject
		{
			get
			{
				OLVListItem item = SelectedItem;
				return item == null ? null : item.RowObject;
			}
		}

		public OLVListItem SelectedItem
		{
			get { return SelectedItems.Count == 0 ? null : (OLVListItem)SelectedItems[0]; }
			set
			{
				foreach (ListViewItem item in new ArrayList(SelectedItems))
				{
					if (item != value)
					{
						item.Selected = false;
					}
				}
				if (value != null && !value.Selected)
				{
					value.Selected = true;
				}
			}
		}

		public int SelectedIndex
		{
			get { return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0]; }
			set { SelectedItem = value >= 0 && value < Items.Count ? (OLVListItem)Items[value] : null; }
		}

		public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
		{
			ArrayList array = collection as ArrayList;
			if (array != null && !alwaysCreate)
			{
				return array;
			}
			array = new ArrayList();
			foreach (object x in collection)
			{
				array.Add(x);
			}
			return array;
		}

		// The list methods may be called from a worker thread; they run on the list's own thread.
		public void AddObject(object modelObject)
		{
			AddObjects(new object[] { modelObject });
		}

		public void AddObjects(ICollection modelObjects)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => AddObjects(modelObjects)));
				return;
			}
			List<ListViewItem> items = new List<ListViewItem>();
			foreach (object model in modelObjects)
			{
				OLVListItem item = new OLVListItem(model);
				FillItem(item);
				items.Add(item);
			}
			BeginUpdate();
			Items.AddRange(items.ToArray());
			EndUpdate();
		}

		public void RefreshObject(object modelObject)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => RefreshObject(modelObject)));
				return;
			}
			foreach (OLVListItem item in Items)
			{
				if (item.RowObject == modelObject)
				{
					FillItem(item);
				}
			}
		}

		public void ClearObjects()
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)ClearObjects);
				return;
			}
			Items.Clear();
		}

		public void UncheckObjects(IEnumerable modelObjects)
		{
			foreach (object model in modelObjects)
			{
				foreach (OLVListItem item in Items)
				{
					if (item.RowObject == model)
					{
						item.Checked = false;
					}
				}
			}
		}

		protected override void OnItemChecked(ItemCheckedEventArgs e)
		{
			OLVListItem item = e.Item as OLVListItem;
			PropertyInfo checkedProperty = item == null ? null : GetProperty(item.RowObject, CheckedAspectName);
			if (checkedProperty != null && checkedProperty.PropertyType == typeof(bool) && checkedProperty.CanWrite)
			{
				checkedProperty.SetValue(item.RowObject, item.Checked, null);
			}
			base.OnItemChecked(e);
		}

		// Writes the row's cells, image and check box from its model object.
		private void FillItem(OLVListItem item)
		{
			object model = item.RowObject;
			while (item.SubItems.Count < Columns.Count)
			{
				item.SubItems.Add("");
			}
			bool imageSet = false;
			for (int i = 0; i < Columns.Count; i++)
			{
				OLVColumn column = Columns[i] as OLVColumn;
				if (column == null)
				{
					continue;
				}
				PropertyInfo aspect = GetProperty(model, column.AspectName);
				object value = aspect == null ? null : aspect.GetValue(model, null);
				item.SubItems[i].Text = value == null ? "" : value.ToString();
				// The row shows the image of the first column that has an image getter: an index,
				// or a key of the list's image list.
				if (!imageSet && column.ImageGetter != null)
				{
					object image = column.ImageGetter(model);
					if (image is int)
					{
						item.ImageIndex = (int)image;
					}
					else if (image is string)
					{
						item.ImageKey = (string)image;
					}
					imageSet = true;
				}
			}
			PropertyInfo checkedProperty = GetProperty(model, CheckedAspectName);
			if (CheckBoxes && checkedProperty != null && checkedProperty.PropertyType == typeof(bool))
			{
				item.Checked = (bool)checkedProperty.GetValue(model, null);
			}
		}

		// A name the model has no readable property for gives null, and the cell stays empty.
		private static PropertyInfo GetProperty(object model, string name)
		{
			if (model == null || string.IsNullOrEmpty(name))
			{
				return null;
			}
			PropertyInfo property = model.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			return property != null && property.CanRead && property.GetIndexParameters().Length == 0 ? property : null;
		}
	}

	public class FastObjectListView : ObjectListView
	{
	}

	public class OLVColumn : ColumnHeader
	{
		// Name of the model property whose value this column shows.
		public string AspectName { get; set; }

		public ImageGetterDelegate ImageGetter { get; set; }

		// Set by the designers; they change nothing here.
		public int ButtonMaxWidth { get; set; }
		public bool FillsFreeSpace { get; set; }
		public bool Groupable { get; set; }
		public bool HeaderCheckBoxUpdatesRowCheckBoxes { get; set; }
		public Color HeaderForeColor { get; set; }
	}

	public class OLVListItem : ListViewItem
	{
		public OLVListItem(object rowObject)
		{
			RowObject = rowObject;
		}

		public object RowObject { get; }
	}
}
