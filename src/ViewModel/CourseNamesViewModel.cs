/*
 * Fits the generic names dialog to course names. Each hook passes straight to the matching
 * DataService course-name call. A change is announced with ChangeCourseNameMessageCommunicator, on
 * which MainViewModel reloads CourseNames.
 */
using System.Collections.ObjectModel;
using FillBlank.MessageInfrastructure;
using FillBlank.Model;
using GalaSoft.MvvmLight.Messaging;

namespace FillBlank.ViewModel
{
    /// <summary>
    /// The directory of course names.
    /// </summary>
    public class CourseNamesViewModel : NamesViewModel<CourseName>
    {
        protected override ObservableCollection<CourseName> Load()
        {
            return DataService.GetCourseNames();
        }

        protected override CourseName NewItem(string name)
        {
            // Only Name is set; the stored row is created later by Create, through AddName's
            // TrySave.
            return new CourseName { Name = name };
        }

        protected override void Create(CourseName name)
        {
            DataService.CreateCourseName(name);
        }

        protected override void Update(CourseName name)
        {
            DataService.UpdateCourseName(name);
        }

        protected override void Delete(CourseName name)
        {
            DataService.DeleteCourseName(name);
        }

        protected override void SendChanged()
        {
            // MainViewModel's handler ignores the flag and reloads the whole list whenever this
            // message arrives.
            Messenger.Default.Send(new ChangeCourseNameMessageCommunicator { ChangeCourseName = true });
        }
    }
}
