using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using PrisaDex.Management;

namespace PrisaDex.Controls
{
    /// <summary>
    /// The monitor of the list and custom report view: all checked watch lists in one part
    /// (monitorPartCustomReportExtention) whose columns after the standard ones come from the
    /// custom report (customColumnsPartSort, filled by ListAndCustomReport.PrepareReportAndView).
    /// </summary>
    public class MonitorWindowSingleGroup : MonitorWindow
    {
        public ListAndCustomReport parentControl;
        public MonitorPart monitorPartCustomReportExtention;
        public List<DataColumn> customColumnsPartSort = new List<DataColumn>();

        public MonitorWindowSingleGroup()
        {
            typeOfMembership = TypeOfMembership.asPartOfListAndCustomView;
            monitorWindowStyle = FormNew.Style.SingleGroup;
            monitorPartCustomReportExtention = new MonitorPart();
            monitorPartCustomReportExtention.Dock = DockStyle.Fill;
            monitorPartCustomReportExtention.Name = "monitorPartCustomReportExtention";
            parts.Add(monitorPartCustomReportExtention);
            this.Controls.Add(monitorPartCustomReportExtention);
        }

        /// <summary>
        /// The custom columns are added to the sort table of the list, each once.
        /// </summary>
        protected override void PrepareTableSort(WatchList part)
        {
            foreach (DataColumn customColumn in customColumnsPartSort)
            {
                if (!part.TableSort.Columns.Contains(customColumn.ColumnName))
                {
                    DataColumn column = new DataColumn(customColumn.ColumnName, customColumn.DataType);
                    column.Caption = customColumn.Caption;
                    column.AllowDBNull = customColumn.AllowDBNull;
                    column.DefaultValue = customColumn.DefaultValue;
                    part.TableSort.Columns.Add(column);
                }
            }
        }

        protected override StringCollection GetColumnsFormat()
        {
            return parentControl != null ? parentControl.columnsFormat : null;
        }

        /// <summary>
        /// The custom report values of the ticker; N/A for each column when it has none.
        /// </summary>
        protected override string GetExtraFields(string ticker)
        {
            if (customColumnsPartSort.Count == 0)
            {
                return null;
            }

            string values;
            if (mainform.dataManager.customReportDictionary.TryGetValue(ticker, out values))
            {
                return values;
            }

            string[] notAvailable = new string[customColumnsPartSort.Count];
            for (int i = 0; i < notAvailable.Length; i++)
            {
                notAvailable[i] = "N/A";
            }
            return string.Join("\t", notAvailable);
        }
    }
}
