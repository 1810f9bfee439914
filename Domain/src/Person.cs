/*
 * A person and their contacts; the virtual list lets the lazy-loading context fetch contacts on
 * first access.
 */
using System.Collections.Generic;

namespace Domain
{
    public class Person
    {
        public int PersonId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public virtual List<Contact> Contacts { get; set; }

        public override string ToString()
        {
            return $"ID: {PersonId} - {FirstName} {LastName}";
        }
    }
}
