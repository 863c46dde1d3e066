using System;

namespace Rose.Common.BusinessLayer
{
    // A record: lookups with the same values are equal.
    public record LookupEntity
    {
        /// <summary>
        /// Every property, Title included, takes part in record equality.
        /// </summary>
        public int ID { get; set; }
        public Guid GUID { get; set; }
        public string Title { get; set; }
    }
}
