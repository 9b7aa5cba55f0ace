/*
 * The contact details of a person: customer number, name, e-mail, postal address, phone, fax and
 * web address. Every member is an unvalidated string, and the class has no Dispose.
 */
using LT5Banking.Request;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class PersonImpl : IPerson
    {
        #region IPerson Members

        public string CustomerNumber { get; set; }

        public string Name { get; set; }

        public string EMailAdress { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string Telephone { get; set; }

        public string Fax { get; set; }

        public string URL { get; set; }

        #endregion
    }
}
