/*
 * Makes an independent copy of a DataTable. Clone copies only the schema, and each source row's
 * values are then copied into a new row. A null source leaves requestResponce null.
 */
using System;
using System.Data;
using DorteRo.Constants;
using System.Security.Principal;
using System.Security.Permissions;

namespace DorteRo.commonManagement
{
    public sealed class zlrRequestResponce
    {
        public System.Data.DataTable requestResponce;

        public zlrRequestResponce(System.Data.DataTable reqResponce)
        {
            this.requestResponce = null;
            if (reqResponce != null)
            {
                this.requestResponce = reqResponce.Clone();
                for (int i = 0; i < reqResponce.Rows.Count; i++)
                {
                    DataRow row = this.requestResponce.NewRow();
                    object[] objects = new object[row.ItemArray.Length];
                    for (int j = 0; j < row.ItemArray.Length; j++)
                    {
                        object value = reqResponce.Rows[i].ItemArray[j];
                        // String.Copy yields a distinct string instance. Other values are copied
                        // by reference, or by value for value types.
                        objects[j] = value is string ? String.Copy((string)value) : value;
                    }
                    row.ItemArray = objects;
                    // New rows enter in the Added state, whatever the state of the source row was.
                    this.requestResponce.Rows.Add(row);
                }
            }
        }
    }
}
