/*
 * Groups a customer's collected-sale invoices and derives display flags by filtering Invoices on
 * this Id and an invoice Type string. Invoices must be set before any flag is read, because LINQ
 * throws on a null source.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CollectedSaleHistory
    {
        public virtual long Id { get; set; }
        public virtual string Name { get; set; }
        public virtual IEnumerable<CollectedSaleInvoice> Invoices { get; set; }

        public virtual Boolean IsPaidOutExists
        {
            get
            {
                return Invoices.Any(x => x.CustomerId == this.Id && x.Type == "Paid Out");
            }
        }

        public virtual Boolean IsCreditExists
        {
            get
            {
                return Invoices.Any(x => x.CustomerId == this.Id && x.Type == "Credit");
            }
        }

        public virtual Boolean ShowCreditButton
        {
            get
            {
                if (IsCreditExists)
                {
                    // The balance comes from the first matching credit invoice only, while the sum
                    // covers all of them. For example, a balance of -50 with applied amounts 30
                    // and 10 gives 50 >= 40, so true; a balance of -30 gives false.
                    var _creditInfo = Invoices.First(x => x.CustomerId == this.Id && x.Type == "Credit");
                    var _POSPaymentSum = Invoices.Where(x => x.CustomerId == this.Id && x.Type == "Credit").Sum(x => x.AppliedAmount);

                    if ((-(_creditInfo.OnAccountBalance)) >= _POSPaymentSum)
                        return true;
                }

                return false;
            }
        }
    }
}
