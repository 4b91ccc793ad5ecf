using System.IO;

namespace Org.BouncyCastle.Crypto
{
	/// <remarks>Interface for calculators of things like signatures and digests.</remarks>
	public interface IStreamCalculator
	{
		/// <remarks>
		/// Return a Stream that updates the result as data is written to it. The
		/// return result of Stream() will usually be the same as the IBlockResult returned
		/// from DoFinal() at the end of calculating. The Stream must not be used once
		/// GetResult() has been called.
		/// </remarks>
		Stream Stream { get; }

		/// <remarks>
		/// Block results may just perform a copy on the result of an IStreamCalculator,
		/// or an internal calculation, or a dummy, as appropriate.
		/// </remarks>
		object GetResult();
	}
}
