// Creates a charge item from the arguments, then prints the charge items and their total.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zaltavan.FM;
using Zaltavan.FM.Charges;

using var application = AbpApplicationFactory.Create<FMHttpApiClientModule>();
var chargeItems = application.ServiceProvider.GetRequiredService<IChargeItemAppService>();
await chargeItems.CreateAsync(new ChargeItemCreateDto { TransactionNumber = args[0], Amount = decimal.Parse(args[1]) });
var all = new GetChargeItemsInput();
foreach (var item in (await chargeItems.GetListAsync(all)).Items)
{
    Console.WriteLine($"{item.ChargeItem.TransactionNumber} {item.ChargeItem.Amount}");
}

var summary = await chargeItems.GetSummaryAsync(all);
Console.WriteLine($"Count {summary.TotalCount}, total {summary.TotalAmount}");
