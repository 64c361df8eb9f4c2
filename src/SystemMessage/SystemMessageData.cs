/*
 * Defines the JSON shapes for system and game messages. Each package pairs a MessageKey with a
 * list of messages: SysMessage entries carry text with a start and end date, and GameMessage
 * entries carry a member, a type, values and an optional gear item.
 */
namespace Evdebex.SystemMessage
{
    using MaldivesUnity.LitJson;
    using Evdebex.GameItem;
    using Evdebex.Xml;
    using System;
    using System.Collections.Generic;
    using LitJson = MaldivesUnity.LitJson;

    public class SystemMessagePackage
    {
        /// <summary>
        /// Starts with an empty key and an empty list, so the properties are non-null before any
        /// JSON value is assigned.
        /// </summary>
        public SystemMessagePackage()
        {
            this.MessageKey = "";
            this.MessageList = new List<SysMessage>();
        }

        [LitJson.JsonAttrib(Name="MessageKey")]
        public string MessageKey { get; set; }

        [LitJson.JsonAttrib(Name="MessageList")]
        public List<SysMessage> MessageList { get; set; }
    }

    public class GameMessagePackage
    {
        /// <summary>
        /// Same defaults as SystemMessagePackage: an empty key and an empty GameMessage list.
        /// </summary>
        public GameMessagePackage()
        {
            this.MessageKey = "";
            this.MessageList = new List<GameMessage>();
        }

        [JsonAttrib(Name="MessageKey")]
        public string MessageKey { get; set; }

        [JsonAttrib(Name="MessageList")]
        public List<GameMessage> MessageList { get; set; }
    }

    /// <summary>
    /// One event message: the member, a type, two integer values, a name, a send date and an
    /// optional GearItem.
    /// </summary>
    public class GameMessage
    {
        [JsonAttrib(Name="SUBVALUE")]
        public int SubValue { get; set; }

        [JsonAttrib(Name="NAME")]
        public string Name { get; set; }

        [JsonAttrib(Name="VALUE")]
        public int Value { get; set; }

        [JsonAttrib(Name="TYPE")]
        public eSystemMessageType Type { get; set; }

        [JsonAttrib(Name="SEND_DATE")]
        public DateTime sendDate { get; set; }

        [JsonAttrib(Name="MEMBERIDX")]
        public long MemberIdx { get; set; }

        [JsonAttrib(Name="GEARITEM")]
        public GearItem GearItem { get; set; }
    }

    public class SysMessage
    {
        /// <summary>
        /// Separator character constant that the class exposes alongside its message text.
        /// </summary>
        public const char SPLIT_KEY = '#';

        [LitJson.JsonAttrib(Name="MESSAGE")]
        public string Message { get; set; }

        [LitJson.JsonAttrib(Name="END_DATE")]
        public DateTime endDate { get; set; }

        [LitJson.JsonAttrib(Name="START_DATE")]
        public DateTime startDate { get; set; }
    }
}
