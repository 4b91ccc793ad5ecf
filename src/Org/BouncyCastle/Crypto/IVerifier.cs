namespace Org.BouncyCastle.Crypto
{
	/// <remarks>Basic interface for processing inputs to verify a block</remarks>
	public interface IVerifier
	{
		/// <param name="data">data to verify</param>
		/// <returns>true if the data is verified, false otherwise.</returns>
		bool IsVerified(byte[] data);

		/// <summary>
		/// Verifies only length bytes of source, starting at off.
		/// </summary>
		bool IsVerified(byte[] source, int off, int length);
	}
}
