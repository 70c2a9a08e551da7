/*
 * Bundles a registration, its product, the registration details and the module list into one
 * payload that ProductRegistrationClient deserializes.
 */
using System.Collections.Generic;

namespace ProductRegister.DTO
{
    public class ProductRegisteredMainInformationDTO
    {
        public RegistrationMasterInfoDTO Registration { get; set; }
        public ProductMasterInfoDTO Product { get; set; }
        public ProductRegistrationDTO ProductRegistration { get; set; }
        public List<ProductModuleDTO> ProductModules { get; set; }
    }
}
