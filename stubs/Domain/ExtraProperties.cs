// Stand-in for IHasExtraProperties and ExtraPropertyDictionary of the Volo.Abp.Data package, which
// the registry does not serve.
using System.Collections.Generic;

namespace Volo.Abp.Data;

/// <summary>
/// 带扩展属性的实体
/// </summary>
public interface IHasExtraProperties
{
}

/// <summary>
/// 扩展属性
/// </summary>
public class ExtraPropertyDictionary : Dictionary<string, object>
{
}
