/*
 * Data-access contract covering get, create, update and delete for Diplom, GradeName and
 * CourseName, plus delete only for Grade and Course. In DataService, create and update return the
 * entity Id and deletes return 0.
 */
using System.Collections.ObjectModel;

namespace FillBlank.Model
{
    public interface IDataService
    {
        ObservableCollection<Diplom> GetDiploms();
        int CreateDiplom(Diplom dpl);
        int UpdateDiplom(Diplom dpl);
        int DeleteDiplom(Diplom dpl);
        ObservableCollection<GradeName> GetGradeNames();
        int CreateGradeName(GradeName name);
        int UpdateGradeName(GradeName name);
        int DeleteGradeName(GradeName name);
        int DeleteGrade(Grade grd);
        int DeleteCourse(Course crs);

        ObservableCollection<CourseName> GetCourseNames();
        int CreateCourseName(CourseName name);
        int UpdateCourseName(CourseName name);
        int DeleteCourseName(CourseName name);
    }
}
