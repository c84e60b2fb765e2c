/*
 * Adapts the fragment manager's back-stack listener to a settable .NET Action. The action runs on
 * each back-stack change if one is assigned.
 */
using System;
using Android.Support.V4.App;

namespace CyviRio.Android.Views
{
    public class BackStackChange : Java.Lang.Object, FragmentManager.IOnBackStackChangedListener
    {
        public Action OnBackStackChangeAction;

        public BackStackChange()
        {

        }

        public void OnBackStackChanged()
        {
            OnBackStackChangeAction?.Invoke();
        }
    }
}
