/*
 * Copies a service currency contract into a domain Currency, keyed by its Id, field by field.
 * Separators, rounding settings, symbol, prefix and postfix pass through unchanged.
 */
using Domain.Menus;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Menus
{
    public class CurrencyFactory
    {
        public Currency BuildEntity(LSOmni.Contracts.Data.Loyalty.Currency currency)
        {
            return new Currency(currency.Id)
            {
                DecimalPlaces = currency.DecimalPlaces,
                DecimalSeparator = currency.DecimalSeparator,
                Postfix = currency.Postfix,
                Prefix = currency.Prefix,
                RoundOffSales = currency.RoundOffSales,
                SaleRoundingMethod = currency.SaleRoundingMethod,
                Symbol = currency.Symbol,
                ThousandSeparator = currency.ThousandSeparator
            };
        }
    }
}
