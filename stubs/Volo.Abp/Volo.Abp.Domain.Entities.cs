// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
namespace Volo.Abp.Domain.Entities;

public abstract class Entity<TKey>
{
    public virtual TKey Id { get; protected set; }

    protected Entity() { }

    protected Entity(TKey id)
    {
        Id = id;
    }
}
