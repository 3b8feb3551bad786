using UnityEngine;

namespace Lib.Core.Utils
{
    /// <summary>
    /// Helpers on components.
    /// </summary>
    public static class ComponentExtentions
    {
        /// <summary>
        /// The name of the component's object as the game gave it; null for no component.
        /// </summary>
        public static string GetNonEditorName(this Component component)
        {
            return component == null ? null : component.name;
        }
    }
}
