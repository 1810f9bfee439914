/*
 * Tests the menus end to end: each test seeds rows through its own context, feeds typed lines to
 * the main menu through a redirected console, and checks the printed text or the rows left behind.
 * xUnit builds a new instance per test, so the constructor's reset gives every test an empty
 * database.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ConsoleApp;
using DAL;
using Domain;
using Xunit;

namespace ConsoleApp.Tests
{
    /// <summary>
    /// Drives the main menu as a user would, on a fresh app.db in the working directory.
    /// One class, so the tests never run in parallel over the shared console and file.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// Creating the context creates the schema, so after this delete the next context a test
        /// opens starts from an empty, newly created database.
        /// </summary>
        public MenuTests()
        {
            using (var db = new AppDbContext())
            {
                db.Database.EnsureDeleted();
            }
        }

        /// <summary>
        /// SaveChanges stores the whole object graph and sets generated keys on the passed objects,
        /// which tests then read, as jane.PersonId.
        /// </summary>
        private static void Seed(params object[] rows)
        {
            using (var db = new AppDbContext())
            {
                db.AddRange(rows);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Console input and output are replaced process-wide and not restored; the menu runs on
        /// another task so a loop that ignores end of input fails after 30 seconds instead of
        /// hanging.
        /// </summary>
        private static string Run(string input)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            using (var db = new AppDbContext())
            {
                var menu = Task.Run(() => Menus.MainMenu.DoMenu(db));
                Assert.True(menu.Wait(TimeSpan.FromSeconds(30)), "The menu did not end at the end of input.");
            }
            return output.ToString();
        }

        private static Person Jane()
        {
            // One shared type object, so saving Jane stores a single Email row that both contacts
            // point to.
            var email = new ContactType() { ContactTypeValue = "Email" };
            return new Person()
            {
                FirstName = "Jane",
                LastName = "Doe",
                Contacts = new[] { "jane@example.com", "jane@work.example" }
                    .Select(v => new Contact() { ContactValue = v, ContactType = email }).ToList(),
            };
        }

        private static int Occurrences(string text, string part)
        {
            // Escaping makes dashes and other characters match literally; matches never overlap.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void MainMenuRejectsUnknownTakesTrimmedLowerCaseReturnsOnXAndEndsAtEndOfInput()
        {
            var output = Run("Z\nI\n p \nX\n");

            Assert.Contains("No such command!", output);
            Assert.Contains("No method assigned to delegate command!", output);
            Assert.Contains("---- Person Menu ----", output);
            Assert.Equal(4, Occurrences(output, "---- Main Menu ----"));
        }

        [Fact]
        public void ContactTypeListPrintsCountAndEachType()
        {
            Seed(new ContactType() { ContactTypeValue = "Email" }, new ContactType() { ContactTypeValue = "Phone" });

            var output = Run("T\nL\n");

            Assert.Contains("Count: 2", output);
            Assert.Contains("Contact Type: Email", output);
            Assert.Contains("Contact Type: Phone", output);
        }

        [Fact]
        public void PersonListPrintsCountAndEachPersonWithId()
        {
            var jane = Jane();
            Seed(jane);

            var output = Run("P\nL\n");

            Assert.Contains("Count: 1", output);
            // No 1 is the place in the list, while the ID is the key set when Jane was seeded.
            Assert.Contains($"No 1 - ID: {jane.PersonId} - Jane Doe", output);
        }

        [Fact]
        public void PersonCreateSavesAndCountsTheTypedPerson()
        {
            var output = Run("P\nC\nJohn\nSmith\n");

            Assert.Contains("Person added. Count in db: 1", output);
            using (var db = new AppDbContext())
            {
                Assert.Equal("Smith", db.Persons.Single(p => p.FirstName == "John").LastName);
            }
        }

        [Fact]
        public void PersonReadPrintsTheAskedPersonWithContactsOrNotFound()
        {
            var jane = Jane();
            Seed(new Person() { FirstName = "John", LastName = "Smith" }, jane);

            // jANE must still find Jane, so the name match ignores case; nobody matches no one.
            var output = Run("P\nR\njANE\nR\nnobody\n");

            var nl = Environment.NewLine;
            // Each contact follows on its own line, indented four spaces, as Contact.ToString
            // prints it.
            Assert.Contains($"ID: {jane.PersonId} - Jane Doe{nl}    Email: jane@example.com{nl}    Email: jane@work.example{nl}", output);
            Assert.DoesNotContain("John", output);
            Assert.Contains("Person was not found in DB!", output);
        }

        [Fact]
        public void PersonDeleteRemovesTheChosenId()
        {
            var jane = Jane();
            var john = new Person() { FirstName = "John", LastName = "Smith" };
            Seed(jane, john);

            Run($"P\nD\n{jane.PersonId}\n");

            using (var db = new AppDbContext())
            {
                Assert.Equal(john.PersonId, db.Persons.Single().PersonId);
                // Jane's two contacts must go with her; John has none, so any left would be hers.
                Assert.Empty(db.Contacts);
            }
        }

        [Fact]
        public void PersonDeleteOnEmptyListCancelNonNumberAndUnknownIdRemovesNothing()
        {
            Assert.Contains("List is empty!", Run("P\nD\n"));

            var jane = Jane();
            Seed(jane);
            // Attempts: 0 with spaces, a non-number, an ID past Jane's that no row holds, and a
            // delete cut off by end of input; Jane must remain.
            var output = Run($"P\nD\n 0 \nD\nabc\nD\n{jane.PersonId + 1}\nD\n");

            Assert.Equal(2, Occurrences(output, "Please enter an number!"));
            Assert.Equal(1, Occurrences(output, "ID was not found in DB!"));
            using (var db = new AppDbContext())
            {
                Assert.Single(db.Persons);
            }
        }

        [Fact]
        public void ContactListPrintsCountAndEachContactWithType()
        {
            Seed(Jane());

            var output = Run("C\nL\n");

            // Both of Jane's contacts are listed, numbered from 1, each prefixed with its type.
            Assert.Contains("Count: 2", output);
            Assert.Contains("No 1 - Email: jane@example.com", output);
            Assert.Contains("No 2 - Email: jane@work.example", output);
        }
    }
}
