using System;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Service;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Converters;

namespace CyviRio.Android.Converters
{
    /// <summary>
    /// The picture grid hands its commands the tapped picture's address; ProfilePicturesViewModel's
    /// commands take the picture's number, the one whose address it is.
    /// </summary>
    public class PictureNumberCommandConverter : MvxValueConverter<ICommand, ICommand>
    {
        protected override ICommand Convert(ICommand value, Type targetType, object parameter, CultureInfo culture)
        {
            return new MvxCommand<string>(url => value.Execute(Enumerable.Range(1, DataProvider.UserPhotos.Photos.Length)
                .First(number => UserProfileService.ProfilePictureUrlForNum(number) == url)));
        }
    }
}
