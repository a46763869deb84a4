/*
 * Turns each charge category create, read, update, delete or list call into a remote HTTP request
 * through the inherited RequestAsync. The method name and the types of the arguments pick the
 * action, and the reply is deserialized into the declared return type. The proxy holds no state of
 * its own.
 */
using Volo.Abp.DependencyInjection;
using System;
using System.Threading.Tasks;
using Zaltavan.FM.Charges;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Http.Client.ClientProxying;

// ReSharper disable once CheckNamespace
namespace Zaltavan.FM.Controllers.Charges
{
    /// <summary>
    /// Because services are replaced and the interface is exposed, resolving the interface yields
    /// this remote proxy.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IChargeCategoryAppService), typeof(ChargeCategoryClientProxy))]
    public class ChargeCategoryClientProxy : ClientProxyBase<IChargeCategoryAppService>, IChargeCategoryAppService
    {
        public virtual async Task<PagedResultDto<ChargeCategoryDto>> GetListAsync(GetChargeCategoriesInput input)
        {
            return await RequestAsync<PagedResultDto<ChargeCategoryDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetChargeCategoriesInput), input }
            });
        }

        public virtual async Task<ChargeCategoryDto> GetAsync(Guid id)
        {
            return await RequestAsync<ChargeCategoryDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<ChargeCategoryDto> CreateAsync(ChargeCategoryCreateDto input)
        {
            return await RequestAsync<ChargeCategoryDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(ChargeCategoryCreateDto), input }
            });
        }

        public virtual async Task<ChargeCategoryDto> UpdateAsync(Guid id, ChargeCategoryUpdateDto input)
        {
            // The Guid key carries the id of the category to change, and the update DTO key
            // carries the new values; the server's resulting DTO is returned.
            return await RequestAsync<ChargeCategoryDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(ChargeCategoryUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            // Only the id is sent, and the reply has no body to read.
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
