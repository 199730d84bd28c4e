/*
 * Describes a location with address, insert and update dates, and a plain bool deleted flag.
 */
using System;

namespace SharedModels.ObnozoFE
{
    public class Location
    {
        public string locationID { get; set; }
        public string description { get; set; }
        public string address { get; set; }
        public DateTime? insertDate { get; set; }
        public DateTime? updateDate { get; set; }
        public bool deleted { get; set; }
    }
}
