using FillBlank.Model;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;

namespace FillBlank.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Runs once, before the first locator is used, so the registrations exist when XAML first
        /// resolves Main.
        /// </summary>
        static ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() =>
                SimpleIoc.Default);
            // DataService is built lazily on first resolve, and its constructor opens the
            // database.
            SimpleIoc.Default.Register<IDataService, DataService>();
            SimpleIoc.Default.Register<MainViewModel>();
        }

        public MainViewModel Main
        {
            get
            {
                // SimpleIoc returns the same cached instance on every call, so all bindings share
                // one MainViewModel.
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        public static void Cleanup()
        {
        }
    }
}
