/*
 * Prints the count of contact types in the context, then writes each contact type on its own line,
 * with no running number.
 */
using System;
using System.Linq;
using DAL;

namespace ConsoleApp
{
    public static class ContactTypeLogic
    {
        public static void CommandContactTypeList(AppDbContext db)
        {
            Console.WriteLine();
            Console.WriteLine($"Count: {db.ContactTypes.Count()}");
            foreach (var contactType in db.ContactTypes)
            {
                Console.WriteLine($"Contact Type: {contactType}");
            }
        }
    }
}
