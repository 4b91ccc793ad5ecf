namespace Org.BouncyCastle.Crypto
{
	/// <remarks>Operators that reduce their input to a single block return an object of this type.</remarks>
	public interface IBlockResult
	{
		/// <returns>A byte array holding the block.</returns>
		byte[] Collect();

		/// <returns>The number of bytes written into destination at offset.</returns>
		int Collect(byte[] destination, int offset);
	}
}
