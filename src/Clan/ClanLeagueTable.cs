/*
 * Loads clan league division grades and their reward rows, then answers two lookups: which
 * division a score falls in, and which rewards a week, division and rank earn. Build can first
 * validate the container against the item, skill and coach tables. It then stores each grade by
 * DivisionGrade, groups reward rows in rewardTable by division and cycle, sorts those lists and
 * the grades, and records the largest cycle. The lookups depend on that sorting, because they
 * binary-search with dummy objects that hold only the key. Release empties everything, so the
 * lookups must follow a Build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Xml;
using Evdebex.Rewards;
using Evdebex.GameItem;
using Evdebex.Skill;
using Evdebex.Coach;
using Evdebex.Constants;

namespace Evdebex.Clan {
	public class ClanLeagueTable : BaseTable<int, ClanLeagueGrade, ClanLeagueContainer, ClanLeagueTable> {
    #region For Optimized Search Algorithm
		/// <summary>
		/// Comparers for List.BinarySearch. Each must order by the same key as the matching Sort
		/// method below, or the searches land on wrong indexes.
		/// </summary>
		private class ClanBinarySearchComparer : System.Collections.Generic.IComparer<ClanLeagueGrade> {
			#region IComparer implementation
			public int Compare(ClanLeagueGrade x, ClanLeagueGrade y) {
				return x.StartScore.CompareTo(y.StartScore);
			}
			#endregion
		}
		
		private class RewardBinarySearchComparer : System.Collections.Generic.IComparer<ClanLeagueRewardData> {
			#region IComparer implementation
			public int Compare(ClanLeagueRewardData x, ClanLeagueRewardData y) {
				return x.RewardRange.CompareTo(y.RewardRange);
			}
			#endregion
		}
		
		private class InnerRewardBinarySearchComparer : System.Collections.Generic.IComparer<ClanLeagueReward> {
			#region IComparer implementation
			public int Compare(ClanLeagueReward x, ClanLeagueReward y) {
				return x.InnerRange.CompareTo(y.InnerRange);
			}
			#endregion
		}

    /// <summary>
    /// These comparers are stateless, so one shared instance of each serves every table.
    /// </summary>
    private static ClanBinarySearchComparer divisionComparer = new ClanBinarySearchComparer();
    private static RewardBinarySearchComparer rewardComparer = new RewardBinarySearchComparer();
    private static InnerRewardBinarySearchComparer innerRewardComparer = new InnerRewardBinarySearchComparer();

    private List<ClanLeagueGrade> sortedGrades = null;  // 정렬된 ClanGradeData 리스트
    private int MAX_REWARD_CYCLE = 0;   // Container에서 Max값을 구해두자.
    // Dictionary Key (DivisionGrade, RewardCycle), Value: (RewardDataList)
    private Dictionary<int, Dictionary<int, List<ClanLeagueRewardData>>> rewardTable = new Dictionary<int, Dictionary<int, List<ClanLeagueRewardData>>>();
    #endregion

    #region Sort Methods
    private static int SortByScoreAscending(ClanLeagueGrade a, ClanLeagueGrade b) {
			return a.StartScore.CompareTo(b.StartScore);
		}
		
		private static int SortByRewardRangeAscending(ClanLeagueRewardData a, ClanLeagueRewardData b) {
			return a.RewardRange.CompareTo(b.RewardRange);
		}
		
		private static int SortByInnerRewardRangeAscending(ClanLeagueReward a, ClanLeagueReward b) {
			return a.InnerRange.CompareTo(b.InnerRange);
		}
    #endregion

    protected override bool Build(ref string message, ClanLeagueContainer container, bool checkValidity) {
      // Every problem is gathered into preFailMessage before deciding, so one failed build reports
      // all of its causes.
      if(checkValidity == true) {
        string preFailMessage = string.Empty;

        // Check Valid GradeDivision 
        HashSet<int> divisionChecker = new HashSet<int>();
        List<int> divisionValidator = new List<int>();

        foreach(var data in container.DivisionGrade) {
          // A repeated DivisionGrade is reported, and only its first occurrence is recorded as
          // known.
          if(divisionChecker.Contains(data.DivisionGrade) == true) {
            preFailMessage += string.Format("  [Cause: DivisionGrade:{0} is Duplicate!]\n", data.DivisionGrade);
            continue;
          }
          divisionChecker.Add(data.DivisionGrade);
        }

        // Check Valid DivisionReward
        foreach(var reward in container.DivisionReward) {
          // Each reward row must name a known DivisionGrade. Entries of TYPE I, S or H must exist
          // in the game item, skill or coach table, and any other TYPE is not checked.
          if(divisionChecker.Contains(reward.DivisionGrade) == false) preFailMessage += string.Format("  [Cause: (ClanLeagueReward) DivisionGrade:{0} is not exists ClanLeagueTable!]\n", reward.DivisionGrade);
          foreach(var data in reward.REWARDS) {
            if (data.TYPE == "I") {
              if (GameItemTable.Instance.GetItemData(Convert.ToInt32(data.ID)) == null) {
                preFailMessage += string.Format("  [Cause: (ClanLeagueReward) DivisionGrade:{0} Reward_Type:{1} RewardId:{2} is not exists GameItemTable!]\n", reward.DivisionGrade, data.TYPE, data.ID);
              }
            }
            else if (data.TYPE == "S") {
              if (SkillTable.Instance.GetSkillItemData(Convert.ToInt32(data.ID)) == null) {
                preFailMessage += string.Format("  [Cause: (ClanLeagueReward) DivisionGrade:{0} Reward_Type:{1} RewardId:{2} is not exists SkillTable!]\n", reward.DivisionGrade, data.TYPE, data.ID);
              }
            }
            else if (data.TYPE == "H") {
              if (Evdebex.Coach.CoachTable.Instance.GetCoach(Convert.ToInt32(data.ID)) == null) {
                preFailMessage += string.Format("  [Cause: (ClanLeagueReward) DivisionGrade:{0} Reward_Type:{1} RewardId:{2} is not exists CoachTable!]\n", reward.DivisionGrade, data.TYPE, data.ID);
              }
            }
          }
        }

        if(string.IsNullOrEmpty(preFailMessage) == false) {
          message += string.Format("Build Failed : {0}\n", XmlFileName);
          message += preFailMessage;
          return false;
        }
      }

			// Only the first grade with a given DivisionGrade is kept; duplicates reach this point
			// only when checkValidity is false.
			foreach(var data in container.DivisionGrade) {
        if (items.ContainsKey(data.DivisionGrade) == false) {
					items.Add(data.DivisionGrade, data);
				}
			}
      
			// Table "리스트" 초기화
			
			foreach(var reward in container.DivisionReward) {
        // GetRewards returns the live list stored in rewardTable, so adding to dataRange fills the
        // table. Only Release empties rewardTable, so these rows are appended to whatever it
        // already holds.
        List<ClanLeagueRewardData> dataRange = GetRewards(reward.DivisionGrade, reward.RewardCycle);
        int index = dataRange.FindIndex( (elem) => {
          return elem.RewardRange == reward.RewardRange;
        });

        // 같은 범위의 아이템을 가지고 있으면 누적식으로 더 추가한다.
        if( 0 <= index ) {
          dataRange[index].Add(reward);
        }
        else {
          dataRange.Add(new ClanLeagueRewardData(reward));
        }
      }
      
			// 누적보상 범위 Sort...
			foreach(var divisionSet in rewardTable.Values) {
        foreach(var rewardList in divisionSet.Values) {
          rewardList.Sort(new Comparison<ClanLeagueRewardData>(SortByRewardRangeAscending));

          foreach(var reward in rewardList) {
            reward.RewardList.Sort(new Comparison<ClanLeagueReward>(SortByInnerRewardRangeAscending));
          }
        }
      }

      sortedGrades = new List<ClanLeagueGrade>(container.DivisionGrade);
      sortedGrades.Sort(new Comparison<ClanLeagueGrade>(SortByScoreAscending));

      // Stays 0 when there are no reward rows, and the cycle arithmetic in GetRewardItem then
      // divides by zero.
      MAX_REWARD_CYCLE = GetMaxRewardCycle(container.DivisionReward);

      message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
      return true;
    }

    private int GetMaxRewardCycle(List<ClanLeagueReward> rewards) {
      int maxCycle = 0;
      for(int i=0; i<rewards.Count; ++i) {
        if(rewards[i].RewardCycle > maxCycle) {
          maxCycle = rewards[i].RewardCycle;
        }
      }

      return maxCycle;
    }

    /// <summary>
    /// Returns the grade with the greatest StartScore not above score, clamped to the lowest grade,
    /// or null before Build. With StartScores 0, 100 and 300, score 150 misses and BinarySearch
    /// gives ~2, so index 2 - 1 = 1 returns the 100 grade. Score 300 matches index 2, and score -5
    /// gives -1, which is clamped to 0.
    /// </summary>
    public ClanLeagueGrade GetDivisionGrade(int score) {
      if(sortedGrades == null || sortedGrades.Count == 0) return null;

      ClanLeagueGrade dummy = new ClanLeagueGrade();
      dummy.StartScore = score;

      int index = sortedGrades.BinarySearch(dummy, divisionComparer);
      if(index < 0) {
        index = (~index) - 1;
      }

      // index가 0보다 작으면 제일 낮은것을 보낸다.
      index = Math.Max(0, Math.Min(index, sortedGrades.Count - 1));

      return sortedGrades[index];
    }

    /// <summary>
    /// Never returns null, because a missing division or cycle is added as an empty entry; even
    /// read-only lookups therefore grow rewardTable.
    /// </summary>
    public List<ClanLeagueRewardData> GetRewards(int division, int cycle) {
      Dictionary<int, List<ClanLeagueRewardData>> divisionRewards = null;
      rewardTable.TryGetValue(division, out divisionRewards);
      if(divisionRewards == null) {
        divisionRewards = new Dictionary<int, List<ClanLeagueRewardData>>();
        rewardTable.Add(division, divisionRewards);
      }

      List<ClanLeagueRewardData> rewards = null;
      divisionRewards.TryGetValue(cycle, out rewards);
      if(rewards == null) {
        rewards = new List<ClanLeagueRewardData>();
        divisionRewards.Add(cycle, rewards);
      }

      return rewards;
    }

    public List<RewardItem> GetRewardItem(int week_idx, int division, int rank, int innerRank) {
			// Maps week_idx onto cycles 1 to MAX_REWARD_CYCLE: with 4 cycles, weeks 1, 4, 5 and 6
			// give cycles 1, 4, 1 and 2. A MAX_REWARD_CYCLE of 0 throws DivideByZeroException.
			int rewardCycle = ((week_idx - 1) % MAX_REWARD_CYCLE) + 1;

      List<ClanLeagueRewardData> rewards = GetRewards(division, rewardCycle);

      ClanLeagueRewardData dummy = new ClanLeagueRewardData();
      dummy.RewardRange = rank;

      // RewardRange works as an inclusive upper bound. With ranges 3, 10 and 50, rank 3 matches
      // index 0, and rank 7 misses so ~index gives 1, the range 10 bucket. Rank 60 gives 3, past
      // the end, so an empty list is returned.
      int index = rewards.BinarySearch(dummy, rewardComparer);
      if(index < 0) {
        index = ~index;
      }

      if(index < 0 || index >= rewards.Count) return new List<RewardItem>();

      ClanLeagueReward innerDummy = new ClanLeagueReward();
      innerDummy.InnerRange = innerRank;

      ClanLeagueRewardData innerRewardData = rewards[index];

      // innerRank is matched against InnerRange in the same way, as an inclusive upper bound
      // within the chosen rank bucket.
      index = innerRewardData.RewardList.BinarySearch(innerDummy, innerRewardComparer);
      if(index < 0) {
        index = ~index;
      }

      if(index < 0 || index >= innerRewardData.RewardList.Count) return new List<RewardItem>();

      // Returns the stored REWARDS list itself, so changes made by the caller alter the table.
      return innerRewardData.RewardList[index].REWARDS;
    }

    /// <summary>
    /// Finds the rank bucket as the overload above does, then totals every inner reward in it,
    /// keyed by (TYPE, ID).
    /// </summary>
    public Dictionary<KeyValuePair<string, int>, RewardItem> GetRewardItem(int week_idx, int division, int rank) {
			int rewardCycle = ((week_idx - 1) % MAX_REWARD_CYCLE) + 1;

      List<ClanLeagueRewardData> rewards = GetRewards(division, rewardCycle);

      ClanLeagueRewardData dummy = new ClanLeagueRewardData();
      dummy.RewardRange = rank;

      int index = rewards.BinarySearch(dummy, rewardComparer);
      if(index < 0) {
        index = ~index;
      }

      if(index < 0 || index >= rewards.Count) return new Dictionary<KeyValuePair<string, int>, RewardItem>();

      var targetData = rewards[index];

      RewardItem rewardData = null;
      Dictionary<KeyValuePair<string, int>, RewardItem> rewardItems = new Dictionary<KeyValuePair<string, int>, RewardItem>();
      for(int i=0; i<targetData.RewardList.Count; ++i) {
        for(int j=0; j<targetData.RewardList[i].REWARDS.Count; ++j) {
          var rewardItem = targetData.RewardList[i].REWARDS[j];
          KeyValuePair<string, int> key = new KeyValuePair<string, int>(rewardItem.TYPE, rewardItem.ID);
          if(rewardItems.TryGetValue(key, out rewardData)) {
            rewardData.VALUE += rewardItem.VALUE;
          }
          else {
            rewardItems.Add(key,
              new RewardItem(rewardItem.TYPE, rewardItem.ID, rewardItem.VALUE)
            );
          }
        }
      }

      return rewardItems;
    }

    public bool isRankingReset(int week_idx) {
			// True on weeks 1, 1 + n, 1 + 2n and so on, where n is the divisionResetCycle
			// constant; with n = 4 that is weeks 1, 5 and 9. An n of 0 throws
			// DivideByZeroException.
			int divisionResetCycle = (int)ConstantTable.Instance[Constants.ConstantsType.divisionResetCycle];
			return ((week_idx - 1) % divisionResetCycle) == 0;
    }

		/// <summary>
		/// Until Build runs again, GetDivisionGrade returns null and GetRewardItem divides by zero.
		/// </summary>
		public override void Release ()
		{
			items.Clear ();

			if( sortedGrades != null ) sortedGrades.Clear();
			if( rewardTable != null ) rewardTable.Clear();

      MAX_REWARD_CYCLE = 0;
		}
	}
}
