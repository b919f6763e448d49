/*
 * Sets up Entity Framework migrations for BlankContext, applying model changes automatically and
 * seeding no data.
 */
namespace FillBlank.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using FillBlank.Model;

    internal sealed class Configuration : DbMigrationsConfiguration<BlankContext>
    {
        public Configuration()
        {
            // Lets model changes reach the schema without a hand-written migration class.
            AutomaticMigrationsEnabled = true;
        }

        protected override void Seed(BlankContext context)
        {
        }
    }
}
