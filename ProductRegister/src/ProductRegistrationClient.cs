/*
 * Fetches a product's registration details from a remote licensing service over HTTP and returns
 * them as a ProductRegisteredMainInformationDTO. The call blocks until the response is read, and
 * any exception yields null rather than a partial result.
 */
using ProductRegister.DTO;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ProductRegister
{
    public class ProductRegistrationClient
    {
        public ProductRegisteredMainInformationDTO ProductRegistration(string registerName, string productName)
        {
            ProductRegisteredMainInformationDTO response = new ProductRegisteredMainInformationDTO();
            try
            {
                HttpClient client = new HttpClient();
                // Sets the allowed TLS versions for the whole process, not just this client, since
                // ServicePointManager is static.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11;
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.BaseAddress = new Uri("http://licensing.example/");
                // Dots become a marker token before the names are joined into the request path,
                // e.g. "a.b" becomes "a~~dot~~b".
                string decodedName = registerName.Replace(".", "~~dot~~");
                string decodedProduct = productName.Replace(".", "~~dot~~");
                HttpResponseMessage httpResponse = client.GetAsync(@"api/ProductRegistration/getProductRegistered/" + decodedName + "/" + decodedProduct).Result;
                response = httpResponse.Content.ReadAsAsync<ProductRegisteredMainInformationDTO>().Result;
            }
            catch (Exception ex)
            {
                response = null;
                return null;
            }
            return response;
        }
    }
}
