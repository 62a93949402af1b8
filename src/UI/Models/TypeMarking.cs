using System.Collections.Generic;

namespace SelleRio.UI.Models
{
    /// <summary>
    /// A product group of the order station; Id is its path extension in the API.
    /// </summary>
    public class TypeMarking
    {
        public string Id { get; set; }
        public string Definition { get; set; }

        /// <summary>
        /// Groups are the same when their ids are, so a group read from JSON finds its list item.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is TypeMarking typeMarking && typeMarking.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id?.GetHashCode() ?? 0;
        }

        public static List<TypeMarking> getAll()
        {
            return new List<TypeMarking>()
            {
                new TypeMarking() { Id = "shoes", Definition = "Обувные товары" },
                new TypeMarking() { Id = "lp", Definition = "Товары легкой промышленности" },
                new TypeMarking() { Id = "tires", Definition = "Шины и покрышки" },
                new TypeMarking() { Id = "photo", Definition = "Фототовары" },
                new TypeMarking() { Id = "perfum", Definition = "Духи и туалетная вода" },
                new TypeMarking() { Id = "otp", Definition = "Альтернативная табачная продукция" },
                new TypeMarking() { Id = "milk", Definition = "Молочная продукция" },
                new TypeMarking() { Id = "water", Definition = "Упакованная вода" },
            };
        }
    }
}
