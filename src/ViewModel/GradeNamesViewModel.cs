/*
 * Fits the generic names dialog to subject names. Each hook passes straight to the matching
 * DataService grade-name call. A change is announced with ChangeGradeNameMessageCommunicator, on
 * which MainViewModel reloads GradeNames.
 */
using System.Collections.ObjectModel;
using FillBlank.MessageInfrastructure;
using FillBlank.Model;
using GalaSoft.MvvmLight.Messaging;

namespace FillBlank.ViewModel
{
    /// <summary>
    /// The directory of subject names.
    /// </summary>
    public class GradeNamesViewModel : NamesViewModel<GradeName>
    {
        protected override ObservableCollection<GradeName> Load()
        {
            return DataService.GetGradeNames();
        }

        protected override GradeName NewItem(string name)
        {
            // Only Name is set; the stored row is created later by Create, through AddName's
            // TrySave.
            return new GradeName { Name = name };
        }

        protected override void Create(GradeName name)
        {
            DataService.CreateGradeName(name);
        }

        protected override void Update(GradeName name)
        {
            DataService.UpdateGradeName(name);
        }

        protected override void Delete(GradeName name)
        {
            DataService.DeleteGradeName(name);
        }

        protected override void SendChanged()
        {
            // MainViewModel's handler ignores the flag and reloads the whole list whenever this
            // message arrives.
            Messenger.Default.Send(new ChangeGradeNameMessageCommunicator { ChangeGradeName = true });
        }
    }
}
