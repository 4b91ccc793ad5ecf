// The game's utilities; the files of this slice only import the namespace.
namespace IXNETEC.Utils
{
}
