/*
 * Unity component holding an inspector-editable list of named positions; the struct is marked
 * Serializable so Unity can store its entries with the component.
 */
using System;
using System.Collections.Generic;
using Lib.Core.Utils;
using Game.Entity;
using UnityEngine;
using Object = UnityEngine.Object;
using Vector3 = UnityEngine.Vector3;

namespace Lib.Engine.Graphics.Components
{
    public class DummyObjects : MonoBehaviour
    {
        [Serializable]
        public struct Dummy
        {
            public string Name;
            public Vector3 Position;
        }
        public List<Dummy> Dummies;
    }
}
