/*
 * Declares a contract for types that set their own state from a string.
 */
using System;
using Lib.Core.Utils;
using UnityEngine;
using GameObject = UnityEngine.GameObject;

namespace Lib.Core.Converter
{
    public interface IFromString
    {
        void FromString(string str);
    }
}
