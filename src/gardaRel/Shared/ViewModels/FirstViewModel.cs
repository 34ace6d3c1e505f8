/*
 * Holds one bindable text, starting as "Hello MvvmCross", and notifies the view on every set.
 */
using Cirrious.MvvmCross.ViewModels;

namespace gardaRel.Shared.ViewModels
{
    public class FirstViewModel 
        : MvxViewModel
    {
        private string _hello = "Hello MvvmCross";
        public string Hello
        {
            get { return _hello; }
            set { _hello = value; RaisePropertyChanged(() => Hello); }
        }
    }
}
