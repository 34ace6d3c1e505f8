// MvvmCross replacement (stand-in for outside code that no registry here serves): view models,
// navigation requests, the application and its start, and commands, with only the members that
// gardaRel calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void Start();
    }

    /// <summary>
    /// A request to show a view model, carrying the navigation values as strings by name.
    /// </summary>
    public class MvxViewModelRequest
    {
        public Type ViewModelType { get; set; }
        public IDictionary<string, string> ParameterValues { get; set; }

        public MvxViewModelRequest(Type viewModelType, object parameterValuesObject)
        {
            ViewModelType = viewModelType;
            ParameterValues = new Dictionary<string, string>();
            if (parameterValuesObject == null)
            {
                return;
            }
            foreach (var property in parameterValuesObject.GetType().GetProperties())
            {
                var value = property.GetValue(parameterValuesObject);
                ParameterValues[property.Name] = value == null ? null : System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Shows the view for a request and closes the view of a view model; the platform provides it.
    /// </summary>
    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void Close(IMvxViewModel viewModel);
    }

    /// <summary>
    /// Builds a view model, hands the request's values to its Init by parameter name, then starts it.
    /// </summary>
    public static class MvxViewModelLoader
    {
        public static IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            var init = request.ViewModelType.GetMethod("Init");
            if (init != null)
            {
                var arguments = init.GetParameters().Select(p =>
                {
                    string text;
                    if (!request.ParameterValues.TryGetValue(p.Name, out text) || text == null)
                    {
                        return p.HasDefaultValue ? p.DefaultValue : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
                    }
                    return p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, text) : System.Convert.ChangeType(text, p.ParameterType, CultureInfo.InvariantCulture);
                }).ToArray();
                init.Invoke(viewModel, arguments);
            }
            // MvvmCross reloads saved state between Init and Start; this stub has no such step, so
            // a view model gets only its request's values.
            viewModel.Start();
            return viewModel;
        }
    }

    public abstract class MvxNavigatingObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var name = ((MemberExpression)property.Body).Member.Name;
            // MvvmCross raises PropertyChanged on the UI thread by default; this stub raises it
            // synchronously on the calling thread.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
        {
            Mvx.Resolve<IMvxViewPresenter>().Show(new MvxViewModelRequest(typeof(TViewModel), parameterValuesObject));
            return true;
        }
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        public virtual void Start()
        {
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            Mvx.Resolve<IMvxViewPresenter>().Close(viewModel);
            return true;
        }
    }

    public interface IMvxApplication
    {
        void LoadPlugins(IMvxPluginManager pluginManager);
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
        }

        public virtual void Initialize()
        {
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxAppStart<TViewModel> : MvxNavigatingObject, IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start(object hint = null)
        {
            ShowViewModel<TViewModel>();
        }
    }

    public class MvxCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Nothing raises this event here, unlike MvvmCross's MvxCommand, which offers
        /// RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }

    public interface IMvxNavigationSerializer
    {
        string Serialize(MvxViewModelRequest request);
        MvxViewModelRequest Deserialize(string text);
    }

    /// <summary>
    /// Turns a request into text for an intent and back, through the Json plugin's converter.
    /// </summary>
    public class MvxJsonNavigationSerializer : IMvxNavigationSerializer
    {
        public string Serialize(MvxViewModelRequest request)
        {
            return Mvx.Resolve<Cirrious.MvvmCross.Plugins.Json.IMvxJsonConverter>().SerializeObject(
                new KeyValuePair<string, IDictionary<string, string>>(request.ViewModelType.AssemblyQualifiedName, request.ParameterValues));
        }

        public MvxViewModelRequest Deserialize(string text)
        {
            var pair = Mvx.Resolve<Cirrious.MvvmCross.Plugins.Json.IMvxJsonConverter>().DeserializeObject<KeyValuePair<string, Dictionary<string, string>>>(text);
            return new MvxViewModelRequest(Type.GetType(pair.Key), null) { ParameterValues = pair.Value };
        }
    }
}
