// Stand-in for Microsoft's ADO interop assembly (ADODB), which no registry serves here: the two
// types that the engine interop names in its signatures, as empty interfaces. Nothing calls them.
namespace ADODB;

public interface Connection
{
}

public interface Recordset
{
}
