/*
 * Project view row. ProjectName is what PCTLevel.ProjectName returns for a matching ProjectID.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    
    public class VPMISProject
    {
        public System.Guid ProjectID { get; set; }
        public int ID { get; set; }
        public string ProjectName { get; set; }
        public Nullable<int> ProjectP3ID { get; set; }
    }
}
