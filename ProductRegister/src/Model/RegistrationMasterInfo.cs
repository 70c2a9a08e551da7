/*
 * Derives from BaseModel and declares no members of its own.
 */
namespace ProductRegister.Model
{
    public class RegistrationMasterInfo : BaseModel
    {
    }
}
