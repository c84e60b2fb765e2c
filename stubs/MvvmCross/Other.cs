// Stand-ins for the rest of MvvmCross 5.x that the core names: value converters, colours, and the
// localization namespace that BaseViewModel imports (nothing from it is used).
using System;
using System.Globalization;

namespace MvvmCross.Platform.Converters
{
    public abstract class MvxValueConverter<TFrom, TTo>
    {
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotImplementedException();
    }
}

namespace MvvmCross.Platform.UI
{
    public class MvxColor
    {
        public int R { get; }
        public int G { get; }
        public int B { get; }

        public MvxColor(int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}

namespace MvvmCross.Localization
{
    /// <summary>Declares the namespace; nothing of it is used.</summary>
    internal static class Namespace
    {
    }
}
