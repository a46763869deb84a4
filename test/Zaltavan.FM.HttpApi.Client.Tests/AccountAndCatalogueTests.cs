/*
 * Runs the payment method, charge category, fiscal year, account book, relation, statement and
 * user services through their client proxies against the in-memory server of ServerTestBase. xUnit
 * builds that server anew for each test, so a test sees only its own rows plus the configured
 * users. Most tests create rows, update one, then get, list with a filter and delete. The
 * assertions pin down the case-insensitive text search, property filters, paging counts, partial
 * updates and 404 answers that FMServer and Store give.
 */
using System.Net;
using Xunit;
using Zaltavan.FM.Accounts;
using Zaltavan.FM.Charges;
using Zaltavan.FM.FiscalYears;
using Zaltavan.FM.Payments;
using Zaltavan.FM.Users;

namespace Zaltavan.FM
{
    // Each call that answers no success throws, so a call on a wrong route fails its test.
    public class AccountAndCatalogueTests : ServerTestBase
    {
        [Fact]
        public async Task Payment_methods_are_listed_by_filter_text()
        {
            var service = Get<IPaymentMethodAppService>();
            var cash = await service.CreateAsync(new());
            await service.CreateAsync(new() { Name = "Card" });
            // The update replaces the stored row whole; no field of the old row is kept.
            await service.UpdateAsync(cash.Id, new() { Name = "Cash" });

            await service.GetAsync(cash.Id);
            // FilterText matches Name as a case-insensitive substring, so "CASH" finds "Cash" but
            // not "Card".
            Assert.Equal(cash.Id, (await service.GetListAsync(new() { FilterText = "CASH" })).Items.Single().Id);
            await service.DeleteAsync(cash.Id);
        }

        [Fact]
        public async Task Charge_categories_are_listed_by_parent()
        {
            var service = Get<IChargeCategoryAppService>();
            var food = await service.CreateAsync(new());
            var bread = await service.CreateAsync(new());
            await service.UpdateAsync(bread.Id, new() { ParentId = food.Id });

            await service.GetAsync(bread.Id);
            // ParentId is compared as text; food's null ParentId becomes an empty string, so only
            // bread is listed.
            Assert.Equal(bread.Id, (await service.GetListAsync(new() { ParentId = food.Id })).Items.Single().Id);
            await service.DeleteAsync(bread.Id);
        }

        [Fact]
        public async Task Fiscal_years_are_paged_and_a_deleted_one_is_not_found()
        {
            var service = Get<IFiscalYearsAppService>();
            var year = await service.CreateAsync(new());
            await service.CreateAsync(new());
            await service.UpdateAsync(year.Id, new());

            await service.GetAsync(year.Id);
            var page = await service.GetListAsync(new() { SkipCount = 1 });
            // TotalCount counts both years before paging; SkipCount 1 leaves one item.
            Assert.Equal((2, 1), (page.TotalCount, page.Items.Count));
            await service.DeleteAsync(year.Id);
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => service.GetAsync(year.Id))).StatusCode);
        }

        [Fact]
        public async Task Account_books_are_listed_by_filter_text_and_by_user()
        {
            var service = Get<IAccountBookAppService>();
            var home = await service.CreateAsync(new());
            // The server checks no reference, so home's id serves only as a UserId value to filter
            // on.
            await service.CreateAsync(new() { UserId = home.Id });
            await service.UpdateAsync(home.Id, new() { Name = "Home" });

            await service.GetAsync(home.Id);
            await service.GetListAsync(new() { FilterText = "hom" });
            await service.GetListAsync(new() { UserId = home.Id });
            await service.DeleteAsync(home.Id);
        }

        [Fact]
        public async Task Account_book_lookups_list_the_users_and_the_books_of_a_user()
        {
            var service = Get<IAccountBookAppService>();
            var users = (await service.GetUserLookupAsync(new())).Items;
            // users[0] is whichever user the store lists first; the test uses that same one for
            // the UserId lookup below.
            await service.CreateAsync(new() { Name = "Mine", UserId = users[0].Id });
            await service.CreateAsync(new());

            // Ordering the names makes the check hold whatever order the store, a
            // ConcurrentDictionary, lists users in.
            Assert.Equal(new[] { "accountant", "admin" }, users.Select(x => x.DisplayName).Order());
            Assert.Equal(2, (await service.GetAccountBookLookupAsync(new())).TotalCount);
            Assert.Equal("Mine", (await service.GetAccountBookLookupAsync(new() { UserId = users[0].Id })).Items.Single().DisplayName);
        }

        [Fact]
        public async Task Account_book_relations_are_listed_by_account_book()
        {
            var service = Get<IAccountBookRelationsAppService>();
            var relation = await service.CreateAsync(new());
            await service.CreateAsync(new());
            await service.UpdateAsync(relation.Id, new() { AccountBookId = relation.Id });

            await service.GetAsync(relation.Id);
            await service.GetListAsync(new() { AccountBookId = relation.Id });
            await service.DeleteAsync(relation.Id);
        }

        [Fact]
        public async Task Statement_result_is_updated_alone()
        {
            var service = Get<IStatementAppService>();
            var statement = await service.CreateAsync(new());
            await service.CreateAsync(new());
            await service.UpdateAsync(statement.Id, new() { Name = "May", AccountBookId = statement.Id });
            // This route sets only Result on the stored row, keeping the name and book set just
            // before; a full update after it would replace the row and lose Result.
            await service.UpdateResultAsync(statement.Id, new() { Result = "Balanced" });

            var got = await service.GetAsync(statement.Id);
            Assert.Equal(("May", statement.Id, "Balanced"), (got.Name, got.AccountBookId, got.Result));
            await service.GetListAsync(new());
            await service.DeleteAsync(statement.Id);
        }

        [Fact]
        public async Task A_user_is_got_by_the_id_that_a_lookup_gave()
        {
            // The lookup's Filter is a case-insensitive substring of the user name, so "ACC" finds
            // accountant but not admin.
            var lookup = await Get<IAccountBookAppService>().GetUserLookupAsync(new() { Filter = "ACC" });
            var service = Get<IAppUserAppService>();

            Assert.Equal("accountant", (await service.GetAsync(lookup.Items.Single().Id.Value)).UserName);
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => service.GetAsync(Guid.NewGuid()))).StatusCode);
        }
    }
}
