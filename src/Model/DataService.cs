/*
 * Implements IDataService over one BlankContext, which is created in the constructor and kept for
 * the service's lifetime, so every entity it returns stays tracked by that context. Get methods
 * copy a whole table into a new ObservableCollection. Create methods add the entity, save and
 * return its assigned Id. Update methods only call SaveChanges, relying on edits made to tracked
 * entities. Delete methods remove the entity, save and return 0.
 */
using System.Collections.ObjectModel;
using System.Data.Entity;

namespace FillBlank.Model
{
    public class DataService : IDataService
    {

        BlankContext context;

        public DataService()
        {
            // This must run before the context is first used, because the database is migrated to
            // the latest migration on first access.
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<BlankContext, FillBlank.Migrations.Configuration>());
            context = new BlankContext();
        }

        public ObservableCollection<Diplom> GetDiploms()
        {
            ObservableCollection<Diplom> list = new ObservableCollection<Diplom>();
            // Enumerating the DbSet queries the whole table, and the loaded entities stay tracked
            // by the shared context.
            foreach (var item in context.Diploms)
            {
                list.Add(item);
            }
            return list;
        }

        public int CreateDiplom(Diplom dpl)
        {
            context.Diploms.Add(dpl);
            context.SaveChanges();
            // SaveChanges fills in the Id, so it is read only after saving.
            return dpl.Id;
        }

        public int UpdateDiplom(Diplom dpl)
        {
            // Saves every pending change in the context, not only those on dpl, and dpl must have
            // come from this context for its edits to be saved.
            context.SaveChanges();
            return dpl.Id;
        }

        public int DeleteDiplom(Diplom dpl)
        {
            // Child rows are removed before the Diplom, so all of them are deleted in the same
            // SaveChanges.
            context.Courses.RemoveRange(dpl.Courses);
            context.Grades.RemoveRange(dpl.Grades);
            context.Diploms.Remove(dpl);
            context.SaveChanges();
            return 0;
        }

        public ObservableCollection<GradeName> GetGradeNames()
        {
            ObservableCollection<GradeName> list = new ObservableCollection<GradeName>();
            foreach (var item in context.GradeNames)
            {
                list.Add(item);
            }
            return list;
        }

        public int CreateGradeName(GradeName name)
        {
            context.GradeNames.Add(name);
            context.SaveChanges();
            return name.Id;
        }

        public int UpdateGradeName(GradeName name)
        {
            context.SaveChanges();
            return name.Id;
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

        public int DeleteGradeName(GradeName name)
        {
            context.GradeNames.Remove(name);
            context.SaveChanges();
            return 0;
        }

        public ObservableCollection<CourseName> GetCourseNames()
        {
            ObservableCollection<CourseName> list = new ObservableCollection<CourseName>();
            foreach (var item in context.CourseNames)
            {
                list.Add(item);
            }
            return list;
        }

        public int CreateCourseName(CourseName name)
        {
            context.CourseNames.Add(name);
            context.SaveChanges();
            return name.Id;
        }

        public int UpdateCourseName(CourseName name)
        {
            context.SaveChanges();
            return name.Id;
        }


        public int DeleteCourseName(CourseName name)
        {
            context.CourseNames.Remove(name);
            context.SaveChanges();
            return 0;
        }

    }
}
