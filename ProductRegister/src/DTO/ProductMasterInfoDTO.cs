/*
 * Reuses the product master model unchanged as a transfer type, adding nothing.
 */
using ProductRegister.Model;
using System.ComponentModel.DataAnnotations;

namespace ProductRegister.DTO
{
    public class ProductMasterInfoDTO: ProductMasterInfo
    {
    }
}
