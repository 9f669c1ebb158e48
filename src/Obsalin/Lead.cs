using System;

namespace Obsalin
{
    /// <summary>A seller's contact, made of the user page's data.</summary>
    public class Lead
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>An entry of a listing page: the address of its seller's user page.</summary>
    public class LeadTarget
    {
        public string Url { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
    }
}
