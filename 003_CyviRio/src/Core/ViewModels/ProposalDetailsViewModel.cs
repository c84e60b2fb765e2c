/*
 * Read-only profile screen for the other user in the current date. The constructor builds Items, a
 * list of property view models the view renders in order, from DataProvider.DateProfile and
 * MyDate. A header comes first, and tapping its picture opens the gallery with the base class's
 * photo URLs. After it come age, description, height, weight and a series of single-choice fields.
 * Height and weight are converted to the unit UnitProvider reports, and each entry after the
 * header is marked Readonly.
 */
using System;
using System.Collections.Generic;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Model;
using CyviRio.Core.Unit;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace CyviRio.Core.ViewModels
{
	public class ProposalDetailsViewModel : ProposalBaseViewModel
	{
		UnitProvider unitProvider;

		private List<MvxViewModel> _items;
		public List<MvxViewModel> Items
		{
			get { return _items; }
			set
			{
				_items = value;
				RaisePropertyChanged(() => Items);
			}
		}

		/// <summary>
		/// All work happens in the constructor, so DateProfile and MyDate must already be set when
		/// this view model is created; a null DateProfile throws here.
		/// </summary>
		public ProposalDetailsViewModel()
		{
			// Resolved from the Mvx container at construction rather than passed in.
			unitProvider = Mvx.Resolve<UnitProvider>();

			// Items is set once through the setter; the Add calls below change that list without
			// raising further change notifications.
			Items = new List<MvxViewModel>();

			Items.Add(new ProfileHeaderViewModel()
			{
				Age = DateProfile.Age.ToString(),
				Image =
					$"{ApiBaseUrl}/api/userprofile/profileimage/{MyDate.DateUserId}",
				Name = DateProfile.Name,
				OnPictureClick = () =>
				{
					// The lambda reads PhotoUrls at tap time, so the gallery gets the photos
					// present then, or the single profile image when there are none.
					navigation.Navigate<GalleryViewModel, GalleryModel>(new GalleryModel()
					{
						PhotoUrls = PhotoUrls
					});
				}
			});
			Items.Add(new IntPropertyViewModel()
			{
				Model = new IntPickerModel() { Title = "Age", Value = Convert.ToInt32(DateProfile.Age), Unit = "years old" },
				Readonly = true
			});
			Items.Add(new TextPropertyViewModel()
			{
				Model = new TextPickerModel()
				{
					Value = DateProfile.Description,
					Title = "About me",
					InputType = InputType.Text
				},
				Readonly = true
			});
			// The raw Height is used as is for cm and passed through HeightUnitConverter.CmToInch
			// otherwise; the label comes from the same unit.
			var heightModel = new IntPickerModel()
			{
				Title = "Height",
				Value =
					unitProvider.GetHeightUnit() == HeightUnit.cm
						? Convert.ToInt32(DateProfile.Height)
						: HeightUnitConverter.CmToInch(Convert.ToInt32(DateProfile.Height)),
				Unit = unitProvider.GetHeightUnit().AsLabel()
			};
			// FormatInches is OR-ed into whatever flags the model already has, and only in inch
			// mode.
			if (unitProvider.GetHeightUnit() == HeightUnit.inch)
			{
				heightModel.PickerOptionFlags |= PickerOption.FormatInches;
			}
			Items.Add(new IntPropertyViewModel()
			{
				Model = heightModel,
				Readonly = true
			});
			// Same pattern for weight: the raw value is shown for kg and passed through KgToLbs
			// otherwise.
			Items.Add(new IntPropertyViewModel()
			{
				Model = new IntPickerModel()
				{
					Title = "Weight",
					Value =
						unitProvider.GetWeightUnit() == WeightUnit.kg
							? Convert.ToInt32(DateProfile.Weight)
							: WeightUnitConverter.KgToLbs(Convert.ToInt32(DateProfile.Weight)),
					Unit = unitProvider.GetWeightUnit().AsLabel()
				},
				Readonly = true
			});
			// Each remaining entry passes the profile enum's ToString name as SelectedOption and
			// sets no Options list.
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.HairType.ToString(),
					Title = "HairStyle"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.HairColor.ToString(),
					Title = "HairColor"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.Piercing.ToString(),
					Title = "Piercing"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.Tattoos.ToString(),
					Title = "Tatoos"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.Smoking.ToString(),
					Title = "Smoking"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.SexualPreferences.ToString(),
					Title = "SexualPreference"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.Ethnicity.ToString(),
					Title = "Ethnicity"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.Gender.ToString(),
					Title = "Gender"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.SexualOrientation.ToString(),
					Title = "SexualOrientation"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.EducationLevel.ToString(),
					Title = "EducationLevel"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.PoliticalViews.ToString(),
					Title = "PoliticalViews"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.Religion.ToString(),
					Title = "Religion"
				},
				Readonly = true
			});
			Items.Add(new SingleChoicePropertyViewModel()
			{
				Model = new SingleChoicePickerModel()
				{
					SelectedOption = DateProfile.ReligionImportance.ToString(),
					Title = "ReligionImportance"
				},
				Readonly = true
			});
		}
	}
}
