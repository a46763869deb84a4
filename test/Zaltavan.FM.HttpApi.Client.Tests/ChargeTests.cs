/*
 * Runs the charge item, attachment, temp file and account-book-to-charge-item mapping services
 * through their client proxies against the fresh in-memory server of each test.
 * CreateChargeItemsAsync builds the data most tests share: T-1 for 5, tied to a Cash payment
 * method, a Home account book and the admin user, and T-2 for 7, tied to nothing. Summaries,
 * navigation properties, lookups and Excel exports are then checked against those numbers, 12 in
 * all and 5 for whatever selects T-1.
 */
using System.Net;
using MiniExcelLibs;
using Xunit;
using Zaltavan.FM.Accounts;
using Zaltavan.FM.Attachments;
using Zaltavan.FM.Charges;
using Zaltavan.FM.Payments;
using Zaltavan.FM.Storage;

namespace Zaltavan.FM
{
    public class ChargeTests : ServerTestBase
    {
        /// <summary>
        /// The user lookup's Filter "admin" matches admin but not accountant, so Single finds
        /// exactly one.
        /// </summary>
        private async Task<ChargeItemDto[]> CreateChargeItemsAsync()
        {
            var admin = (await Get<IAccountBookAppService>().GetUserLookupAsync(new() { Filter = "admin" })).Items.Single();
            var home = await Get<IAccountBookAppService>().CreateAsync(new() { Name = "Home" });
            var cash = await Get<IPaymentMethodAppService>().CreateAsync(new() { Name = "Cash" });
            var service = Get<IChargeItemAppService>();
            return new[]
            {
                await service.CreateAsync(new() { TransactionNumber = "T-1", Amount = 5, PaymentMethodId = cash.Id, AccountBookId = home.Id, UserId = admin.Id }),
                await service.CreateAsync(new() { TransactionNumber = "T-2", Amount = 7 })
            };
        }

        [Fact]
        public async Task Charge_items_are_got_by_transaction_number()
        {
            var service = Get<IChargeItemAppService>();
            var item = (await CreateChargeItemsAsync())[1];
            // The update replaces the row whole, so T-2's amount goes too and only T-3 is left to
            // find it by.
            await service.UpdateAsync(item.Id, new() { TransactionNumber = "T-3" });

            await service.GetAsync(item.Id);
            // The server returns the first charge item whose TransactionNumber equals the query
            // value; after this delete none is left, so the next call answers 404.
            await service.DeleteAsync((await service.GetByTransactionNumberAsync("T-3")).Id);
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => service.GetByTransactionNumberAsync("T-3"))).StatusCode);
        }

        [Fact]
        public async Task Charge_items_carry_their_navigation_properties()
        {
            var items = await CreateChargeItemsAsync();
            var service = Get<IChargeItemAppService>();

            var got = await service.GetWithNavigationPropertiesAsync(items[0].Id);
            // T-1 has no ChargeCategoryId, so its category lookup finds nothing and gives null.
            Assert.Equal(("Cash", "Home", "admin", null), (got.PaymentMethod.Name, got.AccountBook.Name, got.User.UserName, got.ChargeCategory));
            // FilterText searches TransactionNumber ignoring case, so "t-1" finds T-1.
            await service.GetListAsync(new() { FilterText = "t-1" });
        }

        [Fact]
        public async Task Charge_item_summary_counts_and_sums_the_filtered_items()
        {
            var items = await CreateChargeItemsAsync();
            var service = Get<IChargeItemAppService>();

            var all = await service.GetSummaryAsync(new());
            var paidInCash = await service.GetSummaryAsync(new() { PaymentMethodId = items[0].PaymentMethodId });
            // All: 2 items, 5 + 7 = 12. By Cash: T-2's null PaymentMethodId reads as empty text
            // and never equals a Guid, leaving 1 item, 5.
            Assert.Equal((2, 12m, 1, 5m), (all.TotalCount, all.TotalAmount, paidInCash.TotalCount, paidInCash.TotalAmount));
        }

        [Fact]
        public async Task Charge_item_lookups_list_payment_methods_categories_by_parent_account_books_and_users()
        {
            await CreateChargeItemsAsync();
            var food = await Get<IChargeCategoryAppService>().CreateAsync(new());
            await Get<IChargeCategoryAppService>().CreateAsync(new() { ParentId = food.Id });
            var service = Get<IChargeItemAppService>();

            await service.GetPaymentMethodLookupAsync(new());
            // Food's own ParentId is null, so only the child category is counted.
            Assert.Equal(1, (await service.GetChargeCategoryLookupAsync(new() { ParentId = food.Id })).TotalCount);
            await service.GetAccountBookLookupAsync(new());
            await service.GetUserLookupAsync(new());
        }

        [Fact]
        public async Task Charge_item_attachments_are_listed_by_the_charge_item()
        {
            var item = (await CreateChargeItemsAsync())[0];
            await Get<IChargeItemAppService>().CreateAttachmentsAsync(new() { ChargeItemId = item.Id, Attachments = new() { new(), new() } });
            await Get<IAttachmentsAppService>().CreateAsync(new());

            // The attachment made directly has no ChargeItemId, so only the two bulk ones are
            // counted.
            Assert.Equal(2, (await Get<IAttachmentsAppService>().GetListAsync(new() { ChargeItemId = item.Id })).TotalCount);
        }

        [Fact]
        public async Task Charge_items_exported_to_excel_are_downloaded_as_bytes_and_as_a_stream()
        {
            await CreateChargeItemsAsync();
            // The server saves the rows as an xlsx in memory under a new token; both downloads
            // read that file back by the token.
            var file = await Get<IChargeItemAppService>().GetListToExcelAsync(new());
            var tempFiles = Get<ITempFileAppService>();

            var bytes = new MemoryStream((await tempFiles.GetFileWithBytesAsync(file)).FileBytes);
            var stream = (await tempFiles.GetFileWithStreamAsync(file)).GetStream();
            // Both copies must parse to charge item rows whose amounts, 5 and 7, add to 12.
            Assert.All(new[] { bytes, stream }, x => Assert.Equal(12, x.Query<ChargeItemDto>().Sum(x => x.Amount)));
        }

        [Fact]
        public async Task Account_book_charge_item_mappings_carry_navigation_properties_summaries_lookups_and_excel()
        {
            var items = await CreateChargeItemsAsync();
            var service = Get<IAccountBookChargeItemMappingsAppService>();
            var homeId = items[0].AccountBookId.Value;
            var mapping = await service.CreateAsync(new());
            await service.CreateAsync(new());
            // Only this mapping points to Home and T-1; the other stays empty, so filtering by
            // Home keeps one.
            await service.UpdateAsync(mapping.Id, new() { AccountBookId = homeId, ChargeItemId = items[0].Id });
            var ofHome = new GetAccountBookChargeItemMappingsInput { AccountBookId = homeId };

            await service.GetAsync(mapping.Id);
            await service.GetWithNavigationPropertiesAsync(mapping.Id);
            Assert.Equal("T-1", (await service.GetListAsync(ofHome)).Items.Single().ChargeItem.TransactionNumber);
            // The summary sums the charge items that the filtered mappings point to, skipping any
            // not found, which gives T-1's 5.
            Assert.Equal(5, (await service.GetSummaryAsync(ofHome)).TotalAmount);
            await service.GetAccountBookLookupAsync(new());
            await service.GetChargeItemLookupAsync(new());
            await service.GetListToExcelAsync(ofHome);
            await service.DeleteAsync(mapping.Id);
        }

        [Fact]
        public async Task Attachments_are_exported_to_excel_with_an_issued_download_token_only()
        {
            var service = Get<IAttachmentsAppService>();
            var attachment = await service.CreateAsync(new());
            await service.CreateAsync(new());
            await service.UpdateAsync(attachment.Id, new());

            await service.GetAsync(attachment.Id);
            await service.GetListAsync(new());
            var file = await service.GetListAsExcelFileAsync(new() { DownloadToken = (await service.GetDownloadTokenAsync()).Token });
            Assert.Equal(2, file.GetStream().Query<AttachmentDto>().Count());
            // Only a token the server issued is accepted; any other is refused with 403.
            Assert.Equal(HttpStatusCode.Forbidden, (await Assert.ThrowsAsync<HttpRequestException>(() => service.GetListAsExcelFileAsync(new() { DownloadToken = "wrong" }))).StatusCode);
            await service.DeleteAsync(attachment.Id);
        }
    }
}
