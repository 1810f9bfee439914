using System;
using System.Linq;
using DAL;
using Domain;

namespace ConsoleApp
{
    public static class PersonLogic
    {
        public static void CommandPersonRead(AppDbContext db)
        {
            // Looks up only the first person whose first name is "jane" regardless of case, so any
            // other person is never shown; the message below also appears when people exist but
            // none match.
            var person = db.Persons.FirstOrDefault(x => x.FirstName.ToLower() == "jane");
            if (person == null)
            {
                Console.WriteLine("No persons in db!");
            }
            else
            {
                Console.WriteLine(person);
                // Each contact is indented by four spaces under its person.
                foreach (var contact in person.Contacts)
                {
                    Console.WriteLine($"    {contact}");
                }
            }
        }

        /// <summary>
        /// Shows the list first so the user can pick an ID; "0" cancels, non-numbers and unknown
        /// IDs only print a message.
        /// </summary>
        public static void CommandPersonDelete(AppDbContext db)
        {
            if (!db.Persons.Any())
            {
                Console.WriteLine("List is empty!");
            }
            else
            {
                CommandPersonList(db);
                Console.WriteLine("Give the ID of record to delete (0 to cancel):");
                // Trim allows surrounding spaces, so " 0 " also cancels.
                var deleteId = Console.ReadLine().Trim();
                if (deleteId != "0")
                {
                    var recordIdDoDelete = 0;
                    if (int.TryParse(deleteId, out recordIdDoDelete))
                    {
                        var personToRemove = db.Persons.FirstOrDefault(p => p.PersonId == recordIdDoDelete);
                        if (personToRemove != null)
                        {
                            // Removal is written at once by SaveChanges.
                            db.Persons.Remove(personToRemove);
                            db.SaveChanges();
                        }
                        else
                        {
                            Console.WriteLine("ID was not found in DB!");
                        }
                    }
                    else
                    {
                        Console.WriteLine("Please enter an number!");
                    }
                }
            }
        }

        /// <summary>
        /// Empty names are accepted as typed.
        /// </summary>
        public static void CommandPersonCreate(AppDbContext db)
        {
            Console.WriteLine();
            Console.Write("First name:");
            string firstName = Console.ReadLine();
            Console.Write("Last name:");
            string lastName = Console.ReadLine();
            try
            {
                // Add only tracks the new person; no SaveChanges follows here, so the count below
                // queries the database and does not include this person until something saves.
                db.Persons.Add(new Person()
                {
                    FirstName = firstName,
                    LastName = lastName,
                });
                Console.WriteLine($"Person added. Count in db: {db.Persons.Count()}");
            }
            catch (Exception e)
            {
                Console.WriteLine("Error during insertion! Message:" + e.Message);
            }
            Console.WriteLine();
        }

        public static void CommandPersonList(AppDbContext db)
        {
            Console.WriteLine();
            Console.WriteLine($"Count: {db.Persons.Count()}");
            // The running number is display order, not PersonId, so the delete prompt needs the ID
            // shown in each person's text.
            var recordNo = 1;
            foreach (var person in db.Persons)
            {
                Console.WriteLine($"No {recordNo} - {person}");
                recordNo++;
            }
        }
    }
}
