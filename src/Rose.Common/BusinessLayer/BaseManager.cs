/*
 * Base for managers that hold the DbContext they are given, readable only by subclasses.
 */
using System.Data.Entity;

namespace Rose.Common.BusinessLayer
{
    public abstract class BaseManager<TContext> where TContext : DbContext
    {
        protected BaseManager(TContext context)
        {
            Context = context;
        }

        protected TContext Context { get; private set; }
    }
}
