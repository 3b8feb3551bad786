using Lib.Core.Utils;

namespace Lib.Engine.Entity
{
    /// <summary>
    /// The game's world of entities, reached through EntityManager.Inst.
    /// </summary>
    public class EntityManager : Singleton<EntityManager>
    {
        private readonly Entity mEntityRoot = new Entity { Name = "Root" };

        /// <summary>
        /// The root of the entity tree; the world's entities are added under it (AddChild).
        /// </summary>
        public Entity EntityRoot
        {
            get { return mEntityRoot; }
        }
    }
}
