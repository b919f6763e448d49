/*
 * Entity Framework context exposing five entity tables. The parameterless constructor resolves the
 * connection string named dbContext from the application configuration, while the other
 * constructor takes any connection string or name.
 */
using System.Data.Entity;

namespace FillBlank.Model
{
    class BlankContext : DbContext
    {

        public BlankContext(string connString)
            : base(connString)
        {
        }

        public BlankContext()
            : base("name=dbContext")
        {
        }

        public DbSet<Diplom> Diploms { get; set; }
        public DbSet<Grade> Grades { get; set; }
        public DbSet<Course> Courses { get; set; }
        public DbSet<GradeName> GradeNames { get; set; }
        public DbSet<CourseName> CourseNames { get; set; }
    }
}
