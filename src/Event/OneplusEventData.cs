/*
 * A database row for a product-linked event. It holds the event's date window, a product id, a
 * single reward given as id, type and value, and the mail text.
 */
using Evdebex.Database;
using MaldivesUnity.LitJson;
using System;

namespace Evdebex.Event
{
    [DatabaseResult]
    public class OneplusEventData
    {
        /// <summary>
        /// Each property here carries DatabaseUsing as well as a column position, which the other
        /// result types in these files do not have.
        /// </summary>
        [DatabaseUsing]
        [DatabaseColumn(1)]
        public DateTime EventStartDate { get; set; }

        [DatabaseUsing]
        [DatabaseColumn(2)]
        public DateTime EventEndDate { get; set; }

        [DatabaseUsing]
        [DatabaseColumn(3)]
        public int productID { get; set; }

        [DatabaseUsing]
        [DatabaseColumn(4)]
        public int rewardid { get; set; }

        [DatabaseUsing]
        [DatabaseColumn(5)]
        public string rewardtype { get; set; }

        [DatabaseUsing]
        [DatabaseColumn(6)]
        public int rewardvalue { get; set; }

        [DatabaseUsing]
        [DatabaseColumn(7)]
        public string MailTxt { get; set; }
    }
}
