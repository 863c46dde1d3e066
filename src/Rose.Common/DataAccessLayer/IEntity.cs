/*
 * Empty marker interface limiting which classes the domain wrappers may hold.
 */
namespace Rose.Common.DataAccessLayer
{
    public interface IEntity
    {
    }
}
