/*
 * Builds the display group choices for a picker. The first item has Value 0 and the group items
 * follow with values 1 to 7, so each item's list index equals its Value.
 */
using System.Collections.Generic;

namespace DotNet.OrderEntry.IB.types
{
    public class IBTypes
    {
        public class DisplayGroupItem
        {
            public string Text { get; set; }
            public int Value { get; set; }
        }

        /// <summary>
        /// A "no group" item with value 0, then TWS's display groups 1 to 7.
        /// </summary>
        public static List<DisplayGroupItem> PopulateDisplayGroupItems()
        {
            var items = new List<DisplayGroupItem> { new DisplayGroupItem { Text = "No Group", Value = 0 } };
            for (int group = 1; group <= 7; group++)
                items.Add(new DisplayGroupItem { Text = "Group " + group, Value = group });
            return items;
        }
    }
}
