/*
 * Serves the fiscal year service interface from a remote server: each method forwards its
 * arguments, keyed by their types, under its own name to RequestAsync. RequestAsync finds the
 * matching action, sends the request and returns the deserialized DTO. The methods are independent
 * of each other and share no state.
 */
using Volo.Abp.DependencyInjection;
using System;
using System.Threading.Tasks;
using Zaltavan.FM.FiscalYears;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Http.Client.ClientProxying;

// ReSharper disable once CheckNamespace
namespace Zaltavan.FM.Controllers.FiscalYears
{
    /// <summary>
    /// The proxy is registered in place of any other implementation of the interface and is also
    /// resolvable by its own class.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IFiscalYearsAppService), typeof(FiscalYearClientProxy))]
    public class FiscalYearClientProxy : ClientProxyBase<IFiscalYearsAppService>, IFiscalYearsAppService
    {
        public virtual async Task<PagedResultDto<FiscalYearDto>> GetListAsync(GetFiscalYearsInput input)
        {
            return await RequestAsync<PagedResultDto<FiscalYearDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetFiscalYearsInput), input }
            });
        }

        public virtual async Task<FiscalYearDto> GetAsync(Guid id)
        {
            return await RequestAsync<FiscalYearDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<FiscalYearDto> CreateAsync(FiscalYearCreateDto input)
        {
            return await RequestAsync<FiscalYearDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(FiscalYearCreateDto), input }
            });
        }

        public virtual async Task<FiscalYearDto> UpdateAsync(Guid id, FiscalYearUpdateDto input)
        {
            // Two entries with different type keys let the proxy base tell the id apart from the
            // update body.
            return await RequestAsync<FiscalYearDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(FiscalYearUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            // The task completes without a value once the remote delete returns.
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
