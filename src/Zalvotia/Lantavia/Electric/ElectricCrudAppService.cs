/*
 * Generic base for the app services: each subclass names an entity, its read DTO and its
 * create/update DTO, and gets get, list, create and update against the shared context. Reads run
 * the query first and then map the entities to DTOs. Create funnels through the overridable
 * MapToEntityAsync, so subclasses can fill server-side fields before the entity is added.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Lantavia.Electric;

public interface IElectricCrudAppService<TEntityDto, TCreateUpdateDto>
{
    Task<TEntityDto> GetAsync(Guid id);

    Task<List<TEntityDto>> GetAllListAsync();

    Task<TEntityDto> CreateAsync(TCreateUpdateDto input);

    Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateDto input);
}

/// <summary>
/// Get, list, create and update of one entity of ElectricDbContext, with inputs validated first.
/// </summary>
public abstract class ElectricCrudAppService<TEntity, TEntityDto, TCreateUpdateDto>(IAbpLazyServiceProvider lazyServiceProvider)
    : ApplicationService(lazyServiceProvider), IElectricCrudAppService<TEntityDto, TCreateUpdateDto>
    where TEntity : class
{
    /// <summary>
    /// AddDbContext registers the context per scope, so all calls in one request share it and its
    /// tracked entities.
    /// </summary>
    protected ElectricDbContext Db => LazyServiceProvider.LazyGetRequiredService<ElectricDbContext>();

    public virtual async Task<TEntityDto> GetAsync(Guid id) => ObjectMapper.Map<TEntity, TEntityDto>(await Db.FindAsync<TEntity>(id));

    public virtual Task<List<TEntityDto>> GetAllListAsync() => GetDtoListAsync(Db.Set<TEntity>());

    public virtual async Task<TEntityDto> CreateAsync(TCreateUpdateDto input)
    {
        Validate(input);
        var entity = await MapToEntityAsync(input);
        // AutoMapper leaves a Guid Id at its default. When the entity is added, EF Core generates
        // a value for a Guid key by convention.
        await Db.AddAsync(entity);
        await Db.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TEntityDto>(entity);
    }

    public virtual async Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateDto input)
    {
        Validate(input);
        // The DTO is copied onto the tracked entity in place, so SaveChangesAsync writes the
        // change with no Update call. MapToEntityAsync does not run here, so fields it sets at
        // creation keep their values.
        var entity = ObjectMapper.Map(input, await Db.FindAsync<TEntity>(id));
        await Db.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TEntityDto>(entity);
    }

    protected virtual Task<TEntity> MapToEntityAsync(TCreateUpdateDto input) => Task.FromResult(ObjectMapper.Map<TCreateUpdateDto, TEntity>(input));

    protected async Task<List<TEntityDto>> GetDtoListAsync(IQueryable<TEntity> query) => ObjectMapper.Map<List<TEntity>, List<TEntityDto>>(await query.ToListAsync());
}
