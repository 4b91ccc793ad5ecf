/*
 * Creates an IVerifierFactory for the given algorithm details object.
 */
namespace Org.BouncyCastle.Crypto
{
	public interface IVerifierFactoryProvider
	{
		IVerifierFactory CreateVerifierFactory(object algorithmDetails);
	}
}
