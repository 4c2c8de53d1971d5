/*
 * Holds the option enums of the monitor control: list filters, view modes, grid styles, grouping
 * and Axys file kinds.
 */
using System.Windows.Forms;

namespace PrisaDex.Controls {
public partial class FormNew : System.Windows.Forms.UserControl {
  #region Public Enums
  public enum Filter {
    universe,
    SP4,
    SP5,
    SP6,
    RUS1,
    RUS2,
    RUS3,
    SP15,
    SP1,
    SP5V,
    SP4V,
    SP6V,
    SP5G,
    SP4G,
    SP6G,
    RUS1V,
    RUS2V,
    RUS3V,
    RUS1G,
    RUS2G,
    RUS3G,
    RUST2,
    RUS25,
    RUST2V,
    RUS25V,
    RUST2G,
    RUS25G,
    /// <summary>
    /// Values after portfolios continue from 50, so watchList is 51. No is an alias of universe
    /// (0), and ViewAs.Monitor is an alias of List, so each shares a case with its target.
    /// </summary>
    portfolios = 50,
    watchList,
    No = universe,
  }

  public enum ViewAs { List, Aggregate, SnapQuote, ListAndCustom, Monitor = List };
  public enum Style { Chain, Group, SingleGroup, none };
  public enum OrganizeBy { none, sector, industry, subindustry, globalSectors, russellSectors };
  public enum fileType { cli, grp, cpg, grpList, cpgList };
  #endregion
}
}
