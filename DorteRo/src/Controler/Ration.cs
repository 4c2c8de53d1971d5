/*
 * Holds one Ration record as plain get/set state: an integer ID, two string collections of IDs and
 * four calculation strings. No logic links the fields, and any call order works.
 */
using System.Collections.Specialized;

namespace DorteRo.Controler
{
public class Ration
{
	private int ID;
	/// <summary>
	/// Both collections start empty, not null, so callers can add to them at once. Each getter
	/// returns the stored instance, so edits made through it change this object.
	/// </summary>
	private StringCollection priceActionID = new StringCollection();
	private StringCollection peearAnalysisID = new StringCollection();
    /// <summary>
    /// The calculation strings read as empty until set.
    /// </summary>
    private string currentCalculation = string.Empty;
    private string dailyCalculation = string.Empty;
    private string weeklyCalculation = string.Empty;
    private string monthlyCalculation = string.Empty;

	public Ration()
	{
	}

	public int RationID 
    {
		get { return ID; }
		set { ID=value; }
	}

	public StringCollection PriceActionID 
    {
        get { return priceActionID;}
        set { priceActionID=value; }
	}

	/// <summary>
	/// Backed by the peearAnalysisID field.
	/// </summary>
	public StringCollection PeerRationID 
    {
        get { return peearAnalysisID; }
        set { peearAnalysisID = value; }
	}

	public string CurrentCalculation
	{
		get {return currentCalculation;}
        set {currentCalculation = value; }
	}

    public string DailyCalculation 
    {
        get { return dailyCalculation; }
        set { dailyCalculation = value; }
    }

    public string WeeklyCalculation 
    {
        get { return weeklyCalculation; }
        set { weeklyCalculation = value; }
    }

    public string MonthlyCalculation 
    {
        get { return monthlyCalculation; }
        set { monthlyCalculation = value; }
    }
}
}
