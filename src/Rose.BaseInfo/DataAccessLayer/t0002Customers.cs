/*
 * Customer row holding contact details, an optional logo as raw bytes, its type key, insert and
 * optional update dates, and optional city and user IDs. Its navigations reach the customer's
 * project links, its type, its PCT levels and two further t0002Customers references.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public class t0002Customers
    {
        public t0002Customers()
        {
            // Both collections start empty, so a new customer can have project links and levels
            // added before it is saved.
            this.t0001ProjectCustomers = new HashSet<t0001ProjectCustomers>();
            this.TPCTLevels = new HashSet<TPCTLevel>();
        }
        public System.Guid CustomerID { get; set; }
        public string ContactName { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public byte[] Logo { get; set; }
        public System.Guid CustomerTypeID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public Nullable<long> CityID { get; set; }
        public Nullable<int> UserID { get; set; }
        public int ID { get; set; }
    
        public virtual ICollection<t0001ProjectCustomers> t0001ProjectCustomers { get; set; }
        public virtual t0002Customers t0002Customers1 { get; set; }
        public virtual t0002Customers t0002Customers2 { get; set; }
        public virtual t0001CustomerType t0001CustomerType { get; set; }
        public virtual ICollection<TPCTLevel> TPCTLevels { get; set; }
    }
}
