namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder
    {
        /// <summary>
        /// Names of the price series in the momentum index request (the response keys are these
        /// names as text).
        /// </summary>
        private enum ibesMeasures
        {
            PriceClose
        }
    }
}
