// Stand-in for the Infragistics control library: a list of value/text pairs offered by a drop-down.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class ValueList
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();

        public ValueList() { }

        public ValueList(int contextId) { }

        public ValueListItemsCollection ValueListItems
        {
            get { return items; }
        }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>
    /// Items can only be added, counted and read here; the real collection also inserts, removes
    /// and clears them.
    /// </summary>
    public class ValueListItemsCollection
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();

        public int Count
        {
            get { return items.Count; }
        }

        public ValueListItem this[int index]
        {
            get { return items[index]; }
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            return item;
        }
    }
}
