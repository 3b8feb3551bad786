/*
 * Enumerates six serialization test kinds, covering JSON, BSON, enum-as-name or enum-as-value, and
 * plain or nullable vectors.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public enum JsonTestType
{
    JsonSerialization,
    BsonSerialization,
    EnumAsNameSerialization,
    EnumAsValueSerialization,
    VectorSerialization,
    VectorNullableSerialization
}
