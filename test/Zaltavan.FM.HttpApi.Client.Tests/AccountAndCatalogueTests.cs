using System.Net;
using Xunit;
using Zaltavan.FM.Accounts;
using Zaltavan.FM.Charges;
using Zaltavan.FM.FiscalYears;
using Zaltavan.FM.Payments;
using Zaltavan.FM.Shared;
using Zaltavan.FM.Users;

namespace Zaltavan.FM
{
    public class AccountAndCatalogueTests : ServerTestBase
    {
        [Fact]
        public async Task Payment_methods_are_listed_by_filter_text()
        {
            var service = Get<IPaymentMethodAppService>();
            var cash = await service.CreateAsync(new PaymentMethodCreateDto { Name = "Cash" });
            await service.CreateAsync(new PaymentMethodCreateDto { Name = "Card" });
            await service.UpdateAsync(cash.Id, new PaymentMethodUpdateDto { Name = "Petty cash" });

            Assert.Equal("Petty cash", (await service.GetAsync(cash.Id)).Name);
            await service.DeleteAsync((await service.GetListAsync(new GetPaymentMethodsInput { FilterText = "CASH" })).Items.Single().Id);
            Assert.Equal("Card", (await service.GetListAsync(new GetPaymentMethodsInput())).Items.Single().Name);
        }

        [Fact]
        public async Task Charge_categories_are_listed_by_parent()
        {
            var service = Get<IChargeCategoryAppService>();
            var food = await service.CreateAsync(new ChargeCategoryCreateDto { Name = "Food" });
            var bread = await service.CreateAsync(new ChargeCategoryCreateDto { ParentId = food.Id });
            await service.UpdateAsync(bread.Id, new ChargeCategoryUpdateDto { Name = "Rye", ParentId = food.Id });

            Assert.Equal("Food", (await service.GetAsync(food.Id)).Name);
            Assert.Equal("Rye", (await service.GetListAsync(new GetChargeCategoriesInput { ParentId = food.Id })).Items.Single().Name);
            await service.DeleteAsync(bread.Id);
            Assert.Empty((await service.GetListAsync(new GetChargeCategoriesInput { ParentId = food.Id })).Items);
        }

        [Fact]
        public async Task Fiscal_years_are_paged_and_a_deleted_one_is_not_found()
        {
            var service = Get<IFiscalYearsAppService>();
            var year = await service.CreateAsync(new FiscalYearCreateDto());
            await service.CreateAsync(new FiscalYearCreateDto());
            await service.UpdateAsync(year.Id, new FiscalYearUpdateDto { EndDate = new DateTime(2026, 3, 31) });

            Assert.Equal(new DateTime(2026, 3, 31), (await service.GetAsync(year.Id)).EndDate);
            var page = await service.GetListAsync(new GetFiscalYearsInput { SkipCount = 1 });
            Assert.Equal((2, 1), (page.TotalCount, page.Items.Count));
            await service.DeleteAsync(year.Id);
            await AssertFailsAsync(HttpStatusCode.NotFound, () => service.GetAsync(year.Id));
        }

        [Fact]
        public async Task Account_books_are_listed_by_filter_text_and_by_user()
        {
            var service = Get<IAccountBookAppService>();
            await service.CreateAsync(new AccountBookCreateDto { Name = "Home", UserId = Guid.Empty });
            var shop = await service.CreateAsync(new AccountBookCreateDto());
            await service.UpdateAsync(shop.Id, new AccountBookUpdateDto { Name = "Shop" });

            Assert.Equal("Shop", (await service.GetAsync(shop.Id)).Name);
            Assert.Equal(shop.Id, (await service.GetListAsync(new GetAccountBooksInput { FilterText = "sho" })).Items.Single().Id);
            await service.DeleteAsync((await service.GetListAsync(new GetAccountBooksInput { UserId = Guid.Empty })).Items.Single().Id);
            Assert.Equal(shop.Id, (await service.GetListAsync(new GetAccountBooksInput())).Items.Single().Id);
        }

        [Fact]
        public async Task Account_book_lookups_list_the_users_and_the_books_of_a_user()
        {
            var service = Get<IAccountBookAppService>();
            var users = (await service.GetUserLookupAsync(new LookupRequestDto())).Items;
            await service.CreateAsync(new AccountBookCreateDto { Name = "Mine", UserId = users[0].Id });
            await service.CreateAsync(new AccountBookCreateDto());

            Assert.Equal(new[] { "accountant", "admin" }, users.Select(x => x.DisplayName).Order());
            Assert.Equal(2, (await service.GetAccountBookLookupAsync(new AccountBookLookupRequestDto())).TotalCount);
            Assert.Equal("Mine", (await service.GetAccountBookLookupAsync(new AccountBookLookupRequestDto { UserId = users[0].Id })).Items.Single().DisplayName);
        }

        [Fact]
        public async Task Account_book_relations_are_listed_by_account_book()
        {
            var service = Get<IAccountBookRelationsAppService>();
            var relation = await service.CreateAsync(new AccountBookRelationCreateDto());
            await service.CreateAsync(new AccountBookRelationCreateDto());
            await service.UpdateAsync(relation.Id, new AccountBookRelationUpdateDto { AccountBookId = relation.Id });

            Assert.Equal(relation.Id, (await service.GetAsync(relation.Id)).AccountBookId);
            await service.DeleteAsync((await service.GetListAsync(new GetAccountBookRelationsInput { AccountBookId = relation.Id })).Items.Single().Id);
            Assert.Equal(1, (await service.GetListAsync(new GetAccountBookRelationsInput())).TotalCount);
        }

        [Fact]
        public async Task Statement_result_is_updated_alone()
        {
            var service = Get<IStatementAppService>();
            var statement = await service.CreateAsync(new StatementCreateDto { Name = "May" });
            await service.CreateAsync(new StatementCreateDto());
            await service.UpdateAsync(statement.Id, new StatementUpdateDto { Name = "May 2026", AccountBookId = statement.Id });
            await service.UpdateResultAsync(statement.Id, new StatementUpdateResultDto { Result = "Balanced" });

            var got = await service.GetAsync(statement.Id);
            Assert.Equal(("May 2026", statement.Id, "Balanced"), (got.Name, got.AccountBookId, got.Result));
            await service.DeleteAsync((await service.GetListAsync(new GetStatementsInput { FilterText = "may" })).Items.Single().Id);
            Assert.Equal(1, (await service.GetListAsync(new GetStatementsInput())).TotalCount);
        }

        [Fact]
        public async Task A_user_is_got_by_the_id_that_a_lookup_gave()
        {
            var lookup = await Get<IAccountBookAppService>().GetUserLookupAsync(new LookupRequestDto { Filter = "ACC" });
            var service = Get<IAppUserAppService>();

            Assert.Equal("accountant", (await service.GetAsync(lookup.Items.Single().Id.Value)).UserName);
            await AssertFailsAsync(HttpStatusCode.NotFound, () => service.GetAsync(Guid.NewGuid()));
        }
    }
}
