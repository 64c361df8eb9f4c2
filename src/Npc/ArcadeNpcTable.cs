/*
 * Reads arcade NPC rows from the container's NpcList and stores each under its NpcID. GetNpcData
 * looks a row up by that ID, and Release empties the map.
 */
using Evdebex.Xml;

namespace Evdebex.Npc
{
    /// <summary>
    /// Arcade NPCs keyed by NpcID.
    /// </summary>
    public class ArcadeNpcTable : BaseTable<int, ArcadeNpcData, ArcadeNpcContainer, ArcadeNpcTable>
    {
        protected override bool Build(ref string message, ArcadeNpcContainer container, bool checkValidity)
        {
            // The stored value is the row object itself, so GetNpcData returns that same instance.
            if (!AddItems(ref message, container.NpcList, data => data.NpcID, data => data))
            {
                return false;
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public ArcadeNpcData GetNpcData(int npcId)
        {
            return Get(npcId);
        }

        public override void Release()
        {
            items.Clear();
        }
    }

    public class OnlineNpcData
    {
    }

    public class BotNpcData
    {
    }

    public class NpcGroupData
    {
    }
}
