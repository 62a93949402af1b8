/*
 * Opens the generic handbook dialog over a list of product types, showing, editing and creating
 * each one through its Name.
 */
using System.Collections.Generic;
using SelleRio.Data;

namespace SelleRio.UI.Handbooks
{
    public class FormProductType : FormHandbook<ProductType>
    {
        public FormProductType(List<ProductType> productTypes)
            : base(productTypes, "Типы товаров", item => item.Name, (item, text) => item.Name = text, text => new ProductType(text))
        {
        }
    }
}
