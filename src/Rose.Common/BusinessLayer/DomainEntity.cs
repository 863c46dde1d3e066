/*
 * Wraps an EF entity with its context so that subclasses can validate and store it. Save passes
 * one error list through Commit, which checks required properties and adds a detached entity to
 * its set. SaveChanges runs only if that list stays empty. The helpers commit child wrappers into
 * a collection and remove entities no longer wrapped.
 */
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.Extentions;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using Rose.Common.DataAccessLayer;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;

namespace Rose.Common.BusinessLayer
{
    public abstract class DomainEntity<TContext, TEntity>
        where TContext : DbContext
        where TEntity : class, IEntity
    {
        protected DomainEntity(TContext context, IEntity entity, string entityPropName = null)
        {
            Context = context;
            // With entityPropName, the entity is read by reflection from that property of the
            // given object; the as cast yields null if the value is not a TEntity.
            Entity = (entityPropName == null ? entity : entity.GetType().GetProperty(entityPropName).GetValue(entity)) as TEntity;
        }

        public TContext Context { get; private set; }
        public TEntity Entity { get; private set; }

        public List<ServerError> Save()
        {
            var errors = new List<ServerError>();
            Commit(ref errors);
            if (errors.Count == 0)
                Context.SaveChanges();
            return errors;
        }

        protected internal virtual void Commit(ref List<ServerError> errors)
        {
            foreach (var property in GetType().GetProperties())
            {
                var required = property.GetCustomAttribute<RequieredFieldAttribute>();
                // GetType sees the runtime subclass's properties, and static Equals compares boxed
                // values, so an int holding 0 under RequieredField(0) is reported by its
                // description name.
                if (required != null && Equals(property.GetValue(this), required.Value))
                    errors.Add(new ServerError(property.GetDescriptionName() + " is required."));
            }
            // Count covers every error already in the shared list, so once any earlier entity has
            // failed, later ones are not added; tracked entities are never added twice.
            if (errors.Count == 0 && Context.Entry(Entity).State == EntityState.Detached)
                Context.Set<TEntity>().Add(Entity);
        }

        protected void AddToEntityCollection<T>(ICollection<T> collection, List<DomainEntity<TContext, T>> items, ref List<ServerError> errors)
            where T : class, IEntity
        {
            foreach (var item in items)
            {
                item.Commit(ref errors);
                if (!collection.Contains(item.Entity))
                    collection.Add(item.Entity);
            }
        }

        protected void DeleteFromEntityCollection<T>(ICollection<T> collection, List<DomainEntity<TContext, T>> items, ref List<ServerError> errors)
            where T : class, IEntity
        {
            // ToList copies the entities to delete before any Remove runs, so the removals do not
            // alter the sequence being enumerated.
            foreach (var entity in collection.Except(items.Select(p => p.Entity)).ToList())
                Context.Set<T>().Remove(entity);
        }
    }
}
