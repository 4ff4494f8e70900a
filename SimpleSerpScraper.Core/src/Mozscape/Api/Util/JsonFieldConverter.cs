using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleSerpScraper.Core.Mozscape.Api.Util
{
	/// <summary>
	/// Reads a metric field into the property's type; a null or empty field gives the type's
	/// default, and a new DoubleValue for DoubleValue.
	/// </summary>
	internal class JsonFieldConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return true;
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JToken token = JToken.Load(reader);

			if (token.Type == JTokenType.Null || string.IsNullOrEmpty(token.ToString()))
			{
				if (objectType == typeof (DoubleValue))
				{
					return new DoubleValue();
				}

				return objectType.IsValueType ? Activator.CreateInstance(objectType) : null;
			}

			return token.ToObject(objectType, serializer);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			serializer.Serialize(writer, value);
		}
	}
}
