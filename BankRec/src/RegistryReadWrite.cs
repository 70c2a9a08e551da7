/*
 * Stores and reads one registration string under HKEY_LOCAL_MACHINE. The one-argument setter
 * writes the same value to two subkey paths, one of them under the Wow6432Node branch, while the
 * no-argument getter reads only the first path. The general overloads catch five exception types
 * and rethrow the same type, with a permissions hint added before the original message and the
 * original kept as the inner exception.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Security;

namespace BankRec
{
    public class RegistryReadWrite
    {
        public RegistryReadWrite()
        {
        }

        //This sets the key with a default registry path and key
        public static void SetKeyValue(string Key)
        {
            // Both the native path and the Wow6432Node path get the value, so it can be found
            // under either registry view; if this first write throws, the second is never
            // attempted.
            SetKeyValue(@"SOFTWARE\Tailspin Labs\Tailspin Bank Rec\Registration\Keys", "REGKEY", Key);
            SetKeyValue(@"SOFTWARE\Wow6432Node\Tailspin Labs\Tailspin Bank Rec\Registration\Keys", "REGKEY", Key);
        }

        //This sets the registry key with specific registry path and key
        public static void SetKeyValue(string Path, string Key, string Value)
        {
            try
            {
                // CreateSubKey opens the key if it already exists and otherwise creates every
                // missing level of the path; writing under LocalMachine usually needs elevated
                // rights, which shows up as one of the exceptions caught below.
                RegistryKey rkWrite = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Path, RegistryKeyPermissionCheck.ReadWriteSubTree);
                rkWrite.SetValue(Key, Value);
            }
            catch (ArgumentNullException argnullException)
            {
                // Each handler rethrows the exception type it caught, so callers' existing catch
                // clauses still match.
                throw new ArgumentNullException("Application cannot write to Registry. Please make sure you have enough permissions. Error -" + argnullException.Message, argnullException);
            }
            catch (ArgumentException argException)
            {
                throw new ArgumentException("Application cannot write to Registry. Please make sure you have enough permissions. Error -" + argException.Message, argException);
            }
            catch (IOException ioException)
            {
                throw new IOException("Application cannot write to Registry. Please make sure you have enough permissions. Error -" + ioException.Message, ioException);
            }
            catch (SecurityException secException)
            {
                throw new SecurityException("Application cannot write to Registry. Please make sure you have enough permissions. Error -" + secException.Message, secException);
            }
            catch (UnauthorizedAccessException uaException)
            {
                throw new UnauthorizedAccessException("Application cannot write to Registry. Please make sure you have enough permissions. Error -" + uaException.Message, uaException);
            }
        }

        //This gets the key with a default registry path and key
        public static string GetKeyValue()
        {
            return GetKeyValue(@"SOFTWARE\Tailspin Labs\Tailspin Bank Rec\Registration\Keys", "REGKEY");
        }

        //This returns the key with specific registry path and key
        public static string GetKeyValue(string Path, string Key)
        {
            string result = "";
            // The key is opened before the try block, so any exception raised here reaches the
            // caller without the added message; a missing path gives null rather than an
            // exception.
            RegistryKey rkRead = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Path, RegistryKeyPermissionCheck.ReadSubTree);

            object keyValue = null;
            try
            {
                // If the path or the value name is absent, result stays an empty string instead of
                // an error being raised.
                if (rkRead != null)
                {
                    keyValue = rkRead.GetValue(Key);
                    if (keyValue != null)
                    {
                        // ToString also turns non-string values into text; a DWORD value of 5, for
                        // example, comes back as "5".
                        result = keyValue.ToString();
                    }
                }
            }
            catch (ArgumentNullException argnullException)
            {
                throw new ArgumentNullException("Application cannot read from Registry. Please make sure you have enough permissions. Error -" + argnullException.Message, argnullException);
            }
            catch (ArgumentException argException)
            {
                throw new ArgumentException("Application cannot read from Registry. Please make sure you have enough permissions. Error -" + argException.Message, argException);
            }
            catch (IOException ioException)
            {
                throw new IOException("Application cannot read from Registry. Please make sure you have enough permissions. Error -" + ioException.Message, ioException);
            }
            catch (SecurityException secException)
            {
                throw new SecurityException("Application cannot read from Registry. Please make sure you have enough permissions. Error -" + secException.Message, secException);
            }
            catch (UnauthorizedAccessException uaException)
            {
                throw new UnauthorizedAccessException("Application cannot read from Registry. Please make sure you have enough permissions. Error -" + uaException.Message, uaException);
            }
            return result;
        }
    }
}
