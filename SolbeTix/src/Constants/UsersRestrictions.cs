namespace SolbeTix.Constants
{
    /// <summary>
    /// Service restrictions from the user-rights response (ConstantsHolder.usersRestriction). The
    /// bits are those of PMReports.Constants.RIGHT_LIMITATIONS, to which the value is cast.
    /// </summary>
    [System.Flags]
    public enum UsersRestrictions
    {
        none = 0x00,
        noConsensusService = 0x01 << 2,
        noSegmentRevenueService = 0x01 << 4,
        noDigestService = 0x01 << 5,
        noDigestVisibility = 0x01 << 5,
        noIndependentResearchService = 0x01 << 6,
        noResearchDelivery = 0x01 << 7
    }
}
