// Stand-in for the Infragistics control library: toolbar tools, their shared and instance properties, and tool collections.
using System;
using System.Collections.Generic;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageAndText, ImageOnlyOnToolbars, TextOnlyAlways }

    /// <summary>
    /// A tool stands in the manager's Tools (its definition) and, under the same key, on toolbars and
    /// popup menus (its instances). Instances share the definition's SharedProps and value.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly string key;
        private SharedProps sharedProps;
        private InstanceProps instanceProps;
        internal ToolsCollectionBase Parent;

        protected ToolBase(string key)
        {
            this.key = key;
        }

        public string Key
        {
            get { return key; }
        }

        public SharedProps SharedProps
        {
            get { return Root.SharedPropsInternal; }
        }

        public SharedProps SharedPropsInternal
        {
            get { return sharedProps ?? (sharedProps = new SharedProps(this)); }
        }

        public InstanceProps InstanceProps
        {
            get { return instanceProps ?? (instanceProps = new InstanceProps(this)); }
        }

        internal UltraToolbarsManager Manager
        {
            get { return Parent == null ? null : Parent.Manager; }
        }

        /// <summary>The manager's definition of this tool's key, or the tool itself.</summary>
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager manager = Manager;
                ToolBase root = manager == null ? null : manager.Tools.Find(key);
                return root ?? this;
            }
        }

        internal void Changed()
        {
            UltraToolbarsManager manager = Manager;
            if (manager != null)
                manager.RefreshTools();
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this);
        }

        /// <summary>The menu's items; an instance shows the items of its definition.</summary>
        public ToolsCollection Tools
        {
            get
            {
                PopupMenuTool root = Root as PopupMenuTool;
                return root == null || root == this ? tools : root.tools;
            }
        }
    }

    public class TextBoxTool : ToolBase
    {
        private string text = "";
        private bool locked;

        public TextBoxTool(string key) : base(key) { }

        private TextBoxTool Definition
        {
            get { return Root as TextBoxTool ?? this; }
        }

        public string Text
        {
            get { return Definition.text; }
            set
            {
                Definition.text = value ?? "";
                Changed();
            }
        }

        public bool Locked
        {
            get { return Definition.locked; }
            set
            {
                Definition.locked = value;
                Changed();
            }
        }

        internal void SetTextFromEditor(string value)
        {
            Definition.text = value;
        }
    }

    public class ComboBoxTool : ToolBase
    {
        private ValueList valueList;
        private int selectedIndex = -1;

        public ComboBoxTool(string key) : base(key) { }

        private ComboBoxTool Definition
        {
            get { return Root as ComboBoxTool ?? this; }
        }

        public ValueList ValueList
        {
            get { return Definition.valueList; }
            set
            {
                Definition.valueList = value;
                Definition.selectedIndex = -1;
                Changed();
            }
        }

        /// <summary>Choosing another item, by code or by the user, raises the manager's ToolValueChanged.</summary>
        public int SelectedIndex
        {
            get { return Definition.selectedIndex; }
            set
            {
                ValueList list = ValueList;
                int count = list == null ? 0 : list.ValueListItems.Count;
                if (value < -1 || value >= count)
                    throw new ArgumentOutOfRangeException("value");
                if (value == Definition.selectedIndex)
                    return;
                Definition.selectedIndex = value;
                Changed();
                UltraToolbarsManager manager = Manager;
                if (manager != null)
                    manager.OnToolValueChanged(this);
            }
        }

        /// <summary>The data value of the selected item, or null.</summary>
        public object Value
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 ? null : ValueList.ValueListItems[index].DataValue;
            }
        }
    }

    public class SharedProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool enabled = true;
        private bool visible = true;
        private ToolDisplayStyle displayStyle;
        private readonly AppearancesSmall appearancesSmall = new AppearancesSmall();
        private readonly AppearancesLarge appearancesLarge = new AppearancesLarge();

        internal SharedProps(ToolBase owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; owner.Changed(); }
        }

        public string CustomizerCaption { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; owner.Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; owner.Changed(); }
        }

        public ToolDisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; owner.Changed(); }
        }

        public AppearancesSmall AppearancesSmall
        {
            get { return appearancesSmall; }
        }

        public AppearancesLarge AppearancesLarge
        {
            get { return appearancesLarge; }
        }
    }

    /// <summary>Settings of one placement of a tool; they win over the shared ones.</summary>
    public class InstanceProps
    {
        private readonly ToolBase owner;
        private ToolDisplayStyle displayStyle;
        private int width;

        internal InstanceProps(ToolBase owner)
        {
            this.owner = owner;
        }

        public ToolDisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; owner.Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; owner.Changed(); }
        }
    }

    public class AppearancesSmall
    {
        public Appearance Appearance { get; set; }
    }

    public class AppearancesLarge
    {
        public Appearance Appearance { get; set; }
    }

    public abstract class ToolsCollectionBase
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();

        internal abstract UltraToolbarsManager Manager { get; }

        internal IList<ToolBase> Items
        {
            get { return tools; }
        }

        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool = Find(key);
                if (tool == null)
                    throw new ArgumentException("No tool has the key '" + key + "'.", "key");
                return tool;
            }
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                tool.Parent = this;
                this.tools.Add(tool);
            }
            UltraToolbarsManager manager = Manager;
            if (manager != null)
                manager.StructureChanged();
        }

        internal ToolBase Find(string key)
        {
            foreach (ToolBase tool in tools)
            {
                if (tool.Key == key)
                    return tool;
            }
            return null;
        }
    }

    /// <summary>The tools of a toolbar or of a popup menu.</summary>
    public class ToolsCollection : ToolsCollectionBase
    {
        private readonly object owner;

        internal ToolsCollection(object owner)
        {
            this.owner = owner;
        }

        internal override UltraToolbarsManager Manager
        {
            get
            {
                UltraToolbar toolbar = owner as UltraToolbar;
                if (toolbar != null)
                    return toolbar.Manager;
                ToolBase tool = owner as ToolBase;
                return tool == null ? null : tool.Manager;
            }
        }
    }

    /// <summary>The manager's tool definitions.</summary>
    public class RootToolsCollection : ToolsCollectionBase
    {
        private readonly UltraToolbarsManager manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        internal override UltraToolbarsManager Manager
        {
            get { return manager; }
        }
    }
}
