namespace Org.BouncyCastle.Crypto
{
	/// <remarks>Generic interface for creating calculators based on signing and verifying algorithms.</remarks>
	public interface ISignatureFactory
	{
		/// <remarks>Return an algorithm identifier with parameter values if needed.</remarks>
		object AlgorithmDetails
		{
			// Typed as object, so callers must cast to the identifier type the implementation
			// returns.
			get;
		}

		/// <remarks>Create a stream calculator for this signature calculator - the result will be a signature.</remarks>
		/// <returns>A calculating stream that outputs a signature.</returns>
		IStreamCalculator CreateCalculator();
	}
}
