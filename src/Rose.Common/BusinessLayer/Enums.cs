/*
 * Byte-backed codes for the field a condition tests and how it compares.
 */
namespace Rose.Common.BusinessLayer.Enums
{
    public enum ConditionFeild : byte
    {
        DocumentType = 1
    }

    public enum ConditionOprand : byte
    {
        Equal = 1,
        NotEqual = 2
    }
}
