using System;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder
    {
    }
}
