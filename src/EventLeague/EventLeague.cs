/*
 * Assembles one event league from flat database lists. The difficulty entries whose event id
 * matches the league are gathered into a dictionary keyed by difficulty byte. Each entry is given
 * its NPCs, filtered by event and difficulty and then sorted by order number. The lookup methods
 * read that dictionary afterwards.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Evdebex.EventLeague
{
    public class EventLeague
    {
        public EventLeagueInfo EventLeagueData { get; private set; }

        public EventLeague(EventLeagueInfo league_info, List<EventLeagueDifficultyInfo> difficulty_info, List<EventLeagueNpc> league_npc)
        {
            InitEventLeague(league_info, difficulty_info, league_npc);
        }

        public void InitEventLeague(EventLeagueInfo league_info, List<EventLeagueDifficultyInfo> difficulty_info, List<EventLeagueNpc> league_npc)
        {
            if (league_info.DifficultyInfo == null)
                league_info.DifficultyInfo = new Dictionary<byte, EventLeagueDifficultyInfo>();

            // Items are changed in place: every matching difficulty object gets its NPC list, even
            // when its key turns out to be a duplicate.
            foreach (var item in difficulty_info.FindAll(o => o.EventID == league_info.EventID))
            {
                var npcs = league_npc.FindAll(o => o.EventID == item.EventID && o.EventDifficulty == item.EventDifficulty);
                // Orders NPCs by EventNpcOrderNo, so orders 3, 1, 2 become 1, 2, 3. List.Sort is
                // unstable, so equal order numbers have no guaranteed sequence.
                npcs.Sort((o1, o2) => o1.EventNpcOrderNo.CompareTo(o2.EventNpcOrderNo));

                item.EventLeagueNpc = npcs;

                // Only the first entry for each difficulty is stored; later duplicates are
                // skipped.
                if (!league_info.DifficultyInfo.ContainsKey(item.EventDifficulty))
                    league_info.DifficultyInfo.Add(item.EventDifficulty, item);
            }

            EventLeagueData = league_info;
        }

        /// <summary>
        /// Ignores dt and always returns true with this league's event id.
        /// </summary>
        public bool TryGetEventLeagueIdxByDateTime(DateTime dt, out Int32 event_id)
        {
            event_id = this.EventLeagueData.EventID;
            return true;
        }

        /// <summary>
        /// A missing difficulty makes the indexer throw, and the catch returns null instead, so
        /// callers must check for null.
        /// </summary>
        public EventLeagueDifficultyInfo GetEventLeague(byte difficulty)
        {
            try
            {
                return EventLeagueData.DifficultyInfo[difficulty];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// event_id is not used. The method scans the keys for the largest one, so keys 1, 3, 2
        /// give 3. It returns 0 when there are no keys or on any exception.
        /// </summary>
        public byte GetEventLeagueMaxDifficulty(Int32 event_id)
        {
            try
            {
                byte max_difficulty = 0;
                foreach (KeyValuePair<byte, EventLeagueDifficultyInfo> pair in EventLeagueData.DifficultyInfo)
                {
                    if (max_difficulty < pair.Key)
                        max_difficulty = pair.Key;
                }

                return max_difficulty;
            }
            catch
            {
                return 0;
            }
        }
    }
}
