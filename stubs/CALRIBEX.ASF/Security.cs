// Stand-in for the CALRIBEX ASF framework's security: claims that deny authorization levels for a pointer to an entity.
using System;

namespace CALRIBEX.ASF.Security
{
    [Flags]
    public enum AuthorizationLevel
    {
        UPDATE = 1,
        DELETE = 2
    }

    public interface IContentPointer
    {
        bool IsStored { get; }

        bool IsCollectionPointer { get; }

        int Identifier { get; }
    }

    public class ContentPointer : IContentPointer
    {
        private readonly object _entity;

        // A pointer to the entity, or to the collection when there is none.
        public ContentPointer(object entity = null) => _entity = entity;

        public bool IsStored => _entity != null && EntityStore.Identifiers.ContainsKey(_entity);

        public bool IsCollectionPointer => _entity == null;

        public int Identifier => EntityStore.Identifiers[_entity];
    }

    public interface IClaim
    {
        AuthorizationLevel GetDenied(IContentPointer pointer);
    }
}

namespace CALRIBEX.ASF.Security.Claim
{
    public abstract class Claim<T> : IClaim
    {
        public abstract bool Validate(IContentPointer pointer);

        protected abstract void Set(IContentPointer pointer, EnvironmentPermissionConfigurator<T> profile);

        public AuthorizationLevel GetDenied(IContentPointer pointer)
        {
            EnvironmentPermissionConfigurator<T> profile = new EnvironmentPermissionConfigurator<T>();
            if (this.Validate(pointer))
                this.Set(pointer, profile);
            return profile.Denied;
        }
    }

    public class EnvironmentPermissionConfigurator<T>
    {
        public AuthorizationLevel Denied { get; private set; }

        public void Deny(AuthorizationLevel level) => this.Denied |= level;
    }
}
