using System;
using System.Collections.Generic;
using UnityEngine;

namespace Lib.Engine.Entity
{
    /// <summary>
    /// An object of the game's world, in the tree under EntityManager.EntityRoot: a name, the
    /// area it covers on the screen, and its children, a later child drawn over an earlier one.
    /// </summary>
    public class Entity
    {
        private readonly List<Entity> mChildren = new List<Entity>();

        public string Name { get; set; }

        public Rect Area { get; set; }

        public void AddChild(Entity child)
        {
            mChildren.Add(child);
        }

        /// <summary>
        /// The topmost entity covering the point: the children first, the last added first, each
        /// with its own children before itself; then this one; null if none covers it.
        /// </summary>
        public Entity FindAt(float x, float y)
        {
            for (int i = mChildren.Count - 1; i >= 0; --i)
            {
                Entity found = mChildren[i].FindAt(x, y);
                if (found != null)
                {
                    return found;
                }
            }
            Rect area = Area;
            bool covers = x >= area.x && x < area.x + area.width && y >= area.y && y < area.y + area.height;
            return covers ? this : null;
        }

        /// <summary>
        /// The entity at the path of names separated by '/' ("fleet/ship1"); a "..." step lets the
        /// next name be found at any depth ("fleet/.../turret"). Null if there is none.
        /// </summary>
        public Entity FindChildLookUp(string path)
        {
            Entity current = this;
            bool anyDepth = false;
            foreach (string step in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (step == "...")
                {
                    anyDepth = true;
                    continue;
                }
                current = current.FindChild(step, anyDepth);
                if (current == null)
                {
                    return null;
                }
                anyDepth = false;
            }
            return current;
        }

        /// <summary>
        /// The first child of that name, or with anyDepth the first of that name depth first.
        /// </summary>
        private Entity FindChild(string name, bool anyDepth)
        {
            foreach (Entity child in mChildren)
            {
                if (child.Name == name)
                {
                    return child;
                }
                Entity found = anyDepth ? child.FindChild(name, true) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
