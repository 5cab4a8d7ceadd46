// Stand-in for the CALRIBEX ASF framework's module loading: it keeps what a module registers, so the host's part can use it.
using System;
using System.Collections.Generic;
using CALRIBEX.ASF.Model;
using CALRIBEX.ASF.Model.Validator;
using CALRIBEX.ASF.Security;
using CALRIBEX.ASF.Workflow;

namespace CALRIBEX.ASF.Module
{
    public abstract class Module
    {
        public List<Type> Types { get; } = new List<Type>();

        public List<IClaim> Claims { get; } = new List<IClaim>();

        public List<Type> VirtualEntities { get; } = new List<Type>();

        public Dictionary<Type, ProcessTriggerType> Processes { get; } = new Dictionary<Type, ProcessTriggerType>();

        public static Module Load(Type type)
        {
            Module module = (Module)Activator.CreateInstance(type);
            module.Initialize();
            return module;
        }

        protected abstract void Initialize();

        public abstract void Validate(ModelValidationResult result);

        protected void RegisterType<T>()
        {
            this.Types.Add(typeof(T));
            ModelStore.Types.Add(typeof(T));
        }

        protected void RegisterClaim<T>() where T : IClaim, new() => this.Claims.Add(new T());

        protected void RegisterVirtualEntity(Type type) => this.VirtualEntities.Add(type);

        protected void RegisterProcess<T>(ProcessTriggerType trigger, int interval) where T : IPackage => this.Processes.Add(typeof(T), trigger);
    }
}
