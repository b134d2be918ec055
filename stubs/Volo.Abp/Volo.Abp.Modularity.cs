// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using System;

namespace Volo.Abp.Modularity;

/// <summary>
/// Lacks ABP's lifecycle methods.
/// </summary>
public abstract class AbpModule
{
}

[AttributeUsage(AttributeTargets.Class)]
public class DependsOnAttribute : Attribute
{
    public Type[] DependedTypes { get; }

    public DependsOnAttribute(params Type[] dependedTypes)
    {
        DependedTypes = dependedTypes;
    }
}
