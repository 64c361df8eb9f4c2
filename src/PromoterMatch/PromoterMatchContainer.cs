/*
 * Describes the promoter match table read from XML for client and server. Each Data entry under
 * PromoterMatch becomes one PromoterMatchData with the match id, type and kind, name and
 * description, schedule days and draw weight, entry terms, pass fee, reward package, time limit,
 * opponent trophy adjustment, poster and pose clips, rematch wait and VIP icon.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex;
using Evdebex.Xml;

namespace Evdebex.PromoterMatch
{
	[XmlRoot("PromoterMatchTable"), XmlOption(UsingFlags.Client | UsingFlags.Server)]
	public class PromoterMatchContainer
	{
		[XmlArray("PromoterMatch"), XmlArrayItem("Data", typeof(PromoterMatchData))]
		public List<PromoterMatchData> items { get; set; }
	}

	public class PromoterMatchData
	{
		[XmlAttribute("Match_ID")]
		public int Match_ID { get; set; }

		[XmlAttribute("Match_Type")]
		public int Match_Type { get; set; }

		[XmlAttribute("Match_Kind")]
		public string Match_Kind { get; set; }

		[XmlAttribute("Match_Name")]
		public string Match_Name { get; set; }

		/// <summary>
		/// PromoterMatchTable splits this on commas into day numbers, for example "1,5"; a part
		/// that is not an integer makes that table's Build fail.
		/// </summary>
		[XmlAttribute("Match_Day")]
		public string Match_Day { get; set; }

		/// <summary>
		/// Used by PromoterMatchTable as the match's weight in the daily random draw.
		/// </summary>
		[XmlAttribute("Match_Rate")]
		public int Match_Rate { get; set; }

		[XmlAttribute("ReadyMatch_Count")]
		public int ReadyMatch_Count { get; set; }

		[XmlAttribute("Match_Desc1")]
		public string Match_Desc1 { get; set; }

		[XmlAttribute("EntryTerms_Type")]
		public int EntryTerms_Type { get; set; }

		[XmlAttribute("EntryTerms_Value")]
		public int EntryTerms_Value { get; set; }

		[XmlAttribute("PassFee_Kind")]
		public string PassFee_Kind { get; set; }

		[XmlAttribute("PassFee_Value")]
		public int PassFee_Value { get; set; }

		[XmlAttribute("Reward_PackageID")]
		public int Reward_PackageID { get; set; }

		[XmlAttribute("Match_TimeLimit")]
		public int Match_TimeLimit { get; set; }

		[XmlAttribute("OpponentTrophy_Adjust")]
		public int OpponentTrophy_Adjust { get; set; }

		[XmlAttribute("PosterBG_Image")]
		public string PosterBG_Image { get; set; }

		[XmlAttribute("Rematch_WaitingTime")]
		public int Rematch_WaitingTime { get; set; }

		/// <summary>
		/// The XML attribute is "PoseClip_PC" but the property is PosClip_PC, so code must use the
		/// property name as spelled here.
		/// </summary>
		[XmlAttribute("PoseClip_PC")]
		public string PosClip_PC { get; set; }

		[XmlAttribute("PoseClip_NPC")]
		public string PoseClip_NPC { get; set; }

		[XmlAttribute("VipIcon")]
		public string VipIcon { get; set; }
	}
}
