/*
 * Checks that FileRepository writes items to a JSON file under Program.pathAppData and reads them
 * back in order. It also checks that, without a file, it gives the defaults it was built with, or
 * an empty list when it has none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelleRio;
using SelleRio.Data;
using SelleRio.Data.Repository;
using Xunit;

namespace LabelPrint.Tests
{
    public class HandbookRepositoryTests
    {
        [Fact]
        public void ItemsSavedAreReadBackFromTheirFile()
        {
            // A fresh GUID name keeps the file apart from other runs and from the test below.
            string fileName = Guid.NewGuid() + ".json";
            try
            {
                Repository<CommodityNomenclatureItem> saving = new FileRepository<CommodityNomenclatureItem>(fileName);
                saving.saveItems(new List<CommodityNomenclatureItem>() { new CommodityNomenclatureItem() { Code = "6403990000" }, new CommodityNomenclatureItem() { Code = "6404110000" } });

                List<CommodityNomenclatureItem> read = new FileRepository<CommodityNomenclatureItem>(fileName).getItems();

                Assert.Equal(new[] { "6403990000", "6404110000" }, read.Select(item => item.Code));
            }
            finally
            {
                // pathAppData is written with backslashes, so they are turned into this system's
                // separator before the file is deleted.
                File.Delete(Path.Combine(Program.pathAppData.Replace('\\', Path.DirectorySeparatorChar), fileName));
            }
        }

        [Fact]
        public void WithoutFileTheDefaultsOrAnEmptyListAreGiven()
        {
            string fileName = Guid.NewGuid() + ".json";
            var defaults = new List<ProductType>() { new ProductType("Обувь"), new ProductType("Легкая пром."), new ProductType("Шины"), new ProductType("Фото") };

            Assert.Equal(new[] { "Обувь", "Легкая пром.", "Шины", "Фото" }, new FileRepository<ProductType>(fileName, defaults).getItems().Select(item => item.Name));
            // The same missing file, but no defaults are given, so the list is empty.
            Assert.Empty(new FileRepository<CommodityNomenclatureItem>(fileName).getItems());
        }
    }
}
