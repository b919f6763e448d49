/*
 * WPF validation rule that accepts text parsing to an integer between Min and Max inclusive. It
 * reports non-numeric or out-of-range input with an error message.
 */
using System;
using System.Windows.Controls;

namespace FillBlank.ValidationRules
{
    public class CalibrationRangeRule : ValidationRule
    {
        private int _min; 
        private int _max;

        public int Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public int Max
        {
            get { return _max; }
            set{ _max = value; }
        }

        public CalibrationRangeRule()
        {
        }

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Empty text keeps 0, so with Min 1 and Max 10 an empty field fails the range check.
            int f = 0;
            try
            {
                if (((string)value).Length > 0)
                {
                    // int.Parse uses the current culture, not the cultureInfo argument. Overflow,
                    // a null value and a non-string value also throw inside the try, and they are
                    // reported with the non-numeric message.
                    f = int.Parse((string)value);
                }
            }
            catch (Exception ex)
            {
                return new ValidationResult(false, "Нечисловые символы " + ex.Message);
            }
            if (f < Min || f > Max)
            {
                return new ValidationResult(false, "Введите число в диапозоне: " + Min + " - " + Max + ".");
            }
            return new ValidationResult(true, null);
        }
    }

}
