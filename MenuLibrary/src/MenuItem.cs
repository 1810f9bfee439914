/*
 * Pairs a typed command and its displayed label with an action run against the database context.
 */
using System;
using DAL;

namespace MenuLibrary
{
    public class MenuItem
    {
        public string Command { get; set; }
        public string Value { get; set; }

        public Action<AppDbContext> MethodToExecute { get; set; }
    }
}
