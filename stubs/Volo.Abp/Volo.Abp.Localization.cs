// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using System;

namespace Volo.Abp.Localization;

public class LocalizableString
{
    public Type ResourceType { get; }

    public string Name { get; }

    public LocalizableString(Type resourceType, string name)
    {
        ResourceType = resourceType;
        Name = name;
    }

    public static LocalizableString Create<TResource>(string name)
    {
        return new LocalizableString(typeof(TResource), name);
    }
}
