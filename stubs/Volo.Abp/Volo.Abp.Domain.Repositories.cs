// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
namespace Volo.Abp.Domain.Repositories;

/// <summary>
/// Declares no members, unlike ABP's.
/// </summary>
public interface IRepository<TEntity, TKey>
{
}
