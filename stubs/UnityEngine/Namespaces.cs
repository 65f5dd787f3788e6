// Stand-in for the Unity engine: namespaces the scripts name in their using lines and use nothing of.
namespace UnityEngine.EventSystems { internal static class NamespaceMarker { } }
namespace UnityEngine.Audio { internal static class NamespaceMarker { } }
namespace UnityEngine.Assertions { internal static class NamespaceMarker { } }
namespace UnityEngine.Animations { internal static class NamespaceMarker { } }

namespace UnityEngine
{
    /// <summary>Marks a public field the inspector does not show; the scene leaves it as the script sets it.</summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute { }
}
