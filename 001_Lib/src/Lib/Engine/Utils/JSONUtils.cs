using Newtonsoft.Json;

namespace Lib.Engine.Utils
{
	/// <summary>
	/// JSON reading for descriptors, handed on to Newtonsoft.Json.
	/// </summary>
	public static class JSONUtils
	{
		/// <summary>
		/// Reads JSON text into a new T; fields missing from the text keep their defaults.
		/// </summary>
		public static T DeserialiseStr<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}
}
