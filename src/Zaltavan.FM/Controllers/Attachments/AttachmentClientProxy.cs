/*
 * Gives this program the attachments application service over HTTP. Each method wraps its
 * arguments in a type-keyed request value and calls ABP's RequestAsync. RequestAsync finds the
 * server action by method name and argument types and converts the reply to the declared return
 * type. The Excel download comes back as a stream instead of a JSON object. Nothing is held
 * between calls.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Volo.Abp.Http.Client.ClientProxying;
using Zaltavan.FM.Shared;

using Zaltavan.FM.Attachments;

namespace Zaltavan.FM.Controllers.Attachments
{
    /// <summary>
    /// Replaces other IAttachmentsAppService registrations, so injected consumers receive this
    /// proxy.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IAttachmentsAppService), typeof(AttachmentClientProxy))]
    public class AttachmentClientProxy : ClientProxyBase<IAttachmentsAppService>, IAttachmentsAppService
    {
        public virtual async Task<PagedResultDto<AttachmentDto>> GetListAsync(GetAttachmentsInput input)
        {
            return await RequestAsync<PagedResultDto<AttachmentDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetAttachmentsInput), input }
            });
        }

        public virtual async Task<AttachmentDto> GetAsync(Guid id)
        {
            return await RequestAsync<AttachmentDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<AttachmentDto> CreateAsync(AttachmentCreateDto input)
        {
            return await RequestAsync<AttachmentDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AttachmentCreateDto), input }
            });
        }

        public virtual async Task<AttachmentDto> UpdateAsync(Guid id, AttachmentUpdateDto input)
        {
            return await RequestAsync<AttachmentDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(AttachmentUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<IRemoteStreamContent> GetListAsExcelFileAsync(AttachmentExcelDownloadDto input)
        {
            // Asking for IRemoteStreamContent makes ABP return the response body as a stream with
            // its content type instead of deserializing it. The Excel file is read from that
            // returned stream.
            return await RequestAsync<IRemoteStreamContent>(nameof(GetListAsExcelFileAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AttachmentExcelDownloadDto), input }
            });
        }

        public virtual async Task<DownloadTokenResultDto> GetDownloadTokenAsync()
        {
            // With no argument entries, the action is identified by method name alone, which
            // matches the parameterless interface method.
            return await RequestAsync<DownloadTokenResultDto>(nameof(GetDownloadTokenAsync));
        }
    }
}
