/*
 * Holds one chart book item's title and main GUID. Both checks compare case-insensitively:
 * EqualFull needs both fields to match, and EqualByMainGuid needs only the GUID to match.
 */
using System; 


namespace SolbeTix.Management
{
    public sealed class ZrsChartBookNavigationItem
    {
        public String Title;

        public String MainGuid;

        public ZrsChartBookNavigationItem()
        {
            
        }

        public Boolean EqualFull(ZrsChartBookNavigationItem compare)
        {
            if (this == compare)
                return true;

            // String.Compare treats two nulls as equal, so items with both fields unset compare as
            // equal.
            if (
                (String.Compare(this.Title, compare.Title, true) == 0)      &&
                (String.Compare(this.MainGuid, compare.MainGuid, true) == 0))
                return true;
            else
                return false;
           
        }

        public Boolean EqualByMainGuid(ZrsChartBookNavigationItem compare)
        {
            if (this == compare)
                return true;

            if (String.Compare(this.MainGuid, compare.MainGuid, true) == 0)
                return true;
            else
                return false;
        }


    }
}
