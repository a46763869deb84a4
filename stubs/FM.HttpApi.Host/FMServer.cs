// Stand-in for the FM HTTP API server: answers the client proxies at ABP's conventional routes, with data in memory.
using Volo.Abp.Application.Dtos;
using Volo.Abp.Identity;
using Zaltavan.FM.Accounts;
using Zaltavan.FM.Charges;
using Zaltavan.FM.FiscalYears;
using Zaltavan.FM.Payments;
using Zaltavan.FM.Shared;

namespace Zaltavan.FM.HttpApi.Host
{
    public static class FMServer
    {
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
            var users = new Store<IdentityUserDto>(x => x.UserName);
            foreach (var userName in app.Configuration.GetSection("Users").Get<string[]>())
            {
                users.Save(Guid.NewGuid(), new IdentityUserDto { UserName = userName });
            }

            MapCrud(app, "payment-method", new Store<PaymentMethodDto>(x => x.Name));
            MapCrud(app, "charge-category", new Store<ChargeCategoryDto>(x => x.Name));
            MapCrud(app, "fiscal-years", new Store<FiscalYearDto>(x => x.Name));
            var accountBooks = MapCrud(app, "account-book", new Store<AccountBookDto>(x => x.Name));
            MapLookup(app, "account-book/user-lookup", users);
            MapLookup(app, "account-book/account-book-lookup", accountBooks);
            MapCrud(app, "account-book-relations", new Store<AccountBookRelationDto>(x => null));
            var statements = MapCrud(app, "statement", new Store<StatementDto>(x => x.Name));
            app.MapPut("api/app/statement/{id:guid}/result", (Guid id, StatementUpdateResultDto input) => Found(statements.Find(id), x =>
            {
                x.Result = input.Result;
                return x;
            }));
            app.MapGet("api/app/app-user/{id:guid}", (Guid id) => Found(users.Find(id)));
            return app;
        }

        private static Store<T> MapCrud<T>(WebApplication app, string service, Store<T> store, Func<T, object> view = null)
            where T : EntityDto<Guid>
        {
            var route = "api/app/" + service;
            app.MapGet(route, (HttpRequest request) => Page(store.Filter(request.Query).Select(view ?? (x => x)), request.Query));
            app.MapGet(route + "/{id:guid}", (Guid id) => Found(store.Find(id)));
            app.MapPost(route, (T item) => store.Save(Guid.NewGuid(), item));
            app.MapPut(route + "/{id:guid}", (Guid id, T item) => Found(store.Find(id), _ => store.Save(id, item)));
            app.MapDelete(route + "/{id:guid}", (Guid id) => store.Remove(id) ? Results.Ok() : Results.NotFound());
            if (view != null)
            {
                app.MapGet(route + "/{id:guid}/with-navigation-properties", (Guid id) => Found(store.Find(id), view));
            }

            return store;
        }

        private static void MapLookup<T>(WebApplication app, string route, Store<T> store)
            where T : EntityDto<Guid>
        {
            app.MapGet("api/app/" + route, (HttpRequest request) => Page(
                store.Filter(request.Query, "Filter").Select(x => new LookupDto<Guid> { Id = x.Id, DisplayName = store.Text(x) }),
                request.Query));
        }

        private static PagedResultDto<TItem> Page<TItem>(IEnumerable<TItem> items, IQueryCollection query)
        {
            var list = items.ToList();
            var skipCount = int.TryParse(query["SkipCount"], out var skip) ? skip : 0;
            var maxResultCount = int.TryParse(query["MaxResultCount"], out var max) ? max : 10;
            return new PagedResultDto<TItem> { TotalCount = list.Count, Items = list.Skip(skipCount).Take(maxResultCount).ToList() };
        }

        private static IResult Found<T>(T item, Func<T, object> view = null)
            where T : class
        {
            return item == null ? Results.NotFound() : Results.Ok(view == null ? item : view(item));
        }
    }
}
