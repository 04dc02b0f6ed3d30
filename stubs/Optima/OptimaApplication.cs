/*
 * Stand-in for the Optima engine's application object, a COM server that cannot run here. It
 * lets the worker's login run: Login accepts only a company, operator and password listed in
 * operators.json beside this assembly and otherwise throws a COMException, as the engine refuses a
 * login; LockApp and UnlockApp do nothing. It grants no licence: the licence and subscription
 * members, like every member the worker does not call, throw NotSupportedException.
 */
using System.Runtime.InteropServices;
using System.Text.Json;
using MelnoRio;

namespace Optima.StandIn;

[ProgId("MelnoRio.Application")]
public class OptimaApplication : IApplication
{
    private record OperatorEntry(string Company, string Operator, string Password);

    MelnoRio.ILogin MelnoRio.IApplication.Login(object vUser, object vChk, object vFirm, object _ModulKP, object _ModulKH, object _ModulKHP, object _ModulST, object _ModulFA, object _ModulMAG, object _ModulPK, object _ModulPKXL, object _ModulCRM, object _ModulANL, object _ModulDET, object _ModulBIU, object _ModulSRW, object _ModulOBD, object _ModulKB, object _ModulKBP, object _ModulHAP, object _ModulCRMP)
    {
        var path = Path.Combine(Path.GetDirectoryName(typeof(OptimaApplication).Assembly.Location)!, "operators.json");
        var operators = JsonSerializer.Deserialize<List<OperatorEntry>>(File.ReadAllText(path))!;
        if (!operators.Any(o => string.Equals(o.Company, vFirm as string, StringComparison.OrdinalIgnoreCase)
                && string.Equals(o.Operator, vUser as string, StringComparison.OrdinalIgnoreCase)
                && o.Password == vChk as string))
            throw new COMException($"Operator {vUser} cannot log in to company {vFirm}: unknown company or operator, or wrong password.");
        return new OptimaLogin();
    }

    MelnoRio.ILogin MelnoRio.IApplication.LockApp(int iFlags, int iTimeout, object vLogin, object vUser, object vChk, object vFirm) => null!;

    void MelnoRio.IApplication.UnlockApp()
    {
    }

    RensaTo.Dictionary MelnoRio.IBaseRoot.Variables { get => throw new NotSupportedException(); }
    MelnoRio.IFirm MelnoRio.IApplication.RegisterFirm(string sName, object vReplace) => throw new NotSupportedException();
    void MelnoRio.IApplication.UnregisterFirm(object vFirm) => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.LoginOpe(object vUser, object vChk, object _ModulKP, object _ModulKH, object _ModulKHP, object _ModulST, object _ModulFA, object _ModulMAG, object _ModulPK, object _ModulPKXL, object _ModulCRM, object _ModulANL, object _ModulDET, object _ModulBIU, object _ModulSRW, object _ModulOBD, object _ModulKB, object _ModulKBP, object _ModulHAP, object _ModulCRMP) => throw new NotSupportedException();
    void MelnoRio.IApplication.VerifyBase(string sBaseChkSum, string sBaseChk, string sChk) => throw new NotSupportedException();
    void MelnoRio.IApplication.LoginOut() => throw new NotSupportedException();
    int MelnoRio.IApplication.HASPGetLicenceStateInfo(int FASNumber) => throw new NotSupportedException();
    int MelnoRio.IApplication.HASPGetLicenceOptionInfo(int FASNumber) => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.Login2Firm(object vFirm, object _ModulKP, object _ModulKH, object _ModulKHP, object _ModulST, object _ModulFA, object _ModulMAG, object _ModulPK, object _ModulPKXL, object _ModulCRM, object _ModulANL, object _ModulDET, object _ModulBIU, object _ModulSRW, object _ModulOBD, object _ModulKB, object _ModulKBP, object _ModulHAP, object _ModulCRMP) => throw new NotSupportedException();
    string MelnoRio.IApplication.SHA1(string sPasswd) => throw new NotSupportedException();
    string MelnoRio.IApplication.CodeBase(string sBaseChk, string sChk) => throw new NotSupportedException();
    string MelnoRio.IApplication.MakeBase() => throw new NotSupportedException();
    void MelnoRio.IApplication.Refresh() => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.LoginDomain(object vFirm, object logInFirm, object _ModulKP, object _ModulKH, object _ModulKHP, object _ModulST, object _ModulFA, object _ModulMAG, object _ModulPK, object _ModulPKXL, object _ModulCRM, object _ModulANL, object _ModulDET, object _ModulBIU, object _ModulSRW, object _ModulOBD, object _ModulKB, object _ModulKBP, object _ModulHAP, object _ModulCRMP) => throw new NotSupportedException();
    void MelnoRio.IApplication.SaveDBPassword(string pVal) => throw new NotSupportedException();
    DateTime MelnoRio.IApplication.GetWorkingDay(DateTime inDate, int direction, int offset) => throw new NotSupportedException();
    int MelnoRio.IApplication.SprawdzNIP(string pNip) => throw new NotSupportedException();
    int MelnoRio.IApplication.ConvertAllFirm(int threadsCount, string backupFolder, int doBackup, string logFileName) => throw new NotSupportedException();
    void MelnoRio.IApplication.AdviseProgress(object _Progress) => throw new NotSupportedException();
    void MelnoRio.IApplication.UnAdviseProgress() => throw new NotSupportedException();
    int MelnoRio.IApplication.ConvertFirms(System.Array databasesIDs, string logFileName, string User, string Password, int trusted) => throw new NotSupportedException();
    void MelnoRio.IApplication.ValidateKey() => throw new NotSupportedException();
    ADODB.Recordset MelnoRio.IApplication.CurrentModulesState(string commandLine, bool ignoreOtherServerSettings, string serverOnLoginForm, string optimaLogin, string optimaCompany) => throw new NotSupportedException();
    ADODB.Recordset MelnoRio.IApplication.AvailableKeyNumbers(string keyManagerServer) => throw new NotSupportedException();
    bool MelnoRio.IApplication.AddNewKey(string keyManagerServer, string clientID, string ClientPIN, string keyNumber) => throw new NotSupportedException();
    string MelnoRio.IApplication.GetKeyManagerLocation(string commandLine, bool ignoreOtherServerSettings, string serverOnLoginForm, string optimaLogin, string optimaCompany) => throw new NotSupportedException();
    void MelnoRio.IApplication.SaveDBPasswordAllUsers(string pVal) => throw new NotSupportedException();
    MelnoRio.KeyManagerSaveCredentialStatus MelnoRio.IApplication.HASPSaveCredentials(string Server, string User, string Password) => throw new NotSupportedException();
    MelnoRio.KeyManagerConnectionStatus MelnoRio.IApplication.TestHASPConnectionStatus(string commandLine, bool ignoreOtherServerSettings, string serverOnLoginForm, string optimaLogin, string optimaCompany) => throw new NotSupportedException();
    void MelnoRio.IApplication.AdviseLogoutEventSink(object _LogoutEventSink) => throw new NotSupportedException();
    void MelnoRio.IApplication.UnAdviseLogoutEventSink() => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.LoginSubscription(object vUser, object vChk, object vFirm, object _ModulPODSTAWOWY, object _ModulFINANSEBASIC, object _ModulFINANSEPRO, object _ModulLOGISTYKABASIC, object _ModulLOGISTYKAPRO, object _ModulRETAILBASIC, object _ModulRETAILPRO, object _ModulHRBASIC, object _ModulHRPRO, object _ModuDODATKOWY_FA, object _ModulDODATKOWY_CRM, object _ModulKDODATKOWY_KH, object _ModulDODATKOWY_OBD, object _ModulDODATKOWY_OW, object _ModulDODATKOWY_ST) => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.LoginOpeSubscription(object vUser, object vChk, object _ModulPODSTAWOWY, object _ModulFINANSEBASIC, object _ModulFINANSEPRO, object _ModulLOGISTYKABASIC, object _ModulLOGISTYKAPRO, object _ModulRETAILBASIC, object _ModulRETAILPRO, object _ModulHRBASIC, object _ModulHRPRO, object _ModuDODATKOWY_FA, object _ModulDODATKOWY_CRM, object _ModulKDODATKOWY_KH, object _ModulDODATKOWY_OBD, object _ModulDODATKOWY_OW, object _ModulDODATKOWY_ST) => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.Login2FirmSubscription(object vFirm, object _ModulPODSTAWOWY, object _ModulFINANSEBASIC, object _ModulFINANSEPRO, object _ModulLOGISTYKABASIC, object _ModulLOGISTYKAPRO, object _ModulRETAILBASIC, object _ModulRETAILPRO, object _ModulHRBASIC, object _ModulHRPRO, object _ModuDODATKOWY_FA, object _ModulDODATKOWY_CRM, object _ModulKDODATKOWY_KH, object _ModulDODATKOWY_OBD, object _ModulDODATKOWY_OW, object _ModulDODATKOWY_ST) => throw new NotSupportedException();
    MelnoRio.ILogin MelnoRio.IApplication.LoginDomainSubscription(object vFirm, object logInFirm, object _ModulPODSTAWOWY, object _ModulFINANSEBASIC, object _ModulFINANSEPRO, object _ModulLOGISTYKABASIC, object _ModulLOGISTYKAPRO, object _ModulRETAILBASIC, object _ModulRETAILPRO, object _ModulHRBASIC, object _ModulHRPRO, object _ModuDODATKOWY_FA, object _ModulDODATKOWY_CRM, object _ModulKDODATKOWY_KH, object _ModulDODATKOWY_OBD, object _ModulDODATKOWY_OW, object _ModulDODATKOWY_ST) => throw new NotSupportedException();
    int MelnoRio.IApplication.IsSubscriptionKeyType(string commandLine, bool ignoreOtherServerSettings, string serverOnLoginForm, string optimaLogin, string optimaCompany) => throw new NotSupportedException();
    void MelnoRio.IApplication.CheckActiveEmployeesExceeded() => throw new NotSupportedException();
    void MelnoRio.IApplication.CheckInvoicesCountExceeded(int addingNew) => throw new NotSupportedException();
    string MelnoRio.IApplication.GetOperatorCodeByDomainAccount() => throw new NotSupportedException();
    int MelnoRio.IApplication.CheckNIPForBROption() => throw new NotSupportedException();
    int MelnoRio.IApplication.IsSubscriptionKeyTypeForCompany(string optimaLogin, string optimaCompany) => throw new NotSupportedException();
    int MelnoRio.IApplication.HASPKeyHasSubPilotAttribute() => throw new NotSupportedException();
}
