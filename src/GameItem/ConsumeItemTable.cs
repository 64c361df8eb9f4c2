/*
 * Loads consumable item rows into the base table keyed by item ID. The build stops with a message
 * on a null row or a repeated ID. For four consume types, it also records the ID of the matching
 * item so callers can ask for it directly. Release empties the dictionary but leaves those
 * recorded IDs as they were.
 */
using System.Xml.Serialization;
using Evdebex.Xml;


namespace Evdebex.GameItem
{
	public class ConsumeItemTable : BaseTable<int, ConsumeItemData, ConsumeItemContainer, ConsumeItemTable>
    {
        private int OCointIdx;
        private int GiftReceitIdx;
        private int KOutCoin;
        private int ImmediateRecoveryIdx;

		protected override bool Build(ref string message, ConsumeItemContainer container, bool checkValidity)
		{
			for (int i = 0; i < container.items.Count; i++)
			{
				ConsumeItemData item = container.items[i];
				if (item == null)
				{
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format("  [Cause: ConsumeItemData is Null]\n");
					return false;
				}

				// The ID is checked before Add so that a repeat becomes a build message rather
				// than an exception from the dictionary.
				if (!items.ContainsKey(item.itemID))
				{
					items.Add(item.itemID, item);

                    // If several rows share one of these types, the later row in the file
                    // overwrites the earlier ID. A type with no row leaves its field at 0.
                    if (ConsumeType.ADD_OPTIONCOIN == item.consumeType)
                        OCointIdx = item.itemID;
                    if (ConsumeType.ADD_GIFTRECEIPT == item.consumeType)
                        GiftReceitIdx = item.itemID;
                    if (ConsumeType.ADD_KOUTCOIN == item.consumeType)
                        KOutCoin = item.itemID;
                    if (ConsumeType.IMMEDIATELY_RECOVERY_HP == item.consumeType)
                        ImmediateRecoveryIdx = item.itemID;
				}
				else
				{
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format(string.Format("  [Cause: Duplicate Item ID : {0}]\n", item.itemID));
					return false;
				}
			}
			return true;
		}


        /// <summary>
        /// Each getter returns 0 until a row of its consume type has been built.
        /// </summary>
        public int GetOCointItemID() { return OCointIdx; }
        public int GetGiftReceitItemID() { return GiftReceitIdx; }
        public int GetKOutCoinItemID() { return KOutCoin; }
        public int GetImmediateRecoveryItemID() { return ImmediateRecoveryIdx; }

		public override void Release()
		{
            if (items != null) items.Clear();			
		}
	}
}
