using System.IO;

namespace SevenZip
{
	/// <summary>
	/// Provides the fucntionality of retrieving of the byte array properties of the encoder.
	/// </summary>

	public interface IWriteCoderProperties
	{
		/// <summary>
		/// Writes coder properties to the output stream.
		/// </summary>
		/// <param name="outStream">
		/// The output stream to write properties to.
		/// </param>
		void WriteCoderProperties(Stream outStream);
	}
}
