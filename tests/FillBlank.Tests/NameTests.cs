/*
 * Checks the create, rename and delete path for both name kinds on the SQLite file, reading each
 * result back through a new DataService. It also checks that an empty name is refused by
 * validation, never stored, and taken back so the same service can save again.
 */
using System.Data.Entity.Validation;
using System.Linq;
using FillBlank.Model;
using Xunit;

namespace FillBlank.Tests
{
    /// <summary>
    /// The subject-name and course-name dialogs' jobs, through DataService on the SQLite stand-in.
    /// </summary>
    public class NameTests
    {
        [Fact]
        public void GradeNameIsCreatedRenamedAndDeleted()
        {
            DataService service = new DataService();
            GradeName name = new GradeName { Name = "Математика" };
            int id = service.CreateGradeName(name);
            name.Name = "Высшая математика";
            // Update returns the same Id that Create returned.
            Assert.Equal(id, service.UpdateGradeName(name));
            Assert.Equal("Высшая математика", new DataService().GetGradeNames().Single(n => n.Id == id).Name);

            // The delete goes through the service that tracks this entity.
            service.DeleteGradeName(name);
            Assert.DoesNotContain(new DataService().GetGradeNames(), n => n.Id == id);
        }

        [Fact]
        public void CourseNameIsCreatedRenamedAndDeleted()
        {
            DataService service = new DataService();
            CourseName name = new CourseName { Name = "Сети ЭВМ" };
            int id = service.CreateCourseName(name);
            name.Name = "Компьютерные сети";
            Assert.Equal(id, service.UpdateCourseName(name));
            Assert.Equal("Компьютерные сети", new DataService().GetCourseNames().Single(n => n.Id == id).Name);

            service.DeleteCourseName(name);
            Assert.DoesNotContain(new DataService().GetCourseNames(), n => n.Id == id);
        }

        [Fact]
        public void EmptyNameIsRefusedAndTakenBack()
        {
            DataService service = new DataService();
            GradeName empty = new GradeName { Name = "" };
            Assert.Throws<DbEntityValidationException>(() => service.CreateGradeName(empty));
            // No row with an empty name exists in the file at all, not just no row from this test.
            Assert.DoesNotContain(new DataService().GetGradeNames(), n => n.Name == "");

            // Taken back as the dialog does it, so that a later save goes through.
            service.DeleteGradeName(empty);
            // A valid name now saves on the same service.
            Assert.NotEqual(0, service.CreateGradeName(new GradeName { Name = "Физика" }));
        }
    }
}
