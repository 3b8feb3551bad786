using System.Diagnostics;
using Lib.Core.Debug;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// Each value names one serialization case for the performance test.
/// </summary>
public enum JsonTestType
{
    JsonSerialization,
    BsonSerialization,
    EnumAsNameSerialization,
    EnumAsValueSerialization,
    VectorSerialization,
    VectorNullableSerialization
}
