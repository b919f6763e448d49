/*
 * Shared logic of the two name dialogs. Subclasses supply loading, creating, updating, deleting
 * and the change message; this class wires them to the Add, Save and Delete commands. The data
 * service arrives only with DialogMessageCommunicator, which also fills Names, so the commands
 * rely on that message having been sent first. Every successful change sends the subclass's change
 * message, and every refusal is reported through MainViewModel.TrySave.
 */
using System.Collections.ObjectModel;
using FillBlank.MessageInfrastructure;
using FillBlank.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace FillBlank.ViewModel
{
    /// <summary>
    /// A directory dialog: it gets the shared data service through DialogMessageCommunicator and
    /// tells the main window of every change to the names.
    /// </summary>
    public abstract class NamesViewModel<T> : ViewModelBase where T : class
    {
        private ObservableCollection<T> names;
        private string newName;

        protected NamesViewModel()
        {
            // Cleanup, called when the window closes, unregisters it.
            Messenger.Default.Register<DialogMessageCommunicator>(this, m =>
            {
                DataService = m.DataService;
                Names = Load();
            });
            AddCommand = new RelayCommand(AddName);
            // Save and Delete need a selected name. Add is always enabled, so a null or empty
            // NewName still reaches Create, and AddName handles the refusal.
            SaveCommand = new RelayCommand(SaveName, () => SelectedName != null);
            DeleteCommand = new RelayCommand(DeleteName, () => SelectedName != null);
        }

        /// <summary>
        /// Null until the first DialogMessageCommunicator arrives.
        /// </summary>
        protected IDataService DataService { get; private set; }

        public ObservableCollection<T> Names
        {
            get { return names; }
            set { Set(ref names, value); }
        }

        public T SelectedName { get; set; }

        public string NewName
        {
            get { return newName; }
            set { Set(ref newName, value); }
        }

        public RelayCommand AddCommand { get; private set; }
        public RelayCommand SaveCommand { get; private set; }
        public RelayCommand DeleteCommand { get; private set; }

        protected abstract ObservableCollection<T> Load();
        protected abstract T NewItem(string name);
        protected abstract void Create(T name);
        protected abstract void Update(T name);
        protected abstract void Delete(T name);
        protected abstract void SendChanged();

        private void AddName()
        {
            T name = NewItem(NewName);
            if (MainViewModel.TrySave(() => Create(name)))
            {
                Names.Add(name);
                // The box is cleared only on success, so a refused name stays there to be
                // corrected.
                NewName = string.Empty;
                SendChanged();
            }
            else
            {
                // DataService keeps one context, which would try a refused name again with every
                // later save.
                MainViewModel.TrySave(() => Delete(name));
            }
        }

        private void SaveName()
        {
            T name = SelectedName;
            if (MainViewModel.TrySave(() => Update(name)))
            {
                // A refused rename stays in the list as edited; nothing is taken back.
                SendChanged();
            }
        }

        private void DeleteName()
        {
            T name = SelectedName;
            if (MainViewModel.TrySave(() => Delete(name)))
            {
                // The name leaves the list only after the database delete has succeeded.
                Names.Remove(name);
                SendChanged();
            }
        }
    }
}
