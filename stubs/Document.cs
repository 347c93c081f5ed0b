// Stand-in for the host's framework: document types, soft front panels, project explorer and envoy services.
using System;
using System.ComponentModel.Composition;
using NationalInstruments.Core;
using NationalInstruments.Hosting;

namespace NationalInstruments.InstrumentFramework.Document.SourceModel
{
    public abstract class BaseSoftFrontPanel : SoftFrontPanel.Design.ISoftFrontPanel
    {
        protected BaseSoftFrontPanel(string name) => Name = name;
        public string Name { get; }
    }

    public abstract class BaseNonFileBackedTaskDocumentType { }

    public abstract class BaseUnifiedTaskDocumentType
    {
        protected abstract string DefaultSoftFrontPanel { get; }
        public string DefaultSoftFrontPanelName => DefaultSoftFrontPanel;
    }

    public abstract class BaseTaskInitializeEnvoyFactory { }

    public abstract class BaseUnifiedTaskInitializeEnvoyFactory { }

    public abstract class BaseUnifiedTaskProjectItemInfoFactory { }
}

namespace NationalInstruments.InstrumentFramework.Document.Resources
{
    public static class Strings { public static string FileExtensionName => "Soft front panel document"; }
}

namespace NationalInstruments.SoftFrontPanel.Design
{
    public interface ISoftFrontPanel { string Name { get; } }
}

namespace NationalInstruments.ProjectExplorer
{
    public interface IProjectItemInfo { }

    public interface IProjectItemProvideContextMenuItems { }
}

namespace NationalInstruments.Shell
{
    public enum UserAddableState { Automatic }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportDocumentTypeAttribute : ExportAttribute
    {
        public ExportDocumentTypeAttribute(Type stringsType, string identifier, string arg3, string smallImage, string largeImage, string arg6, bool arg7, UserAddableState addable, bool arg9, double weight,
            bool arg11, string arg12, string arg13, bool arg14, CodeReadiness arg15, string arg16, bool arg17, CodeReadiness arg18) : base(PluginHost.DocumentTypeContract, typeof(object)) => Identifier = identifier;
        public string Identifier { get; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportDocumentAndFileTypeAttribute : ExportAttribute
    {
        public ExportDocumentAndFileTypeAttribute(string identifier, Type nameType, string nameKey, Type fileNameType, string fileNameKey, Type fileTypeNameType, string fileTypeNameKey, string arg8, string fileExtension,
            string arg10, bool arg11, string arg12, double weight, string arg14, bool arg15, bool arg16, string arg17, string smallImage, string largeImage, string arg20, bool arg21, UserAddableState addable,
            bool arg23, bool arg24, string arg25, string arg26, bool arg27, bool arg28, CodeReadiness arg29, string arg30, CodeReadiness arg31, bool arg32, bool arg33) : base(PluginHost.DocumentTypeContract, typeof(object))
        {
            (Identifier, FileExtension) = (identifier, fileExtension);
            (Name, DefaultFileName, FileTypeName) = (PluginHost.Lookup(nameType, nameKey), PluginHost.Lookup(fileNameType, fileNameKey), PluginHost.Lookup(fileTypeNameType, fileTypeNameKey));
        }
        public string Identifier { get; }
        public string Name { get; }
        public string DefaultFileName { get; }
        public string FileTypeName { get; }
        public string FileExtension { get; }
    }
}

namespace NationalInstruments.SourceModel.Envoys
{
    public interface IInitializeEnvoy { }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportEnvoyServiceFactoryAttribute : ExportAttribute
    {
        public ExportEnvoyServiceFactoryAttribute(Type serviceType) : base(PluginHost.EnvoyServiceFactoryContract, typeof(object)) => ServiceType = serviceType;
        public Type ServiceType { get; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BindsToModelDefinitionTypeAttribute : Attribute
    {
        public BindsToModelDefinitionTypeAttribute(string modelDefinitionType) => BindsToModelDefinitionType = modelDefinitionType;
        public string BindsToModelDefinitionType { get; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProvidedInterfaceAttribute : Attribute
    {
        public ProvidedInterfaceAttribute(Type providedInterface) => ProvidedInterface = providedInterface;
        public Type ProvidedInterface { get; }
    }
}
