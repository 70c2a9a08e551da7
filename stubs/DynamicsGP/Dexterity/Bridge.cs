// Stand-in for the host's Dexterity bridge: the add-in interface, forms, window fields and globals, shown as plain windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Dexterity.Bridge
{
    public interface IDexterityAddIn
    {
        void Initialize();
    }

    /// <summary>A window field: its label and value box appear in the form's plain window while it is open.</summary>
    public abstract class FieldBase
    {
        private Label label;
        private TextBox box;
        private bool visible = true;

        internal abstract string Text { get; }

        internal void Attach(TableLayoutPanel table, string name)
        {
            label = new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left };
            box = new TextBox { Name = name, ReadOnly = true, Width = 220 };
            table.Controls.Add(label);
            table.Controls.Add(box);
            Refresh();
        }

        protected void Refresh()
        {
            if (box == null || box.IsDisposed) return;
            box.Text = Text;
            label.Visible = box.Visible = visible;
        }

        public void RunValidate() { Refresh(); }
        public void Show() { visible = true; Refresh(); }
        public void Hide() { visible = false; Refresh(); }
        public void Focus() { if (box != null && !box.IsDisposed) box.Focus(); }
    }

    public class Field<T> : FieldBase
    {
        private T value;
        public Field(T initial) { value = initial; }
        public T Value { get { return value; } set { this.value = value; Refresh(); } }
        internal override string Text { get { return Convert.ToString(value); } }
    }

    public class StringField : Field<string> { public StringField() : base("") { } }
    public class MoneyField : Field<decimal> { public MoneyField() : base(0m) { } }
    public class DateField : Field<DateTime> { public DateField() : base(DateTime.MinValue) { } }
    public class ListField : Field<short> { public ListField() : base(0) { } }

    /// <summary>A system global; the host sets it from its settings, the add-in reads it.</summary>
    public class Global<T>
    {
        public T Value { get; set; }
    }

    /// <summary>A window of a form: its fields are its public FieldBase properties.</summary>
    public abstract class WindowBase
    {
        internal IEnumerable<KeyValuePair<string, FieldBase>> Fields
        {
            get
            {
                return GetType().GetProperties().Where(p => typeof(FieldBase).IsAssignableFrom(p.PropertyType))
                    .Select(p => new KeyValuePair<string, FieldBase>(p.Name, (FieldBase)p.GetValue(this)));
            }
        }
    }

    /// <summary>A host form: Open shows a plain window with its windows' fields and an Additional menu of the
    /// items added through AddMenuHandler; closing that window raises CloseAfterOriginal.</summary>
    public abstract class DictionaryForm
    {
        private readonly string title;
        private readonly List<Func<ToolStripMenuItem>> menuItems = new List<Func<ToolStripMenuItem>>();

        protected DictionaryForm(string title) { this.title = title; }

        public event EventHandler CloseAfterOriginal;

        /// <summary>The plain window of the last Open (null before the first).</summary>
        public Form Window { get; private set; }

        public void AddMenuHandler(EventHandler handler, string caption, string accelerator)
        {
            int at = string.IsNullOrEmpty(accelerator) ? -1 : caption.IndexOf(accelerator, StringComparison.OrdinalIgnoreCase);
            Func<ToolStripMenuItem> item = () => new ToolStripMenuItem(at < 0 ? caption : caption.Insert(at, "&"), null, (s, e) => handler(this, e)) { Name = caption };
            menuItems.Add(item);
            if (Window != null && !Window.IsDisposed) ((ToolStripMenuItem)Window.MainMenuStrip.Items[0]).DropDownItems.Add(item());
        }

        public void Open()
        {
            if (Window == null || Window.IsDisposed)
            {
                var form = new Form { Text = title, Width = 420, Height = 360, AutoScroll = true };
                var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                foreach (var window in GetType().GetProperties().Where(p => typeof(WindowBase).IsAssignableFrom(p.PropertyType)))
                    foreach (var field in ((WindowBase)window.GetValue(this)).Fields)
                        field.Value.Attach(table, field.Key);
                var additional = new ToolStripMenuItem("Additional");
                additional.DropDownItems.AddRange(menuItems.Select(m => m()).ToArray());
                var strip = new MenuStrip();
                strip.Items.Add(additional);
                form.Controls.Add(table);
                form.Controls.Add(strip);
                form.MainMenuStrip = strip;
                form.FormClosed += (s, e) => { if (CloseAfterOriginal != null) CloseAfterOriginal(this, EventArgs.Empty); };
                Window = form;
            }
            Window.Show();
            Window.Activate();
        }
    }
}
