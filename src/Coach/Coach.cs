using Evdebex.Stat;
using System.Collections.Generic;

namespace Evdebex.Coach
{
	/// <summary>
	/// Coach data extended with the stats it can train. TrainableStats is not set by either
	/// constructor, so it stays null until assigned.
	/// </summary>
	public class Coach : CoachItemData {
		/// <summary> 훈련시킬 수 있는 스텟들 </summary>
		public List<TrainableStat> TrainableStats;

		/// <summary>
		/// A public parameterless constructor, which serializers such as XmlSerializer need to
		/// create instances.
		/// </summary>
		public Coach() : base() { }
		/// <summary>
		/// Builds a Coach from existing coach data. TrainableStats is still left null.
		/// </summary>
		public Coach(CoachItemData copy) : base(copy) { }
	}

	/// <summary>
	/// One row of the training cost table. XmlSerializer maps each field from the XML attribute
	/// named in its XmlAttribute, so renaming a field is harmless but changing the attribute name
	/// breaks loading. Stats_ID text must match a StatType member name, or deserialization fails.
	/// </summary>
	public class TrainingCostItem {
		/// <summary>
		/// 능력치 아이템
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Stats_ID")]
		public StatType StatId;
		/// <summary>
		/// 스텟 레벨
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Stats_LV")]
		public int StatLevel;
		/// <summary>
		/// 골드 비용
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Price_Gold")]
		public long Price;
		/// <summary>
		/// 훈련기간
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Spend_Time")]
		public long TrainingSecs;
		/// <summary>
		/// 상한 돌파 레벨
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Training_LimitBreak")]
		public int LimitBreakLevel;
	}
}
