// A stand-in for the Unity engine (not the real thing): the game's files only `using`
// UnityEngine.SceneManagement; scenes are loaded with Application.LoadLevel. This placeholder makes
// the namespace exist.
namespace UnityEngine.SceneManagement
{
	internal static class NamespacePlaceholder { }
}
