using Evdebex.Rewards;
using Evdebex.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Evdebex.KnockOutGame
{
    /// <summary>
    /// 노크아웃 게임 컨테이너
    /// </summary>
    [XmlRoot("KnockOutGameTable")]
    [XmlOption(UsingFlags.All)]
    public class KnockOutGameContainer
    {
        /// <summary>
        /// 노크아웃 보상 리스트
        /// </summary>
        [XmlArray("SeasonReward")]
        [XmlArrayItem("Data", typeof(KnockOutReward))]
        public List<KnockOutReward> rewearditems { get; set; }

        /// <summary>
        /// 노크아웃봇 리스트
        /// </summary>
        [XmlArray("OpponentPick")]
        [XmlArrayItem("Data", typeof(KnockOutGameData))]
        public List<KnockOutGameData> botitems { get; set; }
    }

    /// <summary>
    /// 노크아웃 게임 데이터
    /// </summary>
    public class KnockOutGameData
    {
        /// <summary>
        /// 노크아웃 스테이지
        /// </summary>
        [XmlAttribute("OpID")]
        public int OpID { get; set; }

        /// <summary>
        /// 노크아웃 스테이지 보상
        /// </summary>
        [XmlAttribute("Trophy")]
        public int Trophy { get; set; }

        /// <summary>
        /// 비담 확률
        /// </summary>
        [XmlAttribute("EvadeJab")]
        public int EvadeJab { get; set; }

        /// <summary>
        /// 비담 확률
        /// </summary>
        [XmlAttribute("EvadeHook")]
        public int EvadeHook { get; set; }

        /// <summary>
        /// 비담 확률
        /// </summary>
        [XmlAttribute("EvadeUppercut")]
        public int EvadeUppercut { get; set; }

        /// <summary>
        /// 비담 확률
        /// </summary>
        [XmlAttribute("EvadeClinch")]
        public int EvadeClinch { get; set; }

        /// <summary>
        /// 카운터 발동 확률
        /// </summary>
        [XmlAttribute("CancelChanceJab")]
        public int CancelChanceJab { get; set; }

        /// <summary>
        /// 카운터 발동 확률
        /// </summary>
        [XmlAttribute("CancelChanceHook")]
        public int CancelChanceHook { get; set; }

        /// <summary>
        /// 카운터 발동 확률
        /// </summary>
        [XmlAttribute("CancelChanceUppercut")]
        public int CancelChanceUppercut { get; set; }
        /// <summary>
        /// jab vs jab
        /// </summary>
        [XmlAttribute("CounterPriorityJabtoJab")]
        public int CounterPriorityJabtoJab { get; set; }

        /// <summary>
        /// jab vs hook
        /// </summary>
        [XmlAttribute("CounterPriorityJabtoHook")]
        public int CounterPriorityJabtoHook { get; set; }

        /// <summary>
        /// jab vs upper
        /// </summary>
        [XmlAttribute("CounterPriorityJabtoUpper")]
        public int CounterPriorityJabtoUpper { get; set; }

        /// <summary>
        /// hook vs jab
        /// </summary>
        [XmlAttribute("CounterPriorityHooktoJab")]
        public int CounterPriorityHooktoJab { get; set; }

        /// <summary>
        /// hook vs hook
        /// </summary>
        [XmlAttribute("CounterPriorityHooktoHook")]
        public int CounterPriorityHooktoHook { get; set; }

        /// <summary>
        /// hook vs upper
        /// </summary>
        [XmlAttribute("CounterPriorityHooktoUpper")]
        public int CounterPriorityHooktoUpper { get; set; }

        /// <summary>
        /// upper vs jab
        /// </summary>
        [XmlAttribute("CounterPriorityUppertoJab")]
        public int CounterPriorityUppertoJab { get; set; }

        /// <summary>
        /// upper vs hook
        /// </summary>
        [XmlAttribute("CounterPriorityUppertoHook")]
        public int CounterPriorityUppertoHook { get; set; }

        /// <summary>
        /// upper vs upper
        /// </summary>
        [XmlAttribute("CounterPriorityUppertoUpper")]
        public int CounterPriorityUppertoUpper { get; set; }

        /// <summary>
        /// 중간 진행 보상 패키지 아이템
        /// </summary>
        [XmlAttribute("IntervalRewardPackageID")]
        public int IntervalRewardPackageID { get; set; }

        /// <summary>
        /// 중간 진행 보상
        /// </summary>
        [XmlIgnore]
        public List<RewardItem> intervalRewards
        {
            get
            {
                // A package ID of 0 means no interval reward, and callers get null rather than an
                // empty list.
                if (IntervalRewardPackageID == 0) return null;
                return RewardTable.Items[IntervalRewardPackageID];
            }
        }

        /// <summary>
        /// 승리 공통 패키지 아이템
        /// </summary>
        [XmlAttribute("WinRewardPackageID")]
        public int WinRewardPackageID { get; set; }

        /// <summary>
        /// 노크아웃 스테디움
        /// </summary>
        [XmlAttribute("KnockOutStadium")]
        public string KnockOutStadium { get; set; }

        /// <summary>
        /// 승리 보상
        /// </summary>
        [XmlIgnore]
        public List<RewardItem> winRewards
        {
            get
            {
                // A package ID of 0 means no win reward, and the result is null.
                if (WinRewardPackageID == 0) return null;
                return RewardTable.Items[WinRewardPackageID];
            }
        }
    }

    /// <summary>
    /// 노크아웃 게임 보상 데이터
    /// </summary>
    public class KnockOutReward
    {
        /// <summary>
        /// 승리 퍼센트
        /// </summary>
        [XmlAttribute("WinnerRange")]
        public float WinnerRange { get; set; }

        /// <summary>
        /// 리워드 도감 패키지ID
        /// </summary>
        [XmlAttribute("RewardPackageID")]
        public int RewardPackageID { get; set; }

        /// <summary>
        /// 리워드
        /// </summary>
        [XmlIgnore]
        public List<RewardItem> Rewards
        {
            // There is no zero check here, unlike the stage rewards, so every reward row is
            // expected to carry a real package ID.
            get
            {
                return RewardTable.Items[RewardPackageID];
            }
        }
    }

    /// <summary>
    /// 노크아웃 게임 테이블
    /// </summary>
    public class KnockOutGameTable : BaseTable<int, KnockOutGameData, KnockOutGameContainer, KnockOutGameTable>
    {
        /// <summary>
        /// 노크아웃 보상 데이터
        /// </summary>
        private List<KnockOutReward> sortedRewards = new List<KnockOutReward>();

        /// <summary>
        /// 노크아웃 게임 스테이지 데이터
        /// </summary>
        private Dictionary<int, KnockOutGameData> setTable = new Dictionary<int, KnockOutGameData>();

        /// <summary>
        /// 테이블 빌드
        /// </summary>
        /// <param name="message">테이블 로그 메세지</param>
        /// <param name="container">노크아웃 게임 컨테이너</param>
        /// <param name="checkValidity">데이터 시트 검증 플래그</param>
        /// <returns>빌드 성공 여부</returns>
        protected override bool Build(ref string message, KnockOutGameContainer container, bool checkValidity)
        {
            // Only the first row for each OpID is kept; later rows with the same OpID are dropped
            // without any message.
            foreach (var item in container.botitems)
            {
                if (!setTable.ContainsKey(item.OpID))
                {
                    setTable.Add(item.OpID, item);
                }
            }

            // Reward rows are deduplicated by exact float equality on WinnerRange. They are kept
            // in file order and are not sorted, so the XML must list them in ascending
            // WinnerRange.
            foreach (var ritem in container.rewearditems)
            {
                if (sortedRewards.Find(obj => obj.WinnerRange == ritem.WinnerRange) == null)
                {
                    sortedRewards.Add(ritem);
                }
            }

            return true;
        }

        /// <summary>
        /// 순위 보상 받기
        /// </summary>
        /// <param name="rank">기사의 순위</param>
        /// <param name="playcount">총 플레이 수</param>
        /// <returns>보상 아이템 반환</returns>
        public List<RewardItem> GetRewardItem(int rank, int playcount)
        {
            // This is rank as a percentage of players. For example, rank 5 of 200 gives 2.5; with
            // ranges 1, 5 and 10, the row with range 5 is chosen.
            float wincount = ((float)rank / playcount) * 100;

            foreach (var item in sortedRewards)
            {
                // The comparison is strictly less than, so a percentage exactly equal to a range
                // falls through to the next row.
                if ( wincount < item.WinnerRange)
                {
                    return item.Rewards;
                }
            }
            // A percentage at or above every range gets the last row in list order.
            return sortedRewards[sortedRewards.Count -1].Rewards;
        }

        /// <summary>
        /// This returns the internal list itself, so changes made by a caller alter later
        /// GetRewardItem results.
        /// </summary>
        public List<KnockOutReward> GetSortedRewards()
        {
            return sortedRewards;
        }

        /// <summary>
        /// 노크아웃 스테이지 데이터 반환
        /// </summary>
        /// <param name="opid">노크아웃 스테이지 번호</param>
        /// <returns>노크아웃 스테이지 데이터</returns>
        public KnockOutGameData GetKoutData(int opid)
        {
            KnockOutGameData kout = null;

            // Unknown stage numbers yield null rather than throwing.
            if (!setTable.TryGetValue(opid, out kout))
            {
                return null;
            }

            return kout;
        }

        /// <summary>
        /// 테이블 해제
        /// </summary>
        public override void Release()
        {
            items.Clear();
            sortedRewards.Clear();

            if (setTable != null || setTable.Count != 0)
            {
                setTable.Clear();
            }
        }

        /// <summary>
        /// 게임 데이터 반환
        /// </summary>
        /// <returns>항상 null</returns>
        public KnockOutGameData GetGameData()
        {
            return null;
        }
        /// <summary>
		/// 보상 비교자
		/// </summary>
		private static RewardBinarySearchComparer rewardComparer = new RewardBinarySearchComparer();

        /// <summary>
		/// 보상 승리 퍼센트 비교자
		/// </summary>
		private class RewardBinarySearchComparer : IComparer<KnockOutReward>
        {
            /// <summary>
            /// 대소 비굣값 반환
            /// </summary>
            /// <param name="x">첫번째 비교자</param>
            /// <param name="y">두번째 비교자</param>
            /// <returns>비굣값</returns>
            public int Compare(KnockOutReward x, KnockOutReward y)
            {
                return x.WinnerRange.CompareTo(y.WinnerRange);
            }
        }
    }
}
