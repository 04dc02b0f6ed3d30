/*
 * Stand-in for the logged-in operator object of the Optima engine, returned by the application
 * stand-in's Login. The worker calls none of its members, so each throws NotSupportedException.
 */
using MelnoRio;

namespace Optima.StandIn;

public class OptimaLogin : ILogin
{
    RensaTo.Dictionary MelnoRio.ILogin.Variables { get => throw new NotSupportedException(); }
    MelnoRio.IFirm MelnoRio.ILogin.Firm { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.OperatorID { get => throw new NotSupportedException(); }
    MelnoRio.Application MelnoRio.ILogin.Application { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.StanowiskoID { get => throw new NotSupportedException(); }
    MelnoRio.ParametryOperatora MelnoRio.ILogin.OperatorParam { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.this[int vIndex] { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    int MelnoRio.ILogin.DBSizeLimitExceeded { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.SQLServerVersion { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.TablesSize { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.TablesSizeLimitExceeded { get => throw new NotSupportedException(); }
    int MelnoRio.ILogin.RejestrujOperacjeOperatora { get => throw new NotSupportedException(); }
    ADODB.Connection MelnoRio.ILogin.GetConnection(int bConfig) => throw new NotSupportedException();
    void MelnoRio.ILogin.PushBackConnection(ADODB.Connection pCN, int bConfig) => throw new NotSupportedException();
    MelnoRio.AdoSession MelnoRio.ILogin.CreateSession() => throw new NotSupportedException();
    object MelnoRio.ILogin.CreateObject(string sClassName) => throw new NotSupportedException();
    void MelnoRio.ILogin.ClearState() => throw new NotSupportedException();
    double MelnoRio.ILogin.DateToday() => throw new NotSupportedException();
    void MelnoRio.ILogin.SetContextInfo(ADODB.Connection pCN) => throw new NotSupportedException();
    MelnoRio.AdoSession MelnoRio.ILogin.CreateSessionInDatabase(object Firm) => throw new NotSupportedException();
    int MelnoRio.ILogin.TablesSizeLimitExceededEx(int isConfig) => throw new NotSupportedException();
    ADODB.Recordset MelnoRio.ILogin.GetDataSizesCompany() => throw new NotSupportedException();
    RensaTo.Dictionary MelnoRio.IBaseRoot.Variables { get => throw new NotSupportedException(); }
    string MelnoRio.ILogin.get_ConfigValue(int lId) => throw new NotSupportedException();
    void MelnoRio.ILogin.set_ConfigValue(int lId, string pVal) => throw new NotSupportedException();
}
