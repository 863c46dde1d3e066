/*
 * Entity Framework context for the base-info database. It connects through the configuration entry
 * named BaseInfoEntities and exposes one DbSet for each mapped table or view.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class BaseInfoEntities : DbContext
    {
        public BaseInfoEntities()
            : base("name=BaseInfoEntities")
        {
        }
    
        /// <summary>
        /// Throwing here stops Entity Framework from building the model from code, so the mapping
        /// must come from the model metadata that the connection string refers to.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<TPurposeOfIssue> TPurposeOfIssues { get; set; }
        public virtual DbSet<t0001ProjectCustomers> t0001ProjectCustomers { get; set; }
        public virtual DbSet<t0002Customers> t0002Customers { get; set; }
        public virtual DbSet<t0001CustomerType> t0001CustomerType { get; set; }
        public virtual DbSet<TPCTCondition> TPCTConditions { get; set; }
        public virtual DbSet<VPMISProject> VPMISProjects { get; set; }
        public virtual DbSet<TPCTLevel> TPCTLevels { get; set; }
        public virtual DbSet<VDocumentType> VDocumentTypes { get; set; }
        public virtual DbSet<VProjectCustomer> VProjectCustomers { get; set; }
    }
}
