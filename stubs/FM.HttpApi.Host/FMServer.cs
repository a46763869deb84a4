// Stand-in for the FM HTTP API server: answers the client proxies at ABP's conventional routes, with data in memory.
using System.Collections.Concurrent;
using MiniExcelLibs;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Identity;
using Zaltavan.FM.Accounts;
using Zaltavan.FM.Attachments;
using Zaltavan.FM.Charges;
using Zaltavan.FM.FiscalYears;
using Zaltavan.FM.Payments;
using Zaltavan.FM.Shared;

namespace Zaltavan.FM.HttpApi.Host
{
    public static class FMServer
    {
        private const string XlsxType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
            var api = app.MapGroup("api/app");
            var users = new Store<IdentityUserDto>(x => x.UserName);
            foreach (var userName in app.Configuration.GetSection("Users").Get<string[]>())
            {
                users.Save(Guid.NewGuid(), new() { UserName = userName });
            }

            var paymentMethods = MapCrud(api, "payment-method", new Store<PaymentMethodDto>(x => x.Name));
            var chargeCategories = MapCrud(api, "charge-category", new Store<ChargeCategoryDto>(x => x.Name));
            MapCrud(api, "fiscal-years", new Store<FiscalYearDto>(x => x.Name));
            var accountBooks = MapCrud(api, "account-book", new Store<AccountBookDto>(x => x.Name));
            MapLookup(api, "account-book/user-lookup", users);
            MapLookup(api, "account-book/account-book-lookup", accountBooks);
            MapCrud(api, "account-book-relations", new Store<AccountBookRelationDto>(x => null));
            var statements = MapCrud(api, "statement", new Store<StatementDto>(x => x.Name));
            api.MapPut("statement/{id:guid}/result", (Guid id, StatementUpdateResultDto input) => Found(statements.Find(id), x =>
            {
                x.Result = input.Result;
                return x;
            }));
            api.MapGet("app-user/{id:guid}", (Guid id) => Found(users.Find(id)));

            var tempFiles = new ConcurrentDictionary<string, byte[]>();
            FileDto SaveExcel<TRow>(string fileName, IEnumerable<TRow> rows)
            {
                return new() { FileName = fileName, FileType = XlsxType, FileToken = Issue(tempFiles, ToXlsx(rows)) };
            }

            api.MapGet("temp-file/file-with-bytes", ([AsParameters] FileDto file) => Found(tempFiles.GetValueOrDefault(file.FileToken), bytes =>
                new FileDownloadDto { FileName = file.FileName, FileType = file.FileType, FileBytes = bytes }));
            api.MapGet("temp-file/file-with-stream", ([AsParameters] FileDto file) =>
                tempFiles.TryGetValue(file.FileToken, out var bytes) ? Results.File(bytes, file.FileType, file.FileName) : Results.NotFound());

            var attachments = MapCrud(api, "attachments", new Store<AttachmentDto>(x => x.FileName));
            var downloadTokens = new ConcurrentDictionary<string, bool>();
            api.MapGet("attachments/download-token", () => new DownloadTokenResultDto { Token = Issue(downloadTokens, true) });
            api.MapGet("attachments/list-as-excel-file", (HttpRequest request) => downloadTokens.ContainsKey(request.Query["DownloadToken"].ToString())
                ? Results.File(ToXlsx(attachments.Filter(request.Query)), XlsxType, "Attachments.xlsx")
                : Results.StatusCode(403));

            var chargeItems = MapCrud(api, "charge-item", new Store<ChargeItemDto>(x => x.TransactionNumber), x => new ChargeItemWithNavigationPropertiesDto
            {
                ChargeItem = x,
                PaymentMethod = paymentMethods.Find(x.PaymentMethodId),
                ChargeCategory = chargeCategories.Find(x.ChargeCategoryId),
                AccountBook = accountBooks.Find(x.AccountBookId),
                User = users.Find(x.UserId)
            });
            api.MapGet("charge-item/summary", (HttpRequest request) => Summarize(chargeItems.Filter(request.Query)));
            api.MapGet("charge-item/list-to-excel", (HttpRequest request) => SaveExcel("ChargeItems.xlsx", chargeItems.Filter(request.Query)));
            // The query's transactionNumber filters on the property of that name.
            api.MapGet("charge-item/by-transaction-number", (HttpRequest request) => Found(chargeItems.Filter(request.Query).FirstOrDefault()));
            MapLookup(api, "charge-item/payment-method-lookup", paymentMethods);
            MapLookup(api, "charge-item/charge-category-lookup", chargeCategories);
            MapLookup(api, "charge-item/account-book-lookup", accountBooks);
            MapLookup(api, "charge-item/user-lookup", users);
            api.MapPost("charge-item/attachments", (AttachmentCreateBulkDto input) => input.Attachments
                .Select(x => attachments.Save(Guid.NewGuid(), new() { ChargeItemId = input.ChargeItemId, FileName = x.FileName }))
                .ToList());

            var mappingsApi = api.MapGroup("account-book-charge-item-mappings");
            var mappings = MapCrud(mappingsApi, "", new Store<AccountBookChargeItemMappingDto>(x => null), x => new AccountBookChargeItemMappingWithNavigationPropertiesDto
            {
                AccountBookChargeItemMapping = x,
                AccountBook = accountBooks.Find(x.AccountBookId),
                ChargeItem = chargeItems.Find(x.ChargeItemId)
            });
            mappingsApi.MapGet("summary", (HttpRequest request) => Summarize(mappings.Filter(request.Query).Select(x => chargeItems.Find(x.ChargeItemId)).Where(x => x != null).ToList()));
            mappingsApi.MapGet("list-to-excel", (HttpRequest request) => SaveExcel("AccountBookChargeItemMappings.xlsx", mappings.Filter(request.Query)));
            MapLookup(mappingsApi, "account-book-lookup", accountBooks);
            MapLookup(mappingsApi, "charge-item-lookup", chargeItems);
            return app;
        }

        private static Store<T> MapCrud<T>(IEndpointRouteBuilder api, string route, Store<T> store, Func<T, object> view = null)
            where T : EntityDto<Guid>
        {
            api.MapGet(route, (HttpRequest request) => Page(store.Filter(request.Query).Select(view ?? (x => x)), request.Query));
            api.MapGet(route + "/{id:guid}", (Guid id) => Found(store.Find(id)));
            api.MapPost(route, (T item) => store.Save(Guid.NewGuid(), item));
            api.MapPut(route + "/{id:guid}", (Guid id, T item) => Found(store.Find(id), _ => store.Save(id, item)));
            api.MapDelete(route + "/{id:guid}", (Guid id) => store.Remove(id) ? Results.Ok() : Results.NotFound());
            if (view != null)
            {
                api.MapGet(route + "/{id:guid}/with-navigation-properties", (Guid id) => Found(store.Find(id), view));
            }

            return store;
        }

        private static void MapLookup<T>(IEndpointRouteBuilder api, string route, Store<T> store)
            where T : EntityDto<Guid>
        {
            api.MapGet(route, (HttpRequest request) => Page(
                store.Filter(request.Query, "Filter").Select(x => new LookupDto<Guid> { Id = x.Id, DisplayName = store.Text(x) }),
                request.Query));
        }

        private static PagedResultDto<TItem> Page<TItem>(IEnumerable<TItem> items, IQueryCollection query)
        {
            var list = items.ToList();
            var skipCount = int.TryParse(query["SkipCount"], out var skip) ? skip : 0;
            var maxResultCount = int.TryParse(query["MaxResultCount"], out var max) ? max : 10;
            return new() { TotalCount = list.Count, Items = list.Skip(skipCount).Take(maxResultCount).ToList() };
        }

        private static ChargeItemSummaryDto Summarize(List<ChargeItemDto> chargeItems)
        {
            return new() { TotalCount = chargeItems.Count, TotalAmount = chargeItems.Sum(x => x.Amount) };
        }

        private static byte[] ToXlsx<TRow>(IEnumerable<TRow> rows)
        {
            var stream = new MemoryStream();
            stream.SaveAs(rows);
            return stream.ToArray();
        }

        private static string Issue<TValue>(ConcurrentDictionary<string, TValue> values, TValue value)
        {
            var token = Guid.NewGuid().ToString();
            values[token] = value;
            return token;
        }

        private static IResult Found<T>(T item, Func<T, object> view = null)
            where T : class
        {
            return item == null ? Results.NotFound() : Results.Ok(view == null ? item : view(item));
        }
    }
}
