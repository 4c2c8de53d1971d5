/*
 * Declares a clipboard target enum starting at -1 for none, and two flag enums whose values can be
 * combined.
 */
using System;

namespace PMReports
{
    public enum CONTROL_CLIPBOARD
    {
        NONE = -1,
        TABLE = 0,
        HEADER = 1,
        REPORT = 2,
        CHARTS = 3,
        LEFT_CHART = 4,
        RIGHT_CHART = 5,
    }

    /// <summary>
    /// Values are distinct powers of two, so several can be OR-ed together.
    /// </summary>
    [Flags]
    public enum RETURN_CALC
    {
        ZR = 1,
        IRR = 2,
        TWR = 4,
        MVR = 8,
        CALCIRR = 16,
    }

    [Flags]
    public enum WEIGHT_CALC
    {
        PVW = 1,
        PVAP = 2,
        PVZP = 4,
        MC = 8,
        EW = 16,
        CALCWEIGHT = 32,
    }
}
