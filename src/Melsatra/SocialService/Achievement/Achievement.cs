// The social service's achievements; the files of this slice only import the namespace.
namespace Melsatra.SocialService.Achievement
{
}
