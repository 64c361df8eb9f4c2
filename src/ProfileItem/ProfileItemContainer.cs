/*
 * Describes the profile image table read from XML for both client and server. The ProfileImg array
 * holds Data entries, each becoming a ProfileItemData. Each entry carries an image path, a display
 * name, acquisition text, purchase kind and price, a default-grant flag and a URL. Entries are
 * game items whose category is fixed to PROFILE and whose profileID is simply their itemID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex;
using Evdebex.Xml;
using Evdebex.GameItem;

namespace Evdebex.ProfileItem
{
	[XmlRoot("ProfileImageTable"), XmlOption(UsingFlags.Client | UsingFlags.Server)]
	public class ProfileItemContainer
    {
        [XmlArray("ProfileImg"), XmlArrayItem("Data", typeof(ProfileItemData))]
        public List<ProfileItemData> items { get; set; }
    }

    public class ProfileItemData : GameItemData
    {
        /// <summary>
        /// The Img value of the default profile; isDefaultProfile compares it ignoring case.
        /// </summary>
        public const string PROFILE_DEFAULT = "defaultprofile";
        public int profileID
        {
            get
            {
                // profileID is an alias only; ProfileItemTable keys entries by itemID, so both
                // give the same number.
                return itemID;
            }
        }

        [XmlAttribute("Img")]
        public string Img { get; set; }

        [XmlAttribute("ImgName")]
        public string ImgName { get; set; }

        [XmlAttribute("AcquireDesc")]
        public string AcquireDesc { get; set; }


        [XmlAttribute("PurchaceType")]
        public string PurchaceType { get; set; }


        [XmlAttribute("PriceValue")]
        public int PriceValue { get; set; }

        [XmlAttribute("GiveDefault")]
        public bool GiveDefault { get; set; }

        [XmlAttribute("ImgUrl")]
        public string ImgUrl { get; set; }

		public override GameItemCategory category
        {
            get
            {
                return GameItemCategory.PROFILE;
            }
        }


        /// <summary>
        /// Left empty because the category getter always answers PROFILE whatever type is passed.
        /// </summary>
        public override void initCategory(GameItemCategory type)
        {
            
        }

        /// <summary>
        /// Case-insensitive comparison; throws if Img is null.
        /// </summary>
        public bool isDefaultProfile
        {
            get
            {
                return Img.Equals(PROFILE_DEFAULT, StringComparison.OrdinalIgnoreCase);
            }
        }

    }
}
