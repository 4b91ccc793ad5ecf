namespace Org.BouncyCastle.Crypto
{
	/// <remarks>Generic interface for creating calculators based on signing and verifying algorithms.</remarks>
	public interface IVerifierFactory
	{
		/// <remarks>Return an algorithm identifier with parameter values if needed.</remarks>
		object AlgorithmDetails
		{
			// Same object-typed details as ISignatureFactory, so a verifier can be matched to the
			// signer's algorithm.
			get;
		}

		/// <remarks>Create a verification calculator for this verifier - the result which will be verifying a signature.</remarks>
		/// <returns>A calculating stream verfies a signature.</returns>
		IStreamCalculator CreateCalculator();
	}
}
