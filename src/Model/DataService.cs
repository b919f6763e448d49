using System.Collections.ObjectModel;
using System.Data.Entity;

namespace FillBlank.Model
{
    /// <summary>
    /// A single context lives for the whole service, so loaded entities stay tracked and Update
    /// methods just save their changes.
    /// </summary>
    public class DataService : IDataService
    {

        BlankContext context;

        public DataService()
        {
            // Must be set before the first context is used, so the database is migrated to the
            // latest schema on first access.
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<BlankContext, FillBlank.Migrations.Configuration>());
            context = new BlankContext();
        }

        public ObservableCollection<Diplom> GetDiploms()
        {
            ObservableCollection<Diplom> sp = new ObservableCollection<Diplom>();
            // Enumerating the DbSet runs a query each time; the result is a fresh collection.
            foreach (var item in context.Diploms)
            {
                sp.Add(item);
            }
            return sp;
        }

        public int CreateDiplom(Diplom dpl)
        {
            context.Diploms.Add(dpl);
            context.SaveChanges();
            // Id is filled in by SaveChanges from the generated key.
            return dpl.Id;
        }

        public int UpdateDiplom(Diplom dpl)
        {
            // Saves every pending change in the context, not only this diploma.
            context.SaveChanges();
            return dpl.Id;
        }

        public int DeleteDiplom(Diplom dpl)
        {
            // Child rows are removed first so the diploma delete is not blocked by rows that still
            // reference it.
            context.Courses.RemoveRange(dpl.Courses);
            context.Grades.RemoveRange(dpl.Grades);
            context.Diploms.Remove(dpl);
            context.SaveChanges();
            // Delete methods always return 0.
            return 0;
        }

        public ObservableCollection<GradeName> GetGradeNames()
        {
            ObservableCollection<GradeName> sp = new ObservableCollection<GradeName>();
            foreach (var item in context.GradeNames)
            {
                sp.Add(item);
            }
            return sp;
        }

        public int CreateGradeName(GradeName spl)
        {
            context.GradeNames.Add(spl);
            context.SaveChanges();
            return spl.Id;
        }

        public int UpdateGradeName(GradeName spl)
        {
            context.SaveChanges();
            return spl.Id;
        }

        public int DeleteGrade(Grade grd)
        {
            context.Grades.Remove(grd);
            context.SaveChanges();
            return 0;
        }

        public int DeleteCourse(Course crs)
        {
            context.Courses.Remove(crs);
            context.SaveChanges();
            return 0;
        }

        public int DeleteGradeName(GradeName spl)
        {
            context.GradeNames.Remove(spl);
            context.SaveChanges();
            return 0;
        }

        public ObservableCollection<CourseName> GetCourseNames()
        {
            ObservableCollection<CourseName> sp = new ObservableCollection<CourseName>();
            foreach (var item in context.CourseNames)
            {
                sp.Add(item);
            }
            return sp;
        }

        public int CreateCourseName(CourseName spl)
        {
            context.CourseNames.Add(spl);
            context.SaveChanges();
            return spl.Id;
        }

        public int UpdateCourseName(CourseName spl)
        {
            context.SaveChanges();
            return spl.Id;
        }


        public int DeleteCourseName(CourseName spl)
        {
            context.CourseNames.Remove(spl);
            context.SaveChanges();
            return 0;
        }

    }
}
