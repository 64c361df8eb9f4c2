/*
 * Table for the auto-name list. Build adopts the deserialized container's list as AutoNamingList
 * and appends a result line to message.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Xml;

namespace Evdebex.AutoNaming
{
    public class AutoNamingTable : BaseTable<string, AutoNamingData, AutoNamingContainer, AutoNamingTable>
    {
        public List<AutoNamingData> AutoNamingList = new List<AutoNamingData>();

        protected override bool Build(ref string message, AutoNamingContainer container, bool checkValidity)
        {
            try
            {
                // AutoNamingList now refers to the same list object as container.items, so
                // Release's Clear also empties that list. A null container throws here, which is
                // reported as Build Fail.
                AutoNamingList = container.items;
            }
            catch
            {
                message += string.Format("Build Fail : {0}\n", XmlFileName);
                return false;
            }

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);

            return true;
        }
        
        public override void Release()
        {
            items.Clear();
            AutoNamingList.Clear();
        }

    }
}
