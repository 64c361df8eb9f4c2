/*
 * Holds one match bot's profile as read from XML attributes and turns it into the game's item,
 * skill, stat and VIP objects. Raw values arrive as flat attributes and comma-separated strings.
 * The getters re-parse those strings and look them up in the table singletons on every read,
 * except costumes, which is built once and then cached. InitStat must run after loading and before
 * Stats, characterStats, statList, vip, viplist or the slot lists are read, because it builds all
 * of them. It calls SetProfileData to fill the gear, gear-slot and skill-slot lists from the glove
 * presets and the parsed skills.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Evdebex.AI;
using Evdebex.CostumeSet;
using Evdebex.GameItem;
using Evdebex.Skill;
using Evdebex.Vip;
using Evdebex.Xml;
using Evdebex.Stat;
using Evdebex.GearPreset;
using Evdebex.DivisionLeague;
using Evdebex.Security;
using Evdebex.Clan;

namespace Evdebex.MatchBot
{
	public class MatchBotData
	{

		/// <summary>
		/// Backing store for GloveMainPresetId. The int property reads and writes it through
		/// implicit conversions of this field's type.
		/// </summary>
		protected ev_int _GloveMainPresetId;

		// Note: comma 구분자 형식으로 넣어주세요
		protected ev_string _GloveSubPresetIds;

		/// <summary>
		/// Also becomes MEMBER_IDX of the ranking item that Division builds.
		/// </summary>
		[XmlAttribute("Botidx")]
		public int Botidx {get; set;}

		[XmlAttribute("DivisionGrade")]
		public int _divisionGrade {get; set;}

		[XmlAttribute("LeaderScore")]
		public int _leaderScore {get; set;}

		[XmlIgnore]
		public DivisionRankingItem Division
		{
			get
			{
				// A new item is built on each read, so edits to the returned object never reach
				// this bot's fields.
				return new DivisionRankingItem {DIVISION = _divisionGrade, SCORE = _leaderScore, MEMBER_IDX = Botidx};
			}
		}

		[XmlAttribute("Name")]
		public string Name {get; set;}

		[XmlAttribute("GoldMin")]
		public long GoldMin {get; set;}

		[XmlAttribute("GoldMax")]
		public long GoldMax {get; set;}

		[XmlAttribute("Level")]
		public int Level {get; set;}

		[XmlAttribute("ThumbnailURL")]
		public string ThumbnailURL {get; set;}

		/// <summary>
		/// The XML attribute name is what binds the data. Renaming this misspelled property does
		/// not change what is loaded, but renaming the attribute does.
		/// </summary>
		[XmlAttribute("NationalityType")]
		public string NationailityType {get; set;}

		/// <summary>
		/// Stays null until InitStat assigns it. characterStats below follows the same rule.
		/// </summary>
		[XmlIgnore]
		public StatData Stats {get; private set;}

		[XmlIgnore]
		public StatData characterStats {get; private set;}

		[XmlAttribute("Glove_MainPreset_ID")]
		public int GloveMainPresetId
		{
			get
			{
				return _GloveMainPresetId;
			}
			set
			{
				_GloveMainPresetId = value;
			}
		}

		[XmlIgnore]
		public GearItem equippedGlove
		{
			get
			{
				// The preset table is queried on every read. The property returns null whenever
				// the lookup for the main preset id yields null.
				GearsPresetData gloveData = BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>.Instance.Get(GloveMainPresetId);
				if (gloveData != null)
				{
					return gloveData.ToGloveItem();
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Fills three lists, and each one only while it is still unset. gearitemlist is rebuilt
		/// only when null, whereas the two slot lists are rebuilt when null or empty. A second call
		/// therefore keeps whatever the first call built. Preset ids that resolve to no preset are
		/// skipped, and a non-numeric sub preset entry throws out of this method.
		/// </summary>
		public void SetProfileData()
		{
			GearsPresetData mainGloveData = BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>.Instance.Get(GloveMainPresetId);
			// Read once here because subGlovePresets parses the string again on every access.
			List<int> subGlovePresetIds = subGlovePresets;
			if (gearitemlist == null)
			{
				// Order is main glove first, then the sub presets in string order. This is the
				// same order that equippedSubGears produces.
				gearitemlist = new List<GearItem>();
				if (mainGloveData != null)
				{
					gearitemlist.Add(mainGloveData.ToGloveItem());
				}
				
				if (subGlovePresetIds != null)
				{
					for (int i = 0; i < subGlovePresetIds.Count; i++)
					{
						var subGlove = BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>.Instance.Get(subGlovePresetIds[i]);
						if (subGlove != null)
						{
							gearitemlist.Add(subGlove.ToGloveItem());
						}
					}
				}
			}

			if (gearSlotlist == null || gearSlotlist.Count == 0)
			{
				if (gearSlotlist != null)
					gearSlotlist.Clear();
				gearSlotlist = new List<GearSlotItem>();
				if (mainGloveData != null)
				{
					GearSlotItem slot = new GearSlotItem();
					slot.GloveSn = mainGloveData.ToGloveItem().sn;
					// The list is empty at this point, so the main glove always gets slot 2.
					slot.SlotIdx = (byte)(gearSlotlist.Count + 2);
					slot.MainSlot = true;
					gearSlotlist.Add(slot);
				}
				// Counts armor gloves seen so far, so that the first armor and the later ones get
				// different fixed slots.
				int armorCount = 0;
				if (subGlovePresetIds != null)
				{
					for (int i = 0; i < subGlovePresetIds.Count; i++)
					{
						var subGlove = BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>.Instance.Get(subGlovePresetIds[i]);
						if (subGlove != null)
						{
							GearSlotItem slot = new GearSlotItem();
							slot.GloveSn = subGlove.ToGloveItem().sn;
							// A null gear record leaves the count-based index in place.
							GearItemData gearData = GameItemTable.Instance.GetGear(subGlove.ToGloveItem().id);
							// By default, sub gloves follow on from the main slot. With a main
							// glove, the first sub gets 3 and the next gets 4. Without a main
							// glove, the first sub takes 2.
							slot.SlotIdx = (byte)(gearSlotlist.Count + 2);
							if (gearData != null)
							{
								// Armor ignores the running index. With main, sub A (non-armor),
								// armor B and armor C, the slots come out as 2, 3, 5 and 6. Every
								// armor after the first also gets 6.
								if (GearItemType.ARMOR == gearData.gearItemType)
								{
									if (armorCount == 0)
									{
										slot.SlotIdx = 5;
									}
									else
									{
										slot.SlotIdx = 6;
									}

									armorCount++;
								}
								
							}
							slot.MainSlot = false;
							gearSlotlist.Add(slot);
						}
					}
				}
			}

			// One slot per parsed skill, all in preset 2, with slot indexes counting up from 2.
			if (skillslotlist == null || skillslotlist.Count == 0)
			{
				if (skillslotlist != null)
					skillslotlist.Clear();
				skillslotlist = new List<SkillSlotItem>();
				// skills returns null for any malformed skill data, and then this list stays
				// empty.
				List<SkillItem> equippedSkillList = skills;

				if (equippedSkillList != null)
				{
					foreach (var skill in equippedSkillList)
					{
						SkillSlotItem slot = new SkillSlotItem();
						// Skill ids are narrowed to short here, so an id above short.MaxValue
						// wraps.
						slot.EquippedSkillId = (short) skill.Skill_ID;
						slot.IsEquipped = true;
						slot.SkillPresetIdx = 2;
						slot.SlotIdx = (byte) (skillslotlist.Count + 2);

						skillslotlist.Add(slot);
					}
				}

			}
		}

		[XmlIgnore]
		public List<InventoryItem> costumes
		{
			get
			{
				// Built on first read only. Later changes to CostumeIdx or to the costume tables
				// are not picked up.
				if (_costumes == null)
				{
					_costumes = new List<InventoryItem>();
					// The set is matched by CostumeIdx against each set's CostumeSetIdx. When none
					// matches, the empty list is cached and returned from then on.
					MatchBotCostumeSetData costumeSetData = MatchBotTable.CostumeItems.Find(o => o.CostumeSetIdx == CostumeIdx);

					if (costumeSetData == null)
					{
						return _costumes;
					}

					for (int i = 0; i < costumeSetData.Items.Count; i++)
					{
						// The cast yields null when the item is missing or not a costume; such
						// items are skipped.
						CostumeItemData itemData = GameItemTable.Instance.GetItemData(costumeSetData.Items[i]) as CostumeItemData;
						if (itemData == null) continue;
						// Costume entries carry sn 0 and only the item id from the table.
						_costumes.Add(new InventoryItem()
						{
							id = itemData.itemID,
							sn = 0
						});
					}
				}
				return _costumes;
			}
		}
		[XmlIgnore]
		public List<int> subGlovePresets
		{
			get
			{
				// Parsed again on every read. Callers get a fresh list each time, or null for an
				// empty string.
				if (string.IsNullOrEmpty(GloveSubPresetIds) == true)
				{
					return null;
				}

				List<int> returnValue = new List<int>();
				// TrimEntries allows spaces around ids, so " 3 , 4" parses to 3 and 4.
				string[] presets = GloveSubPresetIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
				// Blank entries are dropped, so "3,4," gives 3 and 4 and "," gives null.
				if (presets == null || presets.Length == 0)
				{
					return null;
				}

				for (int i = 0; i < presets.Length; i++)
				{
					// int.Parse throws on a non-numeric entry.
					returnValue.Add(int.Parse(presets[i]));
				}

				return returnValue;
			}
		}

		/// <summary>
		/// Despite the name, the main glove comes first in the result. When the sub string parses
		/// to a list, that list is returned even if empty. With no sub list, the result is null
		/// unless the main glove resolved. Example: no main preset and subs "7" with no matching
		/// preset gives an empty list, not null.
		/// </summary>
		[XmlIgnore]
		public List<GearItem> equippedSubGears
		{
			get
			{
				List<int> subGlovePresetIds = subGlovePresets;
				List<GearItem> returnValue = new List<GearItem>();
				var mainGlove = BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>.Instance.Get(GloveMainPresetId);
				if (mainGlove != null)
				{
					returnValue.Add(mainGlove.ToGloveItem());
				}

				if (subGlovePresetIds != null)
				{
					for (int i = 0; i < subGlovePresetIds.Count; i++)
					{
						var subGlove = BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>.Instance.Get(subGlovePresetIds[i]);
						if (subGlove != null)
						{
							returnValue.Add(subGlove.ToGloveItem());
						}

					}
					return returnValue;
				}
				if (returnValue.Count != 0)
				{
					return returnValue;
				}

				return null;
			}
		}
		/// <summary>
		/// Bound to the "Gears_Preset_ID_List" attribute and parsed by subGlovePresets.
		/// </summary>
		[XmlAttribute("Gears_Preset_ID_List")]
		public string GloveSubPresetIds
		{
			get
			{
				return _GloveSubPresetIds;
			}
			set
			{
				_GloveSubPresetIds = value;
			}
		}
		[XmlIgnore]
		public List<SkillItem> skills
		{
			// Built again from the two strings on each read. The result is either a complete list
			// or null, never a partial list.
			get
			{
				if (string.IsNullOrEmpty(_skillSet) == true)
				{
					return null;
				}

				if (string.IsNullOrEmpty(_skillSetLevel) == true)
				{
					return null;
				}

				List<SkillItem> items = new List<SkillItem>();

				// No trimming and no removal of empty entries here. int.Parse accepts surrounding
				// spaces, but "1,,2" fails to parse and the whole result becomes null through the
				// catch. With 2 ids, 5 levels returns null, and 7 levels reads the first 6 and
				// ignores the rest.
				string[] skillIds = _skillSet.Split(',');
				string[] skillLevels = _skillSetLevel.Split(',');

				// 스킬 3개 x (스킬갯수) = (스킬 렙셋 갯수)
				if ((skillIds.Length * 3) > skillLevels.Length)
				{
					return null;
				}

				// Any exception inside, whether from parsing or from the table lookups, turns into
				// a null result.
				try
				{
					// Each id reads its own three levels by position, so a skipped id takes its
					// levels with it. Example: ids "10,99,20" with levels "1,2,3,4,5,6,7,8,9"
					// where 99 is missing gives skill 20 the levels 7,8,9.
					for (int i = 0; i < skillIds.Length; i++)
					{
						int skillLevelIndex = i * 3;
						int skillId = int.Parse(skillIds[i]);

						SkillItemData itemData = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetSkillItemData(skillId);
						if (itemData != null)
						{
							int skillLevel1 = 0;
							int skillLevel2 = 0;
							int skillLevel3 = 0;
						
							// Each of the three levels is capped by its own ability's max level.
							// For example, a stored 12 with a max of 10 becomes 10.
							int maxSkillLevel = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetAbilityMaxLevel(itemData.AbilityId_01());
							skillLevel1 = Math.Min(int.Parse(skillLevels[skillLevelIndex++]), maxSkillLevel);

							maxSkillLevel = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetAbilityMaxLevel(itemData.AbilityId_02());
							skillLevel2 = Math.Min(int.Parse(skillLevels[skillLevelIndex++]), maxSkillLevel);

							maxSkillLevel = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetAbilityMaxLevel(itemData.AbilityId_03());
							skillLevel3 = Math.Min(int.Parse(skillLevels[skillLevelIndex++]), maxSkillLevel);

							items.Add(new SkillItem
							{
								Skill_ID = skillId,
								AbilityLevel_1 = skillLevel1,
								AbilityLevel_2 = skillLevel2,
								AbilityLevel_3 = skillLevel3
							});

						}
					}

					return items;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Comma-separated skill ids read by skills. They are kept as raw text so that the getter
		/// can parse them.
		/// </summary>
		[XmlAttribute("SkillSet")]
		public string _skillSet;

		/// <summary>
		/// Three levels per skill id, in the same order as the ids.
		/// </summary>
		[XmlAttribute("SkillSetLv")]
		public string _skillSetLevel;

		/// <summary>
		/// Matched against CostumeSetIdx by costumes, and only on that property's first read.
		/// </summary>
		[XmlAttribute("CostumeSetIdx")]
		public int CostumeIdx;

		/// <summary>
		/// Cache behind costumes. Null means not built yet.
		/// </summary>
		[XmlIgnore]
		private List<InventoryItem> _costumes;

		/// <summary>
		/// Set only through InitCostumeSetInfo, and null until then.
		/// </summary>
		[XmlIgnore]
		public CostumeSetInfoExt CostumeSetInfoExt {get; private set;}

		/// <summary>
		/// Filled by InitStatList with 17 entries, in the same order and with the same values that
		/// InitStat pushes into Stats.
		/// </summary>
		[XmlIgnore]
		public List<StatItem> statList {get; private set;}

		/// <summary>
		/// Filled with 20 entries from the Tstat_ attributes. It has no critical stats, but it adds
		/// the speed-down and combination-down stats.
		/// </summary>
		[XmlIgnore]
		public List<StatItem> characterStatList {get; private set;}

		/// <summary>
		/// Replaces both lists on each call, so repeated calls never append duplicates.
		/// </summary>
		public void InitStatList()
		{
			statList = new List<StatItem>();
			statList.Add(new StatItem(){STAT_ID = StatType.POWER_JAB, STAT_LEVEL = PowerJab});
			statList.Add(new StatItem(){STAT_ID = StatType.POWER_HOOK, STAT_LEVEL = PowerHook});
			statList.Add(new StatItem(){STAT_ID = StatType.POWER_UPPERCUT, STAT_LEVEL = PowerUppercut});
			statList.Add(new StatItem(){STAT_ID = StatType.RESIST_JAB, STAT_LEVEL = ResistJab});
			statList.Add(new StatItem(){STAT_ID = StatType.RESIST_HOOK, STAT_LEVEL = ResistHook});
			statList.Add(new StatItem(){STAT_ID = StatType.RESIST_UPPERCUT, STAT_LEVEL = ResistUppercut});
			statList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_JAB, STAT_LEVEL = CombinationJab});
			statList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_HOOK, STAT_LEVEL = CombinationHook});
			statList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_UPPERCUT, STAT_LEVEL = CombinationUppercut});
			statList.Add(new StatItem(){STAT_ID = StatType.CRITICAL_JAB, STAT_LEVEL = CriticalJab});
			statList.Add(new StatItem(){STAT_ID = StatType.CRITICAL_HOOK, STAT_LEVEL = CriticalHook});
			statList.Add(new StatItem(){STAT_ID = StatType.CRITICAL_UPPERCUT, STAT_LEVEL = CriticalUppercut});
			statList.Add(new StatItem(){STAT_ID = StatType.SPEED_JAB, STAT_LEVEL = SpeedJab});
			statList.Add(new StatItem(){STAT_ID = StatType.SPEED_HOOK, STAT_LEVEL = SpeedHook});
			statList.Add(new StatItem(){STAT_ID = StatType.SPEED_UPPERCUT, STAT_LEVEL = SpeedUppercut});
			statList.Add(new StatItem(){STAT_ID = StatType.HEALTH, STAT_LEVEL = Health});
			statList.Add(new StatItem(){STAT_ID = StatType.RECOVERY, STAT_LEVEL = Recovery});

			characterStatList = new List<StatItem>();
			characterStatList.Add(new StatItem(){STAT_ID = StatType.POWER_JAB, STAT_LEVEL = Tstat_PowerJab});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.POWER_HOOK, STAT_LEVEL = Tstat_PowerHook});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.POWER_UPPERCUT, STAT_LEVEL = Tstat_PowerUppercut});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.RESIST_JAB, STAT_LEVEL = Tstat_ResistJab});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.RESIST_HOOK, STAT_LEVEL = Tstat_ResistHook});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.RESIST_UPPERCUT, STAT_LEVEL = Tstat_ResistUppercut});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_JAB, STAT_LEVEL = Tstat_CombinationJab});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_HOOK, STAT_LEVEL = Tstat_CombinationHook});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_UPPERCUT, STAT_LEVEL = Tstat_CombinationUppercut});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.SPEED_JAB, STAT_LEVEL = Tstat_SpeedJab});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.SPEED_HOOK, STAT_LEVEL = Tstat_SpeedHook});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.SPEED_UPPERCUT, STAT_LEVEL = Tstat_SpeedUppercut});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.HEALTH, STAT_LEVEL = Tstat_Health});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.RECOVERY, STAT_LEVEL = Tstat_Recovery});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.SPEED_DOWN_JAB, STAT_LEVEL = Tstat_SpeedDownJab});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.SPEED_DOWN_HOOK, STAT_LEVEL = Tstat_SpeedDownHook});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.SPEED_DOWN_UPPERCUT, STAT_LEVEL = Tstat_SpeedDownUppercut});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_DOWN_JAB, STAT_LEVEL = Tstat_CombinationDownJab});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_DOWN_HOOK, STAT_LEVEL = Tstat_CombinationDownHook});
			characterStatList.Add(new StatItem(){STAT_ID = StatType.COMBINATION_DOWN_UPPERCUT, STAT_LEVEL = Tstat_CombinationDownUppercut});
		}

		/// <summary>
		/// The order matters: the stat lists come first, then SetProfileData, then the two StatData
		/// objects, then VIP. An exception from SetProfileData leaves Stats and vip unset.
		/// </summary>
		public void InitStat()
		{
			InitStatList();
			SetProfileData();

			Stats = new StatData(1);
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.POWER_JAB, STAT_LEVEL = PowerJab});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.POWER_HOOK, STAT_LEVEL = PowerHook});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.POWER_UPPERCUT, STAT_LEVEL = PowerUppercut});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.RESIST_JAB, STAT_LEVEL = ResistJab});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.RESIST_HOOK, STAT_LEVEL = ResistHook});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.RESIST_UPPERCUT, STAT_LEVEL = ResistUppercut});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_JAB, STAT_LEVEL = CombinationJab});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_HOOK, STAT_LEVEL = CombinationHook});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_UPPERCUT, STAT_LEVEL = CombinationUppercut});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.CRITICAL_JAB, STAT_LEVEL = CriticalJab});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.CRITICAL_HOOK, STAT_LEVEL = CriticalHook});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.CRITICAL_UPPERCUT, STAT_LEVEL = CriticalUppercut});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_JAB, STAT_LEVEL = SpeedJab});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_HOOK, STAT_LEVEL = SpeedHook});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_UPPERCUT, STAT_LEVEL = SpeedUppercut});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.HEALTH, STAT_LEVEL = Health});
			Stats.UpdateStat(new StatItem() {STAT_ID = StatType.RECOVERY, STAT_LEVEL = Recovery});

			characterStats = new StatData(1);
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.POWER_JAB, STAT_LEVEL = Tstat_PowerJab});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.POWER_HOOK, STAT_LEVEL = Tstat_PowerHook});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.POWER_UPPERCUT, STAT_LEVEL = Tstat_PowerUppercut});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.RESIST_JAB, STAT_LEVEL = Tstat_ResistJab});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.RESIST_HOOK, STAT_LEVEL = Tstat_ResistHook});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.RESIST_UPPERCUT, STAT_LEVEL = Tstat_ResistUppercut});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_JAB, STAT_LEVEL = Tstat_CombinationJab});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_HOOK, STAT_LEVEL = Tstat_CombinationHook});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_UPPERCUT, STAT_LEVEL = Tstat_CombinationUppercut});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_JAB, STAT_LEVEL = Tstat_SpeedJab});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_HOOK, STAT_LEVEL = Tstat_SpeedHook});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_UPPERCUT, STAT_LEVEL = Tstat_SpeedUppercut});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.HEALTH, STAT_LEVEL = Tstat_Health});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.RECOVERY, STAT_LEVEL = Tstat_Recovery});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_DOWN_JAB, STAT_LEVEL = Tstat_SpeedDownJab});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_DOWN_HOOK, STAT_LEVEL = Tstat_SpeedDownHook});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.SPEED_DOWN_UPPERCUT, STAT_LEVEL = Tstat_SpeedDownUppercut});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_DOWN_JAB, STAT_LEVEL = Tstat_CombinationDownJab});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_DOWN_HOOK, STAT_LEVEL = Tstat_CombinationDownHook});
			characterStats.UpdateStat(new StatItem() {STAT_ID = StatType.COMBINATION_DOWN_UPPERCUT, STAT_LEVEL = Tstat_CombinationDownUppercut});


			// vip is always created and marked as equipped. It is added to viplist only when its
			// id is nonzero, so a bot with Vipid 0 has a vip object but an empty viplist.
			vip = new VipInfo();
			vip.is_equipped = true;
			vip.Vip_ID = Vipid;
			vip.option1_unlock = grade1;
			vip.option2_unlock = grade2;
			vip.option3_unlock = grade3;
			vip.premium_unlock = Premium;

			viplist = new List<VipInfo>();
			if(vip.Vip_ID != 0) viplist.Add(vip);
		}

		/// <summary>
		/// Stores the given reference as is, with no copy.
		/// </summary>
		public void InitCostumeSetInfo(CostumeSetInfoExt costumeSetInfoExt)
		{
			CostumeSetInfoExt = costumeSetInfoExt;
		}

		/// <summary>
		/// When all three weights are zero, the method returns default(AiAttackData) and ignores
		/// Preference_Direction. Otherwise it copies the direction and the three weights.
		/// </summary>
		public AiAttackData GetDefaultAttackPreference()
		{
			if(Preference_Jab == 0 && Preference_Hook == 0 && Preference_Uppercut == 0)
				return default(AiAttackData);
			else
				return new AiAttackData (){side = Preference_Direction, jab=Preference_Jab, hook = Preference_Hook, uppercut = Preference_Uppercut};
		}

		/// <summary>
		/// grade1, grade2 and grade3 become option1_unlock through option3_unlock in InitStat, and
		/// Premium becomes premium_unlock.
		/// </summary>
		[XmlAttribute("Grade1")]
		public bool grade1 {get; set;}

		[XmlAttribute("Grade2")]
		public bool grade2 {get; set;}

		[XmlAttribute("Grade3")]
		public bool grade3 {get; set;}

		[XmlAttribute("Premium")]
		public bool Premium {get; set;}

		[XmlAttribute("AiStyle")]
		public string AiStyle {get; set;}

		/// <summary>
		/// These base stat attributes feed both statList and Stats.
		/// </summary>
		[XmlAttribute("PowerJab")]
		public int PowerJab {get; set;}

		[XmlAttribute("PowerHook")]
		public int PowerHook {get; set;}

		[XmlAttribute("PowerUppercut")]
		public int PowerUppercut {get; set;}

		[XmlAttribute("ResistJab")]
		public int ResistJab {get; set;}

		[XmlAttribute("ResistHook")]
		public int ResistHook {get; set;}

		[XmlAttribute("ResistUppercut")]
		public int ResistUppercut {get; set;}

		[XmlAttribute("CombinationJab")]
		public int CombinationJab {get; set;}

		[XmlAttribute("CombinationHook")]
		public int CombinationHook {get; set;}

		[XmlAttribute("CombinationUppercut")]
		public int CombinationUppercut {get; set;}

		[XmlAttribute("CriticalJab")]
		public int CriticalJab {get; set;}

		[XmlAttribute("CriticalHook")]
		public int CriticalHook {get; set;}

		[XmlAttribute("CriticalUppercut")]
		public int CriticalUppercut {get; set;}

		[XmlAttribute("SpeedJab")]
		public int SpeedJab {get; set;}

		[XmlAttribute("SpeedHook")]
		public int SpeedHook {get; set;}

		[XmlAttribute("SpeedUppercut")]
		public int SpeedUppercut {get; set;}

		[XmlAttribute("Health")]
		public int Health {get; set;}

		[XmlAttribute("Recovery")]
		public int Recovery {get; set;}

		/// <summary>
		/// These Tstat_ attributes feed both characterStatList and characterStats.
		/// </summary>
		[XmlAttribute("Tstat_PowerJab")]
		public int Tstat_PowerJab {get; set;}

		[XmlAttribute("Tstat_PowerHook")]
		public int Tstat_PowerHook {get; set;}

		[XmlAttribute("Tstat_PowerUppercut")]
		public int Tstat_PowerUppercut {get; set;}

		[XmlAttribute("Tstat_ResistJab")]
		public int Tstat_ResistJab {get; set;}

		[XmlAttribute("Tstat_ResistHook")]
		public int Tstat_ResistHook {get; set;}

		[XmlAttribute("Tstat_ResistUppercut")]
		public int Tstat_ResistUppercut {get; set;}

		[XmlAttribute("Tstat_CombinationJab")]
		public int Tstat_CombinationJab {get; set;}

		[XmlAttribute("Tstat_CombinationHook")]
		public int Tstat_CombinationHook {get; set;}

		[XmlAttribute("Tstat_CombinationUppercut")]
		public int Tstat_CombinationUppercut {get; set;}

		[XmlAttribute("Tstat_SpeedJab")]
		public int Tstat_SpeedJab {get; set;}

		[XmlAttribute("Tstat_SpeedHook")]
		public int Tstat_SpeedHook {get; set;}

		[XmlAttribute("Tstat_SpeedUppercut")]
		public int Tstat_SpeedUppercut {get; set;}

		[XmlAttribute("Tstat_Health")]
		public int Tstat_Health {get; set;}

		[XmlAttribute("Tstat_Recovery")]
		public int Tstat_Recovery {get; set;}

		[XmlAttribute("Tstat_SpeedDownJab")]
		public int Tstat_SpeedDownJab {get; set;}

		[XmlAttribute("Tstat_SpeedDownHook")]
		public int Tstat_SpeedDownHook {get; set;}

		[XmlAttribute("Tstat_SpeedDownUppercut")]
		public int Tstat_SpeedDownUppercut {get; set;}

		[XmlAttribute("Tstat_CombinationDownJab")]
		public int Tstat_CombinationDownJab {get; set;}

		[XmlAttribute("Tstat_CombinationDownHook")]
		public int Tstat_CombinationDownHook {get; set;}

		[XmlAttribute("Tstat_CombinationDownUppercut")]
		public int Tstat_CombinationDownUppercut {get; set;}

		[XmlAttribute("IsShow")]
		public bool IsShow;

		[XmlAttribute("CostumeSetPresetId")]
		public int CostumeSetPresetId;

		/// <summary>
		/// Assigned by InitStat and null before it runs.
		/// </summary>
		public VipInfo vip;

		public GearSlotItem GearSlot;

		/// <summary>
		/// Clan skill ids in the same comma format as SkillSet. clanSkills parses them together
		/// with ClanSkillSetLv.
		/// </summary>
		[XmlAttribute("ClanSkillSet")]
		public string _clanSkillSet;

		[XmlAttribute("ClanSkillSetLv")]
		public string _clanSkillSetLevel;

		[XmlAttribute("SuperRich_House")]
		public int SuperRich_House;

		[XmlAttribute("SuperRich_Vehicle")]
		public int SuperRich_Vehicle;

		[XmlAttribute("SuperRich_Staff")]
		public int SuperRich_Staff;

		[XmlAttribute("ProfileData_Message")]
		public string ProfileData_Message;

		/// <summary>
		/// Becomes the side of the AiAttackData built by GetDefaultAttackPreference, but only when
		/// a weight is nonzero.
		/// </summary>
		[XmlAttribute("Preference_Direction")]
		public int Preference_Direction;

		[XmlAttribute("Preference_Jab")]
		public int Preference_Jab;

		[XmlAttribute("Preference_Hook")]
		public int Preference_Hook;

		[XmlAttribute("Preference_Uppercut")]
		public int Preference_Uppercut;

		[XmlAttribute("Preference_CountJab")]
		public int Preference_CountJab;

		[XmlAttribute("Preference_CountHook")]
		public int Preference_CountHook;

		[XmlAttribute("Preference_CountUppercut")]
		public int Preference_CountUppercut;

		[XmlAttribute("Preference_JabJab")]
		public int Preference_JabJab;

		[XmlAttribute("Preference_JabHook")]
		public int Preference_JabHook;

		[XmlAttribute("Preference_JabUppercut")]
		public int Preference_JabUppercut;

		[XmlAttribute("Preference_HookJab")]
		public int Preference_HookJab;

		[XmlAttribute("Preference_HookHook")]
		public int Preference_HookHook;

		[XmlAttribute("Preference_HookUppercut")]
		public int Preference_HookUppercut;

		[XmlAttribute("Preference_UppercutJab")]
		public int Preference_UppercutJab;

		[XmlAttribute("Preference_UppercutHook")]
		public int Preference_UppercutHook;

		[XmlAttribute("Preference_UppercutUppercut")]
		public int Preference_UppercutUppercut;

		/// <summary>
		/// Copied into vip.Vip_ID. A value of 0 keeps viplist empty.
		/// </summary>
		[XmlAttribute("VIPID")]
		public int Vipid {get; set;}

		/// <summary>
		/// Built by SetProfileData only while null. A list assigned beforehand, even an empty one,
		/// is kept.
		/// </summary>
		[XmlIgnore]
		public List<GearItem> gearitemlist;

		[XmlIgnore]
		public List<ClanSkillItem> clanSkills
		{
			get
			{
				// Parses the same way as skills, but it keeps only ids that the skill table marks
				// as clan skills and returns ClanSkillItem objects.
				if (string.IsNullOrEmpty(_clanSkillSet) == true)
				{
					return null;
				}

				if (string.IsNullOrEmpty(_clanSkillSetLevel) == true)
				{
					return null;
				}

				List<ClanSkillItem> items = new List<ClanSkillItem>();

				string[] skillIds = _clanSkillSet.Split(',');
				string[] skillLevels = _clanSkillSetLevel.Split(',');

				// 스킬 3개 x (스킬갯수) = (스킬 렙셋 갯수)
				if ((skillIds.Length * 3) > skillLevels.Length)
				{
					// The same rule as for skills applies: fewer than three levels per id rejects
					// the whole set.
					return null;
				}

				// Any parse or lookup exception returns null rather than a partial list.
				try
				{
					for (int i = 0; i < skillIds.Length; i++)
					{
						int skillLevelIndex = i * 3;
						int skillId = int.Parse(skillIds[i]);

						SkillItemData itemData = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetSkillItemData(skillId);
						// Ids that are not clan skills are skipped with their three levels.
						if (itemData != null && itemData.IsClanSkill())
						{
							int skillLevel1 = 0;
							int skillLevel2 = 0;
							int skillLevel3 = 0;

							int maxSkillLevel = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetAbilityMaxLevel(itemData.AbilityId_01());
							skillLevel1 = Math.Min(int.Parse(skillLevels[skillLevelIndex++]), maxSkillLevel);

							maxSkillLevel = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetAbilityMaxLevel(itemData.AbilityId_02());
							skillLevel2 = Math.Min(int.Parse(skillLevels[skillLevelIndex++]), maxSkillLevel);

							maxSkillLevel = BaseTable<int, SkillItemData, SkillContainer, SkillTable>.Instance.GetAbilityMaxLevel(itemData.AbilityId_03());
							skillLevel3 = Math.Min(int.Parse(skillLevels[skillLevelIndex++]), maxSkillLevel);

							items.Add(new ClanSkillItem
								{
									Skill_ID = skillId,
									AbilityLevel_1 = skillLevel1,
									AbilityLevel_2 = skillLevel2,
									AbilityLevel_3 = skillLevel3
								});

						}
					}

					return items;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Rebuilt by SetProfileData whenever it is null or empty.
		/// </summary>
		public List<GearSlotItem> gearSlotlist;
		/// <summary>
		/// Built by InitStat and holding at most the single vip entry.
		/// </summary>
		public List<VipInfo> viplist;

		/// <summary>
		/// Rebuilt by SetProfileData whenever it is null or empty, with one slot per entry of
		/// skills.
		/// </summary>
		public List<SkillSlotItem> skillslotlist;
	}
}
