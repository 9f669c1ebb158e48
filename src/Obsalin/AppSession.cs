/*
 * Holds the mutable state of one run: identifiers, search options, paging and scroll counters,
 * working lists, the JmlInsert, JmlUpdate and JmlIgnored counters, and the settings object passed
 * in at construction. The constructor gives every property a starting value, and SetData replaces
 * the result and log lists, restamping LastUpdate.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }

        public AppSettings Cfg { get; set; }

        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }

        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }

        /// <summary>
        /// Kept in UTC; within this class only the constructor and SetData set it.
        /// </summary>
        public System.DateTime LastUpdate { get; set; }

        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe count from 1, not 0.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;

            Cfg = cfg;

            // Lists start empty rather than null, so callers can add items straight away.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();

            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            LastUpdate = System.DateTime.UtcNow;
        }

        public void SetData(List<Lead> results, List<Log> logs)
        {
            // Stores the caller's list references as given, so later changes to those lists show
            // through the session and a null argument is kept as null.
            Results = results;
            Logs = logs;

            LastUpdate = System.DateTime.UtcNow;
        }
    }
}
