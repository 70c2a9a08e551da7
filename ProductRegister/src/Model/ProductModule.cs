/*
 * Describes one module of a product, linked to its registered name and product name by plain
 * strings, not by key fields.
 */
using System.ComponentModel.DataAnnotations;

namespace ProductRegister.Model
{
    public class ProductModule:BaseModel
    {
        [Key]
        public int ProductModuleId { get; set; }
        public string RegisteredName { get; set; }
        public string ProductName { get; set; }
        public string ModuleCode { get; set; }
        public string ModuleDescription { get; set; }
        public string Status { get; set; }
    }
}
