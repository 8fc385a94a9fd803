/*
 * Registers the module's settings with ABP; Define adds none.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Structure.Settings;

public class StructureSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
