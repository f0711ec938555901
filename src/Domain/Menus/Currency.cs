/*
 * Entity describing money display and rounding: symbol, prefix and postfix text, decimal and
 * thousand separators, a decimal place count, a RoundOffSales amount and a rounding method;
 * nothing here formats values.
 */
using Domain.Base;

namespace Domain.Menus
{
    public class Currency : Entity
    {
        public Currency(string id) : base(id)
        {
        }

        public string Symbol { get; set; }
        public string Prefix { get; set; }
        public string Postfix { get; set; }
        public string DecimalSeparator { get; set; }
        public string ThousandSeparator { get; set; }
        public int DecimalPlaces { get; set; }
        public decimal RoundOffSales { get; set; }
        public CurrencyRoundingMethod SaleRoundingMethod { get; set; }
    }
}
