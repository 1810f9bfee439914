namespace Domain
{
    public class Contact
    {
        public int ContactId { get; set; }
        public string ContactValue { get; set; }

        public int PersonId { get; set; }

        public int ContactTypeId { get; set; }
        public virtual ContactType ContactType { get; set; }

        public override string ToString()
        {
            // An unloaded ContactType prints as an empty label before the colon.
            return $"{ContactType}: {ContactValue}";
        }
    }
}
