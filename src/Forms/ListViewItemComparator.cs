/*
 * Keeps the column and direction for sorting ListView items, for subclasses whose Compare override
 * reads them; the base Compare returns 0, so all items rank equal.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gallerex.Sdk.Util;
using SortOrder = Gallerex.Sdk.Util.SortOrder;

namespace Gallerex.Sdk.Forms
{
    public abstract class ListViewItemComparator : IComparer<ListViewItem>
    {
        protected int column = -1;

        protected ListViewItemComparator()
        {
            // The constructor replaces the field's -1 with 0, so a new instance starts on the
            // first column in ASC order.
            column = 0;
            SortOrder = SortOrder.ASC;
        }

        public int Column
        {
            get { return column; }
            set
            {
                // Choosing the current column again flips the order. Starting at 0 ASC, setting 0
                // gives DESC, then setting 2 keeps DESC.
                if (column == value)
                {
                    if (SortOrder == SortOrder.ASC)
                    {
                        SortOrder = SortOrder.DESC;
                    }
                    else
                    {
                        SortOrder = SortOrder.ASC;
                    }
                }
                column = value;
            }
        }

        public SortOrder SortOrder
        {
            get;
            set;
        }

        public virtual int Compare(ListViewItem x, ListViewItem y)
        {
            return 0;
        }
    }
}
