using System.IO;

namespace DorteRo
{
	/// <summary>
	/// A formatter that (de)serializes typed objects; GenericFormatter implements it over an
	/// IFormatter.
	/// </summary>
	public interface IGenericFormatter
	{
		T Deserialize<T>(Stream serializationStream);
		void Serialize<T>(Stream serializationStream, T graph);
	}
}
