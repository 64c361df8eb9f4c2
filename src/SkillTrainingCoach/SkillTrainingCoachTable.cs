/*
 * Loads training coach upgrade steps from XML into a table keyed by coach level and looks them up
 * by level. Each row's values sit in protected ev_int fields behind int properties that the
 * serializer reads and writes. Build adds rows with a duplicate-level check, Release empties the
 * table, and GetSkillTrainingCoachItemData returns null for a level with no row.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Evdebex.Xml;
using Evdebex.Shop;
using Evdebex.Security;

namespace Evdebex.SkillTrainingCoach
{
    /// <summary>
    /// Every field starts at -1, and the serializer only sets properties whose attributes appear,
    /// so -1 marks a value missing from the XML row.
    /// </summary>
    public class SkillTrainingCoachItemData
    {
        /// <summary>
        /// Coach level; Build uses it as the table key, so it must be unique within the file.
        /// </summary>
        [XmlAttribute("TrainingUpgrade_LV")]
        public int TrainnerLevel
        {
            get
            {
                return _TrainnerLevel;
            }
            set
            {
                _TrainnerLevel = value;
            }
        }
        protected ev_int _TrainnerLevel = -1;


        // 트레이닝 코치 최대 트레이닝 ID
        [XmlAttribute("TrainingUpgrade_TrainingID")]
        public int MaxTrainingID
        {
            get
            {
                return _MaxTrainingID;
            }
            set
            {
                _MaxTrainingID = value;
            }
        }
        protected ev_int _MaxTrainingID = -1;


        // 트레이닝 코치 업그레이드 조건
        [XmlAttribute("TrainingUpgrade_Condition")]
        public int UpgradeCondition
        {
            get
            {
                return _UpgradeCondition;
            }
            set
            {
                _UpgradeCondition = value;
            }
        }
        protected ev_int _UpgradeCondition = -1;


        // 트레이닝 코치 업그레이드 골드
        [XmlAttribute("TrainingUpgrade_Gold")]
        public int UpgradeGold
        {
            get
            {
                return _UpgradeGold;
            }
            set
            {
                _UpgradeGold = value;
            }
        }
        protected ev_int _UpgradeGold = -1;


        // 트레이닝 코치 업그레이드 다이아몬드
        [XmlAttribute("TrainingUpgrade_Diamond")]
        public int UpgradeDiamond
        {
            get
            {
                return _UpgradeDiamond;
            }
            set
            {
                _UpgradeDiamond = value;
            }
        }
        protected ev_int _UpgradeDiamond = -1;


        [XmlAttribute("TrainingUpgrade_ID")]
        public int ResourceID
        {
            get
            {
                return _ResourceID;
            }
            set
            {
                _ResourceID = value;
            }
        }
        protected ev_int _ResourceID = -1;

        [XmlAttribute("TrainingUpgrade_MaxAcc")]
        public int MaxGetPoint
        {
            get
            {
                return _MaxGetPoint;
            }
            set
            {
                _MaxGetPoint = value;
            }
        }
        protected ev_int _MaxGetPoint = -1;
    }


    public class SkillTrainingCoachTable : BaseTable<int, SkillTrainingCoachItemData, SkillTrainingCoachContainer, SkillTrainingCoachTable>
    {
        public override void Release()
        {
            items.Clear();
        }

        /// <summary>
        /// Keys rows by TrainnerLevel. The first repeated level appends a report to message and
        /// returns false, leaving earlier rows in items; two rows without TrainingUpgrade_LV both
        /// key at -1 and fail as duplicates. Unlike the product tables, Add is not wrapped, so any
        /// other failure there is thrown to the caller.
        /// </summary>
        protected override bool Build(ref string message, SkillTrainingCoachContainer container, bool checkValidity)
        {
            foreach (SkillTrainingCoachItemData itemdata in container.SkillTraininCoachs)
            {
                if (items.ContainsKey(itemdata.TrainnerLevel))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: TrainnerLevel:{0} is Duplicate!]\n", itemdata.TrainnerLevel);
                    return false;
                }

                items.Add(itemdata.TrainnerLevel, itemdata);
            }

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }
        
        /// <summary>
        /// TryGetValue leaves null for a level with no row, so callers must check the result.
        /// </summary>
        public SkillTrainingCoachItemData GetSkillTrainingCoachItemData(int CoachLevel)
        {
            SkillTrainingCoachItemData getdata = null;
            items.TryGetValue(CoachLevel, out getdata);
            return getdata;
        }
    }
}
