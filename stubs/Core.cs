// Stand-in for the host's framework: core, composition, utility and feature-toggle types.
using System;
using System.IO;
using System.Windows;
using System.Xml;

namespace NationalInstruments
{
    public static class ResourceHelpers
    {
        public static Uri MakeResourceUri(Type type, string name) => new Uri($"pack://application:,,,/{type.Assembly.GetName().Name};component/{name}");
    }

    public interface IQueryService { }
}

namespace NationalInstruments.Core
{
    public enum CodeReadiness { Released }

    public class RenderData
    {
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
    }

    public class NineGridData : RenderData
    {
        public static NineGridData FromUri(Uri uri)
        {
            try
            {
                new XmlDocument().Load(Application.GetResourceStream(uri).Stream);
                return new NineGridData();
            }
            catch (Exception e) when (e is IOException || e is XmlException)
            {
                return null;
            }
        }
    }
}

namespace NationalInstruments.Composition
{
    public interface ICompositionHost { }
}

namespace NationalInstruments.Utility
{
    public interface INameValidator { }
}

namespace NationalInstruments.FeatureToggles
{
    using NationalInstruments.Core;
    using NationalInstruments.Hosting;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportFeatureTogglesAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ExposeFeatureToggleAttribute : Attribute
    {
        public ExposeFeatureToggleAttribute(string category, string description, string name, CodeReadiness readiness) => (Description, Name, Readiness) = (description, name, readiness);
        public string Description { get; }
        public string Name { get; }
        public CodeReadiness Readiness { get; }
    }

    public abstract class FeatureTogglesProvider<T>
    {
        protected static FeatureToggleValueCache CreateFeatureToggleValueCache(string name) => new FeatureToggleValueCache(name);
    }

    public sealed class FeatureToggleValueCache
    {
        private readonly string _name;
        public FeatureToggleValueCache(string name) => _name = name;
        public bool IsEnabled => PluginHost.IsToggleOn(_name);
    }
}
