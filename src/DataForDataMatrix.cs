/*
 * Wraps one code line, which the constructor requires to start with "01" followed by 14 digits and
 * "21". Most parts are cut at fixed offsets. For example, with "0104601234567893" at the start,
 * Data01CS is "0104601234567893" and DataEAN13 is "460123456789". Data21 comes from the regex
 * group instead.
 */
using System;
using System.Text.RegularExpressions;

namespace SelleRio
{
    public class DataForDataMatrix
    {
        public string AllCode { get; set; }
        public string Data01
        {
            get
            {
                return AllCode.Substring(0,15);
            }
        }

        public string Data21
        {
            get
            {
                return "21" + matchCode.Groups[2].Value;
            }
        }
        public string Data01CS
        {
            get
            {
                return AllCode.Substring(0, 16);
            }
        }

        public string DataOther
        {
            get
            {
                return AllCode.Substring(16);
            }
        }

        public string DataEAN13
        {
            get
            {
                return AllCode.Substring(3,12);
            }
        }
        public string Data01CSData21
        {
            get
            {
                return Data01CS + Data21;
            }
        }

        public int number { get; private set; }
        /// <summary>
        /// The regex is run again on every access. Group 2 captures up to 20 allowed characters
        /// right after the "21" that follows the 14 digits.
        /// </summary>
        Match matchCode
        {
            get
            {
                //без криптохвоста
                string pattern = @"^01(\d{14})21([!-""%-/0-9A-Z_a-z]{0,20})";
                return Regex.Match(AllCode, pattern);
            }
        }

        public DataForDataMatrix(string code, int number)
        {
            AllCode = code;
            this.number = number;
            // Checks for the characters '0' and '1'. A string shorter than two characters throws
            // IndexOutOfRangeException here instead of the message below.
            if (code[0] != 0x30 || code[1] != 0x31)
            {
                throw new Exception("Ошибка с формированием данных ожидается 01 в начале");
            }

            if (!matchCode.Success)
            {
                throw new Exception("Ошибка с парсингом штрих-кода");
            }

        }
    }
}
