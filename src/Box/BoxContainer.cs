/*
 * XML root BoxTable holding two lists: box rows under a BoxTable element and BoxDataGroup rows
 * under BoxDataGroup, each item element named Data.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex;
using Evdebex.Xml;

namespace Evdebex.Box
{
  [XmlOption(UsingFlags.Client | UsingFlags.Server)]
  [XmlRoot("BoxTable")]
  public class BoxContainer
  {
    [XmlArray("BoxTable")]
    [XmlArrayItem("Data", typeof(BoxData))]
    public List<BoxData> boxs{ get; set; }

    [XmlArray("BoxDataGroup")]
    [XmlArrayItem("Data", typeof(BoxDataGroup))]
    public List<BoxDataGroup> groups { get; set; }
  }

}
