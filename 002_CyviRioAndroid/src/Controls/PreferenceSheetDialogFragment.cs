/*
 * Builds a grid of TripleStateCheckbox views, one per view model item, inside the two containers
 * of the boolean_picker layout. The item count sets the grid: more than three items gives two
 * columns, and the rows rise from two to three when a single column holds more than two items or
 * two columns hold more than four. Items fill layout2 first. They move on to layout5 after two
 * items when there are exactly four, and after three items otherwise. Empty items keep their slot
 * as a spacer view.
 */
using Android.App;
using Android.Content;
using Android.InputMethodServices;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using CyviRio.Android.Helpers;
using CyviRio.Core.Unit;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.Design;

namespace CyviRio.Android.Controls
{
    public class PreferenceSheetDialogFragment : BaseBottomSheetDialogFragment<TripleStateListPickerViewModel>
    {
        protected override int pickerLayout => Resource.Layout.boolean_picker;

        public override void SetupDialog(Dialog dialog, int style)
        {
            base.SetupDialog(dialog, style);
            // For example, 3 items give 1 column and 3 rows, 4 give 2 columns and 2 rows, and 5 or
            // 6 give 2 columns and 3 rows.
            int numberOfColumns = ViewModel.Items.Count > 3 ? 2 : 1;

            int numberOfRows = 2;
            if (numberOfColumns == 1 && ViewModel.Items.Count > 2 || numberOfColumns == 2 && ViewModel.Items.Count > 4)
            {
                numberOfRows = 3;
            }


            LinearLayout parent = dialog.FindViewById<LinearLayout>(Resource.Id.parent);

            int itemsAdded = 0;

            LinearLayout.LayoutParams containerLayoutParams = null;
            LinearLayout.LayoutParams itemLayoutParams = null;

            // Both branches give both containers match-parent params; only the two-row case also
            // resizes the parent to wrap its content, with a 20 px top margin and horizontal
            // centering.
            if (numberOfRows == 3)
            {
                containerLayoutParams = new LinearLayout.LayoutParams(
                                    ViewGroup.LayoutParams.MatchParent,
                                    ViewGroup.LayoutParams.MatchParent);

                itemLayoutParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.MatchParent);
            }
            else
            {
                containerLayoutParams = new LinearLayout.LayoutParams(
                                    ViewGroup.LayoutParams.MatchParent,
                                    ViewGroup.LayoutParams.MatchParent);

                itemLayoutParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.MatchParent);

                FrameLayout.LayoutParams childLayoutParams = new FrameLayout.LayoutParams(
                                    ViewGroup.LayoutParams.WrapContent,
                                    ViewGroup.LayoutParams.WrapContent);
                childLayoutParams.TopMargin = 20;
                childLayoutParams.Gravity = GravityFlags.CenterHorizontal;

                parent.LayoutParameters = childLayoutParams;
            }

            containerLayoutParams.Weight = 1f;
            // With one column layout5 gets weight 0, so layout2 takes the parent's whole share;
            // with two columns they split it evenly.
            itemLayoutParams.Weight = numberOfColumns == 1 ? 0f : 1f;

            LinearLayout layout5 = dialog.FindViewById<LinearLayout>(Resource.Id.layout5);
            LinearLayout layout2 = dialog.FindViewById<LinearLayout>(Resource.Id.layout2);

            layout2.LayoutParameters = containerLayoutParams;
            layout5.LayoutParameters = itemLayoutParams;
            // Weight sums equal the row count and the column count, so each child weighted 1 takes
            // one row or column share of its container.
            layout2.WeightSum = numberOfRows;
            layout5.WeightSum = numberOfRows;

            parent.WeightSum = numberOfColumns;

            foreach (var item in ViewModel.Items)
            {
                TripleStateCheckbox checkbox = new TripleStateCheckbox(Context, item.Model.TwoStateMode) { Model = item.Model };

                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
                            ViewGroup.LayoutParams.MatchParent,
                            ViewGroup.LayoutParams.MatchParent);

                layoutParams.Weight = 1f;
                // Width 0 with weight 1 lets the weight, not the item's own measure, decide its
                // size.
                layoutParams.Width = 0;

                checkbox.LayoutParameters = layoutParams;

                // Ten dp in pixels; at density 2 this is 20 px, giving padding 20/40/20/20, a
                // minimum height of 240 px and a minimum width of 180 px.
                int pixel = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10f, Resources.DisplayMetrics);
                checkbox.SetPadding(pixel, pixel * 2, pixel, pixel);
                checkbox.SetMinHeight(pixel * 12);
                checkbox.SetMinWidth(pixel * 9);

                if (!item.Model.IsEmpty)
                {
                    layout2.AddView(checkbox);
                }
                else
                {
                    // The spacer shares the same layout params, so it fills a grid slot and still
                    // counts toward itemsAdded.
                    LinearLayout emptyView = View.Inflate(Context, Resource.Layout.space_layout, null) as LinearLayout;
                    emptyView.LayoutParameters = layoutParams;

                    layout2.AddView(emptyView);
                }

                (checkbox.LayoutParameters as LinearLayout.LayoutParams)?.SetMargins(pixel, pixel, pixel, pixel);

                itemsAdded++;

                // Four items split 2 and 2; otherwise the first three go to layout2 and the rest
                // to layout5, so 3 items leave layout5 empty.
                if (ViewModel.Items.Count == 4)
                {
                    if (itemsAdded == 2)
                    {
                        layout2 = dialog.FindViewById<LinearLayout>(Resource.Id.layout5);
                    }
                }
                else
                {
                    if (itemsAdded == 3)
                    {
                        layout2 = dialog.FindViewById<LinearLayout>(Resource.Id.layout5);
                    }
                }
            }
        }
    }
}
