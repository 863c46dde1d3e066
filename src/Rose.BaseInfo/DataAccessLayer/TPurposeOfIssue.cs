/*
 * Row for a purpose of issue. Type is the byte that GetPurposeOfIssues filters on, and TPCTLevels
 * holds the levels that reference this purpose.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public class TPurposeOfIssue
    {
        public TPurposeOfIssue()
        {
            this.TPCTLevels = new HashSet<TPCTLevel>();
        }
    
        public int ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    
        public virtual ICollection<TPCTLevel> TPCTLevels { get; set; }
    }
}
