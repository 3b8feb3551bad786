/*
 * Unity component holding an inspector-editable list of name and URL pairs, each stored as a
 * Serializable struct.
 */
using System;
using System.Collections.Generic;
using Lib.Core.Utils;
using Game.Entity;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Lib.Engine.Graphics.Components
{
    public class LODObjects : MonoBehaviour
    {
        [Serializable]
        public struct TextureProperty
        {
            public string Name;
            public string Url;
        }
        public List<TextureProperty> TextureProperties;
    }
}
