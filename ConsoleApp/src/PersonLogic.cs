/*
 * Console commands for Person records, each taking the shared database context: list, create, read
 * by first name and delete by ID. Delete first calls the list command to show the records before
 * prompting. Create and delete call SaveChanges on that same context, so later commands see the
 * changes.
 */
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
            // Looks up the first person with the given first name, regardless of case.
            Console.Write("First name:");
            // At end of input ReadLine returns null, and the ?. keeps firstName null instead of
            // throwing.
            var firstName = Console.ReadLine()?.ToLower();
            var person = db.Persons.FirstOrDefault(x => x.FirstName.ToLower() == firstName);
            if (person == null)
            {
                Console.WriteLine("Person was not found in DB!");
            }
            else
            {
                Console.WriteLine(person);
                foreach (var contact in person.Contacts)
                {
                    Console.WriteLine($"    {contact}");
                }
            }
        }

        public static void CommandPersonDelete(AppDbContext db)
        {
            if (!db.Persons.Any())
            {
                Console.WriteLine("List is empty!");
            }
            else
            {
                // The listing is printed so the user can pick an ID; the input is matched against
                // PersonId, not the running No counter that the list prints.
                CommandPersonList(db);
                Console.WriteLine("Give the ID of record to delete (0 to cancel):");
                // Trim allows surrounding spaces, so " 0 " also cancels; at the end of input the
                // line is null and counts as not a number.
                var deleteId = Console.ReadLine()?.Trim();
                if (deleteId != "0")
                {
                    var recordIdToDelete = 0;
                    // TryParse rejects text such as "abc", an empty line or an out-of-range value
                    // like "99999999999", leaving the else branch to report it.
                    if (int.TryParse(deleteId, out recordIdToDelete))
                    {
                        var personToRemove = db.Persons.FirstOrDefault(p => p.PersonId == recordIdToDelete);
                        if (personToRemove != null)
                        {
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

        public static void CommandPersonCreate(AppDbContext db)
        {
            Console.WriteLine();
            Console.Write("First name:");
            string firstName = Console.ReadLine();
            Console.Write("Last name:");
            string lastName = Console.ReadLine();
            // Only Add, SaveChanges and the count are guarded: any exception is reported by its
            // message and the command returns normally, so a failed insert does not propagate to
            // the menu.
            try
            {
                db.Persons.Add(new Person()
                {
                    FirstName = firstName,
                    LastName = lastName,
                });
                db.SaveChanges();
                // The count is taken after saving, so it includes the new person.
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
            var recordNo = 1;
            foreach (var person in db.Persons)
            {
                // recordNo is just the position in enumeration, starting at 1, not a stored ID.
                Console.WriteLine($"No {recordNo} - {person}");
                recordNo++;
            }
        }
    }
}
