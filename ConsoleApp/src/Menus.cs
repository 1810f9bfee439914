/*
 * Builds the console menu tree as static data: three entity menus for contact types, persons and
 * contacts, each offering List, Create, Read, Update and Delete letters, plus a main menu that
 * leads to them. Each item pairs a command letter with a label and, where set, a MethodToExecute
 * taking the database context. The main menu's items hold the submenus' DoMenu methods in that
 * same slot, so a submenu and a logic method are assigned interchangeably.
 */
using System.Collections.Generic;
using MenuLibrary;

namespace ConsoleApp
{
    public static class Menus
    {
        /// <summary>
        /// Only List has a handler here; Create, Read, Update and Delete carry just a letter and a
        /// label.
        /// </summary>
        public static readonly Menu ContactTypeMenu = new Menu()
        {
            Name = "Contact Type Menu",
            Items = new List<MenuItem>()
            {
                new MenuItem()
                {
                    // The same letter is reused across menus: C is Create here but Contact CRUD in
                    // MainMenu, so letters are only unique within one Items list.
                    Command = "L",
                    Value = "List",
                    MethodToExecute = ContactTypeLogic.CommandContactTypeList,
                },
                new MenuItem()
                {
                    Command = "C",
                    Value = "Create"
                },
                new MenuItem()
                {
                    Command = "R",
                    Value = "Read"
                },
                new MenuItem()
                {
                    Command = "U",
                    Value = "Update"
                },
                new MenuItem()
                {
                    Command = "D",
                    Value = "Delete"
                },
            }
        };

        /// <summary>
        /// The person menu wires List, Create, Read and Delete to PersonLogic; Update has no
        /// handler.
        /// </summary>
        public static readonly Menu PersonMenu = new Menu()
        {
            Name = "Person Menu",
            Items = new List<MenuItem>()
            {
                new MenuItem()
                {
                    Command = "L",
                    Value = "List",
                    MethodToExecute = PersonLogic.CommandPersonList,
                },
                new MenuItem()
                {
                    Command = "C",
                    Value = "Create",
                    MethodToExecute = PersonLogic.CommandPersonCreate,
                },
                new MenuItem()
                {
                    Command = "R",
                    Value = "Read",
                    MethodToExecute = PersonLogic.CommandPersonRead,
                },
                new MenuItem()
                {
                    Command = "U",
                    Value = "Update"
                },
                new MenuItem()
                {
                    Command = "D",
                    Value = "Delete",
                    MethodToExecute = PersonLogic.CommandPersonDelete,
                },
            }
        };

        /// <summary>
        /// As in ContactTypeMenu, only List is wired, here to ContactLogic.CommandContactList.
        /// </summary>
        public static readonly Menu ContactMenu = new Menu()
        {
            Name = "Contact Menu",
            Items = new List<MenuItem>()
            {
                new MenuItem()
                {
                    Command = "L",
                    Value = "List",
                    MethodToExecute = ContactLogic.CommandContactList,
                },
                new MenuItem()
                {
                    Command = "C",
                    Value = "Create"
                },
                new MenuItem()
                {
                    Command = "R",
                    Value = "Read"
                },
                new MenuItem()
                {
                    Command = "U",
                    Value = "Update"
                },
                new MenuItem()
                {
                    Command = "D",
                    Value = "Delete"
                },
            }
        };

        /// <summary>
        /// MainMenu must stay declared after the three submenus: static field initializers run in
        /// textual order, and the DoMenu delegates bind to the submenu instances, which would still
        /// be null if those fields came later.
        /// </summary>
        public static readonly Menu MainMenu = new Menu()
        {
            Name = "Main Menu",
            Items = new List<MenuItem>()
            {
                new MenuItem()
                {
                    // Initialize database has no MethodToExecute, so it holds only its letter and
                    // label.
                    Command = "I",
                    Value = "Initialize database"
                },
                new MenuItem()
                {
                    Command = "T",
                    Value = "Contact type CRUD",
                    MethodToExecute = ContactTypeMenu.DoMenu
                },
                new MenuItem()
                {
                    Command = "P",
                    Value = "Person CRUD",
                    MethodToExecute = PersonMenu.DoMenu
                },
                new MenuItem()
                {
                    Command = "C",
                    Value = "Contact CRUD",
                    MethodToExecute  = ContactMenu.DoMenu
                },
            }
        };
    }
}
