/*
 * Creates one AppDbContext and passes it to the main menu's DoMenu.
 */
using DAL;

namespace ConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            var db = new AppDbContext();
            Menus.MainMenu.DoMenu(db);
        }
    }
}
