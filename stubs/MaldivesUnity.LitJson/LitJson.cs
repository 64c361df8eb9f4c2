// Replacement for the MaldivesUnity.LitJson library, which cannot be had: only the members this
// library calls, with the JSON work handed to Newtonsoft.Json.
using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MaldivesUnity.LitJson
{
    /// <summary>
    /// Renames a member's JSON key; members without it keep their own name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class JsonAttribAttribute : Attribute
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// A parsed JSON value.
    /// </summary>
    public class JsonData
    {
        private readonly JToken token;

        internal JsonData(JToken token)
        {
            this.token = token;
        }

        /// <summary>
        /// The member under key, or null when the key is absent or its value is null.
        /// </summary>
        public JsonData this[string key]
        {
            get
            {
                JToken child = token[key];
                return child == null || child.Type == JTokenType.Null ? null : new JsonData(child);
            }
        }

        public string ToJson()
        {
            return token.ToString(Formatting.None);
        }

        public static explicit operator long(JsonData data)
        {
            return (long)data.token;
        }
    }

    public static class JsonMapper
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new JsonAttribResolver(),
        };

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, settings);
        }

        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public static JsonData ToObject(string json)
        {
            return new JsonData(JToken.Parse(json));
        }

        /// <summary>
        /// Keys members by their JsonAttrib name and writes properties through private setters.
        /// </summary>
        private class JsonAttribResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                JsonAttribAttribute attrib = member.GetCustomAttribute<JsonAttribAttribute>();
                if (attrib != null && attrib.Name != null)
                {
                    property.PropertyName = attrib.Name;
                }
                PropertyInfo info = member as PropertyInfo;
                if (info != null && info.GetSetMethod(true) != null)
                {
                    property.Writable = true;
                }
                return property;
            }
        }
    }
}
