using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    /// <summary>
    /// The filter combo of SurpriseActivity. It is bound to the DataSet with DisplayMember "TableFilters.NameOfFilter"
    /// or "TableFiltersEx.NameOfFilter": the table part of DisplayMember picks the list (as Windows Forms binds it).
    /// Mono's ListControl binds a DataSet as a whole and keeps the items it read at binding time, so the combo is
    /// pointed at the named table of the DataSet, reads the rows again when they change, and shows the named column.
    /// </summary>
    public class DataSetMemberComboBox : ComboBox
    {
        private DataSet dataSetSource;
        private bool bindingToTable;

        public DataSetMemberComboBox()
        {
            this.FormattingEnabled = true;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (!bindingToTable)
            {
                if (dataSetSource != null)
                {
                    dataSetSource.Tables.CollectionChanged -= new CollectionChangeEventHandler(Tables_CollectionChanged);
                    foreach (DataTable table in dataSetSource.Tables)
                    {
                        table.DefaultView.ListChanged -= new ListChangedEventHandler(Table_ListChanged);
                    }
                }
                dataSetSource = this.DataSource as DataSet;
                if (dataSetSource != null)
                {
                    dataSetSource.Tables.CollectionChanged += new CollectionChangeEventHandler(Tables_CollectionChanged);
                    foreach (DataTable table in dataSetSource.Tables)
                    {
                        table.DefaultView.ListChanged += new ListChangedEventHandler(Table_ListChanged);
                    }
                }
                BindToMemberTable();
            }
            base.OnDataSourceChanged(e);
        }

        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            BindToMemberTable();
            base.OnDisplayMemberChanged(e);
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            DataRowView row = e.ListItem as DataRowView;
            string column = this.DisplayMember.Substring(this.DisplayMember.LastIndexOf('.') + 1);
            if (row != null && row.Row.Table.Columns.Contains(column))
            {
                e.Value = row[column];
            }
            base.OnFormat(e);
        }

        private void Tables_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            DataTable table = e.Element as DataTable;
            if (table != null && e.Action == CollectionChangeAction.Add)
            {
                table.DefaultView.ListChanged += new ListChangedEventHandler(Table_ListChanged);
            }
            BindToMemberTable();
        }

        // The designer names the tables after adding them, so the binding is also made when their rows change.
        private void Table_ListChanged(object sender, ListChangedEventArgs e)
        {
            BindToMemberTable();
            if (this.DataSource is DataTable && ((DataTable)this.DataSource).DefaultView == sender)
            {
                this.RefreshItems();
            }
        }

        private void BindToMemberTable()
        {
            int dot = this.DisplayMember.IndexOf('.');
            if (dataSetSource == null || dot < 0)
            {
                return;
            }
            DataTable table = dataSetSource.Tables[this.DisplayMember.Substring(0, dot)];
            if (table != null && this.DataSource != table)
            {
                bindingToTable = true;
                try
                {
                    this.DataSource = table;
                }
                finally
                {
                    bindingToTable = false;
                }
            }
        }
    }
}
