namespace PMReports
{
    /// <summary>
    /// Caption of the messages the report controls show.
    /// </summary>
    public static class CommonLib
    {
        public static string strOCX = "Portfolio Reports";
    }
}
