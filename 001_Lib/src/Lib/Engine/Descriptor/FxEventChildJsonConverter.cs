using System;
using System.Collections.Generic;
using Lib.Core.Data;
using Lib.Core.Process;
using Lib.Core.Utils;
using Newtonsoft.Json;

namespace Lib.Engine.Descriptor
{
    class FxEventChildJsonConverter : JsonConverter
    {
        public FxEventChildJsonConverter()
        {
        }

        /// <summary>
        /// Returns TRUE if can convert the specified object type
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override bool CanRead { get { return true; } }

        /// <summary>
        /// Reads the JSON representation of the object
        /// </summary>
        /// <param name="reader">JsonReader to read from</param>
        /// <param name="objectType">Type of object</param>
        /// <param name="existingValue">Existing value of object</param>
        /// <param name="serializer">Object serializer</param>
        /// <returns>The object value</returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The input is a JSON array of child descriptors; each element is created through
            // DescrManager according to its "Type" property, and the returned list keeps the order
            // in which OnChildLoad runs.
            List<FxObjectEventDescr> list = new List<FxObjectEventDescr>();
            DescriptorJsonTextReader dr = (DescriptorJsonTextReader)reader;
            do
            {
                // Advances to the start of the next element, or to the closing bracket, which ends
                // the loop.
                dr.Read();
                if (dr.TokenType == JsonToken.EndArray)
                    break;

                // store position of the sub object
                NewJsonTextReader.Snapshot prevSnap = dr.GetSnapshot();

                // find the 'Type' property value
                String valueStr;
                // Scans property-name/value pairs until the name is "Type", so "Type" may appear
                // anywhere in the element. An element without it will read past its own end.
                do
                {
                    reader.Read();
                    valueStr = reader.Value == null ? String.Empty : reader.Value.ToString();
                    reader.Read();
                }
                while (valueStr != "Type");

                // After the loop the reader sits on the value that follows "Type", and that value
                // selects the descriptor class.
                string descType = reader.Value.ToString();

                // This check always passes, because the loop above exits only on "Type".
                if (valueStr == "Type")
                {
                    // restore position before loading
                    dr.SetSnapshot(prevSnap);

                    // load child descriptor
                    Singleton<DescrManager>.Inst.LoadChild(descType, dr, serializer, Call<Descr>.Make<List<FxObjectEventDescr>>(OnChildLoad, list));
                }
            }
            while (true);

            return list;
        }

        /// <summary>
        /// Writes the JSON representation of the object
        /// </summary>
        /// <param name="writer">JsonWriter to write to</param>
        /// <param name="value">Current object value</param>
        /// <param name="serializer">Object serializer</param>
        public override void WriteJson(JsonWriter writer, Object value, JsonSerializer serializer) { }

        // -----------------------------------------

        /// <summary>
        /// When child loaded, add it to the list
        /// </summary>
        /// <param name="d">Loaded child descriptor</param>
        /// <param name="list">List receiving the loaded descriptors</param>
        public void OnChildLoad(Descr d, List<FxObjectEventDescr> list)
        {
            // The cast throws if the loaded child does not derive from FxObjectEventDescr.
            list.Add((FxObjectEventDescr)d);
        }
    }
}
