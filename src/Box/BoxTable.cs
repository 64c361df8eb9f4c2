using System.Collections.Generic;
using Evdebex.Xml;

namespace Evdebex.Box
{
  /// <summary>
  /// Boxes keyed by BoxID, with the group rows that list their contents.
  /// </summary>
  public class BoxTable : BaseTable<int, BoxData, BoxContainer, BoxTable>
  {
    private List<BoxDataGroup> groups = new List<BoxDataGroup>();

    protected override bool Build(ref string message, BoxContainer container, bool checkValidity)
    {
      if (!AddItems(ref message, container.boxs, data => data.BoxID, data => data))
      {
        return false;
      }
      groups.AddRange(container.groups);

      message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
      return true;
    }

    /// <summary>
    /// Item IDs of the group rows whose GroupID is the box's GroupID, in file order; empty for an
    /// unknown box.
    /// </summary>
    public List<int> GetBoxItems(int boxID)
    {
      List<int> result = new List<int>();
      BoxData box = Get(boxID);
      if (box != null)
      {
        foreach (BoxDataGroup group in groups)
        {
          if (group.GroupID == box.GroupID)
          {
            result.Add(group.ItemID);
          }
        }
      }
      return result;
    }

    public override void Release()
    {
      items.Clear();
      groups.Clear();
    }
  }
}
