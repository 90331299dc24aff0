using System;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Sets up a spin box for one block field. The limits are raw block values; the box gets them
    /// converted to what it shows, the inverse of the conversion a(c5*, ValueType, ...): the offset
    /// is added back, then the value is divided by scale when multiply is 1 (decimals shown) or
    /// multiplied by scale otherwise, and negate flips the sign. The current value is not loaded.
    /// </summary>
    internal static unsafe void a(clsUIProperty_Def_Upd_Mode* setting, NudCustom control, short maximum, short minimum, short increment, short offset, ushort scale, int negate, int multiply, int firstUnknownFlag, int secondUnknownFlag)
    {
        // The last two flags are 0 in every call; nothing here depends on them.
        NumericUpDown box = control;
        control.Tag = new NudConversion { Offset = offset, Scale = scale, Negate = negate, Multiply = multiply };
        decimal displayMinimum = ConvertRawLimitToDisplay(minimum, offset, scale, negate, multiply);
        decimal displayMaximum = ConvertRawLimitToDisplay(maximum, offset, scale, negate, multiply);
        if (displayMinimum > displayMaximum)
        {
            decimal swap = displayMinimum;
            displayMinimum = displayMaximum;
            displayMaximum = swap;
        }

        decimal step = increment;
        int decimalPlaces = 0;
        if (1 != scale)
        {
            if (1 == multiply)
            {
                step = (decimal)increment / scale;
                // Scale 10 has 2 digits and gives 1 decimal place.
                decimalPlaces = CountDisplayCharacters(setting, (short)scale, 0, 0, 0) - 1;
            }
            else
            {
                step = (decimal)increment * scale;
            }
        }

        // Changing the limits can re-clamp Value and raise ValueChanged; the writers skip while
        // the int at 2599 is nonzero, so the block keeps its values during the setup.
        int* status = (int*)((byte*)setting + 2599);
        int savedStatus = *status;
        *status = 1;
        try
        {
            box.DecimalPlaces = decimalPlaces;
            box.Increment = step;
            // Minimum first: if it lies above the old maximum, the box raises the maximum to it,
            // and the maximum set next is never below it.
            box.Minimum = displayMinimum;
            box.Maximum = displayMaximum;
        }
        finally
        {
            *status = savedStatus;
        }
    }

    private static decimal ConvertRawLimitToDisplay(short raw, short offset, ushort scale, int negate, int multiply)
    {
        decimal value = raw;
        if (1 == negate)
        {
            value = -value;
        }
        value += offset;
        if (1 != scale)
        {
            if (1 == multiply)
            {
                value /= scale;
            }
            else
            {
                value *= scale;
            }
        }
        return value;
    }
}
