// Stand-in for the CALRIBEX ASF framework's model: the type registry, validation results, attributes and process contracts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALRIBEX.ASF.Model
{
    public static class ModelStore
    {
        public static List<Type> Types { get; } = new List<Type>();

        public static bool IsImplemented<T>() => Types.Any(i => typeof(T).IsAssignableFrom(i) && !i.IsAbstract);
    }
}

namespace CALRIBEX.ASF.Model.Validator
{
    public enum ModelValidationType
    {
        Error,
        Warning
    }

    public class ModelValidationResult
    {
        public List<string> Issues { get; } = new List<string>();

        public void AddModuleIssue(ModelValidationType type, Type module, string message) => this.Issues.Add($"{type}: {module.Name}: {message}");
    }
}

namespace CALRIBEX.ASF.Model.Attribute
{
    public class VirtualEntityAttribute : System.Attribute
    {
    }

    public class ArtworkAttribute : System.Attribute
    {
        public ArtworkAttribute(string url) => this.Url = url;

        public string Url { get; }
    }

    public class VirtualGlobalModelMethodAttribute : System.Attribute
    {
        public VirtualGlobalModelMethodAttribute(Type type) => this.Type = type;

        public Type Type { get; }

        public string Title { get; set; }

        public string IntroMessage { get; set; }

        public string ExecuteLabel { get; set; }

        public string InvokedMessage { get; set; }
    }
}

namespace CALRIBEX.ASF.Model.StateSynchronizer
{
    public interface IStateSynchronizer
    {
    }
}

namespace CALRIBEX.ASF.Workflow
{
    public enum ProcessTriggerType
    {
        Period
    }

    public interface IPackage
    {
        void Apply();
    }
}

// The module imports these namespaces and calls nothing in them.
namespace CALRIBEX.ASF.Model.Element
{
    internal class Namespace
    {
    }
}

namespace CALRIBEX.ASF.Model.PurchaseInvoice
{
    internal class Namespace
    {
    }
}

namespace CALRIBEX.ASF.Model.Accounting.BookingLine
{
    internal class Namespace
    {
    }
}
