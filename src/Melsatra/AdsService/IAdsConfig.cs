/*
 * An ads configuration interface with no members, usable only as a type.
 */
namespace Melsatra.AdsService {
	public interface IAdsConfig {
	}
}
