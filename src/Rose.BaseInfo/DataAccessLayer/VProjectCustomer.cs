/*
 * View row pairing a customer with a project, read by the manager's customer lookup and by
 * PCTLevel.CustomerTitle. CustomerType decides which rows the lookup keeps.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    
    public class VProjectCustomer
    {
        public System.Guid CustomerID { get; set; }
        public string Name { get; set; }
        public System.Guid ProjectID { get; set; }
        public byte CustomerType { get; set; }
        public string ContactName { get; set; }
    }
}
