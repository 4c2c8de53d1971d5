/*
 * Builds an XML request that lists time-series overlays to fetch. The constructor loads the table
 * layout from a schema embedded in the assembly. Init empties the "elm" table, the two Add methods
 * append one row per config key for main or comparison series, and ExtractRequestAsXml serialises
 * the accumulated rows. Rows persist across Add calls until Init runs again, so each fresh request
 * needs Init before its Adds.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;

#nullable disable
namespace DorteRo.CustomChart
{
  public class CustomOverlaysWrapper
  {
    /// <summary>
    /// Holds the "elm" table, whose columns come from the embedded schema; the Add methods index
    /// that table directly and assume it exists.
    /// </summary>
    private DataSet dataSetOverlays = new DataSet("CustomOverlays");

    public CustomOverlaysWrapper()
    {
      Assembly executingAssembly = Assembly.GetExecutingAssembly();
      Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("DorteRo.PriceActions.OverlayDataDescription.xsd");
      this.dataSetOverlays.ReadXmlSchema(manifestResourceStream);
    }

    public void Init()
    {
      if (!this.dataSetOverlays.Tables.Contains("elm"))
        return;
      this.dataSetOverlays.Tables["elm"].Rows.Clear();
    }

    /// <summary>
    /// Returns null when the schema defines no "elm" table. Every literal "&lt;r&gt;" tag in the
    /// written XML is given the request namespace, and the rest of the text is left unchanged.
    /// </summary>
    public string ExtractRequestAsXml()
    {
      string requestXml = null;
      if (this.dataSetOverlays.Tables.Contains("elm"))
      {
        DataTable table = this.dataSetOverlays.Tables["elm"];
        StringBuilder sb = new StringBuilder();
        StringWriter w = new StringWriter(sb);
        table.WriteXml(w);
        sb.Replace("<r>", "<r xmlns=\"http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd\">");
        requestXml = sb.ToString();
      }
      return requestXml;
    }

    public void AddRawMainTSRequest(
      string[] configKeys,
      string[] identificationNames,
      string[] databases)
    {
      DataTable table = this.dataSetOverlays.Tables["elm"];
      // The arrays are parallel and read at the same index, so identificationNames and databases
      // must be at least as long as configKeys.
      for (int index = 0; index < configKeys.Length; ++index)
      {
        DataRow row = table.NewRow();
        row["db"] = databases[index];
        row["item"] = configKeys[index];
        row["calc"] = string.Empty;
        // Each row gets date "#n" and empty value fields, and its name and grpKey both carry the
        // identification name.
        row["date"] = "#n";
        row["ticker"] = string.Empty;
        row["frm"] = string.Empty;
        row["name"] = string.Copy(identificationNames[index]);
        row["tkrCell"] = "tkrFakeCell";
        row["cmpCell"] = string.Empty;
        row["trnsf"] = string.Empty;
        row["rvrs"] = string.Empty;
        row["grpKey"] = string.Copy(identificationNames[index]);
        row["value"] = string.Empty;
        row["srvFrm"] = string.Empty;
        row["dateOfValue"] = string.Empty;
        table.Rows.Add(row);
      }
    }

    public void AddRawCompareTSRequest(string[] configKeys, string[] identificationNames)
    {
      DataTable table = this.dataSetOverlays.Tables["elm"];
      for (int index = 0; index < configKeys.Length; ++index)
      {
        DataRow row = table.NewRow();
        // Comparison rows differ from main rows only in a fixed database name and cell marker,
        // which is why no database array is taken.
        row["db"] = "CompareFakeDataBase";
        row["item"] = configKeys[index];
        row["calc"] = string.Empty;
        row["date"] = "#n";
        row["ticker"] = string.Empty;
        row["frm"] = string.Empty;
        row["name"] = string.Copy(identificationNames[index]);
        row["tkrCell"] = "cmpFakeCell";
        row["cmpCell"] = string.Empty;
        row["trnsf"] = string.Empty;
        row["rvrs"] = string.Empty;
        row["grpKey"] = string.Copy(identificationNames[index]);
        row["value"] = string.Empty;
        row["srvFrm"] = string.Empty;
        row["dateOfValue"] = string.Empty;
        table.Rows.Add(row);
      }
    }
  }
}
