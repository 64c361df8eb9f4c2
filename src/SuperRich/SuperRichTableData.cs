/*
 * Maps rows of the SuperRichTable XML into SuperRichData entries, and defines the database and
 * JSON result shapes for the info, slot and reward records. SuperRichSlot holds one equipped item
 * id per category, with -1 as its starting value. SetItem takes a SuperRichData and writes its Id
 * into the column that its Category selects. Get reads a category's id back, and IsEquipSuperRich
 * tests an id against all three columns at once.
 */
namespace Evdebex.SuperRich
{
    using Evdebex.Database;
    using Evdebex.Xml;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using LitJson = MaldivesUnity.LitJson;

    /// <summary>
    /// Root container for the SuperRichTable document; the XmlOption flags mark it for loading on
    /// both client and server.
    /// </summary>
    [XmlRoot("SuperRichTable"), XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class SuperRichContainer
    {
        /// <summary>
        /// Each Data element under the SuperRich array becomes one SuperRichData.
        /// </summary>
        [XmlArray("SuperRich"), XmlArrayItem("Data", typeof(SuperRichData))]
        public List<SuperRichData> items { get; set; }
    }

    public class SuperRichData
    {
        [XmlAttribute("RewardValue")]
        public int RewardValue { get; set; }

        [XmlAttribute("SceneHouse")]
        public string SceneHouse { get; set; }

        [XmlAttribute("ID")]
        public int Id { get; set; }

        [XmlAttribute("Image")]
        public string Image { get; set; }

        [XmlAttribute("MailSubType")]
        public int MailSubType { get; set; }

        [XmlAttribute("PriceValue")]
        public int PriceValue { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("IsActive")]
        public bool IsActive { get; set; }

        [XmlAttribute("Desc")]
        public string Desc { get; set; }

        [XmlAttribute("Icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Category decides which SuperRichSlot column SetItem writes this row's Id into.
        /// </summary>
        [XmlAttribute("Category")]
        public eSuperRichType Category { get; set; }

        [XmlAttribute("Resource")]
        public string Resource { get; set; }

        [XmlAttribute("PriceType")]
        public string PriceType { get; set; }

        [XmlAttribute("Order")]
        public int Order { get; set; }
    }

    [DatabaseResult]
    public class SuperRichInfo
    {
        [DatabaseColumn(2), LitJson.JsonAttrib(Name="update_date")]
        public DateTime update_date { get; set; }

        /// <summary>
        /// Starts at -1 and keeps it until database column 1 or the JSON "id" value sets it.
        /// </summary>
        [DatabaseColumn(1), LitJson.JsonAttrib(Name="id")]
        public int id = -1;
    }

    /// <summary>
    /// Equipped item per category, with -1 meaning empty; each category has its own database column.
    /// </summary>
    [DatabaseResult]
    public class SuperRichSlot
    {
        [LitJson.JsonAttrib(Name="equipped_house_item_id"), DatabaseColumn(1)]
        public int equipped_house_item_id = -1;

        [DatabaseColumn(2), LitJson.JsonAttrib(Name="equipped_staff_item_id")]
        public int equipped_staff_item_id = -1;

        [DatabaseColumn(3), LitJson.JsonAttrib(Name="equipped_vehicle_item_id")]
        public int equipped_vehicle_item_id = -1;

        /// <summary>
        /// Overwrites all three equipped ids on param with this slot's values, so param ends up
        /// equal to this slot; param must not be null.
        /// </summary>
        public void copyTo(SuperRichSlot param)
        {
            param.equipped_house_item_id = this.equipped_house_item_id;
            param.equipped_staff_item_id = this.equipped_staff_item_id;
            param.equipped_vehicle_item_id = this.equipped_vehicle_item_id;
        }
        /// <summary>
        /// Looks the equipped id up by category; house, vehicle and staff each map to their own
        /// field.
        /// </summary>
        public int Get(eSuperRichType type)
        {
            switch (type)
            {
                case eSuperRichType.HOUSE:
                    return this.equipped_house_item_id;

                case eSuperRichType.VEHICLE:
                    return this.equipped_vehicle_item_id;

                case eSuperRichType.STAFF:
                    return this.equipped_staff_item_id;
            }
            // Any category outside the three cases falls through to 0, not to the -1 starting
            // value.
            return 0;
        }

        /// <summary>
        /// True when idx equals any of the three equipped ids; because empty slots hold -1, a call
        /// with -1 returns true whenever at least one slot is empty.
        /// </summary>
        public bool IsEquipSuperRich(int idx)
        {
            return ((this.equipped_house_item_id == idx) || (this.equipped_staff_item_id == idx) || ((this.equipped_vehicle_item_id == idx) ? true : false));
        }
        public bool SetItem(SuperRichData data)
        {
            // A Category whose underlying value is 0 is written to the house column; the other two
            // categories are compared by name below.
            if (data.Category == 0)
            {
                this.equipped_house_item_id = data.Id;
                return true;
            }
            if (data.Category == eSuperRichType.VEHICLE)
            {
                this.equipped_vehicle_item_id = data.Id;
                return true;
            }
            if (data.Category == eSuperRichType.STAFF)
            {
                this.equipped_staff_item_id = data.Id;
                return true;
            }
            // For any other category nothing is written and the slot keeps its previous ids.
            return false;
        }
    }

    [DatabaseResult]
    public class SuperRichReward
    {
        [DatabaseColumn(1), LitJson.JsonAttrib(Name="reward_type")]
        public int reward_type { get; set; }

        [DatabaseColumn(2), LitJson.JsonAttrib(Name="reward_count")]
        public int reward_count { get; set; }

        [DatabaseColumn(3), LitJson.JsonAttrib(Name="update_time")]
        public DateTime update_time { get; set; }
    }
}
