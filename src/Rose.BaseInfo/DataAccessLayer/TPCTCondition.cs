/*
 * Row for one condition under a PCT level. Feild and ConditionOprand hold enum values as bytes,
 * and PCTLevelID is the key behind the TPCTLevel navigation.
 */
namespace Rose.BaseInfo.DataAccessLayer
{
    using System;
    
    public class TPCTCondition : Rose.Common.DataAccessLayer.IEntity
    {
        public int ID { get; set; }
        public byte Feild { get; set; }
        public string Value { get; set; }
        public int PCTLevelID { get; set; }
        public byte ConditionOprand { get; set; }
        public System.DateTime CreationDate { get; set; }
    
        public virtual TPCTLevel TPCTLevel { get; set; }
    }
}
