/*
 * A named kind of contact, printed as its name alone.
 */
namespace Domain
{
    public class ContactType
    {
        public int ContactTypeId { get; set; }
        public string ContactTypeValue { get; set; }

        public override string ToString()
        {
            return ContactTypeValue;
        }
    }
}
