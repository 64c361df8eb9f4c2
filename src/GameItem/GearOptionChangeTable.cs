/*
 * Maps XML rows for gear option-change costs and for fix-rate multipliers, and defines a lookup of
 * default face parts. Build indexes each cost row by OptionChangeID and also files it into one of
 * three static lists by sub-grade. GetGearOptionChange then searches the list for a gear's premium
 * type for the row whose Gear_Grade equals the gear's rarity. Fix-rate rows are not indexed: they
 * stay in the deserialized container and are searched linearly by grade and option. The Calc
 * methods scale a base cost by one chosen rate and round up. The static lists are emptied only by
 * Release, so Release must run before a rebuild, or the rows are appended a second time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;
using Evdebex.GameItem;


namespace Evdebex.GameItem
{
    public class FaceDependencyData
    {
        [XmlAttribute("ItemID")]
        public int faceItemID { get; set; }

        [XmlAttribute("ShapeAnimName")]
        public string shapeAnimName { get; set; }

        [XmlAttribute("DefaultHair")]
        public int defaultHairID { get; set; }

        [XmlAttribute("DefaultMustache")]
        public int defaultMustacheID { get; set; }

        [XmlAttribute("DefaultAcc")]
        public int defaultAccID { get; set; }

        /// <summary>
        /// Gives the default part ID for the ACC, HAIR and MUSTACHE slots. Any other costume type
        /// returns null, so callers can tell "no default slot" apart from an ID of 0.
        /// </summary>
        public int? this[CostumeType type]
        {
            get
            {
                switch (type)
                {
                    case CostumeType.ACC:
                        return defaultAccID;
                    case CostumeType.HAIR:
                        return defaultHairID;
                    case CostumeType.MUSTACHE:
                        return defaultMustacheID;
                }

                return null;
            }
        }
    }

    public class GearOptionChange
    {
        [XmlAttribute("OptionChangeID")]
        public int OptionChangeID { get; set; }

        [XmlAttribute("Dismantle_OCoin")]
        public int Dismantle_OCoin { get; set; }

        [XmlAttribute("OptionValueChange_OCoinAmount")]
        public int OptionValueChange_OCoinAmount { get; set; }

        [XmlAttribute("OptionValueChange_PriceAmount")]
        public int OptionValueChange_PriceAmount { get; set; }

        [XmlAttribute("OptionValueChange_PriceType")]
        public string OptionValueChange_PriceType { get; set; }

        [XmlAttribute("OptionChange_OCoinAmount")]
        public int OptionChange_OCoinAmount { get; set; }

        [XmlAttribute("OptionChange_PriceAmount")]
        public int OptionChange_PriceAmount { get; set; }

        [XmlAttribute("OptionChange_PriceType")]
        public string OptionChange_PriceType { get; set; }

        /// <summary>
        /// The sub-grade decides which static grade list Build puts the row into.
        /// </summary>
        [XmlAttribute("Gear_SubGrade")]
        public PremiumGearType Gear_SubGrade { get; set; }
        [XmlAttribute("Gear_Grade")]
        public int Gear_Grade { get; set; }
    }

    [XmlRoot("GearOptionChangeTable")]
    [XmlOption(UsingFlags.Server | UsingFlags.Client)]
    public class GearOptionChangeContainer
    {
        [XmlArray("GearOptionChange")]
        [XmlArrayItem("Data", typeof(GearOptionChange))]
        public List<GearOptionChange> items { get; set; }

        [XmlArray("GearOptionFixRate")]
        [XmlArrayItem("Data", typeof(GearOptionFixRate))]
        public List<GearOptionFixRate> optionFixRate { get; set; }
    }


    public class GearOptionChangeTable : BaseTable<int, GearOptionChange, GearOptionChangeContainer, GearOptionChangeTable>
    {
        /// <summary>
        /// These lists are static, so every instance of the table shares them.
        /// </summary>
        public static List<GearOptionChange> listGradeNormal = new List<GearOptionChange>();
        public static List<GearOptionChange> listGradePremium = new List<GearOptionChange>();
        public static List<GearOptionChange> listGradeOmega = new List<GearOptionChange>();

        protected override bool Build(ref string message, GearOptionChangeContainer container, bool checkValidity)
        {
            for (int i = 0; i < container.items.Count; i++)
            {
                GearOptionChange item = container.items[i];
                if (item == null)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: ShopItemData is Null]\n");
                    return false;
                }

                // A repeated OptionChangeID ends the build. Rows added before it stay in both the
                // dictionary and the lists.
                if (!items.ContainsKey(item.OptionChangeID))
                {
                    items.Add(item.OptionChangeID, item);

                    // A sub-grade other than these three is still indexed by ID but goes into no
                    // list, so GetGearOptionChange can never return that row.
                    switch (item.Gear_SubGrade)
                    {
                        case PremiumGearType.Normal: { listGradeNormal.Add(item); } break;
                        case PremiumGearType.Omega: { listGradeOmega.Add(item); } break;
                        case PremiumGearType.Premium: { listGradePremium.Add(item); } break;
                    }
                }
                else
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format(string.Format("  [Cause: Duplicate Product ID : {0}]\n", item.OptionChangeID));
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Returns the first row in list order whose Gear_Grade equals the gear's rarity. It
        /// returns null when no row matches or when the premium type is not one of the three cases.
        /// </summary>
        public GearOptionChange GetGearOptionChange(GearItemData data)
        {
            switch (data.premiumGear)
            {
                case PremiumGearType.Normal:
                    {
                        return listGradeNormal.Find(o => o.Gear_Grade == data.rarity);
                    }
                case PremiumGearType.Omega:
                    {
                        return listGradeOmega.Find(o => o.Gear_Grade == data.rarity);
                    }
                case PremiumGearType.Premium:
                    {
                        return listGradePremium.Find(o => o.Gear_Grade == data.rarity);
                    }
            }

            return null;
        }

        public override void Release()
        {
            Items.Clear();
            if (listGradeNormal != null) listGradeNormal.Clear();
            if (listGradeOmega != null) listGradeOmega.Clear();
            if (listGradePremium != null) listGradePremium.Clear();
        }

        /// <summary>
        /// Linear search of the container's optionFixRate rows for an exact Grade and PixOption
        /// pair. It returns null when none match, and every Calc method then returns its input
        /// unchanged.
        /// </summary>
        public GearOptionFixRate GetGearOptionFixRate(int Grade, int PixOption)
        {
            return ContainerInstance.optionFixRate.Find(x => x.Grade == Grade && x.PixOption == PixOption);
        }

        /// <summary>
        /// Multiplies by PriceRate and rounds up. For example, price 101 with a rate of 0.5 gives
        /// 50.5, which becomes 51.
        /// </summary>
        public int CalcPrice(GearOptionFixRate optionFixRate, int price)
        {
            if (optionFixRate == null)
                return price;

            return (int)Math.Ceiling(price * optionFixRate.PriceRate);
        }

        /// <summary>
        /// Uses the same null fallback and upward rounding as CalcPrice, but with ValuePriceRate.
        /// </summary>
        public int CalcValuePrice(GearOptionFixRate optionFixRate, int price)
        {
            if (optionFixRate == null)
                return price;

            return (int)Math.Ceiling(price * optionFixRate.ValuePriceRate);
        }

        /// <summary>
        /// Uses the same null fallback and upward rounding, with OCoinRate. For example, 10 coins
        /// at a rate of 0.25 give 2.5, which becomes 3.
        /// </summary>
        public int CalcOCoin(GearOptionFixRate optionFixRate, int ocoin)
        {
            if (optionFixRate == null)
                return ocoin;

            return (int)Math.Ceiling(ocoin * optionFixRate.OCoinRate);
        }

        /// <summary>
        /// Uses the same null fallback and upward rounding, with ValueOCoinRateRate.
        /// </summary>
        public int CalcValueOCoin(GearOptionFixRate optionFixRate, int ocoin)
        {
            if (optionFixRate == null)
                return ocoin;

            return (int)Math.Ceiling(ocoin * optionFixRate.ValueOCoinRateRate);
        }
    }

    /// <summary>
    /// One row per Grade and PixOption pair. It holds the four multipliers that the Calc methods
    /// apply to prices and coins.
    /// </summary>
    public class GearOptionFixRate
    {
        [XmlAttribute("Grade")]
        public int Grade { get; set; }

        [XmlAttribute("PixOption")]
        public int PixOption { get; set; }

        [XmlAttribute("PriceRate")]
        public double PriceRate { get; set;}

        [XmlAttribute("OCoinRate")]
        public double OCoinRate { get; set; }

        [XmlAttribute("ValuePriceRate")]
        public double ValuePriceRate { get; set; }

        [XmlAttribute("ValueOCoinRateRate")]
        public double ValueOCoinRateRate { get; set; }
    }
}
