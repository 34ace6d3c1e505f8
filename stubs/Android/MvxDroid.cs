// MvvmCross for Android replacement (stand-in for outside code that no registry here serves): the
// setup and its steps, the splash screen, the view presenter, view model loading for activities,
// layout bindings ("Target Source, Converter=Name"; two-way for text, checked state and custom
// targets), MvxListView and MvxAdapter, the fluent binding and the target binding registry. Only
// what gardaRel calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Converters;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity
        {
            get { return Device.Top; }
        }
    }

    /// <summary>
    /// Brings up the app in MvvmCross's order: primary registrations, the bootstrap actions of the
    /// setup's assembly, the app and its plugins, then converters, bindings and navigation.
    /// </summary>
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        public Context ApplicationContext { get; private set; }

        public virtual void InitializePrimary()
        {
            Mvx.TraceOutput = CreateDebugTrace();
            Mvx.RegisterSingleton<IMvxPluginManager>(new MvxPluginManager());
            Mvx.RegisterSingleton<IMvxViewPresenter>(new MvxAndroidViewPresenter(GetType().Assembly));
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
        }

        protected abstract IMvxApplication CreateApp();

        /// <summary>
        /// Gives no trace in this stub, unlike MvvmCross, whose default Setup returns a debug
        /// trace.
        /// </summary>
        protected virtual IMvxTrace CreateDebugTrace()
        {
            return null;
        }

        protected virtual List<Assembly> ValueConverterAssemblies
        {
            get { return new List<Assembly> { GetType().Assembly }; }
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        protected virtual IMvxNavigationSerializer CreateNavigationSerializer()
        {
            Cirrious.MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();
            return new MvxJsonNavigationSerializer();
        }

        public void Initialize()
        {
            InitializePrimary();
            foreach (var type in GetType().Assembly.GetTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && !t.IsAbstract))
            {
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
            }
            var app = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            app.LoadPlugins(Mvx.Resolve<IMvxPluginManager>());
            app.Initialize();
            MvxValueConverterRegistry.Fill(ValueConverterAssemblies);
            var registry = new MvxTargetBindingFactoryRegistry();
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            FillTargetFactories(registry);
            Mvx.RegisterSingleton<IMvxNavigationSerializer>(CreateNavigationSerializer());
        }
    }
}

namespace Cirrious.MvvmCross.Droid.Views
{
    using Cirrious.MvvmCross.Droid.Platform;

    public interface IMvxAndroidView
    {
        Intent Intent { get; }
        IMvxViewModel ViewModel { get; set; }
    }

    public static class MvxActivityViewExtensions
    {
        public const string ExtrasKey = "MvxLaunchData";

        /// <summary>
        /// Loads the view model that the activity's intent asks for (Init, then Start) and hands it
        /// to the view.
        /// </summary>
        public static void OnViewCreate(this IMvxAndroidView view)
        {
            var text = view.Intent.GetStringExtra(ExtrasKey);
            var request = Mvx.Resolve<IMvxNavigationSerializer>().Deserialize(text);
            view.ViewModel = MvxViewModelLoader.LoadViewModel(request);
        }
    }

    /// <summary>
    /// Opens for a view model the app's activity whose ViewModel property has its type, and closes
    /// the activity that shows a view model.
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxViewPresenter
    {
        private readonly Assembly _viewAssembly;

        public MvxAndroidViewPresenter(Assembly viewAssembly)
        {
            _viewAssembly = viewAssembly;
        }

        public void Show(MvxViewModelRequest request)
        {
            var viewType = _viewAssembly.GetTypes().Single(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetProperties().Any(p => p.Name == "ViewModel" && p.PropertyType == request.ViewModelType));
            var intent = new Intent(Device.Application, viewType);
            intent.PutExtra(MvxActivityViewExtensions.ExtrasKey, Mvx.Resolve<IMvxNavigationSerializer>().Serialize(request));
            Device.Start(intent);
        }

        public void Close(IMvxViewModel viewModel)
        {
            // This stub finishes the newest activity anywhere in the back stack whose ViewModel is
            // the one given. MvvmCross's presenter looks only at the current top activity, and
            // when that activity does not show this view model it leaves it open and logs a
            // warning.
            Activity activity;
            lock (Device.Ui)
            {
                activity = Device.BackStack.OfType<IMvxAndroidView>().LastOrDefault(v => v.ViewModel == viewModel) as Activity;
            }
            if (activity != null)
            {
                activity.Finish();
            }
        }
    }

    /// <summary>
    /// Shows its layout, runs the app's Setup once per process, then starts the app.
    /// </summary>
    public class MvxSplashScreenActivity : Activity
    {
        private static bool _setupDone;
        private readonly int _resourceId;

        static MvxSplashScreenActivity()
        {
            Device.Launching += () =>
            {
                _setupDone = false;
                Mvx.ClearAll();
            };
        }

        public MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_setupDone)
            {
                return;
            }
            _setupDone = true;
            var setupType = GetType().Assembly.GetTypes().Single(t => typeof(MvxAndroidSetup).IsAssignableFrom(t));
            ((MvxAndroidSetup)Activator.CreateInstance(setupType, ApplicationContext)).Initialize();
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Converters
{
    /// <summary>
    /// The value converters by name: the class name less its "Converter" or "ValueConverter" ending.
    /// </summary>
    public static class MvxValueConverterRegistry
    {
        private static readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public static void Fill(IEnumerable<Assembly> assemblies)
        {
            foreach (var type in assemblies.SelectMany(a => a.GetTypes()).Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && !t.IsAbstract))
            {
                // Apart from a "ValueConverter" ending, this stub strips every "Converter" found
                // anywhere in the class name, unlike MvvmCross, which removes only the suffix. For
                // example, a type named "ConverterForDatesConverter" is registered here as
                // "ForDates".
                var name = type.Name.EndsWith("ValueConverter") ? type.Name.Substring(0, type.Name.Length - 14) : type.Name.Replace("Converter", "");
                _converters[name] = (IMvxValueConverter)Activator.CreateInstance(type);
            }
        }

        public static IMvxValueConverter Find(string name)
        {
            return _converters[name];
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target
{
    public enum MvxBindingMode
    {
        OneWay,
        TwoWay
    }

    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        void SubscribeToEvents();
        event EventHandler<object> ValueChanged;
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        protected object Target { get; private set; }
        public abstract Type TargetType { get; }

        public virtual MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        public event EventHandler<object> ValueChanged;

        public abstract void SetValue(object value);

        public virtual void SubscribeToEvents()
        {
        }

        protected void FireValueChanged(object newValue)
        {
            var handler = ValueChanged;
            if (handler != null)
            {
                handler(this, newValue);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    /// <summary>
    /// A view's property; text and checked state flow back from the view.
    /// </summary>
    public class MvxPropertyTargetBinding : MvxTargetBinding
    {
        private readonly PropertyInfo _property;
        private readonly EventInfo _changed;
        private readonly EventHandler _handler;

        public MvxPropertyTargetBinding(object target, PropertyInfo property)
            : base(target)
        {
            _property = property;
            _changed = target.GetType().GetEvent(property.Name == "Text" ? "AfterTextChanged" : property.Name == "Checked" ? "CheckedChange" : property.Name + "Changed");
            _handler = (sender, args) => FireValueChanged(_property.GetValue(Target));
        }

        public override Type TargetType
        {
            get { return _property.PropertyType; }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return _changed != null ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay; }
        }

        public override void SetValue(object value)
        {
            if (value != null && _property.PropertyType == typeof(string) && !(value is string))
            {
                value = System.Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            _property.SetValue(Target, value);
        }

        public override void SubscribeToEvents()
        {
            if (_changed != null && _changed.EventHandlerType == typeof(EventHandler))
            {
                _changed.AddEventHandler(Target, _handler);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (_changed != null && _changed.EventHandlerType == typeof(EventHandler))
            {
                _changed.RemoveEventHandler(Target, _handler);
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Target
{
    public abstract class MvxAndroidTargetBinding : MvxTargetBinding
    {
        protected MvxAndroidTargetBinding(object target)
            : base(target)
        {
        }

        public override void SetValue(object value)
        {
            SetValueImpl(Target, value);
        }

        protected abstract void SetValueImpl(object target, object value);
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxPluginTargetBindingFactory
    {
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
    }

    public class MvxCustomBindingFactory<TTarget> : IMvxPluginTargetBindingFactory where TTarget : class
    {
        private readonly string _targetName;
        private readonly Func<TTarget, IMvxTargetBinding> _creator;

        public MvxCustomBindingFactory(string targetName, Func<TTarget, IMvxTargetBinding> creator)
        {
            _targetName = targetName;
            _creator = creator;
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            var typed = target as TTarget;
            return typed != null && targetName == _targetName ? _creator(typed) : null;
        }
    }

    /// <summary>
    /// Custom targets first, else the view's property of that name.
    /// </summary>
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<IMvxPluginTargetBindingFactory> _factories = new List<IMvxPluginTargetBindingFactory>();

        public void RegisterFactory(IMvxPluginTargetBindingFactory factory)
        {
            _factories.Add(factory);
        }

        public IMvxTargetBinding Create(object target, string targetName)
        {
            var binding = _factories.Select(f => f.CreateBinding(target, targetName)).FirstOrDefault(b => b != null);
            if (binding != null)
            {
                return binding;
            }
            var property = target.GetType().GetProperties().Where(p => p.Name == targetName && p.CanWrite).OrderBy(p => p.DeclaringType == target.GetType() ? 0 : 1).FirstOrDefault();
            return property == null ? null : new MvxPropertyTargetBinding(target, property);
        }
    }
}

namespace Cirrious.MvvmCross.Binding
{
    /// <summary>
    /// One binding of a view's target to a path of its data context, through an optional converter.
    /// </summary>
    public class MvxPathBinding : IDisposable
    {
        private readonly IMvxTargetBinding _target;
        private readonly string[] _path;
        private readonly IMvxValueConverter _converter;
        private readonly object _source;
        private bool _updating;

        public MvxPathBinding(object target, string targetName, string sourcePath, string converterName, object source)
        {
            _source = source;
            _path = sourcePath == "." || sourcePath == "" ? new string[0] : sourcePath.Split('.');
            _converter = converterName == null ? null : MvxValueConverterRegistry.Find(converterName);
            _target = Mvx.Resolve<IMvxTargetBindingFactoryRegistry>() is MvxTargetBindingFactoryRegistry registry ? registry.Create(target, targetName) : null;
            if (_target == null)
            {
                Mvx.Trace(MvxTraceLevel.Warning, "No binding target {0} on {1}", targetName, target.GetType().Name);
                return;
            }
            if (_path.Length > 0 && (source == null || source.GetType().GetProperty(_path[0]) == null))
            {
                Mvx.Trace(MvxTraceLevel.Warning, "No binding source {0} on {1}", sourcePath, source == null ? "null" : source.GetType().Name);
                _target = null;
                return;
            }
            var notifying = source as INotifyPropertyChanged;
            if (notifying != null)
            {
                notifying.PropertyChanged += OnSourceChanged;
            }
            UpdateTarget();
            if (_target.DefaultMode == MvxBindingMode.TwoWay)
            {
                _target.ValueChanged += OnTargetChanged;
                _target.SubscribeToEvents();
            }
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs args)
        {
            if (_path.Length > 0 && (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == _path[0]))
            {
                UpdateTarget();
            }
        }

        private void UpdateTarget()
        {
            object value = _source;
            foreach (var name in _path)
            {
                value = value == null ? null : value.GetType().GetProperty(name).GetValue(value);
            }
            if (_converter != null)
            {
                value = _converter.Convert(value, _target.TargetType, null, CultureInfo.CurrentCulture);
            }
            _updating = true;
            try
            {
                _target.SetValue(value);
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnTargetChanged(object sender, object value)
        {
            if (_updating || _path.Length == 0)
            {
                return;
            }
            object owner = _source;
            foreach (var name in _path.Take(_path.Length - 1))
            {
                owner = owner == null ? null : owner.GetType().GetProperty(name).GetValue(owner);
            }
            var property = owner == null ? null : owner.GetType().GetProperty(_path.Last());
            if (property == null || !property.CanWrite)
            {
                return;
            }
            if (_converter != null)
            {
                value = _converter.ConvertBack(value, property.PropertyType, null, CultureInfo.CurrentCulture);
            }
            else if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                value = System.Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, CultureInfo.CurrentCulture);
            }
            property.SetValue(owner, value);
        }

        public void Dispose()
        {
            var notifying = _source as INotifyPropertyChanged;
            if (notifying != null)
            {
                notifying.PropertyChanged -= OnSourceChanged;
            }
            if (_target != null)
            {
                _target.ValueChanged -= OnTargetChanged;
                _target.Dispose();
            }
        }

        /// <summary>
        /// Binds a view by its MvxBind text, such as "ItemsSource Orders; ItemClick ItemSelectedCommand".
        /// </summary>
        public static List<IDisposable> Bind(object target, string bindingText, object source)
        {
            var bindings = new List<IDisposable>();
            foreach (var part in bindingText.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                var pieces = part.Split(',').Select(p => p.Trim()).ToArray();
                var head = pieces[0].Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                // Only the "Converter=" option is read from each clause; ConverterParameter,
                // FallbackValue and Mode are dropped here, unlike MvvmCross's binding syntax,
                // which honours them. As a result the converter always receives a null parameter.
                var converter = pieces.Skip(1).Where(p => p.StartsWith("Converter=")).Select(p => p.Substring(10)).FirstOrDefault();
                bindings.Add(new MvxPathBinding(target, head[0], head.Length > 1 ? head[1] : ".", converter, source));
            }
            return bindings;
        }

        /// <summary>
        /// Binds the views made from a layout to the data context.
        /// </summary>
        public static List<IDisposable> BindViews(IEnumerable<View> views, object source)
        {
            var bindings = new List<IDisposable>();
            foreach (var view in views)
            {
                string template;
                var list = view as MvxListView;
                if (list != null && view.LayoutAttributes.TryGetValue("MvxItemTemplate", out template))
                {
                    ((MvxAdapter)list.Adapter).ItemTemplateId = Device.ResourceId("Layout", template.Split('/').Last());
                }
                string text;
                if (view.LayoutAttributes.TryGetValue("MvxBind", out text))
                {
                    bindings.AddRange(Bind(view, text, source));
                }
            }
            return bindings;
        }
    }
}

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContextOwner
    {
        object DataContext { get; set; }
    }

    public class MvxFluentBindingDescription<TTarget>
    {
        private readonly IMvxBindingContextOwner _owner;
        private readonly TTarget _target;
        private string _targetName;

        public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target)
        {
            _owner = owner;
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget> For(string targetPropertyName)
        {
            _targetName = targetPropertyName;
            return this;
        }

        /// <summary>
        /// Binds the target to the source path of the owner's data context.
        /// </summary>
        public void To(string sourcePropertyPath)
        {
            // This stub builds the binding at once and keeps no reference to it, so it is never
            // disposed. In MvvmCross, To only records the source path; the binding is created by
            // Apply and is owned by the binding context.
            new MvxPathBinding(_target, _targetName, sourcePropertyPath, null, _owner.DataContext);
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescription<TTarget> CreateBinding<TTarget>(this IMvxBindingContextOwner owner, TTarget target)
        {
            return new MvxFluentBindingDescription<TTarget>(owner, target);
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxAndroidBindingContext
    {
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    using Cirrious.MvvmCross.Binding.BindingContext;
    using Cirrious.MvvmCross.Binding.Droid.BindingContext;

    public interface IMvxListItemView
    {
        int TemplateId { get; }
        object DataContext { get; set; }
    }

    /// <summary>
    /// A row made from its template layout and bound to its item.
    /// </summary>
    public class MvxListItemView : ViewGroup, IMvxListItemView, IMvxBindingContextOwner
    {
        private object _dataContext;
        private List<IDisposable> _bindings = new List<IDisposable>();

        public MvxListItemView(Context context, int templateId, object dataContext)
            : base(context)
        {
            TemplateId = templateId;
            Children.AddRange(LayoutFile.CreateViews(context, templateId));
            DataContext = dataContext;
        }

        public int TemplateId { get; private set; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _bindings.ForEach(b => b.Dispose());
                _dataContext = value;
                _bindings = Cirrious.MvvmCross.Binding.MvxPathBinding.BindViews(Children, value);
            }
        }
    }

    /// <summary>
    /// Rows of an items source, each made from the item template and bound to its item.
    /// </summary>
    public class MvxAdapter : BaseAdapter
    {
        private IEnumerable _itemsSource;
        private List<object> _items = new List<object>();

        public MvxAdapter(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The binding context is ignored in this stub, unlike MvvmCross's adapter, which keeps it
        /// for binding its rows.
        /// </summary>
        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : this(context)
        {
        }

        protected Context Context { get; private set; }
        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { SetItemsSource(value); }
        }

        protected virtual void SetItemsSource(IEnumerable value)
        {
            _itemsSource = value;
            // The source is copied once into a list. Later adds or removes in an
            // INotifyCollectionChanged source do not reach the rows here, unlike MvvmCross's
            // adapter, which subscribes to collection changes and refreshes.
            _items = value == null ? new List<object>() : value.Cast<object>().ToList();
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public object GetRawItem(int position)
        {
            return _items[position];
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return GetRawItem(position) as Java.Lang.Object;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetBindableView(convertView, GetRawItem(position), ItemTemplateId);
        }

        protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
        {
            var row = convertView as IMvxListItemView;
            if (row != null && row.TemplateId == templateId)
            {
                BindBindableView(dataContext, row);
                return convertView;
            }
            return new MvxListItemView(Context, templateId, dataContext);
        }

        protected virtual void BindBindableView(object source, IMvxListItemView viewToUse)
        {
            viewToUse.DataContext = source;
        }
    }

    /// <summary>
    /// A list whose rows come from an MvxAdapter; a tap on an enabled row runs ItemClick with its item.
    /// </summary>
    public class MvxListView : ListView
    {
        private MvxAdapter _adapter;

        public MvxListView(Context context)
            : base(context)
        {
            _adapter = new MvxAdapter(context);
        }

        public new ICommand ItemClick { get; set; }

        public override IListAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                var adapter = (MvxAdapter)value;
                adapter.ItemTemplateId = adapter.ItemTemplateId == 0 ? _adapter.ItemTemplateId : adapter.ItemTemplateId;
                adapter.ItemsSource = _adapter.ItemsSource;
                _adapter = adapter;
            }
        }

        public IEnumerable ItemsSource
        {
            get { return _adapter.ItemsSource; }
            set { _adapter.ItemsSource = value; }
        }

        public override void PerformItemClick(int position)
        {
            if (!Enabled || !_adapter.IsEnabled(position))
            {
                return;
            }
            base.PerformItemClick(position);
            var item = _adapter.GetRawItem(position);
            if (ItemClick != null && ItemClick.CanExecute(item))
            {
                ItemClick.Execute(item);
            }
        }
    }
}

namespace Cirrious.MvvmCross.ExtensionMethods
{
    /// <summary>
    /// Named by Setup's usings only.
    /// </summary>
    public static class MvxExtensionMethods
    {
    }
}

namespace Cirrious.CrossCore.Droid.Converters
{
    /// <summary>
    /// Named by the converters' usings only.
    /// </summary>
    public static class MvxDroidConverters
    {
    }
}

namespace Cirrious.MvvmCross.Plugins.Network.Droid
{
    /// <summary>
    /// The Network plugin's Android resource ids, which the app's Resource class fills in.
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
