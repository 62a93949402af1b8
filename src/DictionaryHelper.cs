/*
 * Static lookup tables map the characteristic and origin enum values, and the supported label
 * sizes, to the display strings used on labels. The static constructor fills them once, before
 * first use.
 */
using System.Collections.Generic;

namespace SelleRio
{
    public class DictionaryHelper
    {
        public static Dictionary<СharacteristicType, string> СharacteristicMap { get; set; } = new Dictionary<СharacteristicType, string>();
        public static Dictionary<Produced, string> ProducedMap { get; set; } = new Dictionary<Produced, string>();
        public static Dictionary<SimpleSize, string> LabelSizeMap { get; set; } = new Dictionary<SimpleSize, string>();

        static DictionaryHelper()
        {
            СharacteristicMap.Add(СharacteristicType.Female, "Женская");
            СharacteristicMap.Add(СharacteristicType.Male, "Мужская");
            СharacteristicMap.Add(СharacteristicType.Unisex, "Унисекс");
            СharacteristicMap.Add(СharacteristicType.Child, "Детская");
            СharacteristicMap.Add(СharacteristicType.Adult, "Взрослая");
            СharacteristicMap.Add(СharacteristicType.WithoutAge, "Без возраста");

            ProducedMap.Add(Produced.Imported, "Импортная");
            ProducedMap.Add(Produced.Local, "РФ");

            // Keys compare by Width and Height only (see SimpleSize.Equals), so a lookup finds
            // this entry whatever CanUseEAN13 the probing size has. Add throws on a duplicate key,
            // so two sizes with equal dimensions cannot both be listed.
            LabelSizeMap.Add(new SimpleSize(58, 30, false), "58x30");
            LabelSizeMap.Add(new SimpleSize(58, 40, true), "58x40");
        }
    }
}
