/*
 * Runs a console menu loop that prints the item list, reads one command per pass and runs the
 * matching item's action with the caller's database context. Input is trimmed and uppercased
 * before lookup, and the loop stops on "X".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;

namespace MenuLibrary
{
   public class Menu
    {
        public string Name { get; set; }
        public List<MenuItem> Items { get; set; }

        public void DoMenu(AppDbContext db)
        {
            // Loops until "X", or until the end of input, where GetCommand returns null.
            while (true)
            {
                OutputMenu();
                var command = GetCommand();    // read command
                if (command == "X" || command == null)
                {
                    break;
                }
                // Input arrives uppercased, so only Command values written in upper case can
                // match. With duplicate commands, the first item in list order wins. An item whose
                // Command is "X" is never reached because the exit check runs first.
                var item = Items.FirstOrDefault(a => a.Command == command);     //find item
                if (item == null)
                {
                    Console.WriteLine("No such command!");
                }
                else if (item.MethodToExecute == null)
                {
                    Console.WriteLine("No method assigned to delegate command!");
                }
                else
                {
                    item.MethodToExecute(db);
                }   
            }
        }

        private void OutputMenu()
        {
            Console.WriteLine($"---- {Name} ----");
            foreach (var item in Items)
            {
                Console.Write(item.Command);
                Console.Write(" - ");
                Console.WriteLine(item.Value);
            }
            // The exit entry is printed after the items but is not part of Items.
            Console.WriteLine("X - return");
        }

        /// <summary>
        /// With the defaults, " x " becomes "X". A null from ReadLine at end of input passes
        /// through unchanged because of the null-conditional calls.
        /// </summary>
        private string GetCommand(bool trim = true, bool toLower = false, bool toUpper = true)
        {
            if (toLower && toUpper)
            {
                throw new ArgumentException("ToLower and ToUpper cannot be true at the same time!");
            }

            Console.Write(">");
            var c = Console.ReadLine();

            if (c != null && trim)
            {
                c = c.Trim();
            }

            if (toLower)
            {
                c = c?.ToLower();
            }

            if (toUpper)
            {
                c = c?.ToUpper();
            }


            return c;
        }
    }
}
