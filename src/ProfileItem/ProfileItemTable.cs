/*
 * Builds and queries the profile image lookup. Build copies each XML entry into the inherited
 * items map keyed by itemID, stops at the first duplicate or failed add, and appends a success or
 * failure line to message. GetProfileImageData returns null for an unknown id. The two Parsing
 * methods translate between a local image path (Img) and its URL (ImgUrl) by scanning every entry,
 * returning the input unchanged when nothing matches. Release empties the map.
 */
using System;
using System.Linq;
using Evdebex;
using Evdebex.Xml;

namespace Evdebex.ProfileItem
{
    public class ProfileItemTable : BaseTable<int, ProfileItemData, ProfileItemContainer, ProfileItemTable>
    {
        protected override bool Build(ref string message, ProfileItemContainer container, bool checkValidity)
        {
            foreach (ProfileItemData data in container.items)
            {
                // On a duplicate, entries added before it stay in items while Build reports
                // failure.
                if (items.ContainsKey(data.itemID))
                {
                    message += string.Format("Build Failed : {0}\n", base.XmlFileName);
                    message += string.Format("  [Cause: Vipiv:{0} is Duplicate!]\n", data.itemID);
                    return false;
                }
                try
                {
                    items.Add(data.itemID, data);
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
        public ProfileItemData GetProfileImageData(int profileID)
        {
            ProfileItemData result = null;

            if (items != null)
            {
                items.TryGetValue(profileID, out result);
            }

            return result;
        }

        public string ParsingUrl2Path(string url)
        {
            
            if (items != null)
            {
                // Scans all entries; if several share the URL, the first one enumerated supplies
                // the path.
                if (items.Any(t => t.Value.ImgUrl == url) )
                {
                    return items.First(t => t.Value.ImgUrl == url).Value.Img;
                    
                }
            }

            // An unmatched value is returned unchanged, so a URL with no table entry comes back as
            // the same URL.
            return url;
        }

        public string ParsingPath2Url(string path)
        {

            if (items != null)
            {
                if (items.Any(t => t.Value.Img == path))
                {
                    return items.First(t => t.Value.Img == path).Value.ImgUrl;

                }
            }

            return path;
        }

        public override void Release()
        {
            items.Clear();
        }
    }
}
