// Stand-in for the Infragistics control library: a data source whose band of columns is declared in code, bindable as a list of rows.
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>Binds as a list (IListSource) of rows with the band's columns, held in a DataTable.</summary>
    public class UltraDataSource : Component, ISupportInitialize, IListSource
    {
        private readonly UltraDataBand band = new UltraDataBand();

        public UltraDataSource(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public UltraDataBand Band
        {
            get { return band; }
        }

        public bool AllowAdd
        {
            get { return band.View.AllowNew; }
            set { band.View.AllowNew = value; }
        }

        public bool AllowDelete
        {
            get { return band.View.AllowDelete; }
            set { band.View.AllowDelete = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            return band.View;
        }
    }

    public class UltraDataBand
    {
        private readonly DataTable table = new DataTable("Band 0");
        private readonly DataView view;
        private readonly UltraDataColumnsCollection columns;

        internal UltraDataBand()
        {
            view = new DataView(table);
            columns = new UltraDataColumnsCollection(table);
        }

        internal DataView View
        {
            get { return view; }
        }

        public UltraDataColumnsCollection Columns
        {
            get { return columns; }
        }
    }

    public class UltraDataColumnsCollection
    {
        private readonly DataTable table;

        internal UltraDataColumnsCollection(DataTable table)
        {
            this.table = table;
        }

        public void AddRange(object[] columns)
        {
            // Every column is typed string in this stub, while Infragistics' UltraDataColumn also
            // takes a DataType.
            foreach (UltraDataColumn column in columns)
                table.Columns.Add(column.Key, typeof(string));
        }
    }

    public class UltraDataColumn
    {
        private readonly string key;

        public UltraDataColumn(string key)
        {
            this.key = key;
        }

        internal string Key
        {
            get { return key; }
        }
    }
}
