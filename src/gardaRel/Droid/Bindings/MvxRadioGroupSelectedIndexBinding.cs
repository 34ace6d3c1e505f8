/*
 * Two-way MvvmCross target binding that exposes a RadioGroup's checked button as an int index.
 * Checking a button reports its position, and a bound value checks the child at that position. The
 * handler is added in SubscribeToEvents and removed in Dispose.
 */
using System;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace gardaRel.Droid.Bindings
{
    /// <summary>
    /// Binds the index of a RadioGroup's checked child, both ways.
    /// </summary>
    public class MvxRadioGroupSelectedIndexBinding : MvxAndroidTargetBinding
    {
        public MvxRadioGroupSelectedIndexBinding(RadioGroup radioGroup)
            : base(radioGroup)
        {
        }

        private RadioGroup RadioGroup
        {
            get { return (RadioGroup)Target; }
        }

        public override Type TargetType
        {
            get { return typeof(int); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        public override void SubscribeToEvents()
        {
            RadioGroup.CheckedChange += OnCheckedChange;
        }

        private void OnCheckedChange(object sender, EventArgs args)
        {
            // The index counts every child of the group, not only radio buttons, so SetValueImpl
            // reads the same positions back. For example, checking the third child reports 2.
            FireValueChanged(RadioGroup.IndexOfChild(RadioGroup.FindViewById<View>(RadioGroup.CheckedRadioButtonId)));
        }

        protected override void SetValueImpl(object target, object value)
        {
            // A negative index, or one past the last child, gives no child and leaves the group
            // unchanged.
            var child = RadioGroup.GetChildAt((int)value);
            if (child != null)
            {
                RadioGroup.Check(child.Id);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                RadioGroup.CheckedChange -= OnCheckedChange;
            }
            base.Dispose(isDisposing);
        }
    }
}
