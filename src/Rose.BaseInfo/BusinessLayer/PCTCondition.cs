/*
 * Wraps a TPCTCondition row as a domain object whose properties read and write the row directly,
 * converting the stored bytes to the ConditionFeild and ConditionOprand enums. Make ties a
 * condition to its parent PCT level row, and Commit stamps the creation time the first time the
 * condition is saved.
 */
using Rose.BaseInfo.DataAccessLayer;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System;
using System.Collections.Generic;
using Rose.Common.BusinessLayer.Extentions;
using Rose.Common.DataAccessLayer;

namespace Rose.BaseInfo.BusinessLayer
{
    public class PCTCondition : DomainEntity<BaseInfoEntities, TPCTCondition>
    {
        public PCTCondition(BaseInfoEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TPCTCondition(), entityPropName)
        {
        }

        internal static PCTCondition Make(BaseInfoEntities context, TPCTLevel pct)
        {
            return new PCTCondition(context, null);
        }
        internal static PCTCondition Make(BaseInfoEntities context, TPCTLevel pct, IEntity entity, string entityProp = null)
        {
            // Returns null for a missing row or a missing parent level. Otherwise the wrapped row
            // gets pct as its navigation parent, and Entity Framework sets the foreign key from
            // that link.
            if (entity == null) return null;
            PCTCondition item = new PCTCondition(context, entity, entityProp);
            if (item.Entity == null) return null;
            if (pct == null) return null;
            item.Entity.TPCTLevel = pct;
            return item;
        }

        /// <summary>
        /// The casts do no range check, so any stored byte becomes an enum value, and the setter
        /// writes the enum back as a byte.
        /// </summary>
        public ConditionFeild Feild { get { return (ConditionFeild)Entity.Feild; } set { Entity.Feild = (byte)value; } }
        public ConditionOprand ConditionOprand { get { return (ConditionOprand)Entity.ConditionOprand; } set { Entity.ConditionOprand = (byte)value; } }
        public string Value { get { return Entity.Value; } set { Entity.Value = value; } }
        public int PCTLevelID { get { return Entity.PCTLevelID; } set { Entity.PCTLevelID = value; } }
        protected override void Commit(ref List<ServerError> errors)
        {
            base.Commit(ref errors);
            // MinValue is the default of an unset DateTime, so only a row that was never stamped
            // gets the current local time, and later commits keep the first stamp.
            if (Entity.CreationDate == DateTime.MinValue)
                Entity.CreationDate = DateTime.Now;

        }
    }
}
