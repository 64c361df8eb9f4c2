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
            foreach (ArcadeNpcData data in container.NpcList)
            {
                if (items.ContainsKey(data.NpcID))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: NpcID:{0} is Duplicate!]\n", data.NpcID);
                    return false;
                }
                items.Add(data.NpcID, data);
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
