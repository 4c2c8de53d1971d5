namespace PMReports
{
/// <summary>
/// The class is a part of sorted list members
/// that stores return,weight, selection effect, allocation effect
/// and sort indexies for by returns, weights, and full contirbution
/// </summary>
public class GroupData 
{
	public double Weight;
	/// <summary>
	/// return for the sector
	/// </summary>
	public double Return;		
	public double SelEff;
	public double AllocEff;
	public double Contrib;
	public double FullEff;


	/// <summary>
	/// component with index data
	/// it is needed for gridcolors reports
	/// where index value is not available
	/// </summary>
	private IndexData IndxData = null;


	/// <summary>
	/// CTR with argument - IndexData
	/// </summary>
	/// <param name="id">index data object</param>
	public GroupData(IndexData id)
	{
		IndxData = id;
	}
	/// <summary>
	/// security constructor without arguments
	/// for grid report data analysis
	/// </summary>
	public GroupData()
	{
	}


	/// <summary>
	/// ctr with return and effects
	/// </summary>
	/// <param name="ret">double return</param>
	/// <param name="selEff">double selection</param>
	/// <param name="allEff">double allocation</param>
	/// <param name="fullEff">double full effect</param>
	public GroupData(double ret, double selEff, double allEff, double fullEff)
	{
		this.Return = ret;
		this.SelEff = selEff;
		this.AllocEff = allEff;
		this.FullEff = fullEff;
	}

	/// <summary>
	/// dtr
	/// </summary>
	~GroupData()
	{
		this.IndxData = null;
	}

	/// <summary>
	/// Return and Weight are left unchanged; a K of zero yields infinities or NaN, not an
	/// exception.
	/// </summary>
	public void Divide(double K)
	{
		SelEff /= K;
		AllocEff /= K;
		FullEff /= K;
	}

	/// <summary>
	/// Return is chained by multiplication, so ret should be a growth factor such as 1.05 rather
	/// than 0.05; a Return of exactly zero counts as unset and is replaced.
	/// </summary>
	public void AdjustReturn(double ret, double selEff, double allEff, double fullEff)
	{
		// Example: Return 1.02 then ret 1.03 gives 1.0506; the effects add up instead.
		if (Return != 0)
			Return *= ret;
		else 
			Return = ret;
		
		this.SelEff  += selEff;
		this.AllocEff  += allEff;
		this.FullEff  += fullEff;
	}

	/// <summary>
	/// adjust return for superhigh/superlow/benchmark group
	/// </summary>
	/// <param name="ret">return</param>
	public void AdjustReturn(double ret)
	{

		if (Return != 0)
			Return *= ret;
		else 
			Return = ret;
		
	}

	/// <summary>
	/// return sort index by weight if available
	/// -1 if no souch data exist
	/// new indexdata if no created
	/// </summary>
	public int  IndexSortWeight
	{
		// Reading never creates IndexData, so -1 means no sort position has been set yet.
		get { return this.IndxData != null ? this.IndxData.IndexSortWeight : -1; }
		set 
		{
			// The first write to any sort index creates IndexData, so the other indexes then read
			// -1 from its defaults.
			if (this.IndxData == null)
				this.IndxData = new IndexData();
			this.IndxData.IndexSortWeight = value;
		}
	}

	/// <summary>
	/// return sort index by return if available
	/// -1 if no souch data exist
	/// new indexdata if no created
	/// </summary>
	public int  IndexSortReturn
	{
		get { return this.IndxData != null ? this.IndxData.IndexSortReturn : -1; }
		set 
		{
			if (this.IndxData == null)
				this.IndxData = new IndexData();
			this.IndxData.IndexSortReturn = value;
		}
	}

	/// <summary>
	/// return sort index by full contribution if available
	/// -1 if no souch data exist
	/// new indexdata if no created
	/// </summary>
	public int  IndexSortFull
	{
		get { return this.IndxData != null ? this.IndxData.IndexSortFullContrib : -1; }
		set 
		{
			if (this.IndxData == null)
				this.IndxData = new IndexData();
			this.IndxData.IndexSortFullContrib = value;
		}
	}

	/// <summary>
	/// return sort index by weight multiplied by return if available
	/// -1 if no souch data exist
	/// new indexdata if no created
	/// </summary>
	public int IndexSortWeightMultReturn
	{
		get { return this.IndxData != null ? this.IndxData.IndexSortWeightMultReturn : -1; }
		set 
		{
			if (this.IndxData == null)
				this.IndxData = new IndexData();
			this.IndxData.IndexSortWeightMultReturn = value;
		}
	}

	/// <summary>
	/// to keep backward compartibility (sorting by contribution in Daily)
	/// </summary>
	public int IndexSortContrib {get{return this.IndexSortFull;} set{this.IndexSortFull = value;} }


}	//class GroupData

/// <summary>
/// The class is a part of sorted list members
/// that stores indexies for by returns, weights, and full contirbution
/// for daily grid data reports
/// </summary>
public class IndexData 
{
	/// <summary>
	/// the value of strored data index in the ArrayList
	/// </summary>
	public int IndexSortWeight = -1;
	/// <summary>
	/// -1 marks a position not yet assigned.
	/// </summary>
	public int IndexSortReturn = -1;
	public int IndexSortFullContrib	= -1;
	public int IndexSortWeightMultReturn = -1;

	/// <summary>
	/// security constructor without arguments
	/// for grid report data analysis
	/// </summary>
	public IndexData()
	{
	}
	
	public IndexData(int isw, int isr)
	{
		IndexSortWeight = isw;
		IndexSortReturn = isr;
	}

}	//class IndexData

}	//namespace PMReports
