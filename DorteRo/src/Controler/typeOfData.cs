namespace DorteRo.Controler
{
	/// <summary>
	/// Which data the Tester runs a query on: the server's original data or the internal
	/// (cached) data.
	/// </summary>
	public enum typeOfData {tdOriginal, tdInternal};
}
