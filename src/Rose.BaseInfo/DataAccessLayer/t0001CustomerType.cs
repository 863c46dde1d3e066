/*
 * Customer type row with a Guid key, a byte ID, insert and optional update dates, and the
 * customers of that type. The constructor starts that collection empty, so it is never null on a
 * new object.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public class t0001CustomerType
    {
        public t0001CustomerType()
        {
            this.t0002Customers = new HashSet<t0002Customers>();
        }
    
        public System.Guid CustomerTypeID { get; set; }
        public byte ID { get; set; }
        public string CustomerType { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public string Description { get; set; }
    
        public virtual ICollection<t0002Customers> t0002Customers { get; set; }
    }
}
