/*
 * PickerOption is a bit-flag set of picker behaviours combined with OR, for example NotCancelable
 * | ButtonRed = 0x5. The other enums take implicit values from 0 in declaration order.
 */
using System;

namespace CyviRio.Core
{
    [Flags]
    public enum PickerOption
    {
        NotCancelable = 0x1,
        LargeBottomButton = 0x2,
        ButtonRed = 0x4,

        FormatInches = 0x8,
        Grow = 0x10,
        Linebreak = 0x20
    }


    public enum InputType
    {
        Number,
        Text
    }

    public enum TripleOptionRadioPickerType
    {
        Importance,
        Like
    }

    public enum PaymentNonceProvider
    {
        PayPal,
        CreditCard
    }

}
