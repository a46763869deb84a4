/*
 * Marks the contracts assembly as an ABP module that configures nothing itself.
 */
using Volo.Abp.Modularity;

namespace Zaltavan.FM
{
    public class FMApplicationContractsModule : AbpModule { }
}
