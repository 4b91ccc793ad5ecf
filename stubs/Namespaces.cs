// Stand-ins for libraries that the game's files only import (Unity's audio, DOTween,
// PlatformSupport's Linq) and for SQLite4Unity3d, whose ORM is served here as sqlite-net
// (namespace SQLite, which the game's build imports): the namespaces alone. A namespace reaches
// another assembly only through a type, so each holds one empty internal marker.
namespace UnityEngine.Audio
{
    internal static class Namespace
    {
    }
}

namespace DG.Tweening
{
    internal static class Namespace
    {
    }
}

namespace PlatformSupport.Linq
{
    internal static class Namespace
    {
    }
}

namespace SQLite4Unity3d
{
    internal static class Namespace
    {
    }
}
