/*
 * Wraps any IFormatter that has a parameterless constructor so callers serialize and deserialize
 * with a type argument instead of casting; GenericBinaryFormatter fixes the formatter to
 * BinaryFormatter.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace DorteRo
{
	public class GenericFormatter<F>: IGenericFormatter where F: IFormatter, new()
	{
		private IFormatter m_Formatter = new F();

		public T Deserialize<T>(Stream serializationStream)
		{
			// The cast throws InvalidCastException when the stream holds another type.
			return (T)this.m_Formatter.Deserialize(serializationStream);
		}
		public void Serialize<T>(Stream serializationStream, T graph)
		{
			this.m_Formatter.Serialize(serializationStream, graph);
		}
	}//public class GenericFormatter<F>: IGenericFormatter where F: IFormatter, new()

	public class GenericBinaryFormatter: GenericFormatter<BinaryFormatter>
	{

	}//public class GenericBinaryFormatter: GenericFormatter<BinaryFormatter>
}
