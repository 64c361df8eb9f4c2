using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Skill;
using Evdebex.Xml;

namespace Evdebex.MatchBot
{
	[XmlRoot("MatchBotTable")]
	[XmlOption(UsingFlags.Client | UsingFlags.Server)]
	public class MatchBotContainer
	{
		[XmlArray("MatchBotList")]
		[XmlArrayItem("Data", typeof(MatchBotData))]
		public List<MatchBotData> items { get; set; }

		[XmlArray("MatchBotCostumeSet")]
		[XmlArrayItem("Data", typeof(MatchBotCostumeSetData))]
		public List<MatchBotCostumeSetData> costumeSets { get; set; }
	}

	/// <summary>
	/// The costume item IDs of one bot costume set, one Item element each.
	/// </summary>
	public class MatchBotCostumeSetData
	{
		[XmlAttribute("CostumeSetIdx")]
		public int CostumeSetIdx { get; set; }

		[XmlElement("Item")]
		public List<int> Items { get; set; }
	}

	/// <summary>
	/// Bots keyed by Botidx; the costume sets are shared through CostumeItems.
	/// </summary>
	public class MatchBotTable : BaseTable<int, MatchBotData, MatchBotContainer, MatchBotTable>
	{
		public static List<MatchBotCostumeSetData> CostumeItems = new List<MatchBotCostumeSetData>();

		protected override bool Build(ref string message, MatchBotContainer container, bool checkValidity)
		{
			if (!AddItems(ref message, container.items, data => data.Botidx, data => data))
			{
				return false;
			}
			CostumeItems.AddRange(container.costumeSets);

			message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
		}

		public override void Release()
		{
			items.Clear();
			CostumeItems.Clear();
		}
	}

	/// <summary>
	/// The skills and skill slots a fighter takes into a match.
	/// </summary>
	public class MatchUserProfile
	{
		public List<SkillItem> Skills { get; set; }

		public List<SkillSlotItem> SkillSlots { get; set; }
	}
}
