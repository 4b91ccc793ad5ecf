/*
 * An empty class with no fields or methods.
 */
namespace Melsatra.MailService {
	public class MailRewardType {
	}
}
