using System;
using System.Linq;

namespace SelleRio
{
    public class VvodInOborot
    {
        /// <summary>
        /// CSV rows hold only the code up to the first GS (0x1D) character; the remaining seven
        /// columns stay empty.
        /// </summary>
        public static string generateCSV(DataForDataMatrix[] arrayDataForDataMatrix,string inn)
        {
            string separator = Environment.NewLine;

            string result = "ИНН участника оборота,Версия" + separator
                    + inn + ",2" + separator
                    + "Параметры товаров" + separator
                    + "КИ,КИТУ,Страна производства,Дата регистрации ДТ,Регистрационный номер ДТ,Вид документа подтверждающего соответствие,Номер документа подтверждающего соответствие,Дата документа подтверждающего соответствие";

            foreach (DataForDataMatrix dataMatrix in arrayDataForDataMatrix)
            {
                // Substring throws if a code has no GS character, because IndexOf returns -1.
                int index = dataMatrix.AllCode.IndexOf('\u001d');
                var km = dataMatrix.AllCode.Substring(0,index);
                var specSymbols = "\"'<>&,";
                bool containsSpecialSymbol = false;
                foreach(char symbol in specSymbols)
                {
                    if (km.Contains(symbol.ToString()))
                    {
                        containsSpecialSymbol = true;
                        break;
                    }
                }
                // CSV quoting: double inner quotes and wrap the field, e.g. a"b becomes "a""b".
                if (containsSpecialSymbol)
                {
                    km = km.Replace("\"", "\"\"");
                    km = "\"" + km + "\"";
                }


                result += separator
                    + km + ",,,,,,,";
            }
            return result;

        }

        /// <summary>
        /// Same GS cut as the CSV. Codes go in CDATA so XML special characters need no escaping.
        /// </summary>
        internal static string generateXML(DataForDataMatrix[] arrayDataForDataMatrix, string inn)
        {
            string separator = Environment.NewLine;
            string result = "<vvod_ostatky action_id=\"5.4\" version=\"2\">" + separator
                + "\t<trade_participant_inn>"+inn+"</trade_participant_inn>" + separator
                + "\t<products_list>" + separator;
            foreach (DataForDataMatrix dataMatrix in arrayDataForDataMatrix)
            {
                int index = dataMatrix.AllCode.IndexOf('\u001d');
                var km = dataMatrix.AllCode.Substring(0, index);
                result += "\t\t<product>" + separator
                    + "\t\t\t<ki><![CDATA["+km+"]]></ki>" + separator
                    + "\t\t</product>" + separator;
            }
            result += "\t</products_list>";
            result += "</vvod_ostatky>";
            return result;


        }

    }

}
