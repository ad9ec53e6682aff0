// Stand-in for the maker's Advantech.WinCtlLib library, which cannot be had: the list view helper
// that the pages call.
using System.Windows.Forms;

namespace Advantech.WinCtlLib
{
    public class UIclass
    {
        /// <summary>
        /// Fits each column to the wider of its header and its cells.
        /// </summary>
        public static void AdjustColumns(ref ListView i_listView)
        {
            for (int i = 0; i < i_listView.Columns.Count; i++)
            {
                i_listView.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
                int iWidth = i_listView.Columns[i].Width;
                i_listView.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
                if (i_listView.Columns[i].Width < iWidth)
                    i_listView.Columns[i].Width = iWidth;
            }
        }
    }
}
