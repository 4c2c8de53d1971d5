namespace PMReports
{
    /// <summary>
    /// Item numbers of the DBZPM sector and industry items (the codes CommonFunctions turns into names
    /// from ZRSAPP.HPT).
    /// </summary>
    public enum eBELRIVEXItem
    {
        eXSector = 181,
        eXIndustry = 182,
        eMIndustry = 183,
        eG_Sector = 184,
        eR_Sector = 185
    }
}
