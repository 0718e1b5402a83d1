using System.Collections;
using System.Windows.Forms;

namespace FreeMmr
{
	/// <summary>
	/// Orders list items by one column: as numbers where both texts hold one (the memory
	/// column's "N MB"), else as text. A list sorted Descending gets the reverse order.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;

		public ListViewItemComparer(int column)
		{
			col = column;
		}

		public int Compare(object x, object y)
		{
			ListViewItem itemX = (ListViewItem)x;
			ListViewItem itemY = (ListViewItem)y;
			string textX = itemX.SubItems[col].Text.Replace(" MB", "");
			string textY = itemY.SubItems[col].Text.Replace(" MB", "");
			double numX, numY;
			int result;
			if (double.TryParse(textX, out numX) && double.TryParse(textY, out numY)) {
				result = numX.CompareTo(numY);
			} else {
				result = string.Compare(textX, textY);
			}

			if (itemX.ListView.Sorting == SortOrder.Descending)
				result = -result;
			return result;
		}
	}
}
