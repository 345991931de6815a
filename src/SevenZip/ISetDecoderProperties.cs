namespace SevenZip
{
	/// <summary>
	/// Provides the fucntionality of the given properties (in a form of byte array) settings for the decoder.
	/// </summary>
    
	public interface ISetDecoderProperties // пока сделан только для LZMA
	{
		/// <summary>
		/// properties holds coder settings in the byte form written by WriteCoderProperties.
		/// </summary>
		void SetDecoderProperties(byte[] properties);
	}
}
