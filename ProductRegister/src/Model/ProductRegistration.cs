/*
 * Model record of a product's registration under a registered name, with its version, check and
 * renewal dates, notice days and status.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ProductRegister.Model
{
   public class ProductRegistration:BaseModel
    {
        [Key]
        public int ProductRegistrationId { get; set; }
       public string RegisteredName { get; set; }
        public string ProductName { get; set; }
        public string VersionNumber { get; set; }
        /// <summary>
        /// The dates and NoticeDays are nullable, so unset values stay null.
        /// </summary>
        public DateTime? LastCheckedDate { get; set; }
        public DateTime? NewUpdateDate { get; set; }
        public DateTime? RenewalDate { get; set; }
        public int? NoticeDays { get; set; }
        public string Status { get; set; }
    }
}
