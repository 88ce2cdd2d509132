/*
 * Orders tray items by one chosen field, and a descending direction reverses the whole order.
 * Every mode except Date breaks ties by item timestamp, and null items sort last when ascending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static SeldaZa.IO.FilenameComparer;

namespace Sims4.UserData
{
    public class TrayItemSorter : Comparer<TrayItem>
    {
        /// <summary>
        /// When not given, this keeps the enum's default value. sortDirection likewise defaults to
        /// Ascending, the zero value of ListSortDirection.
        /// </summary>
        private TrayItemSortMode sortmode;
        private ListSortDirection sortDirection;
        public TrayItemSorter() { }
        public TrayItemSorter(TrayItemSortMode sortmode) { this.sortmode = sortmode; }
        public TrayItemSorter(TrayItemSortMode sortmode, ListSortDirection sortDirection)
        {
            this.sortmode = sortmode;
            this.sortDirection = sortDirection;
        }


        public override int Compare(TrayItem x, TrayItem y)
        {
            //To accomodate the asccending and descending comparing from UI side.
            if (sortDirection == ListSortDirection.Ascending)
                return CompareCore(x, y, sortmode);
            else
            {
                // Swapping the arguments reverses every result, null handling included, so
                // descending puts null items first.
                return CompareCore(y, x, sortmode);
            }

        }

        /// <summary>
        /// A null x compares greater than a non-null y, and two nulls are equal; a non-null x
        /// before a null y gives -1.
        /// </summary>
        private static int CompareCore(TrayItem x, TrayItem y, TrayItemSortMode sortmode)
        {
            if (x == null)
            {
                if (y != null) return 1;
                return 0;
            }
            if (y == null) return -1;

            var ret = 0;
            switch (sortmode)
            {
                case TrayItemSortMode.Name:
                    // Names are compared through the statically imported Comparer. Equal names
                    // fall back to the timestamp, so ties still get a defined order.
                    ret = Comparer.Compare(x.Metadata.Name, y.Metadata.Name);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                case TrayItemSortMode.Owner:
                    ret = Comparer.Compare(x.Metadata.CreatorName, y.Metadata.CreatorName);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                case TrayItemSortMode.Default:
                    // Orders by the 64-bit metadata ID as an unsigned number.
                    ret = x.Metadata.Id.CompareTo(y.Metadata.Id);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                case TrayItemSortMode.Date:
                    // Compares timestamps only, so equal timestamps compare as equal.
                    return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);

                case TrayItemSortMode.Type:
                    ret = x.Metadata.Type.CompareTo(y.Metadata.Type);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                case TrayItemSortMode.Downloads:
                    ret = x.Metadata.Downloads.CompareTo(y.Metadata.Downloads);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                case TrayItemSortMode.Favorites:
                    ret = x.Metadata.Favorites.CompareTo(y.Metadata.Favorites);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                case TrayItemSortMode.Payload:
                    ret = x.Metadata.Metadata.Payloadsize.CompareTo(y.Metadata.Metadata.Payloadsize);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;

                default:
                    // Other modes compare file names, which are null for items opened from a
                    // stream.
                    ret = Comparer.Compare(x.FileName, y.FileName);
                    if (ret == 0)
                        return x.Metadata.ItemTimestamp.CompareTo(y.Metadata.ItemTimestamp);
                    return ret;
            }
        }
    }
}
