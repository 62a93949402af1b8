/*
 * Opens the generic handbook dialog over a list of commodity nomenclature entries. Each entry's
 * Code is the text that is shown and edited, and new entries are built from it.
 */
using System.Collections.Generic;
using SelleRio.Data;
using SelleRio.UI.Handbooks;

namespace SelleRio.Handbooks
{
    public class FormCommodityNomenclature : FormHandbook<CommodityNomenclatureItem>
    {
        public FormCommodityNomenclature(List<CommodityNomenclatureItem> items)
            : base(items, "ТН ВЭД", item => item.Code, (item, text) => item.Code = text, text => new CommodityNomenclatureItem() { Code = text })
        {
        }
    }
}
