/*
 * Wraps a TPCTLevel row as a domain object that exposes its fields, the title of its purpose of
 * issue, and customer and project names looked up in views. Its conditions are wrapped lazily into
 * PCTCondition objects that each point back at this level's row. Commit sets the creation time
 * once and then hands that wrapped list, together with the row's TPCTConditions collection, to the
 * base add and delete helpers. All lookups run against the one context passed in.
 */
using Rose.BaseInfo.DataAccessLayer;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using Rose.Common.BusinessLayer.Extentions;
using Rose.Common.DataAccessLayer;

namespace Rose.BaseInfo.BusinessLayer
{
    public class PCTLevel : DomainEntity<BaseInfoEntities, TPCTLevel>
    {
        public PCTLevel(BaseInfoEntities context,IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TPCTLevel(), entityPropName)
        {
        }

        public PCTCondition MakeConditionInstance() { return PCTCondition.Make(Context, Entity); }
        internal static PCTLevel Make(BaseInfoEntities context)
        {
            return new PCTLevel(context, null);
        }
        internal static PCTLevel Make(BaseInfoEntities context, IEntity entity, string entityProp = null)
        {
            // A null row gives null instead of a wrapper around a fresh row, which is what the
            // one-argument Make produces.
            if (entity == null) return null;
            PCTLevel item = new PCTLevel(context, entity, entityProp);
            if (item.Entity == null) return null;
            return item;
        }

        public string Class { get { return Entity.Class; } set { Entity.Class = value; } }
        [Description(Name = "PurposeOfIssue"), RequieredField(0)]
        public int PurposeOfIssueID { get { return Entity.PurposeOfIssueID; } set { Entity.PurposeOfIssueID = value; } }
        public string PurposeOfIssue
        {
            get
            {
                // An unset purpose gives an empty string, never null.
                if (Entity.TPurposeOfIssue != null)
                    return Entity.TPurposeOfIssue.Title;
                else
                    return "";
            }
        }
        public Guid CustomerID { get { return Entity.CustomerID; } set { Entity.CustomerID = value; } }

        public string CustomerTitle
        {
            get
            {
                // Matches on CustomerID alone across all projects and queries the database on
                // every read. When the customer appears in several project rows, the Name of the
                // first returned row is used, and an unknown ID yields an empty string.
                var customer = Context.VProjectCustomers.FirstOrDefault(x => x.CustomerID == Entity.CustomerID);
                return customer != null ? customer.Name : "";
            }
        }
        public Guid ProjectID { get { return Entity.ProjectID; } set { Entity.ProjectID = value; } }
        public string ProjectName
        {
            get
            {
                // Each read queries the project view, and an unknown ProjectID gives an empty
                // string.
                var project = Context.VPMISProjects.FirstOrDefault(x => x.ProjectID == Entity.ProjectID);
                return project != null ? project.ProjectName : "";
            }
        }

        public double PCT { get { return Entity.PCT; } set { Entity.PCT = value; } }
        List<PCTCondition> conditions = null;
        public List<PCTCondition> Conditions
        {

            get
            {
                // The list is built once on first read and then cached, so rows added to
                // Entity.TPCTConditions afterwards do not show up here. Changes made to this list
                // are what Commit hands to the collection helpers.
                if (conditions == null)
                {
                    conditions = new List<PCTCondition>();
                    foreach (var item in Entity.TPCTConditions)
                        conditions.Add(PCTCondition.Make(Context, Entity, item));
                }
                return conditions;
            }
        }
        protected override void Commit(ref List<ServerError> errors)
        {
            base.Commit(ref errors);
            if (Entity.CreationDate == DateTime.MinValue)
                Entity.CreationDate = DateTime.Now;

            // Reading Conditions here builds the list if it was never read, so the existing rows
            // are wrapped before both helpers receive it along with the row's collection.
            AddToEntityCollection<TPCTCondition>(Entity.TPCTConditions, Conditions.Cast<DomainEntity<BaseInfoEntities, TPCTCondition>>().ToList(), ref errors);
            DeleteFromEntityCollection<TPCTCondition>(Entity.TPCTConditions, Conditions.Cast<DomainEntity<BaseInfoEntities, TPCTCondition>>().ToList(), ref errors);
        }

    }
}
