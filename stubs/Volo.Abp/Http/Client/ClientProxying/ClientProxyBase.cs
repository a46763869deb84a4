// Stand-in for ABP's ClientProxyBase: sends a call on TService to its remote service by ABP's conventional routes.
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Content;

namespace Volo.Abp.Http.Client.ClientProxying
{
    public class ClientProxyBase<TService>
    {
        private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);
        private static readonly string[] Verbs = { "Get", "Create", "Update", "Delete" };
        private static readonly HttpMethod[] HttpMethods = { HttpMethod.Get, HttpMethod.Post, HttpMethod.Put, HttpMethod.Delete };

        public IServiceProvider ServiceProvider { get; set; }

        protected virtual async Task RequestAsync(string methodName, ClientProxyRequestTypeValue arguments)
        {
            (await SendAsync(methodName, arguments)).Dispose();
        }

        protected virtual async Task<T> RequestAsync<T>(string methodName, ClientProxyRequestTypeValue arguments = null)
        {
            var content = (await SendAsync(methodName, arguments ?? new())).Content;
            if (typeof(T).IsAssignableFrom(typeof(RemoteStreamContent)))
            {
                var fileName = content.Headers.ContentDisposition?.FileNameStar ?? content.Headers.ContentDisposition?.FileName;
                return (T)(object)new RemoteStreamContent(await content.ReadAsStreamAsync(), fileName, content.Headers.ContentType?.MediaType);
            }

            using (content)
            {
                return await content.ReadFromJsonAsync<T>(JsonOptions);
            }
        }

        private async Task<HttpResponseMessage> SendAsync(string methodName, ClientProxyRequestTypeValue arguments)
        {
            // Routes come from method and interface names here; ABP reads them from the generated
            // API description.
            var parameters = typeof(TService).GetMethod(methodName, arguments.Select(a => a.Key).ToArray()).GetParameters();
            // Only four prefixes are mapped here; ABP's conventions also take others, such as Add
            // or Insert for POST.
            var verb = Array.FindIndex(Verbs, methodName.StartsWith);
            var action = ToKebabCase(methodName[Verbs[verb].Length..^"Async".Length]);
            var url = "api/app/" + ToKebabCase(typeof(TService).Name[1..^"AppService".Length]);
            var query = new List<string>();
            HttpContent body = null;
            for (var i = 0; i < parameters.Length; i++)
            {
                var (type, value) = arguments[i];
                if (parameters[i].Name == "id")
                {
                    url += "/" + value;
                }
                else if (Type.GetTypeCode(type) != TypeCode.Object || type == typeof(Guid))
                {
                    query.Add(ToQueryPair(parameters[i].Name, value));
                }
                else if (verb is 0 or 3)
                {
                    // GET and DELETE carry a complex argument in the query string.
                    query.AddRange(type.GetProperties().Where(p => p.GetValue(value) != null).Select(p => ToQueryPair(p.Name, p.GetValue(value))));
                }
                else
                {
                    body = JsonContent.Create(value, type, options: JsonOptions);
                }
            }

            var remoteServiceName = ServiceProvider.GetRequiredService<IOptions<AbpHttpClientOptions>>().Value.HttpClientProxies[typeof(TService)];
            var baseUrl = ServiceProvider.GetRequiredService<IConfiguration>()[$"RemoteServices:{remoteServiceName}:BaseUrl"].TrimEnd('/');
            url += action is "" or "list" ? "" : "/" + action;
            var request = new HttpRequestMessage(HttpMethods[verb], $"{baseUrl}/{url}?{string.Join("&", query)}") { Content = body };
            // The request is sent without authentication here, unlike ABP, which first runs the
            // remote-service authenticator.
            var response = await ServiceProvider.GetRequiredService<IHttpClientFactory>().CreateClient().SendAsync(request);
            if (!response.IsSuccessStatusCode)
            {
                // A failure throws HttpRequestException here; ABP throws AbpRemoteCallException
                // carrying the server's error details.
                throw new HttpRequestException($"{request.Method} {request.RequestUri} answered {(int)response.StatusCode}.", null, response.StatusCode);
            }

            return response;
        }

        private static string ToKebabCase(string name)
        {
            return Regex.Replace(name, "(?<=.)(?=[A-Z])", "-").ToLowerInvariant();
        }

        private static string ToQueryPair(string name, object value)
        {
            return name + "=" + Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
