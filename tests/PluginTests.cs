using NationalInstruments.Hosting;
using NationalInstruments.InstrumentFramework.Plugins;
using Xunit;

public class PluginTests
{
    private readonly PluginHost _host = new PluginHost();

    [Fact]
    public void InstrumentFactoryIsExportedWithItsMetadata()
    {
        var metadata = _host.GetExports<IInstrumentFactory>().Single().Metadata;
        Assert.Equal(new object[] { "NationalInstruments.InstrumentFramework.Vna", "VNA", "Vector network analyzer", "Network", 0.1437 },
            new[] { "UnlocalizedName", "Name", "Description", "Category", "Weight" }.Select(k => metadata[k]));
        Assert.Equal(("resources/images/vna_16x16.png", "resources/ninegridimages/vna_255x100.xml"), (metadata["SmallImage"], metadata["LargeImage"]));
    }
}
