// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using System.Collections.Generic;

namespace Volo.Abp.Data;

public interface IHasExtraProperties
{
    Dictionary<string, object> ExtraProperties { get; }
}

public static class HasExtraPropertiesExtensions
{
    public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default)
    {
        // Mismatched types give default; ABP converts.
        return source.ExtraProperties.TryGetValue(name, out var value) && value is T typedValue ? typedValue : defaultValue;
    }

    public static void SetProperty(this IHasExtraProperties source, string name, object value)
    {
        source.ExtraProperties[name] = value;
    }
}
