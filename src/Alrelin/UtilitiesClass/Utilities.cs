/*
 * Writes diagnostics to System.Diagnostics.Trace: the SQL text of a Firebird command with each
 * parameter, or which button was clicked on which form.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

namespace Alrelin.UtilitiesClass
{
    public static class Utilities
    {
        public static void commandToLog(FbCommand sqlCommand)
        {
            System.Diagnostics.Trace.WriteLine(sqlCommand.CommandText);
            foreach (FbParameter param in sqlCommand.Parameters)
            {
                // Each parameter goes on its own line as "name : value", so a null value prints as
                // nothing after the colon.
                System.Diagnostics.Trace.WriteLine(param.ParameterName + " : " + param.Value);
            }
        }

        internal static void clickToLog(Form form, Button bSender)
        {
            System.Diagnostics.Trace.WriteLine(form.Name + ":" + form.Text + "\t" + bSender.Name + ":" + bSender.Text + " Click");
        }
    }
}
