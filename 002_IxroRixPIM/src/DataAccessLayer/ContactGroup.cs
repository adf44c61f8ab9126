
/*
 * Makes the abstract ContactGroup wrapper instantiable; loading, cursor and saving logic are
 * inherited unchanged.
 */
namespace IxroRix.PIM.DataAccessLayer
{
    public class ContactGroup : AbstractClass.ContactGroup
    {
        public ContactGroup()
        {

        }
    }
}
