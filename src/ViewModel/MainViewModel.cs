/*
 * Holds the diploma window's state: the diplomas and the subject and course name lists, all loaded
 * from one IDataService, the current selections, and the commands that edit them. Saves and
 * deletes run through TrySave, which turns a validation refusal into a message box and a false
 * result, so the lists change only after a write succeeds. Rows never stored (Id 0) are dropped
 * from the lists without touching the database. The name dialogs get this same service by message,
 * and their change messages make this view model reload its name lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows;
using FillBlank.MessageInfrastructure;
using FillBlank.Model;
using FillBlank.View;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace FillBlank.ViewModel
{
    /// <summary>
    /// The diploma window: the diplomas with their grades and course works.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private readonly IDataService dataService;
        private ObservableCollection<GradeName> gradeNames;
        private ObservableCollection<CourseName> courseNames;
        private Diplom selectedDiplom;

        public MainViewModel(IDataService dataService)
        {
            this.dataService = dataService;
            // All three loads run inside the WpfWaitCursor scope, which is disposed once they
            // finish or one of them throws.
            using (new WpfWaitCursor())
            {
                Diploms = dataService.GetDiploms();
                GradeNames = dataService.GetGradeNames();
                CourseNames = dataService.GetCourseNames();
            }
            NewCommand = new RelayCommand(NewDiplom);
            // Save and Delete are enabled only while a diploma is selected, so their handlers can
            // dereference SelectedDiplom without a check.
            SaveCommand = new RelayCommand(SaveDiplom, () => SelectedDiplom != null);
            DeleteCommand = new RelayCommand(DeleteDiplom, () => SelectedDiplom != null);
            // DeleteGrade and DeleteCourse remove the row from SelectedDiplom, so the selected
            // grade or course is taken to belong to the selected diploma.
            DeleteGradeCommand = new RelayCommand(DeleteGrade, () => SelectedGrade != null);
            DeleteCourseCommand = new RelayCommand(DeleteCourse, () => SelectedCourse != null);
            GradeNamesCommand = new RelayCommand(() => ShowNamesDialog(new GradeNamesWindow()));
            CourseNamesCommand = new RelayCommand(() => ShowNamesDialog(new CourseNamesWindow()));
            SettingsCommand = new RelayCommand(() => new SettingsWindow().ShowDialog());
            // Each change message replaces the whole collection, and Set raises PropertyChanged so
            // bound lists show the new one.
            Messenger.Default.Register<ChangeGradeNameMessageCommunicator>(this, m => GradeNames = dataService.GetGradeNames());
            Messenger.Default.Register<ChangeCourseNameMessageCommunicator>(this, m => CourseNames = dataService.GetCourseNames());
        }

        /// <summary>
        /// Set once here; later changes are Add and Remove calls on the same collection.
        /// </summary>
        public ObservableCollection<Diplom> Diploms { get; private set; }

        public ObservableCollection<GradeName> GradeNames
        {
            get { return gradeNames; }
            set { Set(ref gradeNames, value); }
        }

        public ObservableCollection<CourseName> CourseNames
        {
            get { return courseNames; }
            set { Set(ref courseNames, value); }
        }

        public Diplom SelectedDiplom
        {
            get { return selectedDiplom; }
            set { Set(ref selectedDiplom, value); }
        }

        /// <summary>
        /// Plain auto-properties: setting them raises no PropertyChanged.
        /// </summary>
        public Grade SelectedGrade { get; set; }
        public Course SelectedCourse { get; set; }

        public RelayCommand NewCommand { get; private set; }
        public RelayCommand SaveCommand { get; private set; }
        public RelayCommand DeleteCommand { get; private set; }
        public RelayCommand DeleteGradeCommand { get; private set; }
        public RelayCommand DeleteCourseCommand { get; private set; }
        public RelayCommand GradeNamesCommand { get; private set; }
        public RelayCommand CourseNamesCommand { get; private set; }
        public RelayCommand SettingsCommand { get; private set; }

        /// <summary>
        /// Runs a save; when Entity Framework refuses it, shows why and returns false.
        /// </summary>
        internal static bool TrySave(Action save)
        {
            try
            {
                save();
                return true;
            }
            catch (DbEntityValidationException ex)
            {
                // The messages of all invalid entities are joined one per line, so two failed
                // fields give two lines. Any other exception is not caught here and reaches the
                // caller.
                MessageBox.Show(string.Join(Environment.NewLine, ex.EntityValidationErrors
                    .SelectMany(e => e.ValidationErrors).Select(e => e.ErrorMessage)), "Данные не сохранены");
                return false;
            }
        }

        /// <summary>
        /// The dialog's view model, created by its window, takes the shared data service from the
        /// message.
        /// </summary>
        private void ShowNamesDialog(Window window)
        {
            // The window passed in is built before this call runs, so its view model is already
            // registered. Send delivers synchronously, so Names is loaded before ShowDialog.
            Messenger.Default.Send(new DialogMessageCommunicator { DataService = dataService });
            // Blocks until the dialog closes.
            window.ShowDialog();
        }

        private void NewDiplom()
        {
            // SQL Server's datetime column can't hold DateTime.MinValue.
            Diplom dpl = new Diplom { D2 = DateTime.Today, D7D8 = DateTime.Today, F22 = DateTime.Today };
            // The diploma exists only in the list until SaveCommand stores it. Its Id stays 0
            // until then, which SaveDiplom and DeleteDiplom use to tell a new diploma from a
            // stored one.
            Diploms.Add(dpl);
            SelectedDiplom = dpl;
        }

        private void SaveDiplom()
        {
            Diplom dpl = SelectedDiplom;
            // A stored diploma is updated. A refused update is only reported, and the diploma
            // keeps its edits in the list.
            if (dpl.Id != 0)
            {
                TrySave(() => dataService.UpdateDiplom(dpl));
            }
            else if (!TrySave(() => dataService.CreateDiplom(dpl)))
            {
                // DataService keeps one context, which would try a refused new diploma again with
                // every later save: it is taken back and stays in the list with its rows, to be mended.
                List<Grade> grades = dpl.Grades.ToList();
                // The rows are copied before DeleteDiplom and added back afterwards, so the
                // diploma keeps the grades and courses the user entered.
                List<Course> courses = dpl.Courses.ToList();
                TrySave(() => dataService.DeleteDiplom(dpl));
                grades.ForEach(dpl.Grades.Add);
                courses.ForEach(dpl.Courses.Add);
            }
        }

        private void DeleteDiplom()
        {
            Diplom dpl = SelectedDiplom;
            // An unsaved diploma is simply removed from the list. A stored one is removed only
            // when the database delete succeeds; otherwise it stays and the refusal is shown.
            if (dpl.Id == 0 || TrySave(() => dataService.DeleteDiplom(dpl)))
            {
                Diploms.Remove(dpl);
            }
        }

        private void DeleteGrade()
        {
            Grade grd = SelectedGrade;
            // Same rule as DeleteDiplom, applied to one row of the selected diploma.
            if (grd.Id == 0 || TrySave(() => dataService.DeleteGrade(grd)))
            {
                SelectedDiplom.Grades.Remove(grd);
            }
        }

        private void DeleteCourse()
        {
            Course crs = SelectedCourse;
            // Same rule as DeleteGrade, applied to a course.
            if (crs.Id == 0 || TrySave(() => dataService.DeleteCourse(crs)))
            {
                SelectedDiplom.Courses.Remove(crs);
            }
        }
    }
}
