/*
 * Row type for one box, read from XML attributes. Its seven rate groups live in a lazily created
 * array of BoxInfoGroupData. The flat attributes RateGroup_N_Min/Max, Info_X_Value and Info_Img_X
 * are only views onto slot N-1, or onto the slot for letter X, where A is 0 and G is 6. Every one
 * of those getters and setters goes through GetRateGroup, so the array is created on the first
 * access to any of them, and the attributes can be set in any order during deserialization. The
 * remaining attributes are plain auto-properties.
 */
using System.Xml.Serialization;
namespace Evdebex.Box
{
  /// <summary>
  /// Settings for one rate group. BoxData's properties fill min, max, amountId and image, but no
  /// BoxData property maps pcs or kindId to an attribute.
  /// </summary>
  public class BoxInfoGroupData
  {
    public int min;
    public int max;
    public string pcs;
    public string kindId;
    public string amountId;
    public string image;
    /// <summary>
    /// True only when both bounds are positive and min does not exceed max: min 3, max 5 is valid,
    /// while min 0, or min 6 with max 5, is not.
    /// </summary>
    public bool isValid { get { return (this.min > 0 && this.max > 0 && this.min <= this.max); } }
  }

  public class BoxData
  {
    /// <summary>
    /// Must stay at least 7. The properties below address indexes 0 to 6 directly, and GetRateGroup
    /// returns null outside the array, which would make those accessors throw
    /// NullReferenceException.
    /// </summary>
    public static readonly int RateGroupCount = 7;

    [XmlAttribute("BoxID")]
    public int BoxID { get; set; }
    [XmlAttribute("BoxName")]
    public string BoxName { get; set; }
    [XmlAttribute("GroupID")]
    public int GroupID { get; set; }
    [XmlAttribute("OpenTime")]
    public long OpenTime { get; set; }
    /// <summary>
    /// Group numbers 1 to 7 in the attribute names correspond to array indexes 0 to 6.
    /// </summary>
    [XmlAttribute("RateGroup_1_Min")]
    public int RateGroup_1_Min { get { return this.GetRateGroup(0).min; } set{ this.GetRateGroup(0).min = value; } }
    [XmlAttribute("RateGroup_1_Max")]
    public int RateGroup_1_Max { get { return this.GetRateGroup(0).max; } set{ this.GetRateGroup(0).max = value; } }
    [XmlAttribute("RateGroup_2_Min")]
    public int RateGroup_2_Min { get { return this.GetRateGroup(1).min; } set{ this.GetRateGroup(1).min = value; } }
    [XmlAttribute("RateGroup_2_Max")]
    public int RateGroup_2_Max { get { return this.GetRateGroup(1).max; } set{ this.GetRateGroup(1).max = value; } }
    [XmlAttribute("RateGroup_3_Min")]
    public int RateGroup_3_Min { get { return this.GetRateGroup(2).min; } set{ this.GetRateGroup(2).min = value; } }
    [XmlAttribute("RateGroup_3_Max")]
    public int RateGroup_3_Max { get { return this.GetRateGroup(2).max; } set{ this.GetRateGroup(2).max = value; } }
    [XmlAttribute("RateGroup_4_Min")]
    public int RateGroup_4_Min { get { return this.GetRateGroup(3).min; } set{ this.GetRateGroup(3).min = value; } }
    [XmlAttribute("RateGroup_4_Max")]
    public int RateGroup_4_Max { get { return this.GetRateGroup(3).max; } set{ this.GetRateGroup(3).max = value; } }
    [XmlAttribute("RateGroup_5_Min")]
    public int RateGroup_5_Min { get { return this.GetRateGroup(4).min; } set{ this.GetRateGroup(4).min = value; } }
    [XmlAttribute("RateGroup_5_Max")]
    public int RateGroup_5_Max { get { return this.GetRateGroup(4).max; } set{ this.GetRateGroup(4).max = value; } }
    [XmlAttribute("RateGroup_6_Min")]
    public int RateGroup_6_Min { get { return this.GetRateGroup(5).min; } set{ this.GetRateGroup(5).min = value; } }
    [XmlAttribute("RateGroup_6_Max")]
    public int RateGroup_6_Max { get { return this.GetRateGroup(5).max; } set{ this.GetRateGroup(5).max = value; } }
    [XmlAttribute("RateGroup_7_Min")]
    public int RateGroup_7_Min { get { return this.GetRateGroup(6).min; } set{ this.GetRateGroup(6).min = value; } }
    [XmlAttribute("RateGroup_7_Max")]
    public int RateGroup_7_Max { get { return this.GetRateGroup(6).max; } set{ this.GetRateGroup(6).max = value; } }

    /// <summary>
    /// Private and unattributed, so XmlSerializer ignores it; it is filled only through
    /// GetRateGroup.
    /// </summary>
    private BoxInfoGroupData[] groups = null;
    /// <summary>
    /// Returns the slot for an index from 0 to RateGroupCount - 1. On the first call it creates all
    /// slots together, so no slot is ever null. Any other index, such as -1 or 7, gives null.
    /// </summary>
    public BoxInfoGroupData GetRateGroup(int index)
    {
      if (this.groups == null)
      {
        this.groups = new BoxInfoGroupData[BoxData.RateGroupCount];
        for (int i = 0; i < groups.Length; ++i)
        {
          this.groups[i] = new BoxInfoGroupData();
        }
      }

      if (0 <= index && this.groups.Length > index)
      {
        return this.groups[index];
      }
      return null;
    }

    [XmlAttribute("Info_TitleLeague")]
    public string Info_TitleLeague { get; set; }
    [XmlAttribute("Info_Title_Pcs")]
    public string Info_Title_Pcs { get; set; }

    /// <summary>
    /// Info_A through Info_G hold each group's amountId, in the same slot order as the RateGroup
    /// properties.
    /// </summary>
    [XmlAttribute("Info_A_Value")]
    public string Info_A_Value { get { return this.GetRateGroup(0).amountId; } set { this.GetRateGroup(0).amountId = value; } }
    [XmlAttribute("Info_B_Value")]
    public string Info_B_Value { get { return this.GetRateGroup(1).amountId; } set { this.GetRateGroup(1).amountId = value; } }
    [XmlAttribute("Info_C_Value")]
    public string Info_C_Value { get { return this.GetRateGroup(2).amountId; } set { this.GetRateGroup(2).amountId = value; } }
    [XmlAttribute("Info_D_Value")]
    public string Info_D_Value { get { return this.GetRateGroup(3).amountId; } set { this.GetRateGroup(3).amountId = value; } }
    [XmlAttribute("Info_E_Value")]
    public string Info_E_Value { get { return this.GetRateGroup(4).amountId; } set { this.GetRateGroup(4).amountId = value; } }
    [XmlAttribute("Info_F_Value")]
    public string Info_F_Value { get { return this.GetRateGroup(5).amountId; } set { this.GetRateGroup(5).amountId = value; } }
    [XmlAttribute("Info_G_Value")]
    public string Info_G_Value { get { return this.GetRateGroup(6).amountId; } set { this.GetRateGroup(6).amountId = value; } }

    /// <summary>
    /// Info_Img_A through Info_Img_G set each group's image, again slots 0 to 6.
    /// </summary>
    [XmlAttribute("Info_Img_A")]
    public string Info_Img_A { get { return this.GetRateGroup(0).image; } set { this.GetRateGroup(0).image = value; } }
    [XmlAttribute("Info_Img_B")]
    public string Info_Img_B { get { return this.GetRateGroup(1).image; } set { this.GetRateGroup(1).image = value; } }
    [XmlAttribute("Info_Img_C")]
    public string Info_Img_C { get { return this.GetRateGroup(2).image; } set { this.GetRateGroup(2).image = value; } }
    [XmlAttribute("Info_Img_D")]
    public string Info_Img_D { get { return this.GetRateGroup(3).image; } set { this.GetRateGroup(3).image = value; } }
    [XmlAttribute("Info_Img_E")]
    public string Info_Img_E { get { return this.GetRateGroup(4).image; } set { this.GetRateGroup(4).image = value; } }
    [XmlAttribute("Info_Img_F")]
    public string Info_Img_F { get { return this.GetRateGroup(5).image; } set { this.GetRateGroup(5).image = value; } }
    [XmlAttribute("Info_Img_G")]
    public string Info_Img_G { get { return this.GetRateGroup(6).image; } set { this.GetRateGroup(6).image = value; } }

    /// <summary>
    /// The XML attribute is named Image, while the property is BoxImage.
    /// </summary>
    [XmlAttribute("Image")]
    public string BoxImage { get; set; }
    [XmlAttribute("BoxTier")]
    public string BoxTier { get; set; }
    [XmlAttribute("InventoyCheckValue")]
    public int InventoyCheckValue { get; set; }
    [XmlAttribute("BGM")]
    public string BGM { get; set; }
    [XmlAttribute("OpenSequenceName")]
    public string OpenSequenceName { get; set; }
  }
}
