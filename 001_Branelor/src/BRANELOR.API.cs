// Former namespace of the core; core files still import it with `using BRANELOR.API;`, so it stays declared.
namespace BRANELOR.API
{
}
