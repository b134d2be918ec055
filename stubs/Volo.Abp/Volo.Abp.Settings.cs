// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using System.Collections.Generic;
using Volo.Abp.Localization;

namespace Volo.Abp.Settings;

public abstract class SettingDefinitionProvider
{
    public abstract void Define(ISettingDefinitionContext context);
}

public interface ISettingDefinitionContext
{
    void Add(SettingDefinition definition);
}

// Keeps what a provider's Define adds, so that the host reads the definitions back.
public class SettingDefinitionContext : ISettingDefinitionContext
{
    public Dictionary<string, SettingDefinition> Settings { get; } = new();

    public void Add(SettingDefinition definition)
    {
        Settings[definition.Name] = definition;
    }
}

public class SettingDefinition
{
    public string Name { get; }

    public string DefaultValue { get; }

    public LocalizableString DisplayName { get; }

    public LocalizableString Description { get; }

    public SettingDefinition(
        string name,
        string defaultValue = null,
        LocalizableString displayName = null,
        LocalizableString description = null)
    {
        Name = name;
        DefaultValue = defaultValue;
        // Null stays null; ABP falls back to the setting name.
        DisplayName = displayName;
        Description = description;
    }
}
