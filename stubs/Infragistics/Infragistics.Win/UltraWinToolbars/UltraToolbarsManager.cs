// Stand-in for the Infragistics control library: the toolbars manager, which shows its toolbars in the form's dock areas and raises events by tool.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolEventArgs : EventArgs
    {
        private readonly ToolBase tool;

        public ToolEventArgs(ToolBase tool)
        {
            this.tool = tool;
        }

        public ToolBase Tool
        {
            get { return tool; }
        }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
    }

    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        /// <summary>One tool as it is shown: its strip item, and the caption label of an edit tool.</summary>
        private class ShownTool
        {
            public ToolBase Tool;
            public ToolStripItem Item;
            public ToolStripLabel Caption;
            public bool OnToolbar;
        }

        private readonly ToolbarsCollection toolbars;
        private readonly RootToolsCollection tools;
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private readonly List<ShownTool> shown = new List<ShownTool>();
        private bool initializing;
        private bool applying;
        private bool enabled = true;

        public UltraToolbarsManager(IContainer container)
        {
            toolbars = new ToolbarsCollection(this);
            tools = new RootToolsCollection(this);
            if (container != null)
                container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        /// <summary>Raised when the chosen item of a combo box tool changes.</summary>
        public event ToolEventHandler ToolValueChanged;

        public int DesignerFlags { get; set; }

        /// <summary>
        /// Only stored in this stub. The real manager docks its toolbars within this container,
        /// while here they appear only in dock areas whose ToolbarsManager is set to this manager.
        /// </summary>
        public ContainerControl DockWithinContainer { get; set; }

        public Type DockWithinContainerBaseType { get; set; }

        /// <summary>
        /// Never read in this stub, which takes tool images from ImageListSmall alone; the real
        /// manager uses this list for large tool images.
        /// </summary>
        public ImageList ImageListLarge { get; set; }

        public ImageList ImageListSmall { get; set; }

        /// <summary>
        /// Never read here, while the real manager uses it as the delay before a menu shows its
        /// full set of tools.
        /// </summary>
        public int ShowFullMenusDelay { get; set; }

        /// <summary>When false, no tool can be used.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                RefreshTools();
            }
        }

        public ToolbarsCollection Toolbars
        {
            get { return toolbars; }
        }

        public RootToolsCollection Tools
        {
            get { return tools; }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            StructureChanged();
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area))
                dockAreas.Add(area);
            StructureChanged();
        }

        /// <summary>Rebuilds the strips of every dock area after toolbars or tools were added.</summary>
        internal void StructureChanged()
        {
            if (initializing || dockAreas.Count == 0)
                return;
            shown.Clear();
            strips.Clear();
            foreach (UltraToolbarsDockArea area in dockAreas)
                area.Build(this);
            RefreshTools();
        }

        internal ToolStrip CreateStrip(UltraToolbar toolbar)
        {
            ToolStrip strip = new ToolStrip();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Text = toolbar.Text;
            foreach (ToolBase tool in toolbar.Tools.Items)
                AddItem(strip.Items, tool, true);
            strips.Add(strip);
            return strip;
        }

        private void AddItem(ToolStripItemCollection items, ToolBase tool, bool onToolbar)
        {
            ShownTool shownTool = new ShownTool { Tool = tool, OnToolbar = onToolbar };
            if (tool is PopupMenuTool)
            {
                ToolStripDropDownItem menu = onToolbar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
                foreach (ToolBase child in ((PopupMenuTool)tool).Tools.Items)
                    AddItem(menu.DropDownItems, child, false);
                shownTool.Item = menu;
            }
            else if (tool is TextBoxTool)
            {
                TextBoxTool textBoxTool = (TextBoxTool)tool;
                ToolStripTextBox textBox = new ToolStripTextBox();
                textBox.TextChanged += delegate
                {
                    if (!applying)
                        textBoxTool.SetTextFromEditor(textBox.Text);
                };
                shownTool.Item = textBox;
            }
            else if (tool is ComboBoxTool)
            {
                ComboBoxTool comboBoxTool = (ComboBoxTool)tool;
                ToolStripComboBox comboBox = new ToolStripComboBox();
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.SelectedIndexChanged += delegate
                {
                    if (!applying && comboBox.SelectedIndex != comboBoxTool.SelectedIndex)
                        comboBoxTool.SelectedIndex = comboBox.SelectedIndex;
                };
                shownTool.Item = comboBox;
            }
            else if (tool is LabelTool)
            {
                shownTool.Item = new ToolStripLabel();
                shownTool.Item.Click += delegate { OnToolClick(tool); };
            }
            else
            {
                shownTool.Item = onToolbar ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
                shownTool.Item.Click += delegate { OnToolClick(tool); };
            }

            if (tool is TextBoxTool || tool is ComboBoxTool)
            {
                shownTool.Caption = new ToolStripLabel();
                items.Add(shownTool.Caption);
            }
            items.Add(shownTool.Item);
            shown.Add(shownTool);
        }

        /// <summary>Shows the current captions, states and values of every tool.</summary>
        internal void RefreshTools()
        {
            if (applying)
                return;
            applying = true;
            try
            {
                foreach (ToolStrip strip in strips)
                    strip.Enabled = enabled;
                foreach (ShownTool shownTool in shown)
                    Apply(shownTool);
            }
            finally
            {
                applying = false;
            }
        }

        private void Apply(ShownTool shownTool)
        {
            ToolBase tool = shownTool.Tool;
            SharedProps props = tool.SharedProps;
            string caption = props.Caption ?? tool.Key;
            ToolDisplayStyle style = tool.InstanceProps.DisplayStyle != ToolDisplayStyle.Default ? tool.InstanceProps.DisplayStyle : props.DisplayStyle;
            ToolStripItem item = shownTool.Item;
            item.Enabled = props.Enabled;
            item.Available = props.Visible;

            if (shownTool.Caption != null)
            {
                shownTool.Caption.Text = caption;
                shownTool.Caption.Enabled = props.Enabled;
                shownTool.Caption.Available = props.Visible && (style == ToolDisplayStyle.TextOnlyAlways || style == ToolDisplayStyle.ImageAndText);
            }

            TextBoxTool textBoxTool = tool as TextBoxTool;
            ComboBoxTool comboBoxTool = tool as ComboBoxTool;
            if (textBoxTool != null)
            {
                ToolStripTextBox textBox = (ToolStripTextBox)item;
                if (textBox.Text != textBoxTool.Text)
                    textBox.Text = textBoxTool.Text;
                textBox.ReadOnly = textBoxTool.Locked;
                if (tool.InstanceProps.Width > 0)
                {
                    textBox.AutoSize = false;
                    textBox.Width = tool.InstanceProps.Width;
                }
            }
            else if (comboBoxTool != null)
            {
                ToolStripComboBox comboBox = (ToolStripComboBox)item;
                ValueList list = comboBoxTool.ValueList;
                int count = list == null ? 0 : list.ValueListItems.Count;
                if (comboBox.Tag != list || comboBox.Items.Count != count)
                {
                    comboBox.Tag = list;
                    comboBox.Items.Clear();
                    for (int i = 0; i < count; i++)
                        comboBox.Items.Add(list.ValueListItems[i]);
                }
                comboBox.SelectedIndex = comboBoxTool.SelectedIndex;
                if (tool.InstanceProps.Width > 0)
                {
                    comboBox.AutoSize = false;
                    comboBox.Width = tool.InstanceProps.Width;
                }
            }
            else
            {
                Image image = ImageOf(props);
                item.Text = caption;
                item.Image = image;
                if (image == null || (shownTool.OnToolbar && style == ToolDisplayStyle.TextOnlyAlways))
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                else if (!shownTool.OnToolbar || style == ToolDisplayStyle.ImageAndText)
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                else
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        }

        /// <summary>The small image of a tool: an index into ImageListSmall, or an image.</summary>
        private Image ImageOf(SharedProps props)
        {
            Appearance appearance = props.AppearancesSmall.Appearance;
            object image = appearance == null ? null : appearance.Image;
            if (image is int)
            {
                int index = (int)image;
                return ImageListSmall != null && index >= 0 && index < ImageListSmall.Images.Count ? ImageListSmall.Images[index] : null;
            }
            return image as Image;
        }

        internal void OnToolValueChanged(ToolBase tool)
        {
            ToolEventHandler handler = ToolValueChanged;
            if (handler != null)
                handler(this, new ToolEventArgs(tool));
        }

        private void OnToolClick(ToolBase tool)
        {
            ToolClickEventHandler handler = ToolClick;
            if (enabled && handler != null)
                handler(this, new ToolClickEventArgs(tool));
        }
    }
}
