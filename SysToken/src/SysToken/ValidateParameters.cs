/*
 * Issues and checks short-lived HS256 JSON Web Tokens carrying a mode and a product id, and
 * deletes a file before launching a companion executable. GenerateJwtToken signs both claims with
 * the shared symmetric key. ValidateJwtToken verifies the signature with that key and returns the
 * mode only when the token's product id matches the caller's. Failures are logged through
 * ExceptionLogger and come back as an empty string or false instead of an exception.
 */
using System.Text;
using Microsoft.IdentityModel.Tokens;
using System.Security.Claims;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.IdentityModel.Tokens.Jwt;

namespace SysToken
{
   public static class ValidateParameters 
   {
        static private log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("ValidateParameters");
        /// <summary>
        /// Generation and validation both use this key as ASCII bytes, so changing it invalidates
        /// every token already issued.
        /// </summary>
        private static string TokenSignatureKey = "<token-signature-key>";

        public static string GenerateJwtToken(string Mode,string ProductId)
        {
            try
            {
                var claims = new List<Claim>
                {
                    new Claim("Mode", Mode),
                    new Claim("ProductId", ProductId)                   
                };
                // Expiry is four seconds ahead and validation allows five seconds of clock skew,
                // so a token issued at 12:00:00 is accepted until about 12:00:09.
                var now =  DateTime.Now.AddSeconds(4);
                var jwt = new JwtSecurityToken(expires: now,
                                               claims: claims,
                                               signingCredentials: new SigningCredentials(new SymmetricSecurityKey(Encoding.ASCII.GetBytes(TokenSignatureKey)), "HS256"));
                // Produces the compact header.payload.signature string that ValidateJwtToken
                // expects.
                var encodedJwt = new JwtSecurityTokenHandler().WriteToken(jwt);
                return encodedJwt;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("ValidateLicens", "GenerateJwtToken", ex);
                return string.Empty;
            }
        }
        public static string ValidateJwtToken(string Token, string ProductId)
        {
            try
            {
                string Mode = "";
                var tokenSignatureKey = TokenSignatureKey;
                var key = Encoding.ASCII.GetBytes(tokenSignatureKey);
                var tokenHandler = new JwtSecurityTokenHandler();
                // The signature and, by library default, the lifetime are checked; issuer and
                // audience are skipped because generated tokens set neither.
                var parameter = new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(key),
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ClockSkew = TimeSpan.FromSeconds(5)
                };
                // A bad signature, malformed string or expired token throws here, and the catch
                // turns it into an empty string.
                var principal = tokenHandler.ValidateToken(Token, parameter, out var securityToken);

                // A missing ProductId claim makes FindFirst return null and Value throw, so it
                // also ends as an empty string; callers cannot tell that from a case-sensitive
                // mismatch.
                if (principal.FindFirst("ProductId").Value.ToString().Equals(ProductId))
                {
                    return Mode = principal.FindFirst("Mode").Value;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("ValidateLicens", "ValidateJwtToken", ex);
                return string.Empty;
            }
        }
        public static bool DeletePCFFile(string FilePath)
        {            
            try
            {
                // A missing file is not an error; the executable is still launched.
                if (File.Exists(FilePath))
                {                   
                        File.Delete(FilePath);                  
                }
       
                System.Diagnostics.Process cmd = new System.Diagnostics.Process();
                // Startup.exe is resolved next to the running assembly, not from the working
                // directory.
                cmd.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Startup.exe";
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.RedirectStandardError = false;
                cmd.StartInfo.Verb = "runas";
                cmd.Start();
                // Close only releases this handle without waiting for or stopping the process, so
                // true means it started, not that it finished.
                cmd.Close();
                return true;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("DeletePCFFile", "DeletePCFFile", ex);
                return false;
            }
        }
        
    }
}
