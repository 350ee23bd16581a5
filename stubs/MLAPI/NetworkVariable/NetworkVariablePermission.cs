// Stands in for MLAPI.NetworkVariable.NetworkVariablePermission: who may read or write a NetworkVariable.
namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// Who may read or write a NetworkVariable.
    /// </summary>
    public enum NetworkVariablePermission
    {
        Everyone,
        ServerOnly,
        OwnerOnly
    }
}
