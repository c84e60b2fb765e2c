/*
 * Shows a checkable text label that cycles through the states -1, 0 and 1, which are kept on a
 * model, with its own colour and background for each state. Assigning Model copies the label, the
 * 12 dp text size and an optional top icon into the view, applies the current state and hooks the
 * click handler that advances it. Measuring can force a square size and reapplies the state on
 * each pass, because below API 23 the background is a bitmap built at the view's current size. A
 * model must be assigned before the view is measured, since OnMeasure reads it.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using CyviRio.Android.Helpers;
using CyviRio.Core;
using CyviRio.Core.Infrastructure;

namespace CyviRio.Android.Controls
{
    public class TripleStateCheckbox : AppCompatCheckedTextView
    {
        /// <summary>
        /// Source of the label, icon, sizing and State value; NextState writes State back into this
        /// object.
        /// </summary>
        private TripleStateCheckboxModel _model;

        /// <summary>
        /// Set only through the (Context, bool) constructor and false otherwise; when true,
        /// wrapping skips -1 so clicks alternate between 0 and 1.
        /// </summary>
        private bool twoStateMode;
        /// <summary>
        /// Converts dp to pixels for the box icon bounds drawn below API 23.
        /// </summary>
        private DpHelper dpHelper;

        public TripleStateCheckboxModel Model
        {
            get { return _model; }
            set
            {
                // Setting the model at once refreshes text, icon, state and click handling, so the
                // value must not be null.
                _model = value;
                FillDataFromModel();
            }
        }

        public TripleStateCheckbox(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        public TripleStateCheckbox(Context context, bool twoStateMode) : base(context, null, Resource.Style.TripleStateCheckbox)
        {
            this.twoStateMode = twoStateMode;
            Init();
        }

        /// <summary>
        /// The attrs argument is not passed to the base, so attributes from the XML element are not
        /// applied through this constructor, and twoStateMode stays false.
        /// </summary>
        public TripleStateCheckbox(Context context, IAttributeSet attrs)
            : base(context, null, Resource.Style.TripleStateCheckbox)
        {
            Init();
        }

        public TripleStateCheckbox(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, null, Resource.Style.TripleStateCheckbox)
        {
            Init();
        }

        private void Init()
        {
            dpHelper = new DpHelper(Context);
        }

        private void FillDataFromModel()
        {
            Gravity = GravityFlags.Center;
            Text = Model.Label.Localize();
            SetTextSize(ComplexUnitType.Dip, 12);
            // The icon is looked up by resource name among the app's drawables and placed above
            // the text.
            if (_model.IconName != null)
            {
                var resId = Resources.GetIdentifier(_model.IconName, "drawable", Context.PackageName);
                SetCompoundDrawablesWithIntrinsicBounds(null, ContextCompat.GetDrawable(Context, resId), null, null);
            }
            SetState();
            // Removed first so that assigning Model again keeps a single handler per click.
            base.Click -= OnClick;
            base.Click += OnClick;
        }

        private void OnClick(object sender, EventArgs eventArgs)
        {
            NextState();
        }

        private void NextState()
        {
            // Pre-increments and then wraps. In three-state mode the cycle is -1, 0, 1, -1; in
            // two-state mode it is 0, 1, 0. A -1 in two-state mode still steps through 0 first.
            if (++_model.State > 1)
                _model.State = twoStateMode ? 0 : -1;

            SetState();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (Model.IsSquare)
            {
                // MaxHeight in dp fixes both sides exactly and ignores the parent's specs; for
                // example, 40 dp at density 2.0 gives an 80 px square.
                if (Model.MaxHeight > 0)
                {
                    var px = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, Model.MaxHeight, Resources.DisplayMetrics);
                    var specSize = MeasureSpec.MakeMeasureSpec(px, MeasureSpecMode.Exactly);
                    base.OnMeasure(specSize, specSize);
                    SetState();
                    return;
                }

                var widthMode = MeasureSpec.GetMode(widthMeasureSpec);
                var width = MeasureSpec.GetSize(widthMeasureSpec);
                var heightMode = MeasureSpec.GetMode(heightMeasureSpec);
                var height = MeasureSpec.GetSize(heightMeasureSpec);
                int size;
                // Otherwise the side comes from an exact width first, then an exact height, and if
                // neither applies, the smaller of the two offered sizes. For AT_MOST 300 by
                // AT_MOST 200 the result is a 200 px square.
                if (widthMode == MeasureSpecMode.Exactly && width > 0)
                {
                    size = width;
                }
                else if (heightMode == MeasureSpecMode.Exactly && height > 0)
                {
                    size = height;
                }
                else
                {
                    size = width < height ? width : height;
                }
                var finalSpec = MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.Exactly);
                base.OnMeasure(finalSpec, finalSpec);
                // Reapplying the state after measuring lets the bitmap background catch up once
                // the view has a size.
                SetState();
            }
            else
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                SetState();
            }
        }

        private void SetState()
        {
            // Checked is true for both -1 and 1, so only state 0 shows as unchecked.
            Checked = _model.State != 0;
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 23)
            {
                SetStateApi23();
                return;
            }
            // Below API 23 the background is a bitmap the size of the view, which cannot be made
            // before the view has a width. Until then only Checked is updated, and later measure
            // passes try again.
            if (Width < 1)
                return;
            switch (_model.State)
            {
                case -1:
                    SetBackground(Resource.Drawable.tristate_negative, Resource.Drawable.tristate_box_negative);
                    SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tristate_text_negative)));
                    break;
                case 0:
                    SetBackground(Resource.Drawable.tristate_unchecked, Resource.Drawable.tristate_box_unchecked);
                    SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tristate_text_unchecked)));
                    break;
                case 1:
                    SetBackground(Resource.Drawable.tristate_positive, Resource.Drawable.tristate_box_positive);
                    SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tristate_text_positive)));
                    break;
            }
        }

        private void SetBackground(int backgroundDrawable, int boxDrawable)
        {
            var backgroundDrawableShape = ContextCompat.GetDrawable(Context, backgroundDrawable);
            // The bitmap is fixed at the current Width and Height, so a later size change needs
            // SetState again to redraw it.
            var bitmap = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            backgroundDrawableShape.SetBounds(0, 0, canvas.Width, canvas.Height);
            backgroundDrawableShape.Draw(canvas);
            var icon = ContextCompat.GetDrawable(Context, boxDrawable);
            // The box icon spans 4 dp to 18 dp on both axes, a 14 dp square inset from the top
            // left corner.
            icon.SetBounds(dpHelper.DpToPx(4), dpHelper.DpToPx(4), dpHelper.DpToPx(18), dpHelper.DpToPx(18));
            icon.Draw(canvas);
            var drawable = new BitmapDrawable(bitmap);
            Background = drawable;
        }

        private void SetStateApi23()
        {
            // From API 23 the state drawables are assigned directly as the background and are
            // sized with the view, so no width check is needed.
            switch (_model.State)
            {
                case -1:
                    Background = ContextCompat.GetDrawable(Context, Resource.Drawable.tristate_negative);
                    SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tristate_text_negative)));
                    break;
                case 0:
                    Background = ContextCompat.GetDrawable(Context, Resource.Drawable.tristate_unchecked);
                    SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tristate_text_unchecked)));
                    break;
                case 1:
                    Background = ContextCompat.GetDrawable(Context, Resource.Drawable.tristate_positive);
                    SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tristate_text_positive)));
                    break;
            }
        }
    }
}
