// Stand-in for the setting definition types of the Volo.Abp.Settings package, which the registry
// does not serve.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings;

/// <summary>
/// 设置定义上下文
/// </summary>
public interface ISettingDefinitionContext
{
}

/// <summary>
/// 设置定义提供者
/// </summary>
public interface ISettingDefinitionProvider
{
    /// <summary>
    /// 定义设置
    /// </summary>
    /// <param name="context">设置定义上下文</param>
    void Define(ISettingDefinitionContext context);
}

/// <summary>
/// 设置定义提供者基类; each subclass is registered by convention as a transient
/// ISettingDefinitionProvider.
/// </summary>
public abstract class SettingDefinitionProvider : ISettingDefinitionProvider, ITransientDependency
{
    /// <summary>
    /// 定义设置
    /// </summary>
    /// <param name="context">设置定义上下文</param>
    public abstract void Define(ISettingDefinitionContext context);
}
