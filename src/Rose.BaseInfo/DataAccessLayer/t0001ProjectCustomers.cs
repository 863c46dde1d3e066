/*
 * Row linking a customer to a project by their Guid keys. It also holds insert and optional update
 * dates, transmittal text fields and the customer navigation.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    
    public class t0001ProjectCustomers
    {
        public System.Guid ProjectCustomerID { get; set; }
        public System.Guid CustomerID { get; set; }
        public System.Guid ProjectID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public string TransmittalName { get; set; }
        public string BasicTransmittal { get; set; }
        public int ID { get; set; }
    
        public virtual t0002Customers t0002Customers { get; set; }
    }
}
