/*
 * Empty base class for model types; it declares no members.
 */
namespace ProductRegister.Model
{
    public class BaseModel
    {
    }
}
