/*
 * Reads reference data through one BaseInfoEntities context that the manager creates and owns. It
 * returns PCT levels wrapped as PCTLevel domain objects that share that context, and lookup lists
 * of project customers, purposes of issue and document types built as LookupEntity objects. The
 * PCT level queries run in the database and are materialized with ToList before wrapping, because
 * LINQ to Entities cannot translate the call to PCTLevel.Make into SQL.
 */
using Rose.BaseInfo.DataAccessLayer;
using Rose.Common.BusinessLayer;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Rose.AttachFile.BusinessLayer
{
    public class BaseInfoManager : BaseManager<BaseInfoEntities>
    {
        public BaseInfoManager()
            : base(new BaseInfoEntities())
        {

        }

        /// <summary>
        /// The new level wraps a fresh TPCTLevel row and uses this manager's context, so it can be
        /// committed through that same context.
        /// </summary>
        public BaseInfo.BusinessLayer.PCTLevel MakePCTLevelInstance() { return BaseInfo.BusinessLayer.PCTLevel.Make(Context); }
        public List<BaseInfo.BusinessLayer.PCTLevel> GetPCTLevels()
        {
            // Rows come back with the highest ID first.
            return Context.TPCTLevels.OrderByDescending(p => p.ID).ToList().Select(a =>
                BaseInfo.BusinessLayer.PCTLevel.Make(Context, a)).ToList();
        }
        public List<BaseInfo.BusinessLayer.PCTLevel> GetPCTLevels(Guid projectId)
        {
            return Context.TPCTLevels.Where(p => p.ProjectID == projectId).OrderByDescending(p => p.ID).ToList().Select(a =>
                BaseInfo.BusinessLayer.PCTLevel.Make(Context, a)).ToList();
        }
        public List<LookupEntity> GetProjectCustommers(Guid projectId)
        {
            // Only customer types 1 and 2 are kept. Distinct runs in memory with LookupEntity's
            // default equality comparer, so duplicate view rows collapse only if LookupEntity
            // defines value equality.
            return Context.VProjectCustomers.Where(x => x.ProjectID == projectId && (x.CustomerType == 1 || x.CustomerType == 2)).ToList().Select(a =>
                   new LookupEntity()
                   {
                       GUID = a.CustomerID,
                       Title = a.Name
                   }).Distinct().ToList();
        }
        public List<LookupEntity> GetPurposeOfIssues(byte type)
        {
            // No ordering is applied, so the order of the lookup items is whatever the database
            // returns.
            return Context.TPurposeOfIssues.Where(x => x.Type == type).ToList().Select(a =>
                   new LookupEntity()
                   {
                       ID = a.ID,
                       Title = a.Title
                   }).ToList();
        }
        public List<LookupEntity> GetDocumentTypes()
        {
            return Context.VDocumentTypes.OrderBy(p => p.Title).ToList().Select(a =>
                   new LookupEntity()
                   {
                       ID = a.ID,
                       Title = a.Title
                   }).ToList();
        }

    }
}
