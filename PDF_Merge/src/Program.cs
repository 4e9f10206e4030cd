using log4net;
using System;
using System.Diagnostics;
using System.Security.Claims;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Windows.Forms;
using GalneVan.Tools;

namespace PDF_Merge
{
    static class Program
    {
        private static ILog m_objLogFile = null;
        [STAThread]
        static void Main(string[] args)
        {
            string Function_Name = "Main";
            try
            {
                ExceptionLogger.configrationFile();
                m_objLogFile = LogManager.GetLogger("Program");
                try
                {
                    // Without a configured product id, args[0] goes through unchanged and startup
                    // continues.
                    if (!string.IsNullOrEmpty(Common.GetSettingValue("Product Id")))
                    {
                        // The validated result replaces args[0], so MainForm receives it rather
                        // than the raw token. With no arguments, args[0] throws here and the catch
                        // below ends startup.
                        args[0] = SysToken.ValidateParameters.ValidateJwtToken(args[0], Common.GetSettingValue("Product Id"));
                        m_objLogFile.Error(args[0]);
                    }
                    else
                    {
                        m_objLogFile.Error("Function Name" + Function_Name + "Product Id key is not present in config file");
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("Function Name" + Function_Name + ex);
                    // Any failure while checking the token ends Main before a window opens.
                    return;
                }
                // Any argument count other than two makes Main return without a window or a log
                // entry.
                if (args.Length == 2)
                {
                    string param1 = args[0];
                    string param2 = args[1];
                    if (CheckIfAppRunning())
                    {
                        SysUtil.ShowAlert(Common.COMPANY + " " + Common.ProductName, "An instance of the application is already running.Please close the previous instance and re-launch the application.", Choice.OK, IconType.Warning);
                        return;
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm(param1, param2));
                }

            } catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + Function_Name + ex);
            }
        }

        private static bool CheckIfAppRunning()
        {
            string Function_Name = "CheckIfAppRunning";
            bool isRunning = false;
            try
            {
                string curentProcessName = Process.GetCurrentProcess().ProcessName;
                Process[] processHandlers = Process.GetProcessesByName(curentProcessName);
                // The current process is always in this list, so more than one entry means another
                // copy with the same process name is running.
                if (processHandlers.Length > 1)
                    isRunning = true;
            }
            catch (Exception ex)
            {
                // On failure isRunning stays false, so startup goes on as if no other copy exists.
                m_objLogFile.Error("Function Name" + Function_Name + ex);
            }
            return isRunning;
        }
        public static string CheckValidParameter(string Token)
        {
            try
            {
                string Mode = "";
                string key = "YOUR_JWT_SIGNING_KEY_PLACEHOLDER_0000000000000000";  //it should be atlest 16 characters long or more than 16 characters, if not, it will give error on "ValidateToken" as "Key length is X bit and cannot be smaller than 128 bits"
                var symmetricKey = Encoding.ASCII.GetBytes(key);
                var handler = new JwtSecurityTokenHandler();

                // Only the signature and lifetime are checked; issuer and audience are ignored,
                // and expiry allows 5 seconds of clock difference.
                var validationParameters = new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(symmetricKey),
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ClockSkew = TimeSpan.FromSeconds(5)
                };
                m_objLogFile.Error("Before Validation");
                var claims = handler.ValidateToken(Token, validationParameters, out _);

                m_objLogFile.Error("After Validation");
                // If the token has no "Mode" claim, FindFirst returns null and .Value throws,
                // which ends in the catch below.
                Mode = claims.FindFirst("Mode").Value;
                
                m_objLogFile.Error(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>" + Mode);
                return Mode;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Tomas");
                m_objLogFile.Error("Function Name" + ex);
                // An empty string is the only failure signal callers get.
                return string.Empty;
            }
        }
    }
}
