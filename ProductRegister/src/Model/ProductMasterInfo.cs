/*
 * Product master record: a product name and version, keyed by ProductMasterInfoId.
 */
using System.ComponentModel.DataAnnotations;

namespace ProductRegister.Model
{
    public class ProductMasterInfo:BaseModel
    {
        [Key]
        public int ProductMasterInfoId { get; set; }
        public string ProductName { get; set; }
        public string VersionNumber { get; set; }        
    }
}
