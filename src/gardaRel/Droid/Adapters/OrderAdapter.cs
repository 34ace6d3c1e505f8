/*
 * Turns a List<OrderDisplay> into one flat list with two header strings. "Eigene Aufträge" comes
 * before the orders up to the first one whose Own is false, and "Alle Aufträge" comes before the
 * rest. Header rows are disabled, get view type 1 and the row_section layout; orders get type 0
 * and row_order. GetSections exposes the same two titles as Java strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Java.Lang;
using gardaRel.Shared.DisplayModels;

namespace gardaRel.Droid.Adapters
{
    class OrderAdapter : MvxAdapter
    {
        private Java.Lang.Object[] _sectionHeaders;

        public OrderAdapter(Context context)
            : base(context)
        {
        }

        public OrderAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected override void SetItemsSource(System.Collections.IEnumerable value)
        {
            // Any source that is not a List<OrderDisplay>, including other enumerables of orders,
            // empties the adapter and clears the sections.
            var list = value as List<OrderDisplay>;
            if (list == null)
            {
                _sectionHeaders = null;
                base.SetItemsSource(null);
                return;
            }

            var sections = new List<string> { "Eigene Aufträge", "Alle Aufträge" };
            // Only the first foreign order decides the split. Own flags true, true, false, true
            // give splitPoint 2, so the fourth order appears under "Alle Aufträge". With no
            // foreign order the split is Count, and the second header stands over an empty
            // section.
            var splitPoint = list.FindIndex(x => !x.Own);
            if (splitPoint < 0)
                splitPoint = list.Count;

            var result = new List<object>(list.Count() + 2);
            result.Add("Eigene Aufträge");
            result.AddRange(list.GetRange(0, splitPoint));
            result.Add("Alle Aufträge");
            result.AddRange(list.GetRange(splitPoint, list.Count() - splitPoint));

            _sectionHeaders = CreateJavaStringArray(sections);

            base.SetItemsSource(result);
        }

        public override bool IsEnabled(int position)
        {
            var item = GetRawItem(position);
            return item is OrderDisplay;
        }

        public Java.Lang.Object[] GetSections()
        {
            return _sectionHeaders;
        }
        
        private static Java.Lang.Object[] CreateJavaStringArray(List<string> inputList)
        {
            if (inputList == null)
                return null;

            Java.Lang.Object[] result = new Java.Lang.Object[inputList.Count];
            for (int i = 0; i < inputList.Count; i++)
            {
                result[i] = new Java.Lang.String(inputList[i]);
            }

            return result;
        }

        public override int GetItemViewType(int position)
        {
            var item = GetRawItem(position);

            if (item is OrderDisplay)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// The two types match the values from GetItemViewType, so the list recycles header and
        /// order rows only among their own kind.
        /// </summary>
        public override int ViewTypeCount
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// The layout is chosen from the item's type, and the templateId passed in is ignored.
        /// </summary>
        protected override View GetBindableView(View convertView, object dataContext, int templateId)
        {
            if (dataContext is OrderDisplay)
                return base.GetBindableView(convertView, dataContext, Resource.Layout.row_order);
            else
                return base.GetBindableView(convertView, dataContext, Resource.Layout.row_section);
        }

    }
}
