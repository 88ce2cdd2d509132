/*
 * Orders item model views by handing each pair's underlying TrayItem to a TrayItemSorter, so views
 * sort exactly as their tray items do under the chosen mode and direction.
 */
using Sims4.UserData;
using System.Collections.Generic;

namespace Sims4TrayImporter
{
    class TrayItemModelViewSorter : Comparer<TrayItemModelView>
    {
        private TrayItemSorter comparer;

        public TrayItemModelViewSorter()
        {
            this.comparer = new TrayItemSorter();
        }

        public TrayItemModelViewSorter(TrayItemSortMode sortmode)
        {
            this.comparer = new TrayItemSorter(sortmode);
        }

        public TrayItemModelViewSorter(TrayItemSortMode sortmode, System.ComponentModel.ListSortDirection sortDirection)
        {
            this.comparer = new TrayItemSorter(sortmode, sortDirection);
        }

        /// <summary>
        /// Both arguments must be non-null, since TrayItem is read from each before the inner
        /// comparer runs.
        /// </summary>
        public override int Compare(TrayItemModelView x, TrayItemModelView y)
        {
            return this.comparer.Compare(x.TrayItem, y.TrayItem);
        }
    }
}
