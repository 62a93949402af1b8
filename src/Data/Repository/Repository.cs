using System.Collections.Generic;

namespace SelleRio.Data.Repository
{
    public interface Repository<T>
    {
        List<T> getItems();
        void saveItems(List<T> items);
    }
}
