// Stand-in for the Infragistics control library: a toolbar of a toolbars manager, and the manager's list of toolbars.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbar
    {
        private readonly string key;
        private readonly ToolsCollection tools;
        internal UltraToolbarsManager Manager;

        public UltraToolbar(string key)
        {
            this.key = key;
            tools = new ToolsCollection(this);
        }

        internal string Key
        {
            get { return key; }
        }

        public int DockedColumn { get; set; }

        public int DockedRow { get; set; }

        public string Text { get; set; }

        /// <summary>The tools placed on this toolbar.</summary>
        public ToolsCollection NonInheritedTools
        {
            get { return tools; }
        }

        /// <summary>
        /// Both properties return the same collection in this stub; the real Tools also lists tools
        /// inherited from a base form's manager, which NonInheritedTools leaves out.
        /// </summary>
        public ToolsCollection Tools
        {
            get { return tools; }
        }
    }

    public class ToolbarsCollection
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        internal IList<UltraToolbar> Items
        {
            get { return toolbars; }
        }

        public UltraToolbar this[int index]
        {
            get { return toolbars[index]; }
        }

        public UltraToolbar this[string key]
        {
            get
            {
                foreach (UltraToolbar toolbar in toolbars)
                {
                    if (toolbar.Key == key)
                        return toolbar;
                }
                throw new ArgumentException("No toolbar has the key '" + key + "'.", "key");
            }
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                toolbar.Manager = manager;
                this.toolbars.Add(toolbar);
            }
            manager.StructureChanged();
        }
    }
}
