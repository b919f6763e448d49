/*
 * Exercises DataService against the SQLite test file. A diploma with two grades and two courses is
 * created, read back, changed and deleted, and its rows are then counted directly in the file.
 * Each read-back uses a new DataService, so the values come from the database and not from a
 * context that already holds them. The tests share one file and run one at a time, as the assembly
 * attribute sets. Each test checks only the rows it made itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Data.SQLite;
using System.Linq;
using FillBlank.Model;
using FillBlank.ViewModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FillBlank.Tests
{
    /// <summary>
    /// The diploma window's job, through DataService on the SQLite stand-in.
    /// </summary>
    public class DiplomTests
    {
        /// <summary>
        /// How many of these rows the file still holds, orphans included.
        /// </summary>
        private static long Stored(string table, IEnumerable<int> ids)
        {
            // Bypasses Entity Framework so that rows it no longer tracks still count. The table
            // name is written into the text; the id goes in as one parameter, reused for every id.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=FillBlank.Tests.db"))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM " + table + " WHERE Id = @id", connection);
                SQLiteParameter parameter = command.Parameters.Add("@id", DbType.Int32);
                // The counts are summed: with ids {5, 6} and only row 6 left, the result is 1.
                return ids.Sum(id =>
                {
                    parameter.Value = id;
                    return (long)command.ExecuteScalar();
                });
            }
        }

        private static Diplom NewDiplom()
        {
            // D1 is filled because a diploma without it is refused, as the last test shows.
            Diplom dpl = new Diplom { D1 = "100001", D3 = "Иванов Иван Иванович", D2 = DateTime.Today, D7D8 = DateTime.Today, F22 = DateTime.Today };
            dpl.Grades.Add(new Grade { NameId = 1, NbHours = "72", MarkId = (int)MarkType.отлично });
            dpl.Grades.Add(new Grade { NameId = 2, NbHours = "36", MarkId = (int)MarkType.зачтено });
            dpl.Courses.Add(new Course { NameId = 1, MarkId = (int)MarkType.хорошо });
            dpl.Courses.Add(new Course { NameId = 2, MarkId = (int)MarkType.удовлетворительно });
            return dpl;
        }

        [Fact]
        public void DiplomIsCreatedChangedAndDeletedWithItsRows()
        {
            // CreateDiplom returns the new Id, which is not zero once the diploma is stored.
            int id = new DataService().CreateDiplom(NewDiplom());
            Assert.NotEqual(0, id);

            DataService service = new DataService();
            Diplom dpl = service.GetDiploms().Single(d => d.Id == id);
            Assert.Equal("Иванов Иван Иванович", dpl.D3);
            Assert.Equal(DateTime.Today, dpl.D2);
            // Ordering by Id gives insertion order, because the identity key counts upwards, so 72
            // comes before 36.
            Assert.Equal(new[] { "72", "36" }, dpl.Grades.OrderBy(g => g.Id).Select(g => g.NbHours));
            dpl.D3 = "Петров Пётр Петрович";
            // A grade added to an already stored diploma must be inserted by UpdateDiplom, which
            // gives three grades afterwards.
            dpl.Grades.Add(new Grade { NameId = 3, MarkId = (int)MarkType.x });
            dpl.Courses.First().MarkId = (int)MarkType.отлично;
            Assert.Equal(id, service.UpdateDiplom(dpl));

            service = new DataService();
            dpl = service.GetDiploms().Single(d => d.Id == id);
            Assert.Equal("Петров Пётр Петрович", dpl.D3);
            Assert.Equal(3, dpl.Grades.Count);
            Assert.Contains(dpl.Courses, c => c.MarkId == (int)MarkType.отлично);

            // The ids are kept so the rows can still be counted in the file after their entities
            // are deleted.
            int[] grades = dpl.Grades.Select(g => g.Id).ToArray();
            int[] courses = dpl.Courses.Select(c => c.Id).ToArray();
            service.DeleteDiplom(dpl);
            Assert.DoesNotContain(new DataService().GetDiploms(), d => d.Id == id);
            // A count of zero shows the rows were deleted, not just unlinked, because orphans
            // would still be counted.
            Assert.Equal(0, Stored("Grades", grades));
            Assert.Equal(0, Stored("Courses", courses));
        }

        [Fact]
        public void DeleteGradeAndDeleteCourseTakeOneRow()
        {
            DataService service = new DataService();
            Diplom dpl = NewDiplom();
            int id = service.CreateDiplom(dpl);
            // After CreateDiplom the rows carry their new Ids.
            int[] grades = dpl.Grades.Select(g => g.Id).ToArray();
            int[] courses = dpl.Courses.Select(c => c.Id).ToArray();
            // Removing the first of each pair leaves one grade of 36 hours and one course marked
            // удовлетворительно.
            service.DeleteGrade(dpl.Grades.First());
            service.DeleteCourse(dpl.Courses.First());
            Assert.Equal(1, Stored("Grades", grades));
            Assert.Equal(1, Stored("Courses", courses));

            dpl = new DataService().GetDiploms().Single(d => d.Id == id);
            Assert.Equal("36", dpl.Grades.Single().NbHours);
            Assert.Equal((int)MarkType.удовлетворительно, dpl.Courses.Single().MarkId);
        }

        [Fact]
        public void DiplomWithoutD1IsRefused()
        {
            DataService service = new DataService();
            int before = service.GetDiploms().Count;
            Diplom dpl = NewDiplom();
            dpl.D1 = null;
            // Validation refuses the diploma before anything is written, so the count does not
            // change.
            Assert.Throws<DbEntityValidationException>(() => service.CreateDiplom(dpl));
            Assert.Equal(before, new DataService().GetDiploms().Count);

            // Taken back as the window does it, so that a later save goes through.
            service.DeleteDiplom(dpl);
            // The new diploma saves on the same service; without taking the refused one back, the
            // service would try it again.
            Assert.NotEqual(0, service.CreateDiplom(NewDiplom()));
        }
    }
}
