/*
 * Row for a PCT level tied to a project, a customer and a purpose of issue. It carries its
 * percentage, class and creation time, with navigations to its customer, purpose and conditions.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public class TPCTLevel : Rose.Common.DataAccessLayer.IEntity
    {
        public TPCTLevel()
        {
            // Starting with an empty set lets a new level take conditions before it is saved.
            this.TPCTConditions = new HashSet<TPCTCondition>();
        }
        public int ID { get; set; }
        public System.Guid ProjectID { get; set; }
        public System.Guid CustomerID { get; set; }
        public string Class { get; set; }
        public int PurposeOfIssueID { get; set; }
        public double PCT { get; set; }
        public System.DateTime CreationDate { get; set; }
    
        public virtual t0002Customers t0002Customers { get; set; }
        public virtual ICollection<TPCTCondition> TPCTConditions { get; set; }
        public virtual TPurposeOfIssue TPurposeOfIssue { get; set; }
    }
}
