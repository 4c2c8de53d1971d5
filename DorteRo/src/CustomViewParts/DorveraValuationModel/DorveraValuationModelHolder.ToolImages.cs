using DorteRo.BaseControls;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder : BaseHolderControl
    {
        /// <summary>
        /// Indexes of the toolbar images in imageListTools (the key names InitializeComponentPart5
        /// gives them): the frequency button shows the frequency it switches to.
        /// </summary>
        private enum ToolImageEnum
        {
            Zoom = 10,
            UnZoom = 12,
            ToQuarterlyFrequency = 17,
            ToAnnualFrequency = 15,
            ToTrailingTwelveMonthFrequency = 16,
            ToMovingMeanFrequency = 18
        }
    }
}
