/*
 * Loads promoter match definitions keyed by Match_ID and indexes them by day number, then picks
 * one match for a given day by a weighted random draw over Match_Rate. Build fills items and
 * weekPromoerData together, so OpenPromoterMatch returns -1 until a Build has run. Failures of any
 * kind during Build stop it and append the cause to message. Release clears both collections.
 */
using System;
using System.Collections.Generic;
using Evdebex.Xml;

namespace Evdebex.PromoterMatch
{
	public class CostumeOptionElem
	{
		public int ID { get; set; }
		public int Rate { get; set; }
	}

    public class PromoterMatchTable : BaseTable<int, PromoterMatchData, PromoterMatchContainer, PromoterMatchTable>
    {
        public Dictionary<int,List<int>> weekPromoerData { get; private set; }
        protected override bool Build(ref string message, PromoterMatchContainer container, bool checkValidity)
        {
            weekPromoerData = new Dictionary<int, List<int>>();
            foreach (PromoterMatchData data in container.items)
            {
                if (items.ContainsKey(data.Match_ID))
                {
                    message += string.Format("Build Failed : {0}\n", base.XmlFileName);
                    message += string.Format("  [Cause: Vipiv:{0} is Duplicate!]\n", data.Match_ID);
                    return false;
                }

                try
                {
                    // The item is added before its days are parsed, so a bad Match_Day leaves this
                    // entry in items while Build returns false.
                    items.Add(data.Match_ID, data);

					// For Match_Day "1,5" the id is appended to the lists for days 1 and 5; a
					// non-numeric or empty part throws into the catch below.
					string[] str = data.Match_Day.Split(new char[]{','});
					foreach( string a in str )
					{
						int weekidx = int.Parse(a);
						// Negative day numbers are skipped, so the match is never offered on any
						// day for them.
						if( weekidx >= 0 )
						{
	                        if (weekPromoerData.ContainsKey(weekidx) == false)
	                        {
	                            weekPromoerData.Add(weekidx, new List<int>());
	                        }
	                        weekPromoerData[weekidx].Add(data.Match_ID);
						}
                    }

                }
                catch (Exception e)
                {
                    message += string.Format("Build Failed : {0}\n", base.XmlFileName);
                    message += string.Format("  [Cause: {0}]\n", e);
                    return false;
                }
            }

            message += string.Format("Build Success : {0}, {1} items\n", base.XmlFileName, items.Count);
            return true;
        }

		public int OpenPromoterMatch( int weekidx )
        {
            // The local list shadows the property of the same name; the this-qualified uses refer
            // to the dictionary.
            List<int> weekPromoerData = null;
            if (this.weekPromoerData == null || !this.weekPromoerData.TryGetValue(weekidx, out weekPromoerData))
            {
                return -1;
            }
            int weekPromoerRate = 0;
            int randMatchidx;

            if( weekPromoerData != null )
            {
                foreach( int o in weekPromoerData )
                {
                    if (items.ContainsKey(o) == false)
                    {
                        // A listed id missing from items aborts the draw with -1.
                        return -1;
                    }
                    weekPromoerRate += items[o].Match_Rate;
                }
            }

            randMatchidx = 0;
            // When weights total under 100, the roll still covers 0 to 99. With rates 30 and 20,
            // rolls 0–29 pick the first, 30–49 the second, and 50–99 fall through to -1. At 100 or
            // more, the roll covers exactly the total.
            if (weekPromoerRate < 100)
            {
                randMatchidx = new Random().Next(0, 100);
            }
            else
            {
                randMatchidx = new Random().Next(0, weekPromoerRate);
            }

            foreach( int o in weekPromoerData )
            {
                if( randMatchidx < items[o].Match_Rate )
                {
                    return o;
                }
                // Subtracting this match's weight moves the roll into the next match's range.
                randMatchidx -= items[o].Match_Rate;
            }

            return -1;
        }

        public PromoterMatchData GetPromoterMatchData(int matchid)
        {
            PromoterMatchData result = null;

            if (items != null)
            {
                items.TryGetValue(matchid, out result);
            }

            return result;
        }


        public override void Release()
        {
            items.Clear();

            // The day index is cleared only when it exists and has entries.
            if(weekPromoerData!=null && weekPromoerData.Count > 0)
            {
                weekPromoerData.Clear();
            }

        }


    }
}
