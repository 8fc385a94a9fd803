/*
 * Starts the domain module on its own and checks that the structure setting provider is registered
 * and that the shared module is among the loaded modules.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Settings;
using Xunit;
using Zalvotia.Ics.Structure.Settings;

namespace Zalvotia.Ics.Structure.Tests;

public class StructureDomainModuleTests
{
    [Fact]
    public void Module_starts_and_registers_its_setting_provider()
    {
        using var application = AbpApplicationFactory.Create<StructureDomainModule>();
        application.Initialize();

        Assert.Contains(application.ServiceProvider.GetServices<ISettingDefinitionProvider>(),
            provider => provider is StructureSettingDefinitionProvider);
        Assert.Contains(application.Modules, module => module.Type == typeof(StructureDomainSharedModule));

        application.Shutdown();
    }
}
