/*
 * Prints how many contacts the context holds, then writes each contact on its own line after a
 * running number starting at 1.
 */
using System;
using System.Linq;
using DAL;

namespace ConsoleApp
{
    public static class ContactLogic
    {
        public static void CommandContactList(AppDbContext db)
        {
            Console.WriteLine();
            Console.WriteLine($"Count: {db.Contacts.Count()}");
            var recordNo = 1;
            foreach (var contact in db.Contacts)
            {
                Console.WriteLine($"No {recordNo} - {contact}");
                recordNo++;
            }
        }
    }
}
