using Domain;
using Microsoft.EntityFrameworkCore;

namespace DAL
{
    public class AppDbContext : DbContext
    {
        public DbSet<Person> Persons { get; set; }
        public DbSet<Contact> Contacts { get; set; }
        public DbSet<ContactType> ContactTypes { get; set; }

        /// <summary>
        /// Nothing else in the program creates the schema, so it is created here on first use.
        /// </summary>
        public AppDbContext()
        {
            Database.EnsureCreated();
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The database file is created in the working directory.
            optionsBuilder
                .UseLazyLoadingProxies()
                .UseSqlite("Data Source=app.db");
        }
    }
}
